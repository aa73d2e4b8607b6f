namespace SABS2.Forms
{
    partial class Frm_ESIS_IMAP_Ordner_Checken
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.lb_ordner = new System.Windows.Forms.ListBox();
            this.lv_mails = new System.Windows.Forms.ListView();
            this.SuspendLayout();
            // 
            // lb_ordner
            // 
            this.lb_ordner.Dock = System.Windows.Forms.DockStyle.Left;
            this.lb_ordner.Name = "lb_ordner";
            this.lb_ordner.Size = new System.Drawing.Size(180, 400);
            this.lb_ordner.TabIndex = 0;
            this.lb_ordner.SelectedIndexChanged += new System.EventHandler(this.lb_ordner_SelectedIndexChanged);
            // 
            // lv_mails
            // 
            this.lv_mails.Columns.Add("Datum", 110);
            this.lv_mails.Columns.Add("Absender", 160);
            this.lv_mails.Columns.Add("Betreff", 250);
            this.lv_mails.Columns.Add("gelesen", 60);
            this.lv_mails.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lv_mails.FullRowSelect = true;
            this.lv_mails.Name = "lv_mails";
            this.lv_mails.TabIndex = 1;
            this.lv_mails.View = System.Windows.Forms.View.Details;
            // 
            // Frm_ESIS_IMAP_Ordner_Checken
            // 
            this.ClientSize = new System.Drawing.Size(780, 400);
            this.Controls.Add(this.lv_mails);
            this.Controls.Add(this.lb_ordner);
            this.Name = "Frm_ESIS_IMAP_Ordner_Checken";
            this.Text = "ESIS-Postfach prüfen";
            this.Load += new System.EventHandler(this.Frm_ESIS_IMAP_Ordner_Checken_Load);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.Frm_ESIS_IMAP_Ordner_Checken_FormClosed);
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.ListBox lb_ordner;
        private System.Windows.Forms.ListView lv_mails;
    }
}
