namespace SABS2.Forms
{
    partial class Frm_erweitertes_loeschen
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
            this.bs_details = new System.Windows.Forms.BindingSource(this.components);
            this.dgv_Details = new System.Windows.Forms.DataGridView();
            this.btn_close = new System.Windows.Forms.Button();
            this.btn_löschen = new System.Windows.Forms.Button();
            this.chk_sicherung = new System.Windows.Forms.CheckBox();
            ((System.ComponentModel.ISupportInitialize)(this.bs_details)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgv_Details)).BeginInit();
            this.SuspendLayout();
            // 
            // dgv_Details
            // 
            this.dgv_Details.AllowUserToAddRows = false;
            this.dgv_Details.AllowUserToDeleteRows = false;
            this.dgv_Details.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.dgv_Details.AutoGenerateColumns = false;
            this.dgv_Details.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgv_Details.DataSource = this.bs_details;
            this.dgv_Details.Location = new System.Drawing.Point(12, 12);
            this.dgv_Details.Name = "dgv_Details";
            this.dgv_Details.ReadOnly = true;
            this.dgv_Details.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgv_Details.Size = new System.Drawing.Size(758, 387);
            this.dgv_Details.TabIndex = 0;
            this.dgv_Details.CellFormatting += new System.Windows.Forms.DataGridViewCellFormattingEventHandler(this.dgv_Details_CellFormatting);
            // 
            // btn_close
            // 
            this.btn_close.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btn_close.Location = new System.Drawing.Point(695, 408);
            this.btn_close.Name = "btn_close";
            this.btn_close.Size = new System.Drawing.Size(75, 23);
            this.btn_close.TabIndex = 1;
            this.btn_close.Text = "Schließen";
            this.btn_close.UseVisualStyleBackColor = true;
            this.btn_close.Click += new System.EventHandler(this.btn_close_Click);
            // 
            // btn_löschen
            // 
            this.btn_löschen.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btn_löschen.Location = new System.Drawing.Point(163, 410);
            this.btn_löschen.Name = "btn_löschen";
            this.btn_löschen.Size = new System.Drawing.Size(158, 23);
            this.btn_löschen.TabIndex = 2;
            this.btn_löschen.Text = "markierte Einträge löschen";
            this.btn_löschen.UseVisualStyleBackColor = true;
            this.btn_löschen.Click += new System.EventHandler(this.btn_löschen_Click);
            // 
            // chk_sicherung
            // 
            this.chk_sicherung.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.chk_sicherung.AutoSize = true;
            this.chk_sicherung.Location = new System.Drawing.Point(12, 414);
            this.chk_sicherung.Name = "chk_sicherung";
            this.chk_sicherung.Size = new System.Drawing.Size(107, 17);
            this.chk_sicherung.TabIndex = 3;
            this.chk_sicherung.Text = "löschen erlauben";
            this.chk_sicherung.UseVisualStyleBackColor = true;
            // 
            // Frm_erweitertes_loeschen
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(782, 443);
            this.Controls.Add(this.chk_sicherung);
            this.Controls.Add(this.btn_löschen);
            this.Controls.Add(this.btn_close);
            this.Controls.Add(this.dgv_Details);
            this.MinimumSize = new System.Drawing.Size(455, 324);
            this.Name = "Frm_erweitertes_loeschen";
            this.Text = "Frm_erweitertes_loeschen";
            ((System.ComponentModel.ISupportInitialize)(this.bs_details)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgv_Details)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private System.Windows.Forms.BindingSource bs_details;
        private System.Windows.Forms.DataGridView dgv_Details;
        private System.Windows.Forms.Button btn_close;
        private System.Windows.Forms.Button btn_löschen;
        private System.Windows.Forms.CheckBox chk_sicherung;
    }
}
