namespace SABS2.Forms
{
    partial class Frm_MIBE_Buchungsuebersicht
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
            this.btn_close = new System.Windows.Forms.Button();
            this.dgv_Buchungen = new System.Windows.Forms.DataGridView();
            this.bs_Buchungen = new System.Windows.Forms.BindingSource(this.components);
            this.chk_Gruppen = new System.Windows.Forms.CheckBox();
            this.btn_Drucken = new System.Windows.Forms.Button();
            this.btn_Sammelbuchung = new System.Windows.Forms.Button();
            this.btn_Sammelaenderung = new System.Windows.Forms.Button();
            this.btn_Gruppe_aendern = new System.Windows.Forms.Button();
            this.numericUpDown1 = new System.Windows.Forms.NumericUpDown();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.btn_loeschen = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.dgv_Buchungen)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bs_Buchungen)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown1)).BeginInit();
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // btn_close
            // 
            this.btn_close.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btn_close.Location = new System.Drawing.Point(993, 517);
            this.btn_close.Name = "btn_close";
            this.btn_close.Size = new System.Drawing.Size(75, 23);
            this.btn_close.TabIndex = 0;
            this.btn_close.Text = "Schließen";
            this.btn_close.UseVisualStyleBackColor = true;
            this.btn_close.Click += new System.EventHandler(this.btn_close_Click);
            // 
            // dgv_Buchungen
            // 
            this.dgv_Buchungen.AllowUserToAddRows = false;
            this.dgv_Buchungen.AllowUserToDeleteRows = false;
            this.dgv_Buchungen.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.dgv_Buchungen.AutoGenerateColumns = false;
            this.dgv_Buchungen.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.AllCells;
            this.dgv_Buchungen.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgv_Buchungen.DataSource = this.bs_Buchungen;
            this.dgv_Buchungen.Location = new System.Drawing.Point(12, 12);
            this.dgv_Buchungen.Name = "dgv_Buchungen";
            this.dgv_Buchungen.ReadOnly = true;
            this.dgv_Buchungen.RowHeadersVisible = false;
            this.dgv_Buchungen.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgv_Buchungen.Size = new System.Drawing.Size(1056, 469);
            this.dgv_Buchungen.TabIndex = 1;
            // 
            // chk_Gruppen
            // 
            this.chk_Gruppen.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.chk_Gruppen.AutoSize = true;
            this.chk_Gruppen.Location = new System.Drawing.Point(12, 531);
            this.chk_Gruppen.Name = "chk_Gruppen";
            this.chk_Gruppen.Size = new System.Drawing.Size(139, 17);
            this.chk_Gruppen.TabIndex = 2;
            this.chk_Gruppen.Text = "nach Gruppen Sortieren";
            this.chk_Gruppen.UseVisualStyleBackColor = true;
            this.chk_Gruppen.CheckedChanged += new System.EventHandler(this.chk_Gruppen_CheckedChanged);
            // 
            // btn_Drucken
            // 
            this.btn_Drucken.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btn_Drucken.Location = new System.Drawing.Point(993, 489);
            this.btn_Drucken.Name = "btn_Drucken";
            this.btn_Drucken.Size = new System.Drawing.Size(75, 23);
            this.btn_Drucken.TabIndex = 3;
            this.btn_Drucken.Text = "Drucken";
            this.btn_Drucken.UseVisualStyleBackColor = true;
            this.btn_Drucken.Click += new System.EventHandler(this.btn_Drucken_Click);
            // 
            // btn_Sammelbuchung
            // 
            this.btn_Sammelbuchung.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btn_Sammelbuchung.Location = new System.Drawing.Point(814, 489);
            this.btn_Sammelbuchung.Name = "btn_Sammelbuchung";
            this.btn_Sammelbuchung.Size = new System.Drawing.Size(159, 23);
            this.btn_Sammelbuchung.TabIndex = 3;
            this.btn_Sammelbuchung.Text = "Buchungen eintragen";
            this.btn_Sammelbuchung.UseVisualStyleBackColor = true;
            this.btn_Sammelbuchung.Click += new System.EventHandler(this.btn_Sammelbuchung_Click);
            // 
            // btn_Sammelaenderung
            // 
            this.btn_Sammelaenderung.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btn_Sammelaenderung.Location = new System.Drawing.Point(648, 489);
            this.btn_Sammelaenderung.Name = "btn_Sammelaenderung";
            this.btn_Sammelaenderung.Size = new System.Drawing.Size(159, 23);
            this.btn_Sammelaenderung.TabIndex = 3;
            this.btn_Sammelaenderung.Text = "Markierte Buchungen ändern";
            this.btn_Sammelaenderung.UseVisualStyleBackColor = true;
            this.btn_Sammelaenderung.Click += new System.EventHandler(this.btn_Sammelaenderung_Click);
            // 
            // btn_Gruppe_aendern
            // 
            this.btn_Gruppe_aendern.Location = new System.Drawing.Point(58, 14);
            this.btn_Gruppe_aendern.Name = "btn_Gruppe_aendern";
            this.btn_Gruppe_aendern.Size = new System.Drawing.Size(59, 23);
            this.btn_Gruppe_aendern.TabIndex = 3;
            this.btn_Gruppe_aendern.Text = "Ändern";
            this.btn_Gruppe_aendern.UseVisualStyleBackColor = true;
            this.btn_Gruppe_aendern.Click += new System.EventHandler(this.btn_Gruppe_aendern_Click);
            // 
            // numericUpDown1
            // 
            this.numericUpDown1.Location = new System.Drawing.Point(12, 15);
            this.numericUpDown1.Name = "numericUpDown1";
            this.numericUpDown1.Size = new System.Drawing.Size(40, 20);
            this.numericUpDown1.TabIndex = 4;
            // 
            // groupBox1
            // 
            this.groupBox1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBox1.Controls.Add(this.btn_Gruppe_aendern);
            this.groupBox1.Controls.Add(this.numericUpDown1);
            this.groupBox1.Location = new System.Drawing.Point(470, 505);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(172, 43);
            this.groupBox1.TabIndex = 5;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Gruppe bei  Markierten ändern";
            // 
            // btn_loeschen
            // 
            this.btn_loeschen.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btn_loeschen.Location = new System.Drawing.Point(648, 517);
            this.btn_loeschen.Name = "btn_loeschen";
            this.btn_loeschen.Size = new System.Drawing.Size(159, 23);
            this.btn_loeschen.TabIndex = 3;
            this.btn_loeschen.Text = "Markierte Buchungen löschen";
            this.btn_loeschen.UseVisualStyleBackColor = true;
            this.btn_loeschen.Click += new System.EventHandler(this.btn_loeschen_Click);
            // 
            // Frm_MIBE_Buchungsuebersicht
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1080, 562);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.btn_loeschen);
            this.Controls.Add(this.btn_Sammelaenderung);
            this.Controls.Add(this.btn_Sammelbuchung);
            this.Controls.Add(this.btn_Drucken);
            this.Controls.Add(this.chk_Gruppen);
            this.Controls.Add(this.dgv_Buchungen);
            this.Controls.Add(this.btn_close);
            this.Name = "Frm_MIBE_Buchungsuebersicht";
            this.Text = "MIBE Buchungsübersicht";
            ((System.ComponentModel.ISupportInitialize)(this.dgv_Buchungen)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bs_Buchungen)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown1)).EndInit();
            this.groupBox1.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Button btn_close;
        private System.Windows.Forms.DataGridView dgv_Buchungen;
        private System.Windows.Forms.BindingSource bs_Buchungen;
        private System.Windows.Forms.CheckBox chk_Gruppen;
        private System.Windows.Forms.Button btn_Drucken;
        private System.Windows.Forms.Button btn_Sammelbuchung;
        private System.Windows.Forms.Button btn_Sammelaenderung;
        private System.Windows.Forms.Button btn_Gruppe_aendern;
        private System.Windows.Forms.NumericUpDown numericUpDown1;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.Button btn_loeschen;
    }
}
