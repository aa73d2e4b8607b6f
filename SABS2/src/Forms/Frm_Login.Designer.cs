namespace SABS2.Forms
{
    partial class Frm_Login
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
            this.lbl_Benutzer = new System.Windows.Forms.Label();
            this.txt_Benutzer = new System.Windows.Forms.TextBox();
            this.lbl_Passwort = new System.Windows.Forms.Label();
            this.txt_Passwort = new System.Windows.Forms.TextBox();
            this.lbl_Fehler = new System.Windows.Forms.Label();
            this.btn_OK = new System.Windows.Forms.Button();
            this.btn_Abbrechen = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // lbl_Benutzer
            // 
            this.lbl_Benutzer.AutoSize = true;
            this.lbl_Benutzer.Location = new System.Drawing.Point(12, 15);
            this.lbl_Benutzer.Name = "lbl_Benutzer";
            this.lbl_Benutzer.TabIndex = 0;
            this.lbl_Benutzer.Text = "Benutzername";
            // 
            // txt_Benutzer
            // 
            this.txt_Benutzer.Location = new System.Drawing.Point(100, 12);
            this.txt_Benutzer.Name = "txt_Benutzer";
            this.txt_Benutzer.Size = new System.Drawing.Size(188, 20);
            this.txt_Benutzer.TabIndex = 1;
            // 
            // lbl_Passwort
            // 
            this.lbl_Passwort.AutoSize = true;
            this.lbl_Passwort.Location = new System.Drawing.Point(12, 41);
            this.lbl_Passwort.Name = "lbl_Passwort";
            this.lbl_Passwort.TabIndex = 2;
            this.lbl_Passwort.Text = "Passwort";
            // 
            // txt_Passwort
            // 
            this.txt_Passwort.UseSystemPasswordChar = true;
            this.txt_Passwort.Location = new System.Drawing.Point(100, 38);
            this.txt_Passwort.Name = "txt_Passwort";
            this.txt_Passwort.Size = new System.Drawing.Size(188, 20);
            this.txt_Passwort.TabIndex = 3;
            // 
            // lbl_Fehler
            // 
            this.lbl_Fehler.AutoSize = true;
            this.lbl_Fehler.ForeColor = System.Drawing.Color.Red;
            this.lbl_Fehler.Location = new System.Drawing.Point(12, 67);
            this.lbl_Fehler.Name = "lbl_Fehler";
            this.lbl_Fehler.TabIndex = 4;
            this.lbl_Fehler.Text = "";
            // 
            // btn_OK
            // 
            this.btn_OK.Location = new System.Drawing.Point(132, 95);
            this.btn_OK.Name = "btn_OK";
            this.btn_OK.Size = new System.Drawing.Size(75, 23);
            this.btn_OK.TabIndex = 5;
            this.btn_OK.Text = "Anmelden";
            this.btn_OK.UseVisualStyleBackColor = true;
            this.btn_OK.Click += new System.EventHandler(this.btn_OK_Click);
            // 
            // btn_Abbrechen
            // 
            this.btn_Abbrechen.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btn_Abbrechen.Location = new System.Drawing.Point(213, 95);
            this.btn_Abbrechen.Name = "btn_Abbrechen";
            this.btn_Abbrechen.Size = new System.Drawing.Size(75, 23);
            this.btn_Abbrechen.TabIndex = 6;
            this.btn_Abbrechen.Text = "Abbrechen";
            this.btn_Abbrechen.UseVisualStyleBackColor = true;
            // 
            // Frm_Login
            // 
            this.AcceptButton = this.btn_OK;
            this.CancelButton = this.btn_Abbrechen;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(300, 130);
            this.Controls.Add(this.btn_Abbrechen);
            this.Controls.Add(this.btn_OK);
            this.Controls.Add(this.lbl_Fehler);
            this.Controls.Add(this.txt_Passwort);
            this.Controls.Add(this.lbl_Passwort);
            this.Controls.Add(this.txt_Benutzer);
            this.Controls.Add(this.lbl_Benutzer);
            this.Name = "Frm_Login";
            this.Text = "Anmeldung SABS2";
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private System.Windows.Forms.Label lbl_Benutzer;
        private System.Windows.Forms.TextBox txt_Benutzer;
        private System.Windows.Forms.Label lbl_Passwort;
        private System.Windows.Forms.TextBox txt_Passwort;
        private System.Windows.Forms.Label lbl_Fehler;
        private System.Windows.Forms.Button btn_OK;
        private System.Windows.Forms.Button btn_Abbrechen;
    }
}
