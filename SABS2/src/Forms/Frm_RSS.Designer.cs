namespace SABS2.Forms
{
    partial class Frm_RSS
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
            this.lbl_Wieso = new System.Windows.Forms.Label();
            this.lb_Eintraege = new System.Windows.Forms.ListBox();
            this.txt_Inhalt = new System.Windows.Forms.TextBox();
            this.lnk_Link = new System.Windows.Forms.LinkLabel();
            this.lbl_Status = new System.Windows.Forms.Label();
            this.btn_gelesen = new System.Windows.Forms.Button();
            this.btn_alle_gelesen = new System.Windows.Forms.Button();
            this.btn_close = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // lbl_Wieso
            // 
            this.lbl_Wieso.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lbl_Wieso.ForeColor = System.Drawing.Color.DarkRed;
            this.lbl_Wieso.Location = new System.Drawing.Point(12, 9);
            this.lbl_Wieso.Name = "lbl_Wieso";
            this.lbl_Wieso.Size = new System.Drawing.Size(660, 30);
            this.lbl_Wieso.TabIndex = 0;
            // 
            // lb_Eintraege
            // 
            this.lb_Eintraege.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
            this.lb_Eintraege.Location = new System.Drawing.Point(12, 42);
            this.lb_Eintraege.Name = "lb_Eintraege";
            this.lb_Eintraege.SelectionMode = System.Windows.Forms.SelectionMode.MultiExtended;
            this.lb_Eintraege.Size = new System.Drawing.Size(240, 290);
            this.lb_Eintraege.TabIndex = 1;
            this.lb_Eintraege.SelectedIndexChanged += new System.EventHandler(this.lb_Eintraege_SelectedIndexChanged);
            // 
            // txt_Inhalt
            // 
            this.txt_Inhalt.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txt_Inhalt.Location = new System.Drawing.Point(258, 42);
            this.txt_Inhalt.Multiline = true;
            this.txt_Inhalt.Name = "txt_Inhalt";
            this.txt_Inhalt.ReadOnly = true;
            this.txt_Inhalt.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.txt_Inhalt.Size = new System.Drawing.Size(414, 268);
            this.txt_Inhalt.TabIndex = 2;
            // 
            // lnk_Link
            // 
            this.lnk_Link.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lnk_Link.Location = new System.Drawing.Point(258, 315);
            this.lnk_Link.Name = "lnk_Link";
            this.lnk_Link.Size = new System.Drawing.Size(414, 17);
            this.lnk_Link.TabIndex = 3;
            this.lnk_Link.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.lnk_Link_LinkClicked);
            // 
            // lbl_Status
            // 
            this.lbl_Status.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lbl_Status.Location = new System.Drawing.Point(12, 340);
            this.lbl_Status.Name = "lbl_Status";
            this.lbl_Status.Size = new System.Drawing.Size(660, 17);
            this.lbl_Status.TabIndex = 4;
            // 
            // btn_gelesen
            // 
            this.btn_gelesen.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btn_gelesen.Location = new System.Drawing.Point(12, 362);
            this.btn_gelesen.Name = "btn_gelesen";
            this.btn_gelesen.Size = new System.Drawing.Size(160, 23);
            this.btn_gelesen.TabIndex = 5;
            this.btn_gelesen.Text = "als gelesen markieren";
            this.btn_gelesen.UseVisualStyleBackColor = true;
            this.btn_gelesen.Click += new System.EventHandler(this.btn_gelesen_Click);
            // 
            // btn_alle_gelesen
            // 
            this.btn_alle_gelesen.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btn_alle_gelesen.Location = new System.Drawing.Point(178, 362);
            this.btn_alle_gelesen.Name = "btn_alle_gelesen";
            this.btn_alle_gelesen.Size = new System.Drawing.Size(180, 23);
            this.btn_alle_gelesen.TabIndex = 6;
            this.btn_alle_gelesen.Text = "alle als gelesen markieren";
            this.btn_alle_gelesen.UseVisualStyleBackColor = true;
            this.btn_alle_gelesen.Click += new System.EventHandler(this.btn_alle_gelesen_Click);
            // 
            // btn_close
            // 
            this.btn_close.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btn_close.Location = new System.Drawing.Point(597, 362);
            this.btn_close.Name = "btn_close";
            this.btn_close.Size = new System.Drawing.Size(75, 23);
            this.btn_close.TabIndex = 7;
            this.btn_close.Text = "Schließen";
            this.btn_close.UseVisualStyleBackColor = true;
            this.btn_close.Click += new System.EventHandler(this.btn_close_Click);
            // 
            // Frm_RSS
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(684, 397);
            this.Controls.Add(this.btn_close);
            this.Controls.Add(this.btn_alle_gelesen);
            this.Controls.Add(this.btn_gelesen);
            this.Controls.Add(this.lbl_Status);
            this.Controls.Add(this.lnk_Link);
            this.Controls.Add(this.txt_Inhalt);
            this.Controls.Add(this.lb_Eintraege);
            this.Controls.Add(this.lbl_Wieso);
            this.Name = "Frm_RSS";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Aktuelle Informationen";
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private System.Windows.Forms.Label lbl_Wieso;
        private System.Windows.Forms.ListBox lb_Eintraege;
        private System.Windows.Forms.TextBox txt_Inhalt;
        private System.Windows.Forms.LinkLabel lnk_Link;
        private System.Windows.Forms.Label lbl_Status;
        private System.Windows.Forms.Button btn_gelesen;
        private System.Windows.Forms.Button btn_alle_gelesen;
        private System.Windows.Forms.Button btn_close;
    }
}
