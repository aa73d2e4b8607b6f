namespace SABS2.Forms
{
    partial class Frm_Nachricht_erstellen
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
            this.txt_Nachricht = new System.Windows.Forms.TextBox();
            this.btn_speichern = new System.Windows.Forms.Button();
            this.btn_abbrechen = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // txt_Nachricht
            // 
            this.txt_Nachricht.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txt_Nachricht.Location = new System.Drawing.Point(12, 12);
            this.txt_Nachricht.Multiline = true;
            this.txt_Nachricht.Name = "txt_Nachricht";
            this.txt_Nachricht.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.txt_Nachricht.Size = new System.Drawing.Size(410, 170);
            this.txt_Nachricht.TabIndex = 0;
            // 
            // btn_speichern
            // 
            this.btn_speichern.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btn_speichern.Location = new System.Drawing.Point(226, 192);
            this.btn_speichern.Name = "btn_speichern";
            this.btn_speichern.Size = new System.Drawing.Size(115, 23);
            this.btn_speichern.TabIndex = 1;
            this.btn_speichern.Text = "Nachricht senden";
            this.btn_speichern.UseVisualStyleBackColor = true;
            this.btn_speichern.Click += new System.EventHandler(this.btn_speichern_Click);
            // 
            // btn_abbrechen
            // 
            this.btn_abbrechen.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btn_abbrechen.Location = new System.Drawing.Point(347, 192);
            this.btn_abbrechen.Name = "btn_abbrechen";
            this.btn_abbrechen.Size = new System.Drawing.Size(75, 23);
            this.btn_abbrechen.TabIndex = 2;
            this.btn_abbrechen.Text = "Abbrechen";
            this.btn_abbrechen.UseVisualStyleBackColor = true;
            this.btn_abbrechen.Click += new System.EventHandler(this.btn_abbrechen_Click);
            // 
            // Frm_Nachricht_erstellen
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(434, 227);
            this.Controls.Add(this.btn_abbrechen);
            this.Controls.Add(this.btn_speichern);
            this.Controls.Add(this.txt_Nachricht);
            this.Name = "Frm_Nachricht_erstellen";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Nachricht an Klasse";
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private System.Windows.Forms.TextBox txt_Nachricht;
        private System.Windows.Forms.Button btn_speichern;
        private System.Windows.Forms.Button btn_abbrechen;
    }
}
