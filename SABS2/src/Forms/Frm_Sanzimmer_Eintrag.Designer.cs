namespace SABS2.Forms
{
    partial class Frm_Sanzimmer_Eintrag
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
            this.label1 = new System.Windows.Forms.Label();
            this.dtp_ab = new System.Windows.Forms.DateTimePicker();
            this.label2 = new System.Windows.Forms.Label();
            this.dtp_bis = new System.Windows.Forms.DateTimePicker();
            this.cmb_Resultat = new System.Windows.Forms.ComboBox();
            this.btn_speichern = new System.Windows.Forms.Button();
            this.btn_abbrechen = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(12, 16);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(22, 13);
            this.label1.TabIndex = 0;
            this.label1.Text = "ab:";
            // 
            // dtp_ab
            // 
            this.dtp_ab.CustomFormat = "dd.MM.yyyy HH:mm";
            this.dtp_ab.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtp_ab.Location = new System.Drawing.Point(50, 12);
            this.dtp_ab.Name = "dtp_ab";
            this.dtp_ab.Size = new System.Drawing.Size(150, 20);
            this.dtp_ab.TabIndex = 1;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(12, 42);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(24, 13);
            this.label2.TabIndex = 2;
            this.label2.Text = "bis:";
            // 
            // dtp_bis
            // 
            this.dtp_bis.CustomFormat = "dd.MM.yyyy HH:mm";
            this.dtp_bis.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtp_bis.Location = new System.Drawing.Point(50, 38);
            this.dtp_bis.Name = "dtp_bis";
            this.dtp_bis.Size = new System.Drawing.Size(150, 20);
            this.dtp_bis.TabIndex = 3;
            // 
            // cmb_Resultat
            // 
            this.cmb_Resultat.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmb_Resultat.Location = new System.Drawing.Point(50, 64);
            this.cmb_Resultat.Name = "cmb_Resultat";
            this.cmb_Resultat.Size = new System.Drawing.Size(150, 21);
            this.cmb_Resultat.TabIndex = 4;
            // 
            // btn_speichern
            // 
            this.btn_speichern.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btn_speichern.Location = new System.Drawing.Point(12, 96);
            this.btn_speichern.Name = "btn_speichern";
            this.btn_speichern.Size = new System.Drawing.Size(90, 23);
            this.btn_speichern.TabIndex = 5;
            this.btn_speichern.Text = "Speichern";
            this.btn_speichern.UseVisualStyleBackColor = true;
            // 
            // btn_abbrechen
            // 
            this.btn_abbrechen.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btn_abbrechen.Location = new System.Drawing.Point(110, 96);
            this.btn_abbrechen.Name = "btn_abbrechen";
            this.btn_abbrechen.Size = new System.Drawing.Size(90, 23);
            this.btn_abbrechen.TabIndex = 6;
            this.btn_abbrechen.Text = "Abbrechen";
            this.btn_abbrechen.UseVisualStyleBackColor = true;
            // 
            // Frm_Sanzimmer_Eintrag
            // 
            this.AcceptButton = this.btn_speichern;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btn_abbrechen;
            this.ClientSize = new System.Drawing.Size(214, 131);
            this.Controls.Add(this.btn_abbrechen);
            this.Controls.Add(this.btn_speichern);
            this.Controls.Add(this.cmb_Resultat);
            this.Controls.Add(this.dtp_bis);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.dtp_ab);
            this.Controls.Add(this.label1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "Frm_Sanzimmer_Eintrag";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Sanzimmer";
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.DateTimePicker dtp_ab;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.DateTimePicker dtp_bis;
        private System.Windows.Forms.ComboBox cmb_Resultat;
        private System.Windows.Forms.Button btn_speichern;
        private System.Windows.Forms.Button btn_abbrechen;
    }
}
