namespace SABS2.Forms
{
    partial class frm_pwaendern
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
            this.lbl_alt = new System.Windows.Forms.Label();
            this.txt_alt = new System.Windows.Forms.TextBox();
            this.lbl_neu = new System.Windows.Forms.Label();
            this.txt_neu = new System.Windows.Forms.TextBox();
            this.lbl_wiederholung = new System.Windows.Forms.Label();
            this.txt_wiederholung = new System.Windows.Forms.TextBox();
            this.lbl_Fehler = new System.Windows.Forms.Label();
            this.btn_OK = new System.Windows.Forms.Button();
            this.btn_Abbrechen = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // lbl_alt
            // 
            this.lbl_alt.AutoSize = true;
            this.lbl_alt.Location = new System.Drawing.Point(12, 15);
            this.lbl_alt.Name = "lbl_alt";
            this.lbl_alt.TabIndex = 0;
            this.lbl_alt.Text = "altes Passwort";
            // 
            // txt_alt
            // 
            this.txt_alt.UseSystemPasswordChar = true;
            this.txt_alt.Location = new System.Drawing.Point(100, 12);
            this.txt_alt.Name = "txt_alt";
            this.txt_alt.Size = new System.Drawing.Size(188, 20);
            this.txt_alt.TabIndex = 1;
            // 
            // lbl_neu
            // 
            this.lbl_neu.AutoSize = true;
            this.lbl_neu.Location = new System.Drawing.Point(12, 41);
            this.lbl_neu.Name = "lbl_neu";
            this.lbl_neu.TabIndex = 2;
            this.lbl_neu.Text = "neues Passwort";
            // 
            // txt_neu
            // 
            this.txt_neu.UseSystemPasswordChar = true;
            this.txt_neu.Location = new System.Drawing.Point(100, 38);
            this.txt_neu.Name = "txt_neu";
            this.txt_neu.Size = new System.Drawing.Size(188, 20);
            this.txt_neu.TabIndex = 3;
            // 
            // lbl_wiederholung
            // 
            this.lbl_wiederholung.AutoSize = true;
            this.lbl_wiederholung.Location = new System.Drawing.Point(12, 67);
            this.lbl_wiederholung.Name = "lbl_wiederholung";
            this.lbl_wiederholung.TabIndex = 4;
            this.lbl_wiederholung.Text = "Wiederholung";
            // 
            // txt_wiederholung
            // 
            this.txt_wiederholung.UseSystemPasswordChar = true;
            this.txt_wiederholung.Location = new System.Drawing.Point(100, 64);
            this.txt_wiederholung.Name = "txt_wiederholung";
            this.txt_wiederholung.Size = new System.Drawing.Size(188, 20);
            this.txt_wiederholung.TabIndex = 5;
            // 
            // lbl_Fehler
            // 
            this.lbl_Fehler.AutoSize = true;
            this.lbl_Fehler.ForeColor = System.Drawing.Color.Red;
            this.lbl_Fehler.Location = new System.Drawing.Point(12, 93);
            this.lbl_Fehler.Name = "lbl_Fehler";
            this.lbl_Fehler.TabIndex = 6;
            this.lbl_Fehler.Text = "";
            // 
            // btn_OK
            // 
            this.btn_OK.Location = new System.Drawing.Point(132, 118);
            this.btn_OK.Name = "btn_OK";
            this.btn_OK.Size = new System.Drawing.Size(75, 23);
            this.btn_OK.TabIndex = 7;
            this.btn_OK.Text = "Ändern";
            this.btn_OK.UseVisualStyleBackColor = true;
            this.btn_OK.Click += new System.EventHandler(this.btn_OK_Click);
            // 
            // btn_Abbrechen
            // 
            this.btn_Abbrechen.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btn_Abbrechen.Location = new System.Drawing.Point(213, 118);
            this.btn_Abbrechen.Name = "btn_Abbrechen";
            this.btn_Abbrechen.Size = new System.Drawing.Size(75, 23);
            this.btn_Abbrechen.TabIndex = 8;
            this.btn_Abbrechen.Text = "Abbrechen";
            this.btn_Abbrechen.UseVisualStyleBackColor = true;
            // 
            // frm_pwaendern
            // 
            this.AcceptButton = this.btn_OK;
            this.CancelButton = this.btn_Abbrechen;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(300, 155);
            this.Controls.Add(this.btn_Abbrechen);
            this.Controls.Add(this.btn_OK);
            this.Controls.Add(this.lbl_Fehler);
            this.Controls.Add(this.txt_wiederholung);
            this.Controls.Add(this.lbl_wiederholung);
            this.Controls.Add(this.txt_neu);
            this.Controls.Add(this.lbl_neu);
            this.Controls.Add(this.txt_alt);
            this.Controls.Add(this.lbl_alt);
            this.Name = "frm_pwaendern";
            this.Text = "Passwort ändern";
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private System.Windows.Forms.Label lbl_alt;
        private System.Windows.Forms.TextBox txt_alt;
        private System.Windows.Forms.Label lbl_neu;
        private System.Windows.Forms.TextBox txt_neu;
        private System.Windows.Forms.Label lbl_wiederholung;
        private System.Windows.Forms.TextBox txt_wiederholung;
        private System.Windows.Forms.Label lbl_Fehler;
        private System.Windows.Forms.Button btn_OK;
        private System.Windows.Forms.Button btn_Abbrechen;
    }
}
