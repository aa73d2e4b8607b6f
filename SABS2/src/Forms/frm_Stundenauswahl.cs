/*
 * Builds a dialog of twelve hour checkboxes, each labelled with that hour's start and end time
 * from Program.Option. StundenAbfragen shows it modally and copies the checked states into the
 * public fields s1..s12 only when the user confirms with at least one hour ticked. The two static
 * helpers take the panel or checkbox array as parameters, so they need no instance of this form.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using SABS2.Entities;

namespace SABS2.Forms
{
    /// <summary>
    /// Auswahl der Unterrichtsstunden 1-12 (Beschriftung mit den Zeiten aus den Optionen).
    /// </summary>
    public partial class frm_Stundenauswahl : Form
    {
        /// <summary>
        /// These fields change only on a confirmed selection; otherwise they keep their earlier
        /// values, which are false on a fresh instance.
        /// </summary>
        public bool s1, s2, s3, s4, s5, s6, s7, s8, s9, s10, s11, s12;
        private CheckBox[] stunden;

        public frm_Stundenauswahl()
        {
            InitializeComponent();
            // InitializeComponent must run first so that flp_Stunden exists when the checkboxes
            // are added to it.
            stunden = Stunden_anlegen(flp_Stunden);
        }

        /// <summary>
        /// Legt die 12 Stunden-Checkboxen im Panel an, z.B. "3. (09:35 - 10:20)".
        /// </summary>
        internal static CheckBox[] Stunden_anlegen(FlowLayoutPanel panel)
        {
            var o = Program.Option;
            // Index i of a and e holds hour i+1, so both arrays must stay in the same order.
            DateTime[] a = { o.s1a, o.s2a, o.s3a, o.s4a, o.s5a, o.s6a, o.s7a, o.s8a, o.s9a, o.s10a, o.s11a, o.s12a };
            DateTime[] e = { o.s1e, o.s2e, o.s3e, o.s4e, o.s5e, o.s6e, o.s7e, o.s8e, o.s9e, o.s10e, o.s11e, o.s12e };
            var chk = new CheckBox[12];
            for (int i = 0; i < 12; i++)
            {
                // The name is padded to two digits, for example i = 2 gives "chk_03".
                chk[i] = new CheckBox { Name = "chk_" + (i + 1).ToString("00"), AutoSize = true, Text = string.Format("{0}. ({1:HH:mm} - {2:HH:mm})", i + 1, a[i], e[i]) };
                panel.Controls.Add(chk[i]);
            }
            return chk;
        }

        /// <summary>
        /// Überträgt die gewählten Stunden in die Absenz.
        /// </summary>
        internal static void Stunden_uebernehmen(Absenz a, CheckBox[] c)
        {
            // c must hold at least twelve boxes in hour order, with index 0 as hour 1, or the
            // indexing throws.
            a.s1 = c[0].Checked; a.s2 = c[1].Checked; a.s3 = c[2].Checked; a.s4 = c[3].Checked; a.s5 = c[4].Checked; a.s6 = c[5].Checked;
            a.s7 = c[6].Checked; a.s8 = c[7].Checked; a.s9 = c[8].Checked; a.s10 = c[9].Checked; a.s11 = c[10].Checked; a.s12 = c[11].Checked;
        }

        /// <summary>
        /// OK nur, wenn mindestens eine Stunde gewählt wurde; dann stehen die Stunden in s1..s12.
        /// </summary>
        public DialogResult StundenAbfragen()
        {
            // Confirming with no box ticked is reported as Cancel, and s1..s12 stay unchanged.
            if (ShowDialog() != DialogResult.OK || !stunden.Any(c => c.Checked))
            {
                return DialogResult.Cancel;
            }
            s1 = stunden[0].Checked; s2 = stunden[1].Checked; s3 = stunden[2].Checked; s4 = stunden[3].Checked;
            s5 = stunden[4].Checked; s6 = stunden[5].Checked; s7 = stunden[6].Checked; s8 = stunden[7].Checked;
            s9 = stunden[8].Checked; s10 = stunden[9].Checked; s11 = stunden[10].Checked; s12 = stunden[11].Checked;
            return DialogResult.OK;
        }
    }
}
