namespace SABS2.Forms
{
    partial class Frm_Optionen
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
            this.tc_Optionen = new System.Windows.Forms.TabControl();
            this.tp_Unterricht = new System.Windows.Forms.TabPage();
            this.tp_Einstellungen = new System.Windows.Forms.TabPage();
            this.tp_Werte = new System.Windows.Forms.TabPage();
            this.tp_NM = new System.Windows.Forms.TabPage();
            this.dgv_Zeiten = new System.Windows.Forms.DataGridView();
            this.col_Stunde = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.col_Beginn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.col_Ende = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.lbl_Tage = new System.Windows.Forms.Label();
            this.clb_Tage = new System.Windows.Forms.CheckedListBox();
            this.clb_Schalter = new System.Windows.Forms.CheckedListBox();
            this.dgv_Werte = new System.Windows.Forms.DataGridView();
            this.col_Einstellung = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.col_Wert = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.bs_NMDB = new System.Windows.Forms.BindingSource(this.components);
            this.dgv_NMDB = new System.Windows.Forms.DataGridView();
            this.btn_OK = new System.Windows.Forms.Button();
            this.btn_Abbrechen = new System.Windows.Forms.Button();
            this.tc_Optionen.SuspendLayout();
            this.tp_Unterricht.SuspendLayout();
            this.tp_Einstellungen.SuspendLayout();
            this.tp_Werte.SuspendLayout();
            this.tp_NM.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgv_Zeiten)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgv_Werte)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bs_NMDB)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgv_NMDB)).BeginInit();
            this.SuspendLayout();
            // 
            // tc_Optionen
            // 
            this.tc_Optionen.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tc_Optionen.Controls.Add(this.tp_Unterricht);
            this.tc_Optionen.Controls.Add(this.tp_Einstellungen);
            this.tc_Optionen.Controls.Add(this.tp_Werte);
            this.tc_Optionen.Controls.Add(this.tp_NM);
            this.tc_Optionen.Location = new System.Drawing.Point(12, 12);
            this.tc_Optionen.Name = "tc_Optionen";
            this.tc_Optionen.SelectedIndex = 0;
            this.tc_Optionen.Size = new System.Drawing.Size(660, 400);
            this.tc_Optionen.TabIndex = 0;
            // 
            // tp_Unterricht
            // 
            this.tp_Unterricht.Controls.Add(this.dgv_Zeiten);
            this.tp_Unterricht.Controls.Add(this.lbl_Tage);
            this.tp_Unterricht.Controls.Add(this.clb_Tage);
            this.tp_Unterricht.Name = "tp_Unterricht";
            this.tp_Unterricht.Text = "Unterrichtszeiten und -tage";
            // 
            // dgv_Zeiten
            // 
            this.dgv_Zeiten.AllowUserToAddRows = false;
            this.dgv_Zeiten.AllowUserToDeleteRows = false;
            this.dgv_Zeiten.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.col_Stunde,
            this.col_Beginn,
            this.col_Ende});
            this.dgv_Zeiten.Location = new System.Drawing.Point(6, 6);
            this.dgv_Zeiten.Name = "dgv_Zeiten";
            this.dgv_Zeiten.RowHeadersVisible = false;
            this.dgv_Zeiten.Size = new System.Drawing.Size(260, 340);
            this.dgv_Zeiten.TabIndex = 0;
            // 
            // col_Stunde
            // 
            this.col_Stunde.HeaderText = "Stunde";
            this.col_Stunde.Name = "col_Stunde";
            this.col_Stunde.ReadOnly = true;
            this.col_Stunde.Width = 60;
            // 
            // col_Beginn
            // 
            this.col_Beginn.HeaderText = "Beginn";
            this.col_Beginn.Name = "col_Beginn";
            this.col_Beginn.Width = 90;
            // 
            // col_Ende
            // 
            this.col_Ende.HeaderText = "Ende";
            this.col_Ende.Name = "col_Ende";
            this.col_Ende.Width = 90;
            // 
            // lbl_Tage
            // 
            this.lbl_Tage.AutoSize = true;
            this.lbl_Tage.Location = new System.Drawing.Point(290, 6);
            this.lbl_Tage.Name = "lbl_Tage";
            this.lbl_Tage.Text = "Unterrichtstage:";
            // 
            // clb_Tage
            // 
            this.clb_Tage.CheckOnClick = true;
            this.clb_Tage.Location = new System.Drawing.Point(290, 25);
            this.clb_Tage.Name = "clb_Tage";
            this.clb_Tage.Size = new System.Drawing.Size(160, 124);
            this.clb_Tage.TabIndex = 1;
            // 
            // tp_Einstellungen
            // 
            this.tp_Einstellungen.Controls.Add(this.clb_Schalter);
            this.tp_Einstellungen.Name = "tp_Einstellungen";
            this.tp_Einstellungen.Text = "Einstellungen";
            // 
            // clb_Schalter
            // 
            this.clb_Schalter.CheckOnClick = true;
            this.clb_Schalter.Dock = System.Windows.Forms.DockStyle.Fill;
            this.clb_Schalter.Name = "clb_Schalter";
            this.clb_Schalter.TabIndex = 0;
            // 
            // tp_Werte
            // 
            this.tp_Werte.Controls.Add(this.dgv_Werte);
            this.tp_Werte.Name = "tp_Werte";
            this.tp_Werte.Text = "Zugänge und Drucktexte";
            // 
            // dgv_Werte
            // 
            this.dgv_Werte.AllowUserToAddRows = false;
            this.dgv_Werte.AllowUserToDeleteRows = false;
            this.dgv_Werte.AutoSizeRowsMode = System.Windows.Forms.DataGridViewAutoSizeRowsMode.AllCells;
            this.dgv_Werte.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.col_Einstellung,
            this.col_Wert});
            this.dgv_Werte.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgv_Werte.Name = "dgv_Werte";
            this.dgv_Werte.RowHeadersVisible = false;
            this.dgv_Werte.TabIndex = 0;
            // 
            // col_Einstellung
            // 
            this.col_Einstellung.HeaderText = "Einstellung";
            this.col_Einstellung.Name = "col_Einstellung";
            this.col_Einstellung.ReadOnly = true;
            this.col_Einstellung.Width = 250;
            // 
            // col_Wert
            // 
            this.col_Wert.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.col_Wert.DefaultCellStyle.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.col_Wert.HeaderText = "Wert";
            this.col_Wert.Name = "col_Wert";
            // 
            // tp_NM
            // 
            this.tp_NM.Controls.Add(this.dgv_NMDB);
            this.tp_NM.Name = "tp_NM";
            this.tp_NM.Text = "Notenmanager-Datenbanken";
            // 
            // dgv_NMDB
            // 
            this.dgv_NMDB.AllowUserToAddRows = false;
            this.dgv_NMDB.AllowUserToDeleteRows = false;
            this.dgv_NMDB.DataSource = this.bs_NMDB;
            this.dgv_NMDB.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgv_NMDB.Name = "dgv_NMDB";
            this.dgv_NMDB.TabIndex = 0;
            this.dgv_NMDB.DataBindingComplete += new System.Windows.Forms.DataGridViewBindingCompleteEventHandler(this.dgv_NMDB_DataBindingComplete);
            // 
            // btn_OK
            // 
            this.btn_OK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btn_OK.Location = new System.Drawing.Point(486, 420);
            this.btn_OK.Name = "btn_OK";
            this.btn_OK.Size = new System.Drawing.Size(90, 23);
            this.btn_OK.TabIndex = 1;
            this.btn_OK.Text = "Übernehmen";
            this.btn_OK.UseVisualStyleBackColor = true;
            this.btn_OK.Click += new System.EventHandler(this.btn_OK_Click);
            // 
            // btn_Abbrechen
            // 
            this.btn_Abbrechen.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btn_Abbrechen.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btn_Abbrechen.Location = new System.Drawing.Point(582, 420);
            this.btn_Abbrechen.Name = "btn_Abbrechen";
            this.btn_Abbrechen.Size = new System.Drawing.Size(90, 23);
            this.btn_Abbrechen.TabIndex = 2;
            this.btn_Abbrechen.Text = "Abbrechen";
            this.btn_Abbrechen.UseVisualStyleBackColor = true;
            // 
            // Frm_Optionen
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btn_Abbrechen;
            this.ClientSize = new System.Drawing.Size(684, 455);
            this.Controls.Add(this.tc_Optionen);
            this.Controls.Add(this.btn_OK);
            this.Controls.Add(this.btn_Abbrechen);
            this.Name = "Frm_Optionen";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Optionen";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.Frm_Optionen_FormClosed);
            this.tc_Optionen.ResumeLayout(false);
            this.tp_Unterricht.ResumeLayout(false);
            this.tp_Unterricht.PerformLayout();
            this.tp_Einstellungen.ResumeLayout(false);
            this.tp_Werte.ResumeLayout(false);
            this.tp_NM.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgv_Zeiten)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgv_Werte)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bs_NMDB)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgv_NMDB)).EndInit();
            this.ResumeLayout(false);

        }

        private System.Windows.Forms.TabControl tc_Optionen;
        private System.Windows.Forms.TabPage tp_Unterricht;
        private System.Windows.Forms.TabPage tp_Einstellungen;
        private System.Windows.Forms.TabPage tp_Werte;
        private System.Windows.Forms.TabPage tp_NM;
        private System.Windows.Forms.DataGridView dgv_Zeiten;
        private System.Windows.Forms.DataGridViewTextBoxColumn col_Stunde;
        private System.Windows.Forms.DataGridViewTextBoxColumn col_Beginn;
        private System.Windows.Forms.DataGridViewTextBoxColumn col_Ende;
        private System.Windows.Forms.Label lbl_Tage;
        private System.Windows.Forms.CheckedListBox clb_Tage;
        private System.Windows.Forms.CheckedListBox clb_Schalter;
        private System.Windows.Forms.DataGridView dgv_Werte;
        private System.Windows.Forms.DataGridViewTextBoxColumn col_Einstellung;
        private System.Windows.Forms.DataGridViewTextBoxColumn col_Wert;
        private System.Windows.Forms.BindingSource bs_NMDB;
        private System.Windows.Forms.DataGridView dgv_NMDB;
        private System.Windows.Forms.Button btn_OK;
        private System.Windows.Forms.Button btn_Abbrechen;
    }
}
