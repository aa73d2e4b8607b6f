namespace SABS2.Forms
{
    partial class Frm_Klassenbuch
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
            this.lbl_Klasse = new System.Windows.Forms.Label();
            this.cb_Klasse = new System.Windows.Forms.ComboBox();
            this.lbl_Datum = new System.Windows.Forms.Label();
            this.dtp_Datum = new System.Windows.Forms.DateTimePicker();
            this.dgv_Klassenbuch = new System.Windows.Forms.DataGridView();
            this.lbl_Stunde = new System.Windows.Forms.Label();
            this.nud_Stunde = new System.Windows.Forms.NumericUpDown();
            this.lbl_Unterricht = new System.Windows.Forms.Label();
            this.cb_Unterricht = new System.Windows.Forms.ComboBox();
            this.lbl_Fach = new System.Windows.Forms.Label();
            this.cb_Fach = new System.Windows.Forms.ComboBox();
            this.lbl_Thema = new System.Windows.Forms.Label();
            this.txt_Thema = new System.Windows.Forms.TextBox();
            this.lbl_Hausaufgabe = new System.Windows.Forms.Label();
            this.txt_Hausaufgabe = new System.Windows.Forms.TextBox();
            this.btn_speichern = new System.Windows.Forms.Button();
            this.btn_close = new System.Windows.Forms.Button();
            this.col_Stunde = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.col_Fach = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.col_Lehrer = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.col_Thema = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.col_Hausaufgabe = new System.Windows.Forms.DataGridViewTextBoxColumn();
            ((System.ComponentModel.ISupportInitialize)(this.dgv_Klassenbuch)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nud_Stunde)).BeginInit();
            this.SuspendLayout();
            // 
            // lbl_Klasse
            // 
            this.lbl_Klasse.AutoSize = true;
            this.lbl_Klasse.Location = new System.Drawing.Point(12, 15);
            this.lbl_Klasse.Name = "lbl_Klasse";
            this.lbl_Klasse.Text = "Klasse";
            this.lbl_Klasse.TabIndex = 0;
            // 
            // cb_Klasse
            // 
            this.cb_Klasse.Location = new System.Drawing.Point(85, 12);
            this.cb_Klasse.Name = "cb_Klasse";
            this.cb_Klasse.Size = new System.Drawing.Size(120, 21);
            this.cb_Klasse.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cb_Klasse.TabIndex = 1;
            // 
            // lbl_Datum
            // 
            this.lbl_Datum.AutoSize = true;
            this.lbl_Datum.Location = new System.Drawing.Point(225, 15);
            this.lbl_Datum.Name = "lbl_Datum";
            this.lbl_Datum.Text = "Datum";
            this.lbl_Datum.TabIndex = 2;
            // 
            // dtp_Datum
            // 
            this.dtp_Datum.Location = new System.Drawing.Point(270, 12);
            this.dtp_Datum.Name = "dtp_Datum";
            this.dtp_Datum.Size = new System.Drawing.Size(100, 20);
            this.dtp_Datum.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dtp_Datum.TabIndex = 3;
            // 
            // dgv_Klassenbuch
            // 
            this.dgv_Klassenbuch.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.dgv_Klassenbuch.Location = new System.Drawing.Point(12, 40);
            this.dgv_Klassenbuch.Name = "dgv_Klassenbuch";
            this.dgv_Klassenbuch.Size = new System.Drawing.Size(660, 250);
            this.dgv_Klassenbuch.AllowUserToAddRows = false;
            this.dgv_Klassenbuch.AllowUserToDeleteRows = false;
            this.dgv_Klassenbuch.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgv_Klassenbuch.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.col_Stunde,
            this.col_Fach,
            this.col_Lehrer,
            this.col_Thema,
            this.col_Hausaufgabe});
            this.dgv_Klassenbuch.ReadOnly = true;
            this.dgv_Klassenbuch.RowHeadersVisible = false;
            this.dgv_Klassenbuch.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgv_Klassenbuch.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgv_Klassenbuch_CellClick);
            this.dgv_Klassenbuch.TabIndex = 4;
            // 
            // col_Stunde
            // 
            this.col_Stunde.HeaderText = "Std.";
            this.col_Stunde.Name = "col_Stunde";
            this.col_Stunde.Width = 40;
            // 
            // col_Fach
            // 
            this.col_Fach.HeaderText = "Fach";
            this.col_Fach.Name = "col_Fach";
            this.col_Fach.Width = 90;
            // 
            // col_Lehrer
            // 
            this.col_Lehrer.HeaderText = "Lehrkraft";
            this.col_Lehrer.Name = "col_Lehrer";
            this.col_Lehrer.Width = 120;
            // 
            // col_Thema
            // 
            this.col_Thema.HeaderText = "Thema";
            this.col_Thema.Name = "col_Thema";
            this.col_Thema.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            // 
            // col_Hausaufgabe
            // 
            this.col_Hausaufgabe.HeaderText = "Hausaufgabe";
            this.col_Hausaufgabe.Name = "col_Hausaufgabe";
            this.col_Hausaufgabe.Width = 160;
            // 
            // lbl_Stunde
            // 
            this.lbl_Stunde.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.lbl_Stunde.AutoSize = true;
            this.lbl_Stunde.Location = new System.Drawing.Point(12, 303);
            this.lbl_Stunde.Name = "lbl_Stunde";
            this.lbl_Stunde.Text = "Stunde";
            this.lbl_Stunde.TabIndex = 5;
            // 
            // nud_Stunde
            // 
            this.nud_Stunde.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.nud_Stunde.Location = new System.Drawing.Point(85, 300);
            this.nud_Stunde.Name = "nud_Stunde";
            this.nud_Stunde.Size = new System.Drawing.Size(45, 20);
            this.nud_Stunde.Maximum = new decimal(new int[] {
            12,
            0,
            0,
            0});
            this.nud_Stunde.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.nud_Stunde.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.nud_Stunde.TabIndex = 6;
            // 
            // lbl_Unterricht
            // 
            this.lbl_Unterricht.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.lbl_Unterricht.AutoSize = true;
            this.lbl_Unterricht.Location = new System.Drawing.Point(145, 303);
            this.lbl_Unterricht.Name = "lbl_Unterricht";
            this.lbl_Unterricht.Text = "Unterricht";
            this.lbl_Unterricht.TabIndex = 7;
            // 
            // cb_Unterricht
            // 
            this.cb_Unterricht.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.cb_Unterricht.Location = new System.Drawing.Point(205, 300);
            this.cb_Unterricht.Name = "cb_Unterricht";
            this.cb_Unterricht.Size = new System.Drawing.Size(220, 21);
            this.cb_Unterricht.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cb_Unterricht.SelectedIndexChanged += new System.EventHandler(this.cb_Unterricht_SelectedIndexChanged);
            this.cb_Unterricht.TabIndex = 8;
            // 
            // lbl_Fach
            // 
            this.lbl_Fach.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.lbl_Fach.AutoSize = true;
            this.lbl_Fach.Location = new System.Drawing.Point(440, 303);
            this.lbl_Fach.Name = "lbl_Fach";
            this.lbl_Fach.Text = "Fach";
            this.lbl_Fach.TabIndex = 9;
            // 
            // cb_Fach
            // 
            this.cb_Fach.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.cb_Fach.Location = new System.Drawing.Point(475, 300);
            this.cb_Fach.Name = "cb_Fach";
            this.cb_Fach.Size = new System.Drawing.Size(197, 21);
            this.cb_Fach.TabIndex = 10;
            // 
            // lbl_Thema
            // 
            this.lbl_Thema.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.lbl_Thema.AutoSize = true;
            this.lbl_Thema.Location = new System.Drawing.Point(12, 333);
            this.lbl_Thema.Name = "lbl_Thema";
            this.lbl_Thema.Text = "Thema";
            this.lbl_Thema.TabIndex = 11;
            // 
            // txt_Thema
            // 
            this.txt_Thema.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.txt_Thema.Location = new System.Drawing.Point(85, 330);
            this.txt_Thema.Name = "txt_Thema";
            this.txt_Thema.Size = new System.Drawing.Size(587, 20);
            this.txt_Thema.TabIndex = 12;
            // 
            // lbl_Hausaufgabe
            // 
            this.lbl_Hausaufgabe.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.lbl_Hausaufgabe.AutoSize = true;
            this.lbl_Hausaufgabe.Location = new System.Drawing.Point(12, 363);
            this.lbl_Hausaufgabe.Name = "lbl_Hausaufgabe";
            this.lbl_Hausaufgabe.Text = "Hausaufgabe";
            this.lbl_Hausaufgabe.TabIndex = 13;
            // 
            // txt_Hausaufgabe
            // 
            this.txt_Hausaufgabe.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.txt_Hausaufgabe.Location = new System.Drawing.Point(85, 360);
            this.txt_Hausaufgabe.Name = "txt_Hausaufgabe";
            this.txt_Hausaufgabe.Size = new System.Drawing.Size(587, 20);
            this.txt_Hausaufgabe.TabIndex = 14;
            // 
            // btn_speichern
            // 
            this.btn_speichern.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btn_speichern.Location = new System.Drawing.Point(12, 395);
            this.btn_speichern.Name = "btn_speichern";
            this.btn_speichern.Size = new System.Drawing.Size(130, 23);
            this.btn_speichern.Text = "Eintrag speichern";
            this.btn_speichern.UseVisualStyleBackColor = true;
            this.btn_speichern.Click += new System.EventHandler(this.btn_speichern_Click);
            this.btn_speichern.TabIndex = 15;
            // 
            // btn_close
            // 
            this.btn_close.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btn_close.Location = new System.Drawing.Point(597, 395);
            this.btn_close.Name = "btn_close";
            this.btn_close.Size = new System.Drawing.Size(75, 23);
            this.btn_close.Text = "Schließen";
            this.btn_close.UseVisualStyleBackColor = true;
            this.btn_close.Click += new System.EventHandler(this.btn_close_Click);
            this.btn_close.TabIndex = 16;
            // 
            // Frm_Klassenbuch
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(684, 430);
            this.Controls.Add(this.btn_close);
            this.Controls.Add(this.btn_speichern);
            this.Controls.Add(this.txt_Hausaufgabe);
            this.Controls.Add(this.lbl_Hausaufgabe);
            this.Controls.Add(this.txt_Thema);
            this.Controls.Add(this.lbl_Thema);
            this.Controls.Add(this.cb_Fach);
            this.Controls.Add(this.lbl_Fach);
            this.Controls.Add(this.cb_Unterricht);
            this.Controls.Add(this.lbl_Unterricht);
            this.Controls.Add(this.nud_Stunde);
            this.Controls.Add(this.lbl_Stunde);
            this.Controls.Add(this.dgv_Klassenbuch);
            this.Controls.Add(this.dtp_Datum);
            this.Controls.Add(this.lbl_Datum);
            this.Controls.Add(this.cb_Klasse);
            this.Controls.Add(this.lbl_Klasse);
            this.Name = "Frm_Klassenbuch";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Klassenbuch (BETA)";
            ((System.ComponentModel.ISupportInitialize)(this.dgv_Klassenbuch)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nud_Stunde)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private System.Windows.Forms.Label lbl_Klasse;
        private System.Windows.Forms.ComboBox cb_Klasse;
        private System.Windows.Forms.Label lbl_Datum;
        private System.Windows.Forms.DateTimePicker dtp_Datum;
        private System.Windows.Forms.DataGridView dgv_Klassenbuch;
        private System.Windows.Forms.Label lbl_Stunde;
        private System.Windows.Forms.NumericUpDown nud_Stunde;
        private System.Windows.Forms.Label lbl_Unterricht;
        private System.Windows.Forms.ComboBox cb_Unterricht;
        private System.Windows.Forms.Label lbl_Fach;
        private System.Windows.Forms.ComboBox cb_Fach;
        private System.Windows.Forms.Label lbl_Thema;
        private System.Windows.Forms.TextBox txt_Thema;
        private System.Windows.Forms.Label lbl_Hausaufgabe;
        private System.Windows.Forms.TextBox txt_Hausaufgabe;
        private System.Windows.Forms.Button btn_speichern;
        private System.Windows.Forms.Button btn_close;
        private System.Windows.Forms.DataGridViewTextBoxColumn col_Stunde;
        private System.Windows.Forms.DataGridViewTextBoxColumn col_Fach;
        private System.Windows.Forms.DataGridViewTextBoxColumn col_Lehrer;
        private System.Windows.Forms.DataGridViewTextBoxColumn col_Thema;
        private System.Windows.Forms.DataGridViewTextBoxColumn col_Hausaufgabe;
    }
}
