using System.Windows.Forms;

namespace SABS2.Forms
{
    /// <summary>
    /// Fragt die Minuten einer Verspätung ab; 0 bedeutet "nichts gewählt".
    /// </summary>
    public partial class Frm_Minuten_Auswahl : Form
    {
        public Frm_Minuten_Auswahl()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Zum Bearbeiten: die bisherigen Minuten sind vorbelegt.
        /// </summary>
        public Frm_Minuten_Auswahl(int _Minuten) : this()
        {
            nud_Minuten.Value = _Minuten;
        }

        /// <summary>
        /// Gibt die Minuten zurück, bei Abbrechen 0.
        /// </summary>
        public int Minuten_erfassen()
        {
            if (ShowDialog() != DialogResult.OK) return 0;
            return (int)nud_Minuten.Value;
        }
    }
}
