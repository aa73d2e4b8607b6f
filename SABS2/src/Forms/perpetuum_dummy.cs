/*
 * Form hosting a report viewer laid out in its designer part; loading the form refreshes the
 * viewer's report.
 */
using System;
using System.Windows.Forms;

namespace SABS2.Forms
{
    public partial class perpetuum_dummy : Form
    {
        public perpetuum_dummy()
        {
            InitializeComponent();
        }

        private void perpetuum_dummy_Load(object sender, EventArgs e)
        {
            reportViewer1.RefreshReport();
        }
    }
}
