namespace SABS2.Forms
{
    partial class frm_Attestpflicht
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
            this.lb_Attestpflicht = new System.Windows.Forms.ListBox();
            this.lbl_ab = new System.Windows.Forms.Label();
            this.dtp_ab = new System.Windows.Forms.DateTimePicker();
            this.lbl_bis = new System.Windows.Forms.Label();
            this.dtp_bis = new System.Windows.Forms.DateTimePicker();
            this.btn_Hinzufuegen = new System.Windows.Forms.Button();
            this.btn_Loeschen = new System.Windows.Forms.Button();
            this.btn_Schliessen = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // lb_Attestpflicht
            // 
            this.lb_Attestpflicht.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.lb_Attestpflicht.Location = new System.Drawing.Point(12, 12);
            this.lb_Attestpflicht.Size = new System.Drawing.Size(200, 160);
            this.lb_Attestpflicht.FormattingEnabled = true;
            this.lb_Attestpflicht.Name = "lb_Attestpflicht";
            // 
            // lbl_ab
            // 
            this.lbl_ab.AutoSize = true;
            this.lbl_ab.Location = new System.Drawing.Point(226, 12);
            this.lbl_ab.Text = "Attestpflicht ab:";
            this.lbl_ab.Name = "lbl_ab";
            // 
            // dtp_ab
            // 
            this.dtp_ab.Location = new System.Drawing.Point(226, 30);
            this.dtp_ab.Size = new System.Drawing.Size(130, 20);
            this.dtp_ab.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dtp_ab.Name = "dtp_ab";
            // 
            // lbl_bis
            // 
            this.lbl_bis.AutoSize = true;
            this.lbl_bis.Location = new System.Drawing.Point(226, 58);
            this.lbl_bis.Text = "bis (ohne Haken: offen):";
            this.lbl_bis.Name = "lbl_bis";
            // 
            // dtp_bis
            // 
            this.dtp_bis.Location = new System.Drawing.Point(226, 76);
            this.dtp_bis.Size = new System.Drawing.Size(130, 20);
            this.dtp_bis.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dtp_bis.ShowCheckBox = true;
            this.dtp_bis.Checked = false;
            this.dtp_bis.Name = "dtp_bis";
            // 
            // btn_Hinzufuegen
            // 
            this.btn_Hinzufuegen.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)));
            this.btn_Hinzufuegen.Location = new System.Drawing.Point(226, 106);
            this.btn_Hinzufuegen.Size = new System.Drawing.Size(130, 23);
            this.btn_Hinzufuegen.Text = "Hinzufügen";
            this.btn_Hinzufuegen.UseVisualStyleBackColor = true;
            this.btn_Hinzufuegen.Name = "btn_Hinzufuegen";
            this.btn_Hinzufuegen.Click += new System.EventHandler(this.btn_Hinzufuegen_Click);
            // 
            // btn_Loeschen
            // 
            this.btn_Loeschen.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)));
            this.btn_Loeschen.Location = new System.Drawing.Point(226, 135);
            this.btn_Loeschen.Size = new System.Drawing.Size(130, 23);
            this.btn_Loeschen.Text = "markierte Zeile löschen";
            this.btn_Loeschen.UseVisualStyleBackColor = true;
            this.btn_Loeschen.Name = "btn_Loeschen";
            this.btn_Loeschen.Click += new System.EventHandler(this.btn_Loeschen_Click);
            // 
            // btn_Schliessen
            // 
            this.btn_Schliessen.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btn_Schliessen.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btn_Schliessen.Location = new System.Drawing.Point(276, 182);
            this.btn_Schliessen.Size = new System.Drawing.Size(80, 23);
            this.btn_Schliessen.Text = "Schließen";
            this.btn_Schliessen.UseVisualStyleBackColor = true;
            this.btn_Schliessen.Name = "btn_Schliessen";
            // 
            // frm_Attestpflicht
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(368, 217);
            this.Controls.Add(this.lb_Attestpflicht);
            this.Controls.Add(this.lbl_ab);
            this.Controls.Add(this.dtp_ab);
            this.Controls.Add(this.lbl_bis);
            this.Controls.Add(this.dtp_bis);
            this.Controls.Add(this.btn_Hinzufuegen);
            this.Controls.Add(this.btn_Loeschen);
            this.Controls.Add(this.btn_Schliessen);
            this.CancelButton = this.btn_Schliessen;
            this.Name = "frm_Attestpflicht";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Attestpflicht";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.ListBox lb_Attestpflicht;
        private System.Windows.Forms.Label lbl_ab;
        private System.Windows.Forms.DateTimePicker dtp_ab;
        private System.Windows.Forms.Label lbl_bis;
        private System.Windows.Forms.DateTimePicker dtp_bis;
        private System.Windows.Forms.Button btn_Hinzufuegen;
        private System.Windows.Forms.Button btn_Loeschen;
        private System.Windows.Forms.Button btn_Schliessen;
    }
}
