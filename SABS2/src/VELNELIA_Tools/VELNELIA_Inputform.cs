using System.Windows.Forms;

namespace VELNELIA_Tools
{
    /// <summary>
    /// Eingabedialog für eine Textzeile. Gehört zur Bibliothek VELNELIA_Tools des Herstellers, die
    /// nicht im Quellbaum liegt; hier nach dem Aufrufer (MainForm.Menues.cs, Zusatzinfo) geschrieben.
    /// </summary>
    public partial class VELNELIA_Inputform : Form
    {
        public VELNELIA_Inputform(string _Titel, string _Vorgabe)
        {
            InitializeComponent();
            this.Text = _Titel;
            txt_Eingabe.Text = _Vorgabe;
        }

        public string InputText
        {
            get { return txt_Eingabe.Text; }
        }

        public DialogResult ShowInputDialog()
        {
            return ShowDialog();
        }
    }
}
