namespace SABS2.Forms
{
    partial class Frm_Nachrichten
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
            this.dgv_Nachrichten = new System.Windows.Forms.DataGridView();
            this.col_Zeit = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.col_Klasse = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.col_Absender = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.col_Nachricht = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.col_Erledigt = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.btn_erledigt = new System.Windows.Forms.Button();
            this.chk_erledigte = new System.Windows.Forms.CheckBox();
            this.btn_close = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.dgv_Nachrichten)).BeginInit();
            this.SuspendLayout();
            // 
            // dgv_Nachrichten
            // 
            this.dgv_Nachrichten.AllowUserToAddRows = false;
            this.dgv_Nachrichten.AllowUserToDeleteRows = false;
            this.dgv_Nachrichten.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.dgv_Nachrichten.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgv_Nachrichten.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.col_Zeit,
            this.col_Klasse,
            this.col_Absender,
            this.col_Nachricht,
            this.col_Erledigt});
            this.dgv_Nachrichten.Location = new System.Drawing.Point(12, 12);
            this.dgv_Nachrichten.Name = "dgv_Nachrichten";
            this.dgv_Nachrichten.ReadOnly = true;
            this.dgv_Nachrichten.RowHeadersVisible = false;
            this.dgv_Nachrichten.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgv_Nachrichten.Size = new System.Drawing.Size(660, 330);
            this.dgv_Nachrichten.TabIndex = 0;
            // 
            // col_Zeit
            // 
            this.col_Zeit.HeaderText = "erfasst";
            this.col_Zeit.Name = "col_Zeit";
            this.col_Zeit.Width = 100;
            // 
            // col_Klasse
            // 
            this.col_Klasse.HeaderText = "Klasse";
            this.col_Klasse.Name = "col_Klasse";
            this.col_Klasse.Width = 60;
            // 
            // col_Absender
            // 
            this.col_Absender.HeaderText = "Absender";
            this.col_Absender.Name = "col_Absender";
            this.col_Absender.Width = 80;
            // 
            // col_Nachricht
            // 
            this.col_Nachricht.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.col_Nachricht.HeaderText = "Nachricht";
            this.col_Nachricht.Name = "col_Nachricht";
            // 
            // col_Erledigt
            // 
            this.col_Erledigt.HeaderText = "erledigt";
            this.col_Erledigt.Name = "col_Erledigt";
            this.col_Erledigt.Width = 140;
            // 
            // btn_erledigt
            // 
            this.btn_erledigt.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btn_erledigt.Location = new System.Drawing.Point(12, 350);
            this.btn_erledigt.Name = "btn_erledigt";
            this.btn_erledigt.Size = new System.Drawing.Size(200, 23);
            this.btn_erledigt.TabIndex = 1;
            this.btn_erledigt.Text = "markierte Nachrichten erledigt";
            this.btn_erledigt.UseVisualStyleBackColor = true;
            this.btn_erledigt.Click += new System.EventHandler(this.btn_erledigt_Click);
            // 
            // chk_erledigte
            // 
            this.chk_erledigte.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.chk_erledigte.AutoSize = true;
            this.chk_erledigte.Location = new System.Drawing.Point(230, 354);
            this.chk_erledigte.Name = "chk_erledigte";
            this.chk_erledigte.Size = new System.Drawing.Size(150, 17);
            this.chk_erledigte.TabIndex = 2;
            this.chk_erledigte.Text = "erledigte auch anzeigen";
            this.chk_erledigte.UseVisualStyleBackColor = true;
            this.chk_erledigte.CheckedChanged += new System.EventHandler(this.chk_erledigte_CheckedChanged);
            // 
            // btn_close
            // 
            this.btn_close.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btn_close.Location = new System.Drawing.Point(597, 350);
            this.btn_close.Name = "btn_close";
            this.btn_close.Size = new System.Drawing.Size(75, 23);
            this.btn_close.TabIndex = 3;
            this.btn_close.Text = "Schließen";
            this.btn_close.UseVisualStyleBackColor = true;
            this.btn_close.Click += new System.EventHandler(this.btn_close_Click);
            // 
            // Frm_Nachrichten
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(684, 385);
            this.Controls.Add(this.btn_close);
            this.Controls.Add(this.chk_erledigte);
            this.Controls.Add(this.btn_erledigt);
            this.Controls.Add(this.dgv_Nachrichten);
            this.Name = "Frm_Nachrichten";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Nachrichten";
            ((System.ComponentModel.ISupportInitialize)(this.dgv_Nachrichten)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private System.Windows.Forms.DataGridView dgv_Nachrichten;
        private System.Windows.Forms.DataGridViewTextBoxColumn col_Zeit;
        private System.Windows.Forms.DataGridViewTextBoxColumn col_Klasse;
        private System.Windows.Forms.DataGridViewTextBoxColumn col_Absender;
        private System.Windows.Forms.DataGridViewTextBoxColumn col_Nachricht;
        private System.Windows.Forms.DataGridViewTextBoxColumn col_Erledigt;
        private System.Windows.Forms.Button btn_erledigt;
        private System.Windows.Forms.CheckBox chk_erledigte;
        private System.Windows.Forms.Button btn_close;
    }
}
