namespace SABS2.Forms
{
    partial class frm_Kontrolle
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
            this.components = new System.ComponentModel.Container();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            this.bs_absenzen = new System.Windows.Forms.BindingSource(this.components);
            this.bs_ergebnis = new System.Windows.Forms.BindingSource(this.components);
            this.btn_close = new System.Windows.Forms.Button();
            this.bs_detail = new System.Windows.Forms.BindingSource(this.components);
            this.dgv_Schueler = new System.Windows.Forms.DataGridView();
            this.bs_Kontakte = new System.Windows.Forms.BindingSource(this.components);
            this.bs_Adressen = new System.Windows.Forms.BindingSource(this.components);
            this.bs_Nachforschung = new System.Windows.Forms.BindingSource(this.components);
            this.bs_letzte_Absenzen = new System.Windows.Forms.BindingSource(this.components);
            this.grp_bisher = new System.Windows.Forms.GroupBox();
            this.dgv_letzte_Absenzen = new System.Windows.Forms.DataGridView();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.grp_heute = new System.Windows.Forms.GroupBox();
            this.dgv_Details = new System.Windows.Forms.DataGridView();
            this.dgv_absenzen = new System.Windows.Forms.DataGridView();
            this.grp_Nachforschungen = new System.Windows.Forms.GroupBox();
            this.txt_info = new System.Windows.Forms.TextBox();
            this.btn_Vortag = new System.Windows.Forms.Button();
            this.btn_alles_ok = new System.Windows.Forms.Button();
            this.btn_nicht_erreicht = new System.Windows.Forms.Button();
            this.dgv_Nachforschung = new System.Windows.Forms.DataGridView();
            this.grp_kontakt = new System.Windows.Forms.GroupBox();
            this.dgv_Kontakte = new System.Windows.Forms.DataGridView();
            this.dgv_Adressen = new System.Windows.Forms.DataGridView();
            ((System.ComponentModel.ISupportInitialize)(this.bs_absenzen)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bs_ergebnis)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bs_detail)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgv_Schueler)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bs_Kontakte)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bs_Adressen)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bs_Nachforschung)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bs_letzte_Absenzen)).BeginInit();
            this.grp_bisher.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgv_letzte_Absenzen)).BeginInit();
            this.grp_heute.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgv_Details)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgv_absenzen)).BeginInit();
            this.grp_Nachforschungen.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgv_Nachforschung)).BeginInit();
            this.grp_kontakt.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgv_Kontakte)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgv_Adressen)).BeginInit();
            this.SuspendLayout();
            // 
            // bs_absenzen
            // 
            this.bs_absenzen.PositionChanged += new System.EventHandler(this.bs_absenzen_PositionChanged);
            // 
            // btn_close
            // 
            this.btn_close.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btn_close.Location = new System.Drawing.Point(1038, 690);
            this.btn_close.Name = "btn_close";
            this.btn_close.Size = new System.Drawing.Size(75, 23);
            this.btn_close.TabIndex = 1;
            this.btn_close.Text = "Schließen";
            this.btn_close.UseVisualStyleBackColor = true;
            this.btn_close.Click += new System.EventHandler(this.btn_close_Click);
            // 
            // bs_detail
            // 
            this.bs_detail.AllowNew = false;
            // 
            // dgv_Schueler
            // 
            this.dgv_Schueler.AllowUserToAddRows = false;
            this.dgv_Schueler.AllowUserToDeleteRows = false;
            this.dgv_Schueler.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left)));
            this.dgv_Schueler.AutoGenerateColumns = false;
            this.dgv_Schueler.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgv_Schueler.DataSource = this.bs_absenzen;
            this.dgv_Schueler.Location = new System.Drawing.Point(17, 12);
            this.dgv_Schueler.MultiSelect = false;
            this.dgv_Schueler.Name = "dgv_Schueler";
            this.dgv_Schueler.ReadOnly = true;
            this.dgv_Schueler.RowHeadersVisible = false;
            this.dgv_Schueler.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgv_Schueler.Size = new System.Drawing.Size(232, 701);
            this.dgv_Schueler.TabIndex = 3;
            this.dgv_Schueler.SelectionChanged += new System.EventHandler(this.dgv_Schueler_SelectionChanged);
            // 
            // grp_bisher
            // 
            this.grp_bisher.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left)));
            this.grp_bisher.Controls.Add(this.dgv_letzte_Absenzen);
            this.grp_bisher.Controls.Add(this.tableLayoutPanel1);
            this.grp_bisher.Location = new System.Drawing.Point(255, 528);
            this.grp_bisher.Name = "grp_bisher";
            this.grp_bisher.Size = new System.Drawing.Size(541, 193);
            this.grp_bisher.TabIndex = 11;
            this.grp_bisher.TabStop = false;
            this.grp_bisher.Text = "bisherige Fehltage";
            // 
            // dgv_letzte_Absenzen
            // 
            this.dgv_letzte_Absenzen.AllowUserToAddRows = false;
            this.dgv_letzte_Absenzen.AllowUserToDeleteRows = false;
            this.dgv_letzte_Absenzen.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left)));
            this.dgv_letzte_Absenzen.AutoGenerateColumns = false;
            this.dgv_letzte_Absenzen.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgv_letzte_Absenzen.DataSource = this.bs_letzte_Absenzen;
            this.dgv_letzte_Absenzen.Location = new System.Drawing.Point(6, 88);
            this.dgv_letzte_Absenzen.Name = "dgv_letzte_Absenzen";
            this.dgv_letzte_Absenzen.ReadOnly = true;
            this.dgv_letzte_Absenzen.RowHeadersVisible = false;
            this.dgv_letzte_Absenzen.Size = new System.Drawing.Size(520, 97);
            this.dgv_letzte_Absenzen.TabIndex = 11;
            this.dgv_letzte_Absenzen.CellContentClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgv_letzte_Absenzen_CellContentClick);
            this.dgv_letzte_Absenzen.CellFormatting += new System.Windows.Forms.DataGridViewCellFormattingEventHandler(this.dgv_letzte_Absenzen_CellFormatting);
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.CellBorderStyle = System.Windows.Forms.TableLayoutPanelCellBorderStyle.Single;
            this.tableLayoutPanel1.ColumnCount = 13;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 80F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 35F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 35F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 35F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 35F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 35F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 35F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 35F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 35F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 35F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 35F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 35F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 47F));
            this.tableLayoutPanel1.Location = new System.Drawing.Point(6, 22);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 2;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(520, 60);
            this.tableLayoutPanel1.TabIndex = 10;
            // 
            // grp_heute
            // 
            this.grp_heute.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.grp_heute.Controls.Add(this.dgv_Details);
            this.grp_heute.Controls.Add(this.dgv_absenzen);
            this.grp_heute.Location = new System.Drawing.Point(255, 12);
            this.grp_heute.Name = "grp_heute";
            this.grp_heute.Size = new System.Drawing.Size(864, 242);
            this.grp_heute.TabIndex = 13;
            this.grp_heute.TabStop = false;
            this.grp_heute.Text = "Heute";
            // 
            // dgv_Details
            // 
            this.dgv_Details.AllowUserToAddRows = false;
            this.dgv_Details.AllowUserToDeleteRows = false;
            this.dgv_Details.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.dgv_Details.AutoGenerateColumns = false;
            this.dgv_Details.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgv_Details.DataSource = this.bs_detail;
            this.dgv_Details.Location = new System.Drawing.Point(10, 74);
            this.dgv_Details.Name = "dgv_Details";
            this.dgv_Details.ReadOnly = true;
            this.dgv_Details.RowHeadersVisible = false;
            this.dgv_Details.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgv_Details.Size = new System.Drawing.Size(841, 153);
            this.dgv_Details.TabIndex = 4;
            this.dgv_Details.CellFormatting += new System.Windows.Forms.DataGridViewCellFormattingEventHandler(this.dgv_Details_CellFormatting);
            // 
            // dgv_absenzen
            // 
            this.dgv_absenzen.AllowUserToAddRows = false;
            this.dgv_absenzen.AllowUserToDeleteRows = false;
            this.dgv_absenzen.AutoGenerateColumns = false;
            this.dgv_absenzen.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgv_absenzen.DataSource = this.bs_ergebnis;
            this.dgv_absenzen.Location = new System.Drawing.Point(303, 19);
            this.dgv_absenzen.Name = "dgv_absenzen";
            this.dgv_absenzen.ReadOnly = true;
            this.dgv_absenzen.RowHeadersVisible = false;
            this.dgv_absenzen.Size = new System.Drawing.Size(365, 43);
            this.dgv_absenzen.TabIndex = 3;
            this.dgv_absenzen.CellFormatting += new System.Windows.Forms.DataGridViewCellFormattingEventHandler(this.dgv_absenzen_CellFormatting);
            // 
            // grp_Nachforschungen
            // 
            this.grp_Nachforschungen.Controls.Add(this.txt_info);
            this.grp_Nachforschungen.Controls.Add(this.btn_Vortag);
            this.grp_Nachforschungen.Controls.Add(this.btn_alles_ok);
            this.grp_Nachforschungen.Controls.Add(this.btn_nicht_erreicht);
            this.grp_Nachforschungen.Controls.Add(this.dgv_Nachforschung);
            this.grp_Nachforschungen.Location = new System.Drawing.Point(255, 260);
            this.grp_Nachforschungen.Name = "grp_Nachforschungen";
            this.grp_Nachforschungen.Size = new System.Drawing.Size(541, 262);
            this.grp_Nachforschungen.TabIndex = 14;
            this.grp_Nachforschungen.TabStop = false;
            this.grp_Nachforschungen.Text = "Nachforschungen heute";
            // 
            // txt_info
            // 
            this.txt_info.Location = new System.Drawing.Point(180, 159);
            this.txt_info.Multiline = true;
            this.txt_info.Name = "txt_info";
            this.txt_info.Size = new System.Drawing.Size(346, 94);
            this.txt_info.TabIndex = 13;
            // 
            // btn_Vortag
            // 
            this.btn_Vortag.Location = new System.Drawing.Point(95, 159);
            this.btn_Vortag.Name = "btn_Vortag";
            this.btn_Vortag.Size = new System.Drawing.Size(79, 94);
            this.btn_Vortag.TabIndex = 12;
            this.btn_Vortag.Text = "war am Vortag entschuldigt";
            this.btn_Vortag.UseVisualStyleBackColor = true;
            this.btn_Vortag.Click += new System.EventHandler(this.btn_Vortag_Click);
            // 
            // btn_alles_ok
            // 
            this.btn_alles_ok.Location = new System.Drawing.Point(10, 209);
            this.btn_alles_ok.Name = "btn_alles_ok";
            this.btn_alles_ok.Size = new System.Drawing.Size(79, 44);
            this.btn_alles_ok.TabIndex = 12;
            this.btn_alles_ok.Text = "Angerufen: alles OK";
            this.btn_alles_ok.UseVisualStyleBackColor = true;
            this.btn_alles_ok.Click += new System.EventHandler(this.btn_alles_ok_Click);
            // 
            // btn_nicht_erreicht
            // 
            this.btn_nicht_erreicht.Location = new System.Drawing.Point(10, 159);
            this.btn_nicht_erreicht.Name = "btn_nicht_erreicht";
            this.btn_nicht_erreicht.Size = new System.Drawing.Size(79, 44);
            this.btn_nicht_erreicht.TabIndex = 12;
            this.btn_nicht_erreicht.Text = "Angerufen: nicht erreicht";
            this.btn_nicht_erreicht.UseVisualStyleBackColor = true;
            this.btn_nicht_erreicht.Click += new System.EventHandler(this.btn_nicht_erreicht_Click);
            // 
            // dgv_Nachforschung
            // 
            this.dgv_Nachforschung.AllowUserToAddRows = false;
            this.dgv_Nachforschung.AllowUserToDeleteRows = false;
            this.dgv_Nachforschung.AutoGenerateColumns = false;
            this.dgv_Nachforschung.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgv_Nachforschung.DataSource = this.bs_Nachforschung;
            this.dgv_Nachforschung.Location = new System.Drawing.Point(6, 30);
            this.dgv_Nachforschung.Name = "dgv_Nachforschung";
            this.dgv_Nachforschung.ReadOnly = true;
            this.dgv_Nachforschung.Size = new System.Drawing.Size(520, 114);
            this.dgv_Nachforschung.TabIndex = 11;
            this.dgv_Nachforschung.CellFormatting += new System.Windows.Forms.DataGridViewCellFormattingEventHandler(this.dgv_Nachforschung_CellFormatting);
            // 
            // grp_kontakt
            // 
            this.grp_kontakt.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.grp_kontakt.Controls.Add(this.dgv_Kontakte);
            this.grp_kontakt.Controls.Add(this.dgv_Adressen);
            this.grp_kontakt.Location = new System.Drawing.Point(802, 260);
            this.grp_kontakt.Name = "grp_kontakt";
            this.grp_kontakt.Size = new System.Drawing.Size(317, 341);
            this.grp_kontakt.TabIndex = 15;
            this.grp_kontakt.TabStop = false;
            this.grp_kontakt.Text = "Kontaktdaten";
            // 
            // dgv_Kontakte
            // 
            this.dgv_Kontakte.AllowUserToAddRows = false;
            this.dgv_Kontakte.AllowUserToDeleteRows = false;
            this.dgv_Kontakte.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.dgv_Kontakte.AutoGenerateColumns = false;
            this.dgv_Kontakte.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.AllCells;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgv_Kontakte.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.dgv_Kontakte.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgv_Kontakte.DataSource = this.bs_Kontakte;
            this.dgv_Kontakte.Location = new System.Drawing.Point(6, 175);
            this.dgv_Kontakte.Name = "dgv_Kontakte";
            this.dgv_Kontakte.ReadOnly = true;
            this.dgv_Kontakte.Size = new System.Drawing.Size(298, 150);
            this.dgv_Kontakte.TabIndex = 9;
            this.dgv_Kontakte.CellContentClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgv_Kontakte_CellContentClick);
            // 
            // dgv_Adressen
            // 
            this.dgv_Adressen.AllowUserToAddRows = false;
            this.dgv_Adressen.AllowUserToDeleteRows = false;
            this.dgv_Adressen.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.dgv_Adressen.AutoGenerateColumns = false;
            this.dgv_Adressen.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.AllCells;
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle2.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle2.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgv_Adressen.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle2;
            this.dgv_Adressen.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgv_Adressen.DataSource = this.bs_Adressen;
            this.dgv_Adressen.Location = new System.Drawing.Point(6, 19);
            this.dgv_Adressen.Name = "dgv_Adressen";
            this.dgv_Adressen.ReadOnly = true;
            this.dgv_Adressen.Size = new System.Drawing.Size(298, 150);
            this.dgv_Adressen.TabIndex = 8;
            // 
            // frm_Kontrolle
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1125, 747);
            this.Controls.Add(this.grp_kontakt);
            this.Controls.Add(this.grp_Nachforschungen);
            this.Controls.Add(this.grp_heute);
            this.Controls.Add(this.grp_bisher);
            this.Controls.Add(this.dgv_Schueler);
            this.Controls.Add(this.btn_close);
            this.Name = "frm_Kontrolle";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.Text = "Kontrolle der fehlenden Schüler";
            ((System.ComponentModel.ISupportInitialize)(this.bs_absenzen)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bs_ergebnis)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bs_detail)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgv_Schueler)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bs_Kontakte)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bs_Adressen)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bs_Nachforschung)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bs_letzte_Absenzen)).EndInit();
            this.grp_bisher.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgv_letzte_Absenzen)).EndInit();
            this.grp_heute.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgv_Details)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgv_absenzen)).EndInit();
            this.grp_Nachforschungen.ResumeLayout(false);
            this.grp_Nachforschungen.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgv_Nachforschung)).EndInit();
            this.grp_kontakt.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgv_Kontakte)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgv_Adressen)).EndInit();
            this.ResumeLayout(false);

        }

        private System.Windows.Forms.BindingSource bs_absenzen;
        private System.Windows.Forms.Button btn_close;
        private System.Windows.Forms.BindingSource bs_detail;
        private System.Windows.Forms.DataGridView dgv_Schueler;
        private System.Windows.Forms.BindingSource bs_ergebnis;
        private System.Windows.Forms.BindingSource bs_Kontakte;
        private System.Windows.Forms.BindingSource bs_Adressen;
        private System.Windows.Forms.BindingSource bs_Nachforschung;
        private System.Windows.Forms.BindingSource bs_letzte_Absenzen;
        private System.Windows.Forms.GroupBox grp_bisher;
        private System.Windows.Forms.DataGridView dgv_letzte_Absenzen;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private System.Windows.Forms.GroupBox grp_heute;
        private System.Windows.Forms.DataGridView dgv_Details;
        private System.Windows.Forms.DataGridView dgv_absenzen;
        private System.Windows.Forms.GroupBox grp_Nachforschungen;
        private System.Windows.Forms.DataGridView dgv_Nachforschung;
        private System.Windows.Forms.GroupBox grp_kontakt;
        private System.Windows.Forms.DataGridView dgv_Kontakte;
        private System.Windows.Forms.DataGridView dgv_Adressen;
        private System.Windows.Forms.TextBox txt_info;
        private System.Windows.Forms.Button btn_Vortag;
        private System.Windows.Forms.Button btn_alles_ok;
        private System.Windows.Forms.Button btn_nicht_erreicht;
    }
}
