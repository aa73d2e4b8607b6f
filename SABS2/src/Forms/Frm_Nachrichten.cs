/*
 * The grid is rebuilt from Program.ctx by anzeigen, oldest message first, when the form opens,
 * after marking and on toggling the checkbox. Each row's Tag carries its Nachrichten entity, which
 * the done button reads back, updates and saves in one call.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using SABS2.Entities;

namespace SABS2.Forms
{
    /// <summary>
    /// Lists the messages of one kind: true shows the messages to classes, false the messages for
    /// the office (fuerSek), whose open ones turn MainForm's menu item red. Done messages are
    /// listed only when chk_erledigte is ticked.
    /// </summary>
    public partial class Frm_Nachrichten : Form
    {
        private bool Klassennachrichten;

        public Frm_Nachrichten(bool _Klassennachrichten)
        {
            Klassennachrichten = _Klassennachrichten;
            InitializeComponent();
            this.Text = Klassennachrichten ? "Nachrichten für Klassen" : "Nachrichten für das Sekretariat";
            anzeigen();
        }

        private void anzeigen()
        {
            // These values are copied into locals before the query uses them.
            bool fuerSek = !Klassennachrichten;
            bool alle = chk_erledigte.Checked;
            // When alle is true the done filter drops out and every message of this kind is
            // listed.
            var liste = Program.ctx.Nachrichten.Where(n => n.fuerSek == fuerSek && (alle || n.erledigt == false)).OrderBy(n => n.Zeit_Erfasst).ToList();
            // Old rows are cleared first so a refresh does not list messages twice.
            dgv_Nachrichten.Rows.Clear();
            foreach (Nachrichten n in liste)
            {
                // A missing sender or finisher gives an empty cell, and the done column stays
                // empty for open messages.
                int i = dgv_Nachrichten.Rows.Add(n.Zeit_Erfasst.ToString("g"), n.fuerKlasse, n.Absender == null ? string.Empty : n.Absender.Username, n.Nachricht,
                    n.erledigt ? (n.Zeit_Erledigt.ToString("g") + " " + (n.Erledigt_durch == null ? string.Empty : n.Erledigt_durch.Username)) : string.Empty);
                dgv_Nachrichten.Rows[i].Tag = n;
            }
        }

        private void btn_erledigt_Click(object sender, EventArgs e)
        {
            foreach (DataGridViewRow row in dgv_Nachrichten.SelectedRows)
            {
                Nachrichten n = (Nachrichten)row.Tag;
                // Messages already done keep their original time and user.
                if (n.erledigt) continue;
                n.erledigt = true;
                n.Zeit_Erledigt = DateTime.Now;
                n.Erledigt_durch = Program.ctx.Users.Find(Program.AngemeldeterUser.User_id);
            }
            Program.ctx.SaveChanges();
            // With done messages hidden, the rows just marked disappear after this refresh.
            anzeigen();
        }

        private void chk_erledigte_CheckedChanged(object sender, EventArgs e)
        {
            anzeigen();
        }

        private void btn_close_Click(object sender, EventArgs e)
        {
            this.Close();
        }
    }
}
