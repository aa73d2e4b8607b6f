namespace SABS2.Forms
{
    partial class Frm_Entsch_Erfassen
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
            this.dgv_Absenzen = new System.Windows.Forms.DataGridView();
            this.label1 = new System.Windows.Forms.Label();
            this.dtp_von = new System.Windows.Forms.DateTimePicker();
            this.label2 = new System.Windows.Forms.Label();
            this.dtp_bis = new System.Windows.Forms.DateTimePicker();
            this.label3 = new System.Windows.Forms.Label();
            this.cmb_Art = new System.Windows.Forms.ComboBox();
            this.label4 = new System.Windows.Forms.Label();
            this.txt_Bemerkung = new System.Windows.Forms.TextBox();
            this.flp_Stunden = new System.Windows.Forms.FlowLayoutPanel();
            this.btn_speichern = new System.Windows.Forms.Button();
            this.btn_abbrechen = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.dgv_Absenzen)).BeginInit();
            this.SuspendLayout();
            // 
            // dgv_Absenzen
            // 
            this.dgv_Absenzen.AllowUserToAddRows = false;
            this.dgv_Absenzen.AllowUserToDeleteRows = false;
            this.dgv_Absenzen.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgv_Absenzen.Location = new System.Drawing.Point(12, 12);
            this.dgv_Absenzen.Name = "dgv_Absenzen";
            this.dgv_Absenzen.ReadOnly = true;
            this.dgv_Absenzen.Size = new System.Drawing.Size(536, 130);
            this.dgv_Absenzen.TabIndex = 0;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(12, 156);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(27, 13);
            this.label1.TabIndex = 1;
            this.label1.Text = "von:";
            // 
            // dtp_von
            // 
            this.dtp_von.Location = new System.Drawing.Point(80, 152);
            this.dtp_von.Name = "dtp_von";
            this.dtp_von.Size = new System.Drawing.Size(180, 20);
            this.dtp_von.TabIndex = 2;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(12, 182);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(24, 13);
            this.label2.TabIndex = 3;
            this.label2.Text = "bis:";
            // 
            // dtp_bis
            // 
            this.dtp_bis.Location = new System.Drawing.Point(80, 178);
            this.dtp_bis.Name = "dtp_bis";
            this.dtp_bis.Size = new System.Drawing.Size(180, 20);
            this.dtp_bis.TabIndex = 4;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(12, 208);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(25, 13);
            this.label3.TabIndex = 5;
            this.label3.Text = "Art:";
            // 
            // cmb_Art
            // 
            this.cmb_Art.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmb_Art.Location = new System.Drawing.Point(80, 204);
            this.cmb_Art.Name = "cmb_Art";
            this.cmb_Art.Size = new System.Drawing.Size(180, 21);
            this.cmb_Art.TabIndex = 6;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(12, 234);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(62, 13);
            this.label4.TabIndex = 7;
            this.label4.Text = "Bemerkung:";
            // 
            // txt_Bemerkung
            // 
            this.txt_Bemerkung.Location = new System.Drawing.Point(80, 231);
            this.txt_Bemerkung.Name = "txt_Bemerkung";
            this.txt_Bemerkung.Size = new System.Drawing.Size(180, 20);
            this.txt_Bemerkung.TabIndex = 8;
            // 
            // flp_Stunden
            // 
            this.flp_Stunden.FlowDirection = System.Windows.Forms.FlowDirection.TopDown;
            this.flp_Stunden.Location = new System.Drawing.Point(280, 152);
            this.flp_Stunden.Name = "flp_Stunden";
            this.flp_Stunden.Size = new System.Drawing.Size(268, 220);
            this.flp_Stunden.TabIndex = 9;
            // 
            // btn_speichern
            // 
            this.btn_speichern.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btn_speichern.Location = new System.Drawing.Point(12, 384);
            this.btn_speichern.Name = "btn_speichern";
            this.btn_speichern.Size = new System.Drawing.Size(110, 23);
            this.btn_speichern.TabIndex = 10;
            this.btn_speichern.Text = "Speichern";
            this.btn_speichern.UseVisualStyleBackColor = true;
            this.btn_speichern.Click += new System.EventHandler(this.btn_speichern_Click);
            // 
            // btn_abbrechen
            // 
            this.btn_abbrechen.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btn_abbrechen.Location = new System.Drawing.Point(438, 384);
            this.btn_abbrechen.Name = "btn_abbrechen";
            this.btn_abbrechen.Size = new System.Drawing.Size(110, 23);
            this.btn_abbrechen.TabIndex = 11;
            this.btn_abbrechen.Text = "Schließen";
            this.btn_abbrechen.UseVisualStyleBackColor = true;
            // 
            // Frm_Entsch_Erfassen
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btn_abbrechen;
            this.ClientSize = new System.Drawing.Size(560, 419);
            this.Controls.Add(this.btn_abbrechen);
            this.Controls.Add(this.btn_speichern);
            this.Controls.Add(this.flp_Stunden);
            this.Controls.Add(this.txt_Bemerkung);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.cmb_Art);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.dtp_bis);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.dtp_von);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.dgv_Absenzen);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "Frm_Entsch_Erfassen";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Entschuldigung erfassen";
            ((System.ComponentModel.ISupportInitialize)(this.dgv_Absenzen)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private System.Windows.Forms.DataGridView dgv_Absenzen;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.DateTimePicker dtp_von;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.DateTimePicker dtp_bis;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.ComboBox cmb_Art;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.TextBox txt_Bemerkung;
        private System.Windows.Forms.FlowLayoutPanel flp_Stunden;
        private System.Windows.Forms.Button btn_speichern;
        private System.Windows.Forms.Button btn_abbrechen;
    }
}
