namespace SABS2.Forms
{
    partial class Frm_MIBE_Buchungsdaten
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
            this.lbl_ab = new System.Windows.Forms.Label();
            this.dtp_ab = new System.Windows.Forms.DateTimePicker();
            this.lbl_bis = new System.Windows.Forms.Label();
            this.dtp_bis = new System.Windows.Forms.DateTimePicker();
            this.lbl_Gruppe = new System.Windows.Forms.Label();
            this.nud_Gruppe = new System.Windows.Forms.NumericUpDown();
            this.lbl_Mo = new System.Windows.Forms.Label();
            this.cb_Mo = new System.Windows.Forms.ComboBox();
            this.lbl_Di = new System.Windows.Forms.Label();
            this.cb_Di = new System.Windows.Forms.ComboBox();
            this.lbl_Mi = new System.Windows.Forms.Label();
            this.cb_Mi = new System.Windows.Forms.ComboBox();
            this.lbl_Do = new System.Windows.Forms.Label();
            this.cb_Do = new System.Windows.Forms.ComboBox();
            this.lbl_Fr = new System.Windows.Forms.Label();
            this.cb_Fr = new System.Windows.Forms.ComboBox();
            this.lbl_Sa = new System.Windows.Forms.Label();
            this.cb_Sa = new System.Windows.Forms.ComboBox();
            this.lbl_So = new System.Windows.Forms.Label();
            this.cb_So = new System.Windows.Forms.ComboBox();
            this.btn_OK = new System.Windows.Forms.Button();
            this.btn_Abbrechen = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.nud_Gruppe)).BeginInit();
            this.SuspendLayout();
            // 
            // lbl_ab
            // 
            this.lbl_ab.AutoSize = true;
            this.lbl_ab.Location = new System.Drawing.Point(12, 15);
            this.lbl_ab.Name = "lbl_ab";
            this.lbl_ab.TabIndex = 0;
            this.lbl_ab.Text = "Buchung ab";
            // 
            // dtp_ab
            // 
            this.dtp_ab.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dtp_ab.Location = new System.Drawing.Point(100, 12);
            this.dtp_ab.Name = "dtp_ab";
            this.dtp_ab.Size = new System.Drawing.Size(200, 21);
            this.dtp_ab.TabIndex = 1;
            // 
            // lbl_bis
            // 
            this.lbl_bis.AutoSize = true;
            this.lbl_bis.Location = new System.Drawing.Point(12, 42);
            this.lbl_bis.Name = "lbl_bis";
            this.lbl_bis.TabIndex = 2;
            this.lbl_bis.Text = "Buchung bis";
            // 
            // dtp_bis
            // 
            this.dtp_bis.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dtp_bis.Location = new System.Drawing.Point(100, 39);
            this.dtp_bis.Name = "dtp_bis";
            this.dtp_bis.Size = new System.Drawing.Size(200, 21);
            this.dtp_bis.TabIndex = 3;
            // 
            // lbl_Gruppe
            // 
            this.lbl_Gruppe.AutoSize = true;
            this.lbl_Gruppe.Location = new System.Drawing.Point(12, 69);
            this.lbl_Gruppe.Name = "lbl_Gruppe";
            this.lbl_Gruppe.TabIndex = 4;
            this.lbl_Gruppe.Text = "Gruppe";
            // 
            // nud_Gruppe
            // 
            this.nud_Gruppe.Location = new System.Drawing.Point(100, 66);
            this.nud_Gruppe.Name = "nud_Gruppe";
            this.nud_Gruppe.Size = new System.Drawing.Size(60, 21);
            this.nud_Gruppe.TabIndex = 5;
            // 
            // lbl_Mo
            // 
            this.lbl_Mo.AutoSize = true;
            this.lbl_Mo.Location = new System.Drawing.Point(12, 99);
            this.lbl_Mo.Name = "lbl_Mo";
            this.lbl_Mo.TabIndex = 6;
            this.lbl_Mo.Text = "Montag";
            // 
            // cb_Mo
            // 
            this.cb_Mo.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cb_Mo.Location = new System.Drawing.Point(100, 96);
            this.cb_Mo.Name = "cb_Mo";
            this.cb_Mo.Size = new System.Drawing.Size(200, 21);
            this.cb_Mo.TabIndex = 7;
            // 
            // lbl_Di
            // 
            this.lbl_Di.AutoSize = true;
            this.lbl_Di.Location = new System.Drawing.Point(12, 126);
            this.lbl_Di.Name = "lbl_Di";
            this.lbl_Di.TabIndex = 8;
            this.lbl_Di.Text = "Dienstag";
            // 
            // cb_Di
            // 
            this.cb_Di.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cb_Di.Location = new System.Drawing.Point(100, 123);
            this.cb_Di.Name = "cb_Di";
            this.cb_Di.Size = new System.Drawing.Size(200, 21);
            this.cb_Di.TabIndex = 9;
            // 
            // lbl_Mi
            // 
            this.lbl_Mi.AutoSize = true;
            this.lbl_Mi.Location = new System.Drawing.Point(12, 153);
            this.lbl_Mi.Name = "lbl_Mi";
            this.lbl_Mi.TabIndex = 10;
            this.lbl_Mi.Text = "Mittwoch";
            // 
            // cb_Mi
            // 
            this.cb_Mi.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cb_Mi.Location = new System.Drawing.Point(100, 150);
            this.cb_Mi.Name = "cb_Mi";
            this.cb_Mi.Size = new System.Drawing.Size(200, 21);
            this.cb_Mi.TabIndex = 11;
            // 
            // lbl_Do
            // 
            this.lbl_Do.AutoSize = true;
            this.lbl_Do.Location = new System.Drawing.Point(12, 180);
            this.lbl_Do.Name = "lbl_Do";
            this.lbl_Do.TabIndex = 12;
            this.lbl_Do.Text = "Donnerstag";
            // 
            // cb_Do
            // 
            this.cb_Do.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cb_Do.Location = new System.Drawing.Point(100, 177);
            this.cb_Do.Name = "cb_Do";
            this.cb_Do.Size = new System.Drawing.Size(200, 21);
            this.cb_Do.TabIndex = 13;
            // 
            // lbl_Fr
            // 
            this.lbl_Fr.AutoSize = true;
            this.lbl_Fr.Location = new System.Drawing.Point(12, 207);
            this.lbl_Fr.Name = "lbl_Fr";
            this.lbl_Fr.TabIndex = 14;
            this.lbl_Fr.Text = "Freitag";
            // 
            // cb_Fr
            // 
            this.cb_Fr.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cb_Fr.Location = new System.Drawing.Point(100, 204);
            this.cb_Fr.Name = "cb_Fr";
            this.cb_Fr.Size = new System.Drawing.Size(200, 21);
            this.cb_Fr.TabIndex = 15;
            // 
            // lbl_Sa
            // 
            this.lbl_Sa.AutoSize = true;
            this.lbl_Sa.Location = new System.Drawing.Point(12, 234);
            this.lbl_Sa.Name = "lbl_Sa";
            this.lbl_Sa.TabIndex = 16;
            this.lbl_Sa.Text = "Samstag";
            // 
            // cb_Sa
            // 
            this.cb_Sa.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cb_Sa.Location = new System.Drawing.Point(100, 231);
            this.cb_Sa.Name = "cb_Sa";
            this.cb_Sa.Size = new System.Drawing.Size(200, 21);
            this.cb_Sa.TabIndex = 17;
            // 
            // lbl_So
            // 
            this.lbl_So.AutoSize = true;
            this.lbl_So.Location = new System.Drawing.Point(12, 261);
            this.lbl_So.Name = "lbl_So";
            this.lbl_So.TabIndex = 18;
            this.lbl_So.Text = "Sonntag";
            // 
            // cb_So
            // 
            this.cb_So.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cb_So.Location = new System.Drawing.Point(100, 258);
            this.cb_So.Name = "cb_So";
            this.cb_So.Size = new System.Drawing.Size(200, 21);
            this.cb_So.TabIndex = 19;
            // 
            // btn_OK
            // 
            this.btn_OK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btn_OK.Location = new System.Drawing.Point(144, 293);
            this.btn_OK.Name = "btn_OK";
            this.btn_OK.Size = new System.Drawing.Size(75, 23);
            this.btn_OK.TabIndex = 20;
            this.btn_OK.Text = "OK";
            this.btn_OK.UseVisualStyleBackColor = true;
            // 
            // btn_Abbrechen
            // 
            this.btn_Abbrechen.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btn_Abbrechen.Location = new System.Drawing.Point(225, 293);
            this.btn_Abbrechen.Name = "btn_Abbrechen";
            this.btn_Abbrechen.Size = new System.Drawing.Size(75, 23);
            this.btn_Abbrechen.TabIndex = 21;
            this.btn_Abbrechen.Text = "Abbrechen";
            this.btn_Abbrechen.UseVisualStyleBackColor = true;
            // 
            // Frm_MIBE_Buchungsdaten
            // 
            this.AcceptButton = this.btn_OK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btn_Abbrechen;
            this.ClientSize = new System.Drawing.Size(314, 328);
            this.Controls.Add(this.btn_Abbrechen);
            this.Controls.Add(this.btn_OK);
            this.Controls.Add(this.cb_So);
            this.Controls.Add(this.lbl_So);
            this.Controls.Add(this.cb_Sa);
            this.Controls.Add(this.lbl_Sa);
            this.Controls.Add(this.cb_Fr);
            this.Controls.Add(this.lbl_Fr);
            this.Controls.Add(this.cb_Do);
            this.Controls.Add(this.lbl_Do);
            this.Controls.Add(this.cb_Mi);
            this.Controls.Add(this.lbl_Mi);
            this.Controls.Add(this.cb_Di);
            this.Controls.Add(this.lbl_Di);
            this.Controls.Add(this.cb_Mo);
            this.Controls.Add(this.lbl_Mo);
            this.Controls.Add(this.nud_Gruppe);
            this.Controls.Add(this.lbl_Gruppe);
            this.Controls.Add(this.dtp_bis);
            this.Controls.Add(this.lbl_bis);
            this.Controls.Add(this.dtp_ab);
            this.Controls.Add(this.lbl_ab);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "Frm_MIBE_Buchungsdaten";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Buchungsdaten";
            ((System.ComponentModel.ISupportInitialize)(this.nud_Gruppe)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private System.Windows.Forms.Label lbl_ab;
        private System.Windows.Forms.DateTimePicker dtp_ab;
        private System.Windows.Forms.Label lbl_bis;
        private System.Windows.Forms.DateTimePicker dtp_bis;
        private System.Windows.Forms.Label lbl_Gruppe;
        private System.Windows.Forms.NumericUpDown nud_Gruppe;
        private System.Windows.Forms.Label lbl_Mo;
        private System.Windows.Forms.ComboBox cb_Mo;
        private System.Windows.Forms.Label lbl_Di;
        private System.Windows.Forms.ComboBox cb_Di;
        private System.Windows.Forms.Label lbl_Mi;
        private System.Windows.Forms.ComboBox cb_Mi;
        private System.Windows.Forms.Label lbl_Do;
        private System.Windows.Forms.ComboBox cb_Do;
        private System.Windows.Forms.Label lbl_Fr;
        private System.Windows.Forms.ComboBox cb_Fr;
        private System.Windows.Forms.Label lbl_Sa;
        private System.Windows.Forms.ComboBox cb_Sa;
        private System.Windows.Forms.Label lbl_So;
        private System.Windows.Forms.ComboBox cb_So;
        private System.Windows.Forms.Button btn_OK;
        private System.Windows.Forms.Button btn_Abbrechen;
    }
}
