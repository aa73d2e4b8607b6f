namespace SABS2.Forms
{
    partial class Frm_Klassen_ein_ausblenden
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
            this.lbl_Hinweis = new System.Windows.Forms.Label();
            this.clb_Klassen = new System.Windows.Forms.CheckedListBox();
            this.btn_Speichern = new System.Windows.Forms.Button();
            this.btn_Abbrechen = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // lbl_Hinweis
            // 
            this.lbl_Hinweis.AutoSize = true;
            this.lbl_Hinweis.Location = new System.Drawing.Point(12, 12);
            this.lbl_Hinweis.Text = "Angehakte Klassen werden im Sekretariat angezeigt:";
            this.lbl_Hinweis.Name = "lbl_Hinweis";
            // 
            // clb_Klassen
            // 
            this.clb_Klassen.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.clb_Klassen.Location = new System.Drawing.Point(12, 30);
            this.clb_Klassen.Size = new System.Drawing.Size(280, 300);
            this.clb_Klassen.CheckOnClick = true;
            this.clb_Klassen.DisplayMember = "Klassenbezeichnung";
            this.clb_Klassen.FormattingEnabled = true;
            this.clb_Klassen.Name = "clb_Klassen";
            // 
            // btn_Speichern
            // 
            this.btn_Speichern.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btn_Speichern.Location = new System.Drawing.Point(126, 342);
            this.btn_Speichern.Size = new System.Drawing.Size(80, 23);
            this.btn_Speichern.Text = "Speichern";
            this.btn_Speichern.UseVisualStyleBackColor = true;
            this.btn_Speichern.Name = "btn_Speichern";
            this.btn_Speichern.Click += new System.EventHandler(this.btn_Speichern_Click);
            // 
            // btn_Abbrechen
            // 
            this.btn_Abbrechen.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btn_Abbrechen.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btn_Abbrechen.Location = new System.Drawing.Point(212, 342);
            this.btn_Abbrechen.Size = new System.Drawing.Size(80, 23);
            this.btn_Abbrechen.Text = "Abbrechen";
            this.btn_Abbrechen.UseVisualStyleBackColor = true;
            this.btn_Abbrechen.Name = "btn_Abbrechen";
            // 
            // Frm_Klassen_ein_ausblenden
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(304, 377);
            this.Controls.Add(this.lbl_Hinweis);
            this.Controls.Add(this.clb_Klassen);
            this.Controls.Add(this.btn_Speichern);
            this.Controls.Add(this.btn_Abbrechen);
            this.CancelButton = this.btn_Abbrechen;
            this.Name = "Frm_Klassen_ein_ausblenden";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Klassen ein-/ ausblenden";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Label lbl_Hinweis;
        private System.Windows.Forms.CheckedListBox clb_Klassen;
        private System.Windows.Forms.Button btn_Speichern;
        private System.Windows.Forms.Button btn_Abbrechen;
    }
}
