using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using SABS2.Entities;

namespace SABS2.Forms
{
    public partial class Frm_Optionen : Form
    {
        private Optionen Option;
        private List<NM_Datenbanken> NMDBs;

        /// <summary>
        /// Switches of the options row, shown as one checked list (property name, text).
        /// </summary>
        private static readonly string[,] Schalter = {
            { "grosseSchrift", "große Schrift in den Schülerlisten" },
            { "nur_Klasse", "nur gewählte Klasse anzeigen" },
            { "Doppelstunden", "Doppelstunden" },
            { "Bef_Zeit_uebernehmen", "Befreiung: Zeit in Bemerkung übernehmen" },
            { "Bef_direkt_drucken", "Befreiung direkt drucken" },
            { "Beu_direkt_drucken", "Beurlaubung direkt drucken" },
            { "gilt_als_SE", "Beurlaubung gilt als SE" },
            { "ESIS_Enabled", "ESIS verwenden" },
            { "DieSchulApp_Enabled", "DieSchulApp verwenden" },
            { "nmtransfer", "Fehltage in den Notenmanager übertragen" },
            { "nmjet", "Notenmanager mit Access-Datenbank (statt PostgreSQL)" } };

        /// <summary>
        /// Text, number and choice values of the options row (property name, text).
        /// </summary>
        private static readonly string[,] Werte = {
            { "ESIS_IMAP_Server", "ESIS: IMAP-Server" },
            { "ESIS_IMAP_Port", "ESIS: IMAP-Port" },
            { "ESIS_IMAP_User", "ESIS: IMAP-Benutzer" },
            { "ESIS_IMAP_PW", "ESIS: IMAP-Passwort" },
            { "SSLMode", "ESIS: Verschlüsselung" },
            { "DieSchulApp_Server", "DieSchulApp: Server" },
            { "DieSchulApp_Token", "DieSchulApp: Token" },
            { "nmpgserver", "Notenmanager: PostgreSQL-Server" },
            { "nmpgport", "Notenmanager: PostgreSQL-Port" },
            { "nmpgdb", "Notenmanager: PostgreSQL-Datenbank" },
            { "nmmdbpfad", "Notenmanager: Pfad der Access-Datenbank" },
            { "Bef_Infotext", "Befreiung: Infotext" },
            { "Bef_Unterschriftenfeld1", "Befreiung: Unterschriftenfeld 1" },
            { "Bef_Unterschriftenfeld2", "Befreiung: Unterschriftenfeld 2" },
            { "Bef_Unterschriftenfeld3", "Befreiung: Unterschriftenfeld 3" },
            { "Beu_Infotext", "Beurlaubung: Infotext" },
            { "Beu_Unterschriftenfeld1", "Beurlaubung: Unterschriftenfeld 1" },
            { "Beu_Unterschriftenfeld2", "Beurlaubung: Unterschriftenfeld 2" },
            { "Beu_Unterschriftenfeld3", "Beurlaubung: Unterschriftenfeld 3" },
            { "Schuelerbericht_Infotext", "Schülerbericht: Infotext (bis 1050 Zeichen)" },
            { "Absender", "MIBE-Rechnung: Absender" },
            { "Text_oben", "MIBE-Rechnung: Text oben" },
            { "Text_unten", "MIBE-Rechnung: Text unten" } };

        private static readonly string[] Tage = { "Montag", "Dienstag", "Mittwoch", "Donnerstag", "Freitag", "Samstag", "Sonntag" };

        public Frm_Optionen(Optionen _Option)
        {
            InitializeComponent();
            // The grade-manager databases are edited in the grid directly on the entities of the
            // shared context; the caller's SaveChanges stores them together with the options.
            NMDBs = Program.ctx.NMDBS.OrderBy(n => n.Schulnummer).ToList();
            bs_NMDB.DataSource = NMDBs;
            anzeigen(_Option);
        }

        /// <summary>
        /// Shows the dialog for a copy of the given options row (same key) and returns the copy,
        /// with the values taken over by "Übernehmen". The caller puts it into Optionen.Local in
        /// place of the tracked row and saves (MainForm.optionenToolStripMenuItem_Click): EF then
        /// deletes the row and inserts the copy. Putting the tracked row itself there would make
        /// EF insert it a second time under the same key.
        /// </summary>
        public Optionen Optionen_Bearbeiten(Optionen _Option)
        {
            Optionen kopie = new Optionen();
            foreach (PropertyInfo p in typeof(Optionen).GetProperties()) p.SetValue(kopie, p.GetValue(_Option));
            anzeigen(kopie);
            this.ShowDialog();
            return Option;
        }

        private static PropertyInfo Eig(string name) { return typeof(Optionen).GetProperty(name); }

        private void anzeigen(Optionen _Option)
        {
            Option = _Option;
            dgv_Zeiten.Rows.Clear();
            for (int i = 1; i <= 12; i++)
            {
                dgv_Zeiten.Rows.Add(i.ToString(), ((DateTime)Eig("s" + i + "a").GetValue(Option)).ToString("HH:mm"), ((DateTime)Eig("s" + i + "e").GetValue(Option)).ToString("HH:mm"));
            }
            clb_Tage.Items.Clear();
            foreach (string t in Tage) clb_Tage.Items.Add(t, (bool)Eig(t).GetValue(Option));
            clb_Schalter.Items.Clear();
            for (int i = 0; i < Schalter.GetLength(0); i++) clb_Schalter.Items.Add(Schalter[i, 1], (bool)Eig(Schalter[i, 0]).GetValue(Option));
            dgv_Werte.Rows.Clear();
            for (int i = 0; i < Werte.GetLength(0); i++)
            {
                PropertyInfo p = Eig(Werte[i, 0]);
                int r = dgv_Werte.Rows.Add(Werte[i, 1], Convert.ToString(p.GetValue(Option)));
                // The encryption mode is an enum and is chosen from its names.
                if (p.PropertyType.IsEnum)
                {
                    dgv_Werte.Rows[r].Cells[1] = new DataGridViewComboBoxCell { DataSource = Enum.GetNames(p.PropertyType), Value = p.GetValue(Option).ToString() };
                }
            }
        }

        /// <summary>
        /// Writes the shown values into the options object. A time or number that cannot be read
        /// throws a FormatException before the weekdays and switches are taken over.
        /// </summary>
        private void uebernehmen()
        {
            for (int i = 1; i <= 12; i++)
            {
                // Only the time of day counts; as at the first start, the date part is today.
                Eig("s" + i + "a").SetValue(Option, DateTime.Parse(Convert.ToString(dgv_Zeiten.Rows[i - 1].Cells[1].Value)));
                Eig("s" + i + "e").SetValue(Option, DateTime.Parse(Convert.ToString(dgv_Zeiten.Rows[i - 1].Cells[2].Value)));
            }
            for (int i = 0; i < Werte.GetLength(0); i++)
            {
                PropertyInfo p = Eig(Werte[i, 0]);
                string wert = Convert.ToString(dgv_Werte.Rows[i].Cells[1].Value);
                p.SetValue(Option, p.PropertyType.IsEnum ? Enum.Parse(p.PropertyType, wert) : Convert.ChangeType(wert, p.PropertyType));
            }
            for (int i = 0; i < Tage.Length; i++) Eig(Tage[i]).SetValue(Option, clb_Tage.GetItemChecked(i));
            for (int i = 0; i < Schalter.GetLength(0); i++) Eig(Schalter[i, 0]).SetValue(Option, clb_Schalter.GetItemChecked(i));
        }

        private void btn_OK_Click(object sender, EventArgs e)
        {
            dgv_Zeiten.EndEdit();
            dgv_Werte.EndEdit();
            try
            {
                uebernehmen();
            }
            catch (FormatException)
            {
                MessageBox.Show("Bitte überprüfen Sie die Uhrzeiten (z.B. 08:45) und die Portnummern!");
                return;
            }
            this.DialogResult = DialogResult.OK;
            this.Close();
        }

        private void dgv_NMDB_DataBindingComplete(object sender, DataGridViewBindingCompleteEventArgs e)
        {
            if (dgv_NMDB.Columns.Contains("nmdb_id")) dgv_NMDB.Columns["nmdb_id"].Visible = false;
        }

        private void Frm_Optionen_FormClosed(object sender, FormClosedEventArgs e)
        {
            // Grid edits went straight into the tracked entities. Without "Übernehmen" they are
            // read back from the database, so a later SaveChanges leaves them as they were.
            if (this.DialogResult != DialogResult.OK)
            {
                foreach (NM_Datenbanken n in NMDBs) Program.ctx.Entry(n).Reload();
            }
        }
    }
}
