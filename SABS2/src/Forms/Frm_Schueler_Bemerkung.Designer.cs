namespace SABS2.Forms
{
    partial class Frm_Schueler_Bemerkung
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
            this.txt_Bemerkung = new System.Windows.Forms.TextBox();
            this.btn_Speichern = new System.Windows.Forms.Button();
            this.btn_Abbrechen = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // txt_Bemerkung
            // 
            this.txt_Bemerkung.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.txt_Bemerkung.Location = new System.Drawing.Point(12, 12);
            this.txt_Bemerkung.Size = new System.Drawing.Size(360, 150);
            this.txt_Bemerkung.Multiline = true;
            this.txt_Bemerkung.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.txt_Bemerkung.Name = "txt_Bemerkung";
            // 
            // btn_Speichern
            // 
            this.btn_Speichern.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btn_Speichern.Location = new System.Drawing.Point(206, 172);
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
            this.btn_Abbrechen.Location = new System.Drawing.Point(292, 172);
            this.btn_Abbrechen.Size = new System.Drawing.Size(80, 23);
            this.btn_Abbrechen.Text = "Abbrechen";
            this.btn_Abbrechen.UseVisualStyleBackColor = true;
            this.btn_Abbrechen.Name = "btn_Abbrechen";
            // 
            // Frm_Schueler_Bemerkung
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(384, 207);
            this.Controls.Add(this.txt_Bemerkung);
            this.Controls.Add(this.btn_Speichern);
            this.Controls.Add(this.btn_Abbrechen);
            this.CancelButton = this.btn_Abbrechen;
            this.Name = "Frm_Schueler_Bemerkung";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Bemerkung";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.TextBox txt_Bemerkung;
        private System.Windows.Forms.Button btn_Speichern;
        private System.Windows.Forms.Button btn_Abbrechen;
    }
}
