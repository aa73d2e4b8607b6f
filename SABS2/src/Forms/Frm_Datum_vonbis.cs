using System.Windows.Forms;

namespace SABS2.Forms
{
    /// <summary>
    /// Fragt einen Zeitraum (von - bis) ab, z.B. für Klassenberichte.
    /// </summary>
    public partial class Frm_Datum_vonbis : Form
    {
        public Frm_Datum_vonbis()
        {
            InitializeComponent();
        }

        /// <summary>
        /// null bei Abbrechen, sonst [0] = von, [1] = bis (DateTime, nur Datum).
        /// </summary>
        public object[] Datumsbereich_waehlen()
        {
            if (ShowDialog() != DialogResult.OK) return null;
            return new object[] { dtp_von.Value.Date, dtp_bis.Value.Date };
        }
    }
}
