// Stand-in for PerpetuumSoft Report Sharp-Shooter (PerpetuumSoft.Reporting), written for this project.
// Not a report engine: rendering writes the report's name, its parameters and the data sources handed
// to it, with the public values of their rows, as plain text pages (see PlainText.cs). Layouts are not read.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Printing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using PerpetuumSoft.Reporting.DOM;
using PerpetuumSoft.Reporting.Rendering;

namespace PerpetuumSoft.Reporting.Components
{
    public interface IReportSource
    {
        Document Document { get; set; }
    }

    /// <summary>Named data sources, in the order they were added.</summary>
    public class ObjectPointerCollection
    {
        internal readonly List<KeyValuePair<string, object>> Items = new List<KeyValuePair<string, object>>();
        public ObjectPointerCollection(string[] names, object[] values)
        {
            for (int i = 0; i < names.Length; i++) Add(names[i], values[i]);
        }
        public void Add(string name, object value) { Items.Add(new KeyValuePair<string, object>(name, value)); }
        public void Clear() { Items.Clear(); }
    }

    public class ReportManager : Component
    {
        public ReportManager(IContainer container) { container.Add(this); Reports = new ReportSlotCollection(this); }
        public ObjectPointerCollection DataSources { get; set; } = new ObjectPointerCollection(new string[0], new object[0]);
        public Form OwnerForm { get; set; }
        public ReportSlotCollection Reports { get; }
    }

    public class ReportSlotCollection : List<ReportSlot>
    {
        readonly ReportManager manager;
        internal ReportSlotCollection(ReportManager manager) { this.manager = manager; }
        public void AddRange(ReportSlot[] slots)
        {
            foreach (ReportSlot s in slots) s.Manager = manager;
            base.AddRange(slots);
        }
    }

    public class Parameter
    {
        public object Value { get; set; }
    }

    /// <summary>Parameters are made when the code first names them (the stand-in has no layout that declares them).</summary>
    public class ParameterCollection
    {
        internal readonly List<KeyValuePair<string, Parameter>> Items = new List<KeyValuePair<string, Parameter>>();
        public Parameter this[string name]
        {
            get
            {
                Parameter p = Items.FirstOrDefault(i => i.Key == name).Value;
                if (p == null) { p = new Parameter(); Items.Add(new KeyValuePair<string, Parameter>(name, p)); }
                return p;
            }
        }
    }

    public class GetReportParameterEventArgs : EventArgs
    {
        public ParameterCollection Parameters { get; } = new ParameterCollection();
    }

    public delegate void GetReportParameterEventHandler(object sender, GetReportParameterEventArgs e);

    public abstract class ReportSlot : Component, IReportSource
    {
        internal ReportManager Manager;
        protected ReportSlot() { }
        protected ReportSlot(IContainer container) { container.Add(this); }

        public string ReportName { get; set; } = "";
        public Type ReportScriptType { get; set; }
        public ExceptionMode ExceptionMode { get; set; }
        public Document Document { get; set; }

        public event EventHandler RenderCompleted;
        public event GetReportParameterEventHandler GetReportParameter;

        /// <summary>Renders the report and returns its document (RenderCompleted is not raised).</summary>
        public Document RenderDocument()
        {
            var e = new GetReportParameterEventArgs();
            GetReportParameter?.Invoke(this, e);
            Document = PlainText.Render(Title(), e.Parameters, Manager?.DataSources);
            return Document;
        }

        /// <summary>Renders the report, then raises RenderCompleted with this slot as sender.</summary>
        public void Prepare()
        {
            RenderDocument();
            RenderCompleted?.Invoke(this, EventArgs.Empty);
        }

        internal virtual string Title() { return ReportName; }
    }

    public class InlineReportSlot : ReportSlot
    {
        public InlineReportSlot() { }
        public InlineReportSlot(IContainer container) : base(container) { }
        /// <summary>The layout; kept, not read.</summary>
        public string DocumentStream { get; set; }
    }

    public class FileReportSlot : ReportSlot
    {
        public FileReportSlot(IContainer container) : base(container) { }
        public string FilePath { get; set; }

        internal override string Title()
        {
            // The layout file must be there, as for the real loader; its content is not read.
            string path = FilePath.Replace('\\', Path.DirectorySeparatorChar);
            if (!File.Exists(path)) throw new FileNotFoundException("Berichtsvorlage nicht gefunden: " + FilePath, FilePath);
            return ReportName.Length > 0 ? ReportName : Path.GetFileNameWithoutExtension(path);
        }
    }

    /// <summary>Prints the pages of Source.Document, one text page per printed page.</summary>
    public class ReportPrintDocument : PrintDocument
    {
        int next;
        public IReportSource Source { get; set; }

        protected override void OnBeginPrint(PrintEventArgs e) { next = 0; base.OnBeginPrint(e); }

        protected override void OnPrintPage(PrintPageEventArgs e)
        {
            base.OnPrintPage(e);
            var pages = Source.Document.Pages;
            if (pages.Count > 0)
                using (var font = new Font(FontFamily.GenericMonospace, 8f))
                    e.Graphics.DrawString(string.Join("\n", ((Page)((System.Collections.IList)pages)[next]).Lines), font, Brushes.Black, e.MarginBounds);
            next++;
            e.HasMorePages = next < pages.Count;
        }
    }
}
