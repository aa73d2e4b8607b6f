namespace SABS2.Forms
{
    partial class Frm_MIBE_Sammelbuchungen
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
            this.lbl_Klasse = new System.Windows.Forms.Label();
            this.cb_Klasse = new System.Windows.Forms.ComboBox();
            this.lb_Schueler = new System.Windows.Forms.ListBox();
            this.btn_Buchen = new System.Windows.Forms.Button();
            this.btn_close = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // lbl_Klasse
            // 
            this.lbl_Klasse.AutoSize = true;
            this.lbl_Klasse.Location = new System.Drawing.Point(12, 15);
            this.lbl_Klasse.Name = "lbl_Klasse";
            this.lbl_Klasse.TabIndex = 0;
            this.lbl_Klasse.Text = "Klasse";
            // 
            // cb_Klasse
            // 
            this.cb_Klasse.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cb_Klasse.Location = new System.Drawing.Point(60, 12);
            this.cb_Klasse.Name = "cb_Klasse";
            this.cb_Klasse.Size = new System.Drawing.Size(258, 21);
            this.cb_Klasse.TabIndex = 1;
            this.cb_Klasse.SelectedIndexChanged += new System.EventHandler(this.cb_Klasse_SelectedIndexChanged);
            // 
            // lb_Schueler
            // 
            this.lb_Schueler.Anchor = ((System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right));
            this.lb_Schueler.SelectionMode = System.Windows.Forms.SelectionMode.MultiExtended;
            this.lb_Schueler.Location = new System.Drawing.Point(12, 39);
            this.lb_Schueler.Name = "lb_Schueler";
            this.lb_Schueler.Size = new System.Drawing.Size(306, 316);
            this.lb_Schueler.TabIndex = 2;
            // 
            // btn_Buchen
            // 
            this.btn_Buchen.Anchor = ((System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left));
            this.btn_Buchen.Location = new System.Drawing.Point(12, 365);
            this.btn_Buchen.Name = "btn_Buchen";
            this.btn_Buchen.Size = new System.Drawing.Size(150, 23);
            this.btn_Buchen.TabIndex = 3;
            this.btn_Buchen.Text = "Markierte Schüler buchen";
            this.btn_Buchen.UseVisualStyleBackColor = true;
            this.btn_Buchen.Click += new System.EventHandler(this.btn_Buchen_Click);
            // 
            // btn_close
            // 
            this.btn_close.Anchor = ((System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right));
            this.btn_close.Location = new System.Drawing.Point(243, 365);
            this.btn_close.Name = "btn_close";
            this.btn_close.Size = new System.Drawing.Size(75, 23);
            this.btn_close.TabIndex = 4;
            this.btn_close.Text = "Schließen";
            this.btn_close.UseVisualStyleBackColor = true;
            this.btn_close.Click += new System.EventHandler(this.btn_close_Click);
            // 
            // Frm_MIBE_Sammelbuchungen
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(330, 400);
            this.Controls.Add(this.btn_close);
            this.Controls.Add(this.btn_Buchen);
            this.Controls.Add(this.lb_Schueler);
            this.Controls.Add(this.cb_Klasse);
            this.Controls.Add(this.lbl_Klasse);
            this.Name = "Frm_MIBE_Sammelbuchungen";
            this.Text = "Sammelbuchungen";
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private System.Windows.Forms.Label lbl_Klasse;
        private System.Windows.Forms.ComboBox cb_Klasse;
        private System.Windows.Forms.ListBox lb_Schueler;
        private System.Windows.Forms.Button btn_Buchen;
        private System.Windows.Forms.Button btn_close;
    }
}
