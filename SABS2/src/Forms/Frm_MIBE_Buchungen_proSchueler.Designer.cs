namespace SABS2.Forms
{
    partial class Frm_MIBE_Buchungen_proSchueler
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
            this.bs_Buchungen = new System.Windows.Forms.BindingSource(this.components);
            this.dgv_Buchungen = new System.Windows.Forms.DataGridView();
            this.col_ab = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.col_bis = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.col_Mo = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.col_Di = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.col_Mi = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.col_Do = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.col_Fr = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.col_Sa = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.col_So = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.col_Gruppe = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.btn_neu = new System.Windows.Forms.Button();
            this.btn_aendern = new System.Windows.Forms.Button();
            this.btn_loeschen = new System.Windows.Forms.Button();
            this.btn_close = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.bs_Buchungen)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgv_Buchungen)).BeginInit();
            this.SuspendLayout();
            // 
            // dgv_Buchungen
            // 
            this.dgv_Buchungen.Anchor = ((System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right));
            this.dgv_Buchungen.AllowUserToAddRows = false;
            this.dgv_Buchungen.AllowUserToDeleteRows = false;
            this.dgv_Buchungen.AutoGenerateColumns = false;
            this.dgv_Buchungen.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.AllCells;
            this.dgv_Buchungen.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgv_Buchungen.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.col_ab,
            this.col_bis,
            this.col_Mo,
            this.col_Di,
            this.col_Mi,
            this.col_Do,
            this.col_Fr,
            this.col_Sa,
            this.col_So,
            this.col_Gruppe});
            this.dgv_Buchungen.DataSource = this.bs_Buchungen;
            this.dgv_Buchungen.MultiSelect = false;
            this.dgv_Buchungen.ReadOnly = true;
            this.dgv_Buchungen.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgv_Buchungen.Location = new System.Drawing.Point(12, 12);
            this.dgv_Buchungen.Name = "dgv_Buchungen";
            this.dgv_Buchungen.Size = new System.Drawing.Size(736, 277);
            this.dgv_Buchungen.TabIndex = 0;
            // 
            // col_ab
            // 
            this.col_ab.DataPropertyName = "ab";
            this.col_ab.HeaderText = "Buchung ab";
            this.col_ab.DefaultCellStyle.Format = "dd.MM.yyyy";
            this.col_ab.Name = "col_ab";
            // 
            // col_bis
            // 
            this.col_bis.DataPropertyName = "bis";
            this.col_bis.HeaderText = "Buchung bis";
            this.col_bis.DefaultCellStyle.Format = "dd.MM.yyyy";
            this.col_bis.Name = "col_bis";
            // 
            // col_Mo
            // 
            this.col_Mo.DataPropertyName = "Mo_Art";
            this.col_Mo.HeaderText = "Montag";
            this.col_Mo.Name = "col_Mo";
            // 
            // col_Di
            // 
            this.col_Di.DataPropertyName = "Di_Art";
            this.col_Di.HeaderText = "Dienstag";
            this.col_Di.Name = "col_Di";
            // 
            // col_Mi
            // 
            this.col_Mi.DataPropertyName = "Mi_Art";
            this.col_Mi.HeaderText = "Mittwoch";
            this.col_Mi.Name = "col_Mi";
            // 
            // col_Do
            // 
            this.col_Do.DataPropertyName = "Do_Art";
            this.col_Do.HeaderText = "Donnerstag";
            this.col_Do.Name = "col_Do";
            // 
            // col_Fr
            // 
            this.col_Fr.DataPropertyName = "Fr_Art";
            this.col_Fr.HeaderText = "Freitag";
            this.col_Fr.Name = "col_Fr";
            // 
            // col_Sa
            // 
            this.col_Sa.DataPropertyName = "Sa_Art";
            this.col_Sa.HeaderText = "Samstag";
            this.col_Sa.Name = "col_Sa";
            // 
            // col_So
            // 
            this.col_So.DataPropertyName = "So_Art";
            this.col_So.HeaderText = "Sonntag";
            this.col_So.Name = "col_So";
            // 
            // col_Gruppe
            // 
            this.col_Gruppe.DataPropertyName = "Gruppe";
            this.col_Gruppe.HeaderText = "Gruppe";
            this.col_Gruppe.Name = "col_Gruppe";
            // 
            // btn_neu
            // 
            this.btn_neu.Anchor = ((System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left));
            this.btn_neu.Location = new System.Drawing.Point(12, 295);
            this.btn_neu.Name = "btn_neu";
            this.btn_neu.Size = new System.Drawing.Size(110, 23);
            this.btn_neu.TabIndex = 1;
            this.btn_neu.Text = "Neue Buchung";
            this.btn_neu.UseVisualStyleBackColor = true;
            this.btn_neu.Click += new System.EventHandler(this.btn_neu_Click);
            // 
            // btn_aendern
            // 
            this.btn_aendern.Anchor = ((System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left));
            this.btn_aendern.Location = new System.Drawing.Point(128, 295);
            this.btn_aendern.Name = "btn_aendern";
            this.btn_aendern.Size = new System.Drawing.Size(110, 23);
            this.btn_aendern.TabIndex = 2;
            this.btn_aendern.Text = "Buchung ändern";
            this.btn_aendern.UseVisualStyleBackColor = true;
            this.btn_aendern.Click += new System.EventHandler(this.btn_aendern_Click);
            // 
            // btn_loeschen
            // 
            this.btn_loeschen.Anchor = ((System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left));
            this.btn_loeschen.Location = new System.Drawing.Point(244, 295);
            this.btn_loeschen.Name = "btn_loeschen";
            this.btn_loeschen.Size = new System.Drawing.Size(110, 23);
            this.btn_loeschen.TabIndex = 3;
            this.btn_loeschen.Text = "Buchung löschen";
            this.btn_loeschen.UseVisualStyleBackColor = true;
            this.btn_loeschen.Click += new System.EventHandler(this.btn_loeschen_Click);
            // 
            // btn_close
            // 
            this.btn_close.Anchor = ((System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right));
            this.btn_close.Location = new System.Drawing.Point(673, 295);
            this.btn_close.Name = "btn_close";
            this.btn_close.Size = new System.Drawing.Size(75, 23);
            this.btn_close.TabIndex = 4;
            this.btn_close.Text = "Schließen";
            this.btn_close.UseVisualStyleBackColor = true;
            this.btn_close.Click += new System.EventHandler(this.btn_close_Click);
            // 
            // Frm_MIBE_Buchungen_proSchueler
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(760, 330);
            this.Controls.Add(this.btn_close);
            this.Controls.Add(this.btn_loeschen);
            this.Controls.Add(this.btn_aendern);
            this.Controls.Add(this.btn_neu);
            this.Controls.Add(this.dgv_Buchungen);
            this.Name = "Frm_MIBE_Buchungen_proSchueler";
            this.Text = "MIBE-Buchungen";
            ((System.ComponentModel.ISupportInitialize)(this.bs_Buchungen)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgv_Buchungen)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private System.Windows.Forms.BindingSource bs_Buchungen;
        private System.Windows.Forms.DataGridView dgv_Buchungen;
        private System.Windows.Forms.DataGridViewTextBoxColumn col_ab;
        private System.Windows.Forms.DataGridViewTextBoxColumn col_bis;
        private System.Windows.Forms.DataGridViewTextBoxColumn col_Mo;
        private System.Windows.Forms.DataGridViewTextBoxColumn col_Di;
        private System.Windows.Forms.DataGridViewTextBoxColumn col_Mi;
        private System.Windows.Forms.DataGridViewTextBoxColumn col_Do;
        private System.Windows.Forms.DataGridViewTextBoxColumn col_Fr;
        private System.Windows.Forms.DataGridViewTextBoxColumn col_Sa;
        private System.Windows.Forms.DataGridViewTextBoxColumn col_So;
        private System.Windows.Forms.DataGridViewTextBoxColumn col_Gruppe;
        private System.Windows.Forms.Button btn_neu;
        private System.Windows.Forms.Button btn_aendern;
        private System.Windows.Forms.Button btn_loeschen;
        private System.Windows.Forms.Button btn_close;
    }
}
