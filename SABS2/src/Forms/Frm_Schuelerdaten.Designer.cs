namespace SABS2.Forms
{
    partial class Frm_Schuelerdaten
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
            this.lbl_Daten = new System.Windows.Forms.Label();
            this.lbl_Adressen = new System.Windows.Forms.Label();
            this.dgv_Adressen = new System.Windows.Forms.DataGridView();
            this.lbl_Kontakte = new System.Windows.Forms.Label();
            this.dgv_Kontakte = new System.Windows.Forms.DataGridView();
            this.btn_Schliessen = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.dgv_Adressen)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgv_Kontakte)).BeginInit();
            this.SuspendLayout();
            // 
            // lbl_Daten
            // 
            this.lbl_Daten.AutoSize = true;
            this.lbl_Daten.Location = new System.Drawing.Point(12, 12);
            this.lbl_Daten.Text = "";
            this.lbl_Daten.Name = "lbl_Daten";
            // 
            // lbl_Adressen
            // 
            this.lbl_Adressen.AutoSize = true;
            this.lbl_Adressen.Location = new System.Drawing.Point(12, 110);
            this.lbl_Adressen.Text = "Anschriften:";
            this.lbl_Adressen.Name = "lbl_Adressen";
            // 
            // dgv_Adressen
            // 
            this.dgv_Adressen.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.dgv_Adressen.Location = new System.Drawing.Point(12, 128);
            this.dgv_Adressen.Size = new System.Drawing.Size(560, 130);
            this.dgv_Adressen.AllowUserToAddRows = false;
            this.dgv_Adressen.AllowUserToDeleteRows = false;
            this.dgv_Adressen.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.AllCells;
            this.dgv_Adressen.ReadOnly = true;
            this.dgv_Adressen.RowHeadersVisible = false;
            this.dgv_Adressen.Name = "dgv_Adressen";
            // 
            // lbl_Kontakte
            // 
            this.lbl_Kontakte.AutoSize = true;
            this.lbl_Kontakte.Location = new System.Drawing.Point(12, 266);
            this.lbl_Kontakte.Text = "Kontakte:";
            this.lbl_Kontakte.Name = "lbl_Kontakte";
            // 
            // dgv_Kontakte
            // 
            this.dgv_Kontakte.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.dgv_Kontakte.Location = new System.Drawing.Point(12, 284);
            this.dgv_Kontakte.Size = new System.Drawing.Size(560, 160);
            this.dgv_Kontakte.AllowUserToAddRows = false;
            this.dgv_Kontakte.AllowUserToDeleteRows = false;
            this.dgv_Kontakte.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.AllCells;
            this.dgv_Kontakte.ReadOnly = true;
            this.dgv_Kontakte.RowHeadersVisible = false;
            this.dgv_Kontakte.Name = "dgv_Kontakte";
            // 
            // btn_Schliessen
            // 
            this.btn_Schliessen.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btn_Schliessen.Location = new System.Drawing.Point(492, 454);
            this.btn_Schliessen.Size = new System.Drawing.Size(80, 23);
            this.btn_Schliessen.Text = "Schließen";
            this.btn_Schliessen.UseVisualStyleBackColor = true;
            this.btn_Schliessen.Name = "btn_Schliessen";
            this.btn_Schliessen.Click += new System.EventHandler(this.btn_Schliessen_Click);
            // 
            // Frm_Schuelerdaten
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(584, 489);
            this.Controls.Add(this.lbl_Daten);
            this.Controls.Add(this.lbl_Adressen);
            this.Controls.Add(this.dgv_Adressen);
            this.Controls.Add(this.lbl_Kontakte);
            this.Controls.Add(this.dgv_Kontakte);
            this.Controls.Add(this.btn_Schliessen);
            this.CancelButton = this.btn_Schliessen;
            this.Name = "Frm_Schuelerdaten";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Schülerdaten";
            ((System.ComponentModel.ISupportInitialize)(this.dgv_Adressen)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgv_Kontakte)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Label lbl_Daten;
        private System.Windows.Forms.Label lbl_Adressen;
        private System.Windows.Forms.DataGridView dgv_Adressen;
        private System.Windows.Forms.Label lbl_Kontakte;
        private System.Windows.Forms.DataGridView dgv_Kontakte;
        private System.Windows.Forms.Button btn_Schliessen;
    }
}
