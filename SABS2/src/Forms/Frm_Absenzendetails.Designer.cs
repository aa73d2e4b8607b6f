namespace SABS2.Forms
{
    partial class Frm_Absenzendetails
    {
        /// <summary>
        /// Erforderliche Designervariable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Verwendete Ressourcen bereinigen.
        /// </summary>
        /// <param name="disposing">True, wenn verwaltete Ressourcen gelöscht werden sollen; andernfalls False.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Vom Windows Form-Designer generierter Code

        /// <summary>
        /// Erforderliche Methode für die Designerunterstützung.
        /// Der Inhalt der Methode darf nicht mit dem Code-Editor geändert werden.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            this.btn_OK = new System.Windows.Forms.Button();
            this.dgv_Absenzendetail = new System.Windows.Forms.DataGridView();
            this.cm_details = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.eintragLöschenToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.neuDruckenToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.bs_AbsenzenDetail = new System.Windows.Forms.BindingSource(this.components);
            this.dgv_Ergebnis = new System.Windows.Forms.DataGridView();
            this.bs_Ergebnis = new System.Windows.Forms.BindingSource(this.components);
            this.label1 = new System.Windows.Forms.Label();
            this.lbl_Attest = new System.Windows.Forms.Label();
            this.lbl_InternAbwesend = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.dgv_Absenzendetail)).BeginInit();
            this.cm_details.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.bs_AbsenzenDetail)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgv_Ergebnis)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bs_Ergebnis)).BeginInit();
            this.SuspendLayout();
            // 
            // btn_OK
            // 
            this.btn_OK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btn_OK.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btn_OK.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btn_OK.Location = new System.Drawing.Point(25, 382);
            this.btn_OK.Name = "btn_OK";
            this.btn_OK.Size = new System.Drawing.Size(75, 23);
            this.btn_OK.TabIndex = 0;
            this.btn_OK.Text = "OK";
            this.btn_OK.UseVisualStyleBackColor = true;
            // 
            // dgv_Absenzendetail
            // 
            this.dgv_Absenzendetail.AllowUserToAddRows = false;
            this.dgv_Absenzendetail.AllowUserToDeleteRows = false;
            this.dgv_Absenzendetail.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.dgv_Absenzendetail.AutoGenerateColumns = false;
            this.dgv_Absenzendetail.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.AllCells;
            this.dgv_Absenzendetail.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgv_Absenzendetail.ContextMenuStrip = this.cm_details;
            this.dgv_Absenzendetail.DataSource = this.bs_AbsenzenDetail;
            this.dgv_Absenzendetail.Location = new System.Drawing.Point(2, 12);
            this.dgv_Absenzendetail.MultiSelect = false;
            this.dgv_Absenzendetail.Name = "dgv_Absenzendetail";
            this.dgv_Absenzendetail.ReadOnly = true;
            this.dgv_Absenzendetail.RowHeadersVisible = false;
            this.dgv_Absenzendetail.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgv_Absenzendetail.Size = new System.Drawing.Size(880, 230);
            this.dgv_Absenzendetail.TabIndex = 1;
            this.dgv_Absenzendetail.CellFormatting += new System.Windows.Forms.DataGridViewCellFormattingEventHandler(this.dgv_Absenzendetail_CellFormatting);
            this.dgv_Absenzendetail.MouseDown += new System.Windows.Forms.MouseEventHandler(this.dgv_Absenzendetail_MouseDown);
            // 
            // cm_details
            // 
            this.cm_details.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.eintragLöschenToolStripMenuItem,
            this.neuDruckenToolStripMenuItem});
            this.cm_details.Name = "cm_details";
            this.cm_details.Size = new System.Drawing.Size(156, 48);
            this.cm_details.Opening += new System.ComponentModel.CancelEventHandler(this.cm_details_Opening);
            // 
            // eintragLöschenToolStripMenuItem
            // 
            this.eintragLöschenToolStripMenuItem.Name = "eintragLöschenToolStripMenuItem";
            this.eintragLöschenToolStripMenuItem.Size = new System.Drawing.Size(155, 22);
            this.eintragLöschenToolStripMenuItem.Text = "Eintrag löschen";
            this.eintragLöschenToolStripMenuItem.Click += new System.EventHandler(this.eintragLöschenToolStripMenuItem_Click);
            // 
            // neuDruckenToolStripMenuItem
            // 
            this.neuDruckenToolStripMenuItem.Name = "neuDruckenToolStripMenuItem";
            this.neuDruckenToolStripMenuItem.Size = new System.Drawing.Size(155, 22);
            this.neuDruckenToolStripMenuItem.Text = "Neu drucken";
            this.neuDruckenToolStripMenuItem.Click += new System.EventHandler(this.neuDruckenToolStripMenuItem_Click);
            // 
            // dgv_Ergebnis
            // 
            this.dgv_Ergebnis.AllowUserToAddRows = false;
            this.dgv_Ergebnis.AllowUserToDeleteRows = false;
            this.dgv_Ergebnis.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.dgv_Ergebnis.AutoGenerateColumns = false;
            this.dgv_Ergebnis.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgv_Ergebnis.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.dgv_Ergebnis.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgv_Ergebnis.DataSource = this.bs_Ergebnis;
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle2.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle2.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dgv_Ergebnis.DefaultCellStyle = dataGridViewCellStyle2;
            this.dgv_Ergebnis.Enabled = false;
            this.dgv_Ergebnis.Location = new System.Drawing.Point(2, 288);
            this.dgv_Ergebnis.MultiSelect = false;
            this.dgv_Ergebnis.Name = "dgv_Ergebnis";
            this.dgv_Ergebnis.ReadOnly = true;
            this.dgv_Ergebnis.RowHeadersVisible = false;
            this.dgv_Ergebnis.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.dgv_Ergebnis.Size = new System.Drawing.Size(870, 73);
            this.dgv_Ergebnis.TabIndex = 2;
            this.dgv_Ergebnis.CellFormatting += new System.Windows.Forms.DataGridViewCellFormattingEventHandler(this.dgv_Ergebnis_CellFormatting);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label1.Location = new System.Drawing.Point(12, 256);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(134, 16);
            this.label1.TabIndex = 3;
            this.label1.Text = "Zusammengefasst";
            // 
            // lbl_Attest
            // 
            this.lbl_Attest.AutoSize = true;
            this.lbl_Attest.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbl_Attest.ForeColor = System.Drawing.Color.Red;
            this.lbl_Attest.Location = new System.Drawing.Point(24, 364);
            this.lbl_Attest.Name = "lbl_Attest";
            this.lbl_Attest.Size = new System.Drawing.Size(284, 16);
            this.lbl_Attest.TabIndex = 4;
            this.lbl_Attest.Text = "!!! Für diesen Tag besteht Attestpflicht !!!";
            // 
            // lbl_InternAbwesend
            // 
            this.lbl_InternAbwesend.AutoSize = true;
            this.lbl_InternAbwesend.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbl_InternAbwesend.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(192)))), ((int)(((byte)(0)))));
            this.lbl_InternAbwesend.Location = new System.Drawing.Point(342, 364);
            this.lbl_InternAbwesend.Name = "lbl_InternAbwesend";
            this.lbl_InternAbwesend.Size = new System.Drawing.Size(122, 16);
            this.lbl_InternAbwesend.TabIndex = 5;
            this.lbl_InternAbwesend.Text = "Intern Abwesend";
            // 
            // Frm_Absenzendetails
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btn_OK;
            this.ClientSize = new System.Drawing.Size(884, 417);
            this.ControlBox = false;
            this.Controls.Add(this.lbl_InternAbwesend);
            this.Controls.Add(this.lbl_Attest);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.dgv_Ergebnis);
            this.Controls.Add(this.dgv_Absenzendetail);
            this.Controls.Add(this.btn_OK);
            this.MinimumSize = new System.Drawing.Size(800, 363);
            this.Name = "Frm_Absenzendetails";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.Text = "Absenzen Detailansicht";
            ((System.ComponentModel.ISupportInitialize)(this.dgv_Absenzendetail)).EndInit();
            this.cm_details.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.bs_AbsenzenDetail)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgv_Ergebnis)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bs_Ergebnis)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Button btn_OK;
        private System.Windows.Forms.DataGridView dgv_Absenzendetail;
        private System.Windows.Forms.BindingSource bs_AbsenzenDetail;
        private System.Windows.Forms.DataGridView dgv_Ergebnis;
        private System.Windows.Forms.BindingSource bs_Ergebnis;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.ContextMenuStrip cm_details;
        private System.Windows.Forms.ToolStripMenuItem eintragLöschenToolStripMenuItem;
        private System.Windows.Forms.Label lbl_Attest;
        private System.Windows.Forms.ToolStripMenuItem neuDruckenToolStripMenuItem;
        private System.Windows.Forms.Label lbl_InternAbwesend;
    }
}
