namespace SABS2.Forms
{
    partial class Frm_Kurse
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
            this.lbl_Lehrer = new System.Windows.Forms.Label();
            this.cb_Lehrer = new System.Windows.Forms.ComboBox();
            this.lbl_Kurse = new System.Windows.Forms.Label();
            this.lbl_Termine = new System.Windows.Forms.Label();
            this.lbl_Schueler = new System.Windows.Forms.Label();
            this.lbl_Abwesend = new System.Windows.Forms.Label();
            this.lb_Kurse = new System.Windows.Forms.ListBox();
            this.lb_Termine = new System.Windows.Forms.ListBox();
            this.lb_Schueler = new System.Windows.Forms.ListBox();
            this.lb_Abwesend = new System.Windows.Forms.ListBox();
            this.dtp_Datum = new System.Windows.Forms.DateTimePicker();
            this.txt_Stunden = new System.Windows.Forms.TextBox();
            this.btn_Termin_neu = new System.Windows.Forms.Button();
            this.btn_Absenz = new System.Windows.Forms.Button();
            this.btn_close = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // lbl_Lehrer
            // 
            this.lbl_Lehrer.AutoSize = true;
            this.lbl_Lehrer.Location = new System.Drawing.Point(12, 15);
            this.lbl_Lehrer.Name = "lbl_Lehrer";
            this.lbl_Lehrer.TabIndex = 0;
            this.lbl_Lehrer.Text = "Lehrer";
            // 
            // cb_Lehrer
            // 
            this.cb_Lehrer.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cb_Lehrer.Location = new System.Drawing.Point(60, 12);
            this.cb_Lehrer.Name = "cb_Lehrer";
            this.cb_Lehrer.Size = new System.Drawing.Size(300, 21);
            this.cb_Lehrer.TabIndex = 1;
            this.cb_Lehrer.SelectedIndexChanged += new System.EventHandler(this.cb_Lehrer_SelectedIndexChanged);
            // 
            // lbl_Kurse
            // 
            this.lbl_Kurse.AutoSize = true;
            this.lbl_Kurse.Location = new System.Drawing.Point(12, 42);
            this.lbl_Kurse.Name = "lbl_Kurse";
            this.lbl_Kurse.TabIndex = 2;
            this.lbl_Kurse.Text = "Kurse";
            // 
            // lbl_Termine
            // 
            this.lbl_Termine.AutoSize = true;
            this.lbl_Termine.Location = new System.Drawing.Point(200, 42);
            this.lbl_Termine.Name = "lbl_Termine";
            this.lbl_Termine.TabIndex = 3;
            this.lbl_Termine.Text = "Kurstermine";
            // 
            // lbl_Schueler
            // 
            this.lbl_Schueler.AutoSize = true;
            this.lbl_Schueler.Location = new System.Drawing.Point(400, 42);
            this.lbl_Schueler.Name = "lbl_Schueler";
            this.lbl_Schueler.TabIndex = 4;
            this.lbl_Schueler.Text = "Schüler des Kurses";
            // 
            // lbl_Abwesend
            // 
            this.lbl_Abwesend.AutoSize = true;
            this.lbl_Abwesend.Location = new System.Drawing.Point(590, 42);
            this.lbl_Abwesend.Name = "lbl_Abwesend";
            this.lbl_Abwesend.TabIndex = 5;
            this.lbl_Abwesend.Text = "abwesend am Termin";
            // 
            // lb_Kurse
            // 
            this.lb_Kurse.Anchor = ((System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left));
            this.lb_Kurse.Location = new System.Drawing.Point(12, 60);
            this.lb_Kurse.Name = "lb_Kurse";
            this.lb_Kurse.Size = new System.Drawing.Size(180, 290);
            this.lb_Kurse.TabIndex = 6;
            this.lb_Kurse.SelectedIndexChanged += new System.EventHandler(this.lb_Kurse_SelectedIndexChanged);
            // 
            // lb_Termine
            // 
            this.lb_Termine.Anchor = ((System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left));
            this.lb_Termine.Location = new System.Drawing.Point(200, 60);
            this.lb_Termine.Name = "lb_Termine";
            this.lb_Termine.Size = new System.Drawing.Size(190, 290);
            this.lb_Termine.TabIndex = 7;
            this.lb_Termine.SelectedIndexChanged += new System.EventHandler(this.lb_Termine_SelectedIndexChanged);
            // 
            // lb_Schueler
            // 
            this.lb_Schueler.Anchor = ((System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left));
            this.lb_Schueler.SelectionMode = System.Windows.Forms.SelectionMode.MultiExtended;
            this.lb_Schueler.Location = new System.Drawing.Point(400, 60);
            this.lb_Schueler.Name = "lb_Schueler";
            this.lb_Schueler.Size = new System.Drawing.Size(180, 290);
            this.lb_Schueler.TabIndex = 8;
            // 
            // lb_Abwesend
            // 
            this.lb_Abwesend.Anchor = ((System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left));
            this.lb_Abwesend.Location = new System.Drawing.Point(590, 60);
            this.lb_Abwesend.Name = "lb_Abwesend";
            this.lb_Abwesend.Size = new System.Drawing.Size(158, 290);
            this.lb_Abwesend.TabIndex = 9;
            // 
            // dtp_Datum
            // 
            this.dtp_Datum.Anchor = ((System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left));
            this.dtp_Datum.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dtp_Datum.Location = new System.Drawing.Point(200, 356);
            this.dtp_Datum.Name = "dtp_Datum";
            this.dtp_Datum.Size = new System.Drawing.Size(95, 20);
            this.dtp_Datum.TabIndex = 10;
            // 
            // txt_Stunden
            // 
            this.txt_Stunden.Anchor = ((System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left));
            this.txt_Stunden.Location = new System.Drawing.Point(301, 356);
            this.txt_Stunden.Name = "txt_Stunden";
            this.txt_Stunden.Size = new System.Drawing.Size(89, 20);
            this.txt_Stunden.TabIndex = 11;
            // 
            // btn_Termin_neu
            // 
            this.btn_Termin_neu.Anchor = ((System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left));
            this.btn_Termin_neu.Location = new System.Drawing.Point(200, 385);
            this.btn_Termin_neu.Name = "btn_Termin_neu";
            this.btn_Termin_neu.Size = new System.Drawing.Size(190, 23);
            this.btn_Termin_neu.TabIndex = 12;
            this.btn_Termin_neu.Text = "neuer Termin (Datum, Stunden)";
            this.btn_Termin_neu.UseVisualStyleBackColor = true;
            this.btn_Termin_neu.Click += new System.EventHandler(this.btn_Termin_neu_Click);
            // 
            // btn_Absenz
            // 
            this.btn_Absenz.Anchor = ((System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left));
            this.btn_Absenz.Location = new System.Drawing.Point(400, 356);
            this.btn_Absenz.Name = "btn_Absenz";
            this.btn_Absenz.Size = new System.Drawing.Size(180, 23);
            this.btn_Absenz.TabIndex = 13;
            this.btn_Absenz.Text = "Markierte als abwesend eintragen";
            this.btn_Absenz.UseVisualStyleBackColor = true;
            this.btn_Absenz.Click += new System.EventHandler(this.btn_Absenz_Click);
            // 
            // btn_close
            // 
            this.btn_close.Anchor = ((System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right));
            this.btn_close.Location = new System.Drawing.Point(673, 385);
            this.btn_close.Name = "btn_close";
            this.btn_close.Size = new System.Drawing.Size(75, 23);
            this.btn_close.TabIndex = 14;
            this.btn_close.Text = "Schließen";
            this.btn_close.UseVisualStyleBackColor = true;
            this.btn_close.Click += new System.EventHandler(this.btn_close_Click);
            // 
            // Frm_Kurse
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(760, 420);
            this.Controls.Add(this.btn_close);
            this.Controls.Add(this.btn_Absenz);
            this.Controls.Add(this.btn_Termin_neu);
            this.Controls.Add(this.txt_Stunden);
            this.Controls.Add(this.dtp_Datum);
            this.Controls.Add(this.lb_Abwesend);
            this.Controls.Add(this.lb_Schueler);
            this.Controls.Add(this.lb_Termine);
            this.Controls.Add(this.lb_Kurse);
            this.Controls.Add(this.lbl_Abwesend);
            this.Controls.Add(this.lbl_Schueler);
            this.Controls.Add(this.lbl_Termine);
            this.Controls.Add(this.lbl_Kurse);
            this.Controls.Add(this.cb_Lehrer);
            this.Controls.Add(this.lbl_Lehrer);
            this.Name = "Frm_Kurse";
            this.Text = "Kurse (Oberstufe)";
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private System.Windows.Forms.Label lbl_Lehrer;
        private System.Windows.Forms.ComboBox cb_Lehrer;
        private System.Windows.Forms.Label lbl_Kurse;
        private System.Windows.Forms.Label lbl_Termine;
        private System.Windows.Forms.Label lbl_Schueler;
        private System.Windows.Forms.Label lbl_Abwesend;
        private System.Windows.Forms.ListBox lb_Kurse;
        private System.Windows.Forms.ListBox lb_Termine;
        private System.Windows.Forms.ListBox lb_Schueler;
        private System.Windows.Forms.ListBox lb_Abwesend;
        private System.Windows.Forms.DateTimePicker dtp_Datum;
        private System.Windows.Forms.TextBox txt_Stunden;
        private System.Windows.Forms.Button btn_Termin_neu;
        private System.Windows.Forms.Button btn_Absenz;
        private System.Windows.Forms.Button btn_close;
    }
}
