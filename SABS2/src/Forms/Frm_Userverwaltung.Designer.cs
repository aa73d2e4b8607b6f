namespace SABS2.Forms
{
    partial class Frm_Userverwaltung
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
            this.lb_User = new System.Windows.Forms.ListBox();
            this.lbl_Username = new System.Windows.Forms.Label();
            this.txt_Username = new System.Windows.Forms.TextBox();
            this.lbl_Passwort = new System.Windows.Forms.Label();
            this.txt_Passwort = new System.Windows.Forms.TextBox();
            this.chk_Sek = new System.Windows.Forms.CheckBox();
            this.chk_Admin = new System.Windows.Forms.CheckBox();
            this.chk_PWmustChange = new System.Windows.Forms.CheckBox();
            this.lbl_Lehrer = new System.Windows.Forms.Label();
            this.cb_Lehrer = new System.Windows.Forms.ComboBox();
            this.lbl_Klassen = new System.Windows.Forms.Label();
            this.clb_Klassen = new System.Windows.Forms.CheckedListBox();
            this.btn_Neu = new System.Windows.Forms.Button();
            this.btn_Speichern = new System.Windows.Forms.Button();
            this.btn_Loeschen = new System.Windows.Forms.Button();
            this.btn_Schliessen = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // lb_User
            // 
            this.lb_User.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.lb_User.Location = new System.Drawing.Point(12, 12);
            this.lb_User.Size = new System.Drawing.Size(180, 400);
            this.lb_User.FormattingEnabled = true;
            this.lb_User.Name = "lb_User";
            this.lb_User.SelectedIndexChanged += new System.EventHandler(this.lb_User_SelectedIndexChanged);
            // 
            // lbl_Username
            // 
            this.lbl_Username.AutoSize = true;
            this.lbl_Username.Location = new System.Drawing.Point(210, 12);
            this.lbl_Username.Text = "Benutzername:";
            this.lbl_Username.Name = "lbl_Username";
            // 
            // txt_Username
            // 
            this.txt_Username.Location = new System.Drawing.Point(210, 30);
            this.txt_Username.Size = new System.Drawing.Size(250, 20);
            this.txt_Username.Name = "txt_Username";
            // 
            // lbl_Passwort
            // 
            this.lbl_Passwort.AutoSize = true;
            this.lbl_Passwort.Location = new System.Drawing.Point(210, 58);
            this.lbl_Passwort.Text = "neues Passwort (leer = unverändert):";
            this.lbl_Passwort.Name = "lbl_Passwort";
            // 
            // txt_Passwort
            // 
            this.txt_Passwort.Location = new System.Drawing.Point(210, 76);
            this.txt_Passwort.Size = new System.Drawing.Size(250, 20);
            this.txt_Passwort.UseSystemPasswordChar = true;
            this.txt_Passwort.Name = "txt_Passwort";
            // 
            // chk_Sek
            // 
            this.chk_Sek.Location = new System.Drawing.Point(210, 104);
            this.chk_Sek.Size = new System.Drawing.Size(250, 17);
            this.chk_Sek.Text = "Sekretariat";
            this.chk_Sek.UseVisualStyleBackColor = true;
            this.chk_Sek.Name = "chk_Sek";
            // 
            // chk_Admin
            // 
            this.chk_Admin.Location = new System.Drawing.Point(210, 127);
            this.chk_Admin.Size = new System.Drawing.Size(250, 17);
            this.chk_Admin.Text = "Administrator";
            this.chk_Admin.UseVisualStyleBackColor = true;
            this.chk_Admin.Name = "chk_Admin";
            // 
            // chk_PWmustChange
            // 
            this.chk_PWmustChange.Location = new System.Drawing.Point(210, 150);
            this.chk_PWmustChange.Size = new System.Drawing.Size(300, 17);
            this.chk_PWmustChange.Text = "muss das Passwort bei der nächsten Anmeldung ändern";
            this.chk_PWmustChange.UseVisualStyleBackColor = true;
            this.chk_PWmustChange.Name = "chk_PWmustChange";
            // 
            // lbl_Lehrer
            // 
            this.lbl_Lehrer.AutoSize = true;
            this.lbl_Lehrer.Location = new System.Drawing.Point(210, 176);
            this.lbl_Lehrer.Text = "Lehrkraft:";
            this.lbl_Lehrer.Name = "lbl_Lehrer";
            // 
            // cb_Lehrer
            // 
            this.cb_Lehrer.Location = new System.Drawing.Point(210, 194);
            this.cb_Lehrer.Size = new System.Drawing.Size(250, 21);
            this.cb_Lehrer.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cb_Lehrer.FormattingEnabled = true;
            this.cb_Lehrer.Name = "cb_Lehrer";
            // 
            // lbl_Klassen
            // 
            this.lbl_Klassen.AutoSize = true;
            this.lbl_Klassen.Location = new System.Drawing.Point(210, 224);
            this.lbl_Klassen.Text = "Klassenzugriff (Lehrkräfte):";
            this.lbl_Klassen.Name = "lbl_Klassen";
            // 
            // clb_Klassen
            // 
            this.clb_Klassen.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.clb_Klassen.Location = new System.Drawing.Point(210, 242);
            this.clb_Klassen.Size = new System.Drawing.Size(250, 169);
            this.clb_Klassen.CheckOnClick = true;
            this.clb_Klassen.DisplayMember = "Klassenbezeichnung";
            this.clb_Klassen.FormattingEnabled = true;
            this.clb_Klassen.Name = "clb_Klassen";
            // 
            // btn_Neu
            // 
            this.btn_Neu.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btn_Neu.Location = new System.Drawing.Point(12, 424);
            this.btn_Neu.Size = new System.Drawing.Size(110, 23);
            this.btn_Neu.Text = "Neuer Benutzer";
            this.btn_Neu.UseVisualStyleBackColor = true;
            this.btn_Neu.Name = "btn_Neu";
            this.btn_Neu.Click += new System.EventHandler(this.btn_Neu_Click);
            // 
            // btn_Speichern
            // 
            this.btn_Speichern.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btn_Speichern.Location = new System.Drawing.Point(210, 424);
            this.btn_Speichern.Size = new System.Drawing.Size(80, 23);
            this.btn_Speichern.Text = "Speichern";
            this.btn_Speichern.UseVisualStyleBackColor = true;
            this.btn_Speichern.Name = "btn_Speichern";
            this.btn_Speichern.Click += new System.EventHandler(this.btn_Speichern_Click);
            // 
            // btn_Loeschen
            // 
            this.btn_Loeschen.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btn_Loeschen.Location = new System.Drawing.Point(296, 424);
            this.btn_Loeschen.Size = new System.Drawing.Size(80, 23);
            this.btn_Loeschen.Text = "Löschen";
            this.btn_Loeschen.UseVisualStyleBackColor = true;
            this.btn_Loeschen.Name = "btn_Loeschen";
            this.btn_Loeschen.Click += new System.EventHandler(this.btn_Loeschen_Click);
            // 
            // btn_Schliessen
            // 
            this.btn_Schliessen.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btn_Schliessen.Location = new System.Drawing.Point(400, 424);
            this.btn_Schliessen.Size = new System.Drawing.Size(80, 23);
            this.btn_Schliessen.Text = "Schließen";
            this.btn_Schliessen.UseVisualStyleBackColor = true;
            this.btn_Schliessen.Name = "btn_Schliessen";
            this.btn_Schliessen.Click += new System.EventHandler(this.btn_Schliessen_Click);
            // 
            // Frm_Userverwaltung
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(492, 459);
            this.Controls.Add(this.lb_User);
            this.Controls.Add(this.lbl_Username);
            this.Controls.Add(this.txt_Username);
            this.Controls.Add(this.lbl_Passwort);
            this.Controls.Add(this.txt_Passwort);
            this.Controls.Add(this.chk_Sek);
            this.Controls.Add(this.chk_Admin);
            this.Controls.Add(this.chk_PWmustChange);
            this.Controls.Add(this.lbl_Lehrer);
            this.Controls.Add(this.cb_Lehrer);
            this.Controls.Add(this.lbl_Klassen);
            this.Controls.Add(this.clb_Klassen);
            this.Controls.Add(this.btn_Neu);
            this.Controls.Add(this.btn_Speichern);
            this.Controls.Add(this.btn_Loeschen);
            this.Controls.Add(this.btn_Schliessen);
            this.Name = "Frm_Userverwaltung";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Benutzerverwaltung";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.ListBox lb_User;
        private System.Windows.Forms.Label lbl_Username;
        private System.Windows.Forms.TextBox txt_Username;
        private System.Windows.Forms.Label lbl_Passwort;
        private System.Windows.Forms.TextBox txt_Passwort;
        private System.Windows.Forms.CheckBox chk_Sek;
        private System.Windows.Forms.CheckBox chk_Admin;
        private System.Windows.Forms.CheckBox chk_PWmustChange;
        private System.Windows.Forms.Label lbl_Lehrer;
        private System.Windows.Forms.ComboBox cb_Lehrer;
        private System.Windows.Forms.Label lbl_Klassen;
        private System.Windows.Forms.CheckedListBox clb_Klassen;
        private System.Windows.Forms.Button btn_Neu;
        private System.Windows.Forms.Button btn_Speichern;
        private System.Windows.Forms.Button btn_Loeschen;
        private System.Windows.Forms.Button btn_Schliessen;
    }
}
