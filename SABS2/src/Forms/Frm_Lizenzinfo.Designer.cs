namespace SABS2.Forms
{
    partial class Frm_Lizenzinfo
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
            this.lbl_Pfad = new System.Windows.Forms.Label();
            this.dgv_Lizenzen = new System.Windows.Forms.DataGridView();
            this.btn_Schliessen = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.dgv_Lizenzen)).BeginInit();
            this.SuspendLayout();
            // 
            // lbl_Pfad
            // 
            this.lbl_Pfad.AutoSize = true;
            this.lbl_Pfad.Location = new System.Drawing.Point(12, 12);
            this.lbl_Pfad.Text = "";
            this.lbl_Pfad.Name = "lbl_Pfad";
            // 
            // dgv_Lizenzen
            // 
            this.dgv_Lizenzen.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.dgv_Lizenzen.Location = new System.Drawing.Point(12, 30);
            this.dgv_Lizenzen.Size = new System.Drawing.Size(560, 200);
            this.dgv_Lizenzen.AllowUserToAddRows = false;
            this.dgv_Lizenzen.AllowUserToDeleteRows = false;
            this.dgv_Lizenzen.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.AllCells;
            this.dgv_Lizenzen.ReadOnly = true;
            this.dgv_Lizenzen.RowHeadersVisible = false;
            this.dgv_Lizenzen.Name = "dgv_Lizenzen";
            // 
            // btn_Schliessen
            // 
            this.btn_Schliessen.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btn_Schliessen.Location = new System.Drawing.Point(492, 240);
            this.btn_Schliessen.Size = new System.Drawing.Size(80, 23);
            this.btn_Schliessen.Text = "Schließen";
            this.btn_Schliessen.UseVisualStyleBackColor = true;
            this.btn_Schliessen.Name = "btn_Schliessen";
            this.btn_Schliessen.Click += new System.EventHandler(this.btn_Schliessen_Click);
            // 
            // Frm_Lizenzinfo
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(584, 275);
            this.Controls.Add(this.lbl_Pfad);
            this.Controls.Add(this.dgv_Lizenzen);
            this.Controls.Add(this.btn_Schliessen);
            this.CancelButton = this.btn_Schliessen;
            this.Name = "Frm_Lizenzinfo";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Lizenzinformationen";
            ((System.ComponentModel.ISupportInitialize)(this.dgv_Lizenzen)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Label lbl_Pfad;
        private System.Windows.Forms.DataGridView dgv_Lizenzen;
        private System.Windows.Forms.Button btn_Schliessen;
    }
}
