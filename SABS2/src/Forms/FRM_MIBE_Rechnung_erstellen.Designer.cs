namespace SABS2.Forms
{
    partial class FRM_MIBE_Rechnung_erstellen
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
            this.lbl_Monat = new System.Windows.Forms.Label();
            this.dtp_Monat = new System.Windows.Forms.DateTimePicker();
            this.lbl_Preis_Essen = new System.Windows.Forms.Label();
            this.nud_Preis_Essen = new System.Windows.Forms.NumericUpDown();
            this.lbl_Preis_Betreuung = new System.Windows.Forms.Label();
            this.nud_Preis_Betreuung = new System.Windows.Forms.NumericUpDown();
            this.btn_Erstellen = new System.Windows.Forms.Button();
            this.btn_close = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.nud_Preis_Essen)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nud_Preis_Betreuung)).BeginInit();
            this.SuspendLayout();
            // 
            // lbl_Monat
            // 
            this.lbl_Monat.AutoSize = true;
            this.lbl_Monat.Location = new System.Drawing.Point(12, 15);
            this.lbl_Monat.Name = "lbl_Monat";
            this.lbl_Monat.TabIndex = 0;
            this.lbl_Monat.Text = "Monat";
            // 
            // dtp_Monat
            // 
            this.dtp_Monat.CustomFormat = "MMMM yyyy";
            this.dtp_Monat.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtp_Monat.Location = new System.Drawing.Point(140, 12);
            this.dtp_Monat.Name = "dtp_Monat";
            this.dtp_Monat.Size = new System.Drawing.Size(148, 20);
            this.dtp_Monat.TabIndex = 1;
            // 
            // lbl_Preis_Essen
            // 
            this.lbl_Preis_Essen.AutoSize = true;
            this.lbl_Preis_Essen.Location = new System.Drawing.Point(12, 41);
            this.lbl_Preis_Essen.Name = "lbl_Preis_Essen";
            this.lbl_Preis_Essen.TabIndex = 2;
            this.lbl_Preis_Essen.Text = "Preis je Essen (€)";
            // 
            // nud_Preis_Essen
            // 
            this.nud_Preis_Essen.DecimalPlaces = 2;
            this.nud_Preis_Essen.Location = new System.Drawing.Point(140, 39);
            this.nud_Preis_Essen.Name = "nud_Preis_Essen";
            this.nud_Preis_Essen.Size = new System.Drawing.Size(80, 20);
            this.nud_Preis_Essen.TabIndex = 3;
            // 
            // lbl_Preis_Betreuung
            // 
            this.lbl_Preis_Betreuung.AutoSize = true;
            this.lbl_Preis_Betreuung.Location = new System.Drawing.Point(12, 67);
            this.lbl_Preis_Betreuung.Name = "lbl_Preis_Betreuung";
            this.lbl_Preis_Betreuung.TabIndex = 4;
            this.lbl_Preis_Betreuung.Text = "Preis je Betreuungstag (€)";
            // 
            // nud_Preis_Betreuung
            // 
            this.nud_Preis_Betreuung.DecimalPlaces = 2;
            this.nud_Preis_Betreuung.Location = new System.Drawing.Point(140, 65);
            this.nud_Preis_Betreuung.Name = "nud_Preis_Betreuung";
            this.nud_Preis_Betreuung.Size = new System.Drawing.Size(80, 20);
            this.nud_Preis_Betreuung.TabIndex = 5;
            // 
            // btn_Erstellen
            // 
            this.btn_Erstellen.Anchor = ((System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left));
            this.btn_Erstellen.Location = new System.Drawing.Point(12, 105);
            this.btn_Erstellen.Name = "btn_Erstellen";
            this.btn_Erstellen.Size = new System.Drawing.Size(150, 23);
            this.btn_Erstellen.TabIndex = 6;
            this.btn_Erstellen.Text = "Rechnungen erstellen";
            this.btn_Erstellen.UseVisualStyleBackColor = true;
            this.btn_Erstellen.Click += new System.EventHandler(this.btn_Erstellen_Click);
            // 
            // btn_close
            // 
            this.btn_close.Anchor = ((System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right));
            this.btn_close.Location = new System.Drawing.Point(213, 105);
            this.btn_close.Name = "btn_close";
            this.btn_close.Size = new System.Drawing.Size(75, 23);
            this.btn_close.TabIndex = 7;
            this.btn_close.Text = "Schließen";
            this.btn_close.UseVisualStyleBackColor = true;
            this.btn_close.Click += new System.EventHandler(this.btn_close_Click);
            // 
            // FRM_MIBE_Rechnung_erstellen
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(300, 140);
            this.Controls.Add(this.btn_close);
            this.Controls.Add(this.btn_Erstellen);
            this.Controls.Add(this.nud_Preis_Betreuung);
            this.Controls.Add(this.lbl_Preis_Betreuung);
            this.Controls.Add(this.nud_Preis_Essen);
            this.Controls.Add(this.lbl_Preis_Essen);
            this.Controls.Add(this.dtp_Monat);
            this.Controls.Add(this.lbl_Monat);
            this.Name = "FRM_MIBE_Rechnung_erstellen";
            this.Text = "Rechnungen erstellen";
            ((System.ComponentModel.ISupportInitialize)(this.nud_Preis_Essen)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nud_Preis_Betreuung)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private System.Windows.Forms.Label lbl_Monat;
        private System.Windows.Forms.DateTimePicker dtp_Monat;
        private System.Windows.Forms.Label lbl_Preis_Essen;
        private System.Windows.Forms.NumericUpDown nud_Preis_Essen;
        private System.Windows.Forms.Label lbl_Preis_Betreuung;
        private System.Windows.Forms.NumericUpDown nud_Preis_Betreuung;
        private System.Windows.Forms.Button btn_Erstellen;
        private System.Windows.Forms.Button btn_close;
    }
}
