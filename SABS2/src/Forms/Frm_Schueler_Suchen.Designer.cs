namespace SABS2.Forms
{
    partial class Frm_Schueler_Suchen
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
            this.lbl_Suche = new System.Windows.Forms.Label();
            this.txt_Suche = new System.Windows.Forms.TextBox();
            this.lb_Treffer = new System.Windows.Forms.ListBox();
            this.btn_OK = new System.Windows.Forms.Button();
            this.btn_Abbrechen = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // lbl_Suche
            // 
            this.lbl_Suche.AutoSize = true;
            this.lbl_Suche.Location = new System.Drawing.Point(12, 12);
            this.lbl_Suche.Text = "Name oder Vorname (ab 2 Buchstaben):";
            this.lbl_Suche.Name = "lbl_Suche";
            // 
            // txt_Suche
            // 
            this.txt_Suche.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.txt_Suche.Location = new System.Drawing.Point(12, 30);
            this.txt_Suche.Size = new System.Drawing.Size(336, 20);
            this.txt_Suche.Name = "txt_Suche";
            this.txt_Suche.TextChanged += new System.EventHandler(this.txt_Suche_TextChanged);
            // 
            // lb_Treffer
            // 
            this.lb_Treffer.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.lb_Treffer.Location = new System.Drawing.Point(12, 58);
            this.lb_Treffer.Size = new System.Drawing.Size(336, 225);
            this.lb_Treffer.DisplayMember = "VollerName_mit_Klasse";
            this.lb_Treffer.FormattingEnabled = true;
            this.lb_Treffer.Name = "lb_Treffer";
            this.lb_Treffer.DoubleClick += new System.EventHandler(this.btn_OK_Click);
            // 
            // btn_OK
            // 
            this.btn_OK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btn_OK.Location = new System.Drawing.Point(182, 295);
            this.btn_OK.Size = new System.Drawing.Size(80, 23);
            this.btn_OK.Text = "Auswählen";
            this.btn_OK.UseVisualStyleBackColor = true;
            this.btn_OK.Name = "btn_OK";
            this.btn_OK.Click += new System.EventHandler(this.btn_OK_Click);
            // 
            // btn_Abbrechen
            // 
            this.btn_Abbrechen.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btn_Abbrechen.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btn_Abbrechen.Location = new System.Drawing.Point(268, 295);
            this.btn_Abbrechen.Size = new System.Drawing.Size(80, 23);
            this.btn_Abbrechen.Text = "Abbrechen";
            this.btn_Abbrechen.UseVisualStyleBackColor = true;
            this.btn_Abbrechen.Name = "btn_Abbrechen";
            // 
            // Frm_Schueler_Suchen
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(360, 330);
            this.Controls.Add(this.lbl_Suche);
            this.Controls.Add(this.txt_Suche);
            this.Controls.Add(this.lb_Treffer);
            this.Controls.Add(this.btn_OK);
            this.Controls.Add(this.btn_Abbrechen);
            this.AcceptButton = this.btn_OK;
            this.CancelButton = this.btn_Abbrechen;
            this.Name = "Frm_Schueler_Suchen";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Schüler suchen";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Label lbl_Suche;
        private System.Windows.Forms.TextBox txt_Suche;
        private System.Windows.Forms.ListBox lb_Treffer;
        private System.Windows.Forms.Button btn_OK;
        private System.Windows.Forms.Button btn_Abbrechen;
    }
}
