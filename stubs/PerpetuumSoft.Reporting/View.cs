// Stand-in for PerpetuumSoft Report Sharp-Shooter (PerpetuumSoft.Reporting), written for this project.
// The preview shows the text pages of a rendered document and can print them.
using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using PerpetuumSoft.Reporting.Components;
using PerpetuumSoft.Reporting.DOM;

namespace PerpetuumSoft.Reporting.View
{
    /// <summary>
    /// ReportViewer.RefreshReport has an empty body in this stub, so nothing is rendered or shown,
    /// unlike the real viewer, where it shows the report anew.
    /// </summary>
    public enum ViewMode { Normal, Pages }

    public class PreviewForm : Form
    {
        public PreviewForm(IReportSource source)
        {
            Text = "Vorschau";
            Size = new Size(900, 700);
            var pages = source.Document?.Pages.Cast<Page>().ToList();
            var text = new TextBox
            {
                Multiline = true, ReadOnly = true, WordWrap = false, ScrollBars = ScrollBars.Both, Dock = DockStyle.Fill,
                Font = new Font(FontFamily.GenericMonospace, 9f),
                Text = pages == null ? "" : string.Join(Environment.NewLine,
                    pages.Select((p, i) => "--- Seite " + (i + 1) + " von " + pages.Count + " ---" + Environment.NewLine + string.Join(Environment.NewLine, p.Lines)))
            };
            var drucken = new ToolStripButton("Drucken");
            drucken.Click += (s, e) =>
            {
                var pd = new ReportPrintDocument { Source = source };
                using (var dlg = new PrintDialog { Document = pd })
                    if (dlg.ShowDialog(this) == DialogResult.OK) pd.Print();
            };
            Controls.Add(text);
            Controls.Add(new ToolStrip(drucken));
        }
    }

    /// <summary>Viewer control placed on forms; the project shows reports through PreviewForm.</summary>
    public class ReportViewer : UserControl
    {
        public int PageIndex { get; set; }
        public object SplashForm { get; set; }
        public ViewMode ViewMode { get; set; }
        public void RefreshReport() { }
    }
}
