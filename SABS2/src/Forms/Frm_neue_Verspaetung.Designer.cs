namespace SABS2.Forms
{
    partial class Frm_neue_Verspaetung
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
            this.dtp_Datum = new System.Windows.Forms.DateTimePicker();
            this.label1 = new System.Windows.Forms.Label();
            this.nud_Minuten = new System.Windows.Forms.NumericUpDown();
            this.chk_MitGrund = new System.Windows.Forms.CheckBox();
            this.txt_Bemerkung = new System.Windows.Forms.TextBox();
            this.btn_speichern = new System.Windows.Forms.Button();
            this.btn_abbrechen = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.nud_Minuten)).BeginInit();
            this.SuspendLayout();
            // 
            // dtp_Datum
            // 
            this.dtp_Datum.Location = new System.Drawing.Point(12, 12);
            this.dtp_Datum.Name = "dtp_Datum";
            this.dtp_Datum.Size = new System.Drawing.Size(200, 20);
            this.dtp_Datum.TabIndex = 0;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(12, 44);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(47, 13);
            this.label1.TabIndex = 1;
            this.label1.Text = "Minuten:";
            // 
            // nud_Minuten
            // 
            this.nud_Minuten.Location = new System.Drawing.Point(70, 42);
            this.nud_Minuten.Maximum = new decimal(new int[] { 600, 0, 0, 0 });
            this.nud_Minuten.Name = "nud_Minuten";
            this.nud_Minuten.Size = new System.Drawing.Size(60, 20);
            this.nud_Minuten.TabIndex = 2;
            // 
            // chk_MitGrund
            // 
            this.chk_MitGrund.AutoSize = true;
            this.chk_MitGrund.Location = new System.Drawing.Point(140, 43);
            this.chk_MitGrund.Name = "chk_MitGrund";
            this.chk_MitGrund.Size = new System.Drawing.Size(72, 17);
            this.chk_MitGrund.TabIndex = 3;
            this.chk_MitGrund.Text = "mit Grund";
            this.chk_MitGrund.UseVisualStyleBackColor = true;
            // 
            // txt_Bemerkung
            // 
            this.txt_Bemerkung.Location = new System.Drawing.Point(12, 72);
            this.txt_Bemerkung.Name = "txt_Bemerkung";
            this.txt_Bemerkung.Size = new System.Drawing.Size(200, 20);
            this.txt_Bemerkung.TabIndex = 4;
            // 
            // btn_speichern
            // 
            this.btn_speichern.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btn_speichern.Location = new System.Drawing.Point(12, 104);
            this.btn_speichern.Name = "btn_speichern";
            this.btn_speichern.Size = new System.Drawing.Size(95, 23);
            this.btn_speichern.TabIndex = 5;
            this.btn_speichern.Text = "Speichern";
            this.btn_speichern.UseVisualStyleBackColor = true;
            this.btn_speichern.Click += new System.EventHandler(this.btn_speichern_Click);
            // 
            // btn_abbrechen
            // 
            this.btn_abbrechen.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btn_abbrechen.Location = new System.Drawing.Point(117, 104);
            this.btn_abbrechen.Name = "btn_abbrechen";
            this.btn_abbrechen.Size = new System.Drawing.Size(95, 23);
            this.btn_abbrechen.TabIndex = 6;
            this.btn_abbrechen.Text = "Abbrechen";
            this.btn_abbrechen.UseVisualStyleBackColor = true;
            // 
            // Frm_neue_Verspaetung
            // 
            this.AcceptButton = this.btn_speichern;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btn_abbrechen;
            this.ClientSize = new System.Drawing.Size(224, 139);
            this.Controls.Add(this.btn_abbrechen);
            this.Controls.Add(this.btn_speichern);
            this.Controls.Add(this.txt_Bemerkung);
            this.Controls.Add(this.chk_MitGrund);
            this.Controls.Add(this.nud_Minuten);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.dtp_Datum);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "Frm_neue_Verspaetung";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Verspätung ergänzen";
            ((System.ComponentModel.ISupportInitialize)(this.nud_Minuten)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private System.Windows.Forms.DateTimePicker dtp_Datum;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.NumericUpDown nud_Minuten;
        private System.Windows.Forms.CheckBox chk_MitGrund;
        private System.Windows.Forms.TextBox txt_Bemerkung;
        private System.Windows.Forms.Button btn_speichern;
        private System.Windows.Forms.Button btn_abbrechen;
    }
}
