namespace SABS2.Forms
{
    partial class Frm_Sammelbeurlaubung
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
            this.cmb_Klasse = new System.Windows.Forms.ComboBox();
            this.clb_Schueler = new System.Windows.Forms.CheckedListBox();
            this.label2 = new System.Windows.Forms.Label();
            this.dtp_von = new System.Windows.Forms.DateTimePicker();
            this.label3 = new System.Windows.Forms.Label();
            this.dtp_bis = new System.Windows.Forms.DateTimePicker();
            this.flp_Stunden = new System.Windows.Forms.FlowLayoutPanel();
            this.label4 = new System.Windows.Forms.Label();
            this.txt_Grund = new System.Windows.Forms.TextBox();
            this.chk_SE = new System.Windows.Forms.CheckBox();
            this.chk_InternAbwesend = new System.Windows.Forms.CheckBox();
            this.chk_drucken = new System.Windows.Forms.CheckBox();
            this.btn_speichern = new System.Windows.Forms.Button();
            this.btn_abbrechen = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(12, 15);
            this.label1.Size = new System.Drawing.Size(41, 13);
            this.label1.Text = "Klasse:";
            this.label1.Name = "label1";
            this.label1.TabIndex = 0;
            // 
            // cmb_Klasse
            // 
            this.cmb_Klasse.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmb_Klasse.Location = new System.Drawing.Point(60, 12);
            this.cmb_Klasse.Size = new System.Drawing.Size(172, 21);
            this.cmb_Klasse.Name = "cmb_Klasse";
            this.cmb_Klasse.TabIndex = 1;
            this.cmb_Klasse.SelectedIndexChanged += new System.EventHandler(this.cmb_Klasse_SelectedIndexChanged);
            // 
            // clb_Schueler
            // 
            this.clb_Schueler.CheckOnClick = true;
            this.clb_Schueler.Location = new System.Drawing.Point(12, 40);
            this.clb_Schueler.Size = new System.Drawing.Size(220, 334);
            this.clb_Schueler.Name = "clb_Schueler";
            this.clb_Schueler.TabIndex = 2;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(250, 15);
            this.label2.Size = new System.Drawing.Size(27, 13);
            this.label2.Text = "von:";
            this.label2.Name = "label2";
            this.label2.TabIndex = 3;
            // 
            // dtp_von
            // 
            this.dtp_von.Location = new System.Drawing.Point(290, 12);
            this.dtp_von.Size = new System.Drawing.Size(200, 20);
            this.dtp_von.Name = "dtp_von";
            this.dtp_von.TabIndex = 4;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(250, 41);
            this.label3.Size = new System.Drawing.Size(24, 13);
            this.label3.Text = "bis:";
            this.label3.Name = "label3";
            this.label3.TabIndex = 5;
            // 
            // dtp_bis
            // 
            this.dtp_bis.Location = new System.Drawing.Point(290, 38);
            this.dtp_bis.Size = new System.Drawing.Size(200, 20);
            this.dtp_bis.Name = "dtp_bis";
            this.dtp_bis.TabIndex = 6;
            // 
            // flp_Stunden
            // 
            this.flp_Stunden.FlowDirection = System.Windows.Forms.FlowDirection.TopDown;
            this.flp_Stunden.Location = new System.Drawing.Point(250, 66);
            this.flp_Stunden.Size = new System.Drawing.Size(300, 170);
            this.flp_Stunden.Name = "flp_Stunden";
            this.flp_Stunden.TabIndex = 7;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(250, 245);
            this.label4.Size = new System.Drawing.Size(39, 13);
            this.label4.Text = "Grund:";
            this.label4.Name = "label4";
            this.label4.TabIndex = 8;
            // 
            // txt_Grund
            // 
            this.txt_Grund.Location = new System.Drawing.Point(250, 262);
            this.txt_Grund.Size = new System.Drawing.Size(300, 20);
            this.txt_Grund.Name = "txt_Grund";
            this.txt_Grund.TabIndex = 9;
            // 
            // chk_SE
            // 
            this.chk_SE.AutoSize = true;
            this.chk_SE.Location = new System.Drawing.Point(250, 290);
            this.chk_SE.Size = new System.Drawing.Size(80, 17);
            this.chk_SE.Text = "gilt als SE";
            this.chk_SE.Name = "chk_SE";
            this.chk_SE.TabIndex = 10;
            this.chk_SE.UseVisualStyleBackColor = true;
            // 
            // chk_InternAbwesend
            // 
            this.chk_InternAbwesend.AutoSize = true;
            this.chk_InternAbwesend.Location = new System.Drawing.Point(250, 314);
            this.chk_InternAbwesend.Size = new System.Drawing.Size(105, 17);
            this.chk_InternAbwesend.Text = "intern abwesend";
            this.chk_InternAbwesend.Name = "chk_InternAbwesend";
            this.chk_InternAbwesend.TabIndex = 11;
            this.chk_InternAbwesend.UseVisualStyleBackColor = true;
            // 
            // chk_drucken
            // 
            this.chk_drucken.AutoSize = true;
            this.chk_drucken.Location = new System.Drawing.Point(250, 338);
            this.chk_drucken.Size = new System.Drawing.Size(125, 17);
            this.chk_drucken.Text = "Beurlaubung drucken";
            this.chk_drucken.Name = "chk_drucken";
            this.chk_drucken.TabIndex = 12;
            this.chk_drucken.UseVisualStyleBackColor = true;
            // 
            // btn_speichern
            // 
            this.btn_speichern.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btn_speichern.Location = new System.Drawing.Point(250, 378);
            this.btn_speichern.Size = new System.Drawing.Size(140, 23);
            this.btn_speichern.Text = "Beurlaubung erfassen";
            this.btn_speichern.Name = "btn_speichern";
            this.btn_speichern.TabIndex = 13;
            this.btn_speichern.UseVisualStyleBackColor = true;
            this.btn_speichern.Click += new System.EventHandler(this.btn_speichern_Click);
            // 
            // btn_abbrechen
            // 
            this.btn_abbrechen.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btn_abbrechen.Location = new System.Drawing.Point(450, 378);
            this.btn_abbrechen.Size = new System.Drawing.Size(100, 23);
            this.btn_abbrechen.Text = "Schließen";
            this.btn_abbrechen.Name = "btn_abbrechen";
            this.btn_abbrechen.TabIndex = 14;
            this.btn_abbrechen.UseVisualStyleBackColor = true;
            // 
            // Frm_Sammelbeurlaubung
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btn_abbrechen;
            this.ClientSize = new System.Drawing.Size(564, 413);
            this.Controls.Add(this.btn_abbrechen);
            this.Controls.Add(this.btn_speichern);
            this.Controls.Add(this.chk_drucken);
            this.Controls.Add(this.chk_InternAbwesend);
            this.Controls.Add(this.chk_SE);
            this.Controls.Add(this.txt_Grund);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.flp_Stunden);
            this.Controls.Add(this.dtp_bis);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.dtp_von);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.clb_Schueler);
            this.Controls.Add(this.cmb_Klasse);
            this.Controls.Add(this.label1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "Frm_Sammelbeurlaubung";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "detaillierte / Sammelbeurlaubung erfassen";
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.ComboBox cmb_Klasse;
        private System.Windows.Forms.CheckedListBox clb_Schueler;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.DateTimePicker dtp_von;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.DateTimePicker dtp_bis;
        private System.Windows.Forms.FlowLayoutPanel flp_Stunden;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.TextBox txt_Grund;
        private System.Windows.Forms.CheckBox chk_SE;
        private System.Windows.Forms.CheckBox chk_InternAbwesend;
        private System.Windows.Forms.CheckBox chk_drucken;
        private System.Windows.Forms.Button btn_speichern;
        private System.Windows.Forms.Button btn_abbrechen;
    }
}
