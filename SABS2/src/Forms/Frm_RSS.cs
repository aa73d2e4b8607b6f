using System;
using System.Collections.Generic;
using System.Configuration;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Windows.Forms;
using System.Xml;

namespace SABS2.Forms
{
    /// <summary>
    /// "Aktuelle Informationen": the items of the RSS feed whose address is the appSettings entry
    /// RSS_Feed of the program's config. The feed is read once when the form is created, with a
    /// short timeout; if it cannot be read the form says so and stays empty. Items the user marked
    /// as read are kept, one id (guid, else link, else title) per line, in a file in the user's
    /// application data folder of this computer.
    /// </summary>
    public partial class Frm_RSS : Form
    {
        static NLog.Logger logger = NLog.LogManager.GetCurrentClassLogger();

        private class Eintrag
        {
            public string ID, Titel, Datum, Text, Link;
            public bool gelesen;
            public override string ToString() { return (gelesen ? "" : "[neu] ") + Titel; }
        }

        private List<Eintrag> Eintraege = new List<Eintrag>();

        private static string GelesenDatei
        {
            get { return Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), "VELNELIA", "SABS2", "RSS_gelesen.txt"); }
        }

        public int AnzahlUngelesen { get { return Eintraege.Count(e => !e.gelesen); } }

        public string WiesoText
        {
            get { return lbl_Wieso.Text; }
            set { lbl_Wieso.Text = value; }
        }

        public Frm_RSS()
        {
            InitializeComponent();
            laden();
            anzeigen();
        }

        private void laden()
        {
            try
            {
                HashSet<string> gelesen = new HashSet<string>();
                if (File.Exists(GelesenDatei)) gelesen.UnionWith(File.ReadAllLines(GelesenDatei));
                // MainForm creates this form when it is shown, so an unreachable feed must not
                // hold up the start for long.
                HttpWebRequest req = (HttpWebRequest)WebRequest.Create(ConfigurationManager.AppSettings["RSS_Feed"]);
                req.Timeout = 3000;
                req.ReadWriteTimeout = 3000;
                XmlDocument doc = new XmlDocument();
                using (WebResponse res = req.GetResponse())
                using (Stream st = res.GetResponseStream())
                {
                    doc.Load(st);
                }
                foreach (XmlNode item in doc.SelectNodes("//item"))
                {
                    Eintrag e = new Eintrag();
                    e.Titel = item["title"]?.InnerText.Trim();
                    e.Datum = item["pubDate"]?.InnerText.Trim();
                    e.Text = item["description"]?.InnerText.Trim();
                    e.Link = item["link"]?.InnerText.Trim();
                    e.ID = item["guid"]?.InnerText.Trim() ?? e.Link ?? e.Titel;
                    e.gelesen = gelesen.Contains(e.ID);
                    Eintraege.Add(e);
                }
                lbl_Status.Text = string.Format("{0} Informationen, davon {1} ungelesen", Eintraege.Count, AnzahlUngelesen);
            }
            catch (Exception ex)
            {
                logger.Info("RSS: " + ex.Message);
                lbl_Status.Text = "Die aktuellen Informationen konnten nicht abgerufen werden (keine Verbindung).";
            }
        }

        private void anzeigen()
        {
            int i = lb_Eintraege.SelectedIndex;
            lb_Eintraege.Items.Clear();
            lb_Eintraege.Items.AddRange(Eintraege.ToArray());
            if (i >= 0) lb_Eintraege.SelectedIndex = i;
        }

        private void als_gelesen_markieren(IEnumerable<Eintrag> liste)
        {
            var neu = liste.Where(e => !e.gelesen).ToList();
            neu.ForEach(e => e.gelesen = true);
            Directory.CreateDirectory(Path.GetDirectoryName(GelesenDatei));
            File.AppendAllLines(GelesenDatei, neu.Select(e => e.ID));
            anzeigen();
        }

        private void lb_Eintraege_SelectedIndexChanged(object sender, EventArgs e)
        {
            Eintrag ei = (Eintrag)lb_Eintraege.SelectedItem;
            if (ei == null) return;
            txt_Inhalt.Text = ei.Titel + Environment.NewLine + ei.Datum + Environment.NewLine + Environment.NewLine + ei.Text;
            lnk_Link.Text = ei.Link;
        }

        private void lnk_Link_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            Process.Start(lnk_Link.Text);
        }

        private void btn_gelesen_Click(object sender, EventArgs e)
        {
            als_gelesen_markieren(lb_Eintraege.SelectedItems.Cast<Eintrag>().ToList());
        }

        private void btn_alle_gelesen_Click(object sender, EventArgs e)
        {
            als_gelesen_markieren(Eintraege);
        }

        private void btn_close_Click(object sender, EventArgs e)
        {
            this.Close();
        }
    }
}
