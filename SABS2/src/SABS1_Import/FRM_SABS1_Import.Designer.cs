namespace SABS2.SABS1_Import
{
    partial class FRM_SABS1_Import
    {

        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.openFileDialog1 = new System.Windows.Forms.OpenFileDialog();
            this.label1 = new System.Windows.Forms.Label();
            this.lbl_Datei = new System.Windows.Forms.Label();
            this.btn_Datei = new System.Windows.Forms.Button();
            this.dtp_ab = new System.Windows.Forms.DateTimePicker();
            this.dtp_bis = new System.Windows.Forms.DateTimePicker();
            this.label3 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.btn_Import = new System.Windows.Forms.Button();
            this.backgroundWorker1 = new System.ComponentModel.BackgroundWorker();
            this.progressBar1 = new System.Windows.Forms.ProgressBar();
            this.lbl_datum = new System.Windows.Forms.Label();
            this.btn_close = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // openFileDialog1
            // 
            this.openFileDialog1.Filter = "SABS1-Datenbank|Sch_datei.mdb|Alle Access-Datenbanken|*.mdb";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(20, 8);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(62, 13);
            this.label1.TabIndex = 0;
            this.label1.Text = "Importdatei:";
            // 
            // lbl_Datei
            // 
            this.lbl_Datei.AutoSize = true;
            this.lbl_Datei.Location = new System.Drawing.Point(94, 9);
            this.lbl_Datei.Name = "lbl_Datei";
            this.lbl_Datei.Size = new System.Drawing.Size(87, 13);
            this.lbl_Datei.TabIndex = 1;
            this.lbl_Datei.Text = "nicht ausgewählt";
            // 
            // btn_Datei
            // 
            this.btn_Datei.Location = new System.Drawing.Point(23, 25);
            this.btn_Datei.Name = "btn_Datei";
            this.btn_Datei.Size = new System.Drawing.Size(75, 34);
            this.btn_Datei.TabIndex = 2;
            this.btn_Datei.Text = "Importdatei wählen";
            this.btn_Datei.UseVisualStyleBackColor = true;
            this.btn_Datei.Click += new System.EventHandler(this.button1_Click);
            // 
            // dtp_ab
            // 
            this.dtp_ab.Location = new System.Drawing.Point(23, 91);
            this.dtp_ab.Name = "dtp_ab";
            this.dtp_ab.Size = new System.Drawing.Size(200, 20);
            this.dtp_ab.TabIndex = 3;
            // 
            // dtp_bis
            // 
            this.dtp_bis.Location = new System.Drawing.Point(23, 139);
            this.dtp_bis.Name = "dtp_bis";
            this.dtp_bis.Size = new System.Drawing.Size(200, 20);
            this.dtp_bis.TabIndex = 4;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(20, 75);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(51, 13);
            this.label3.TabIndex = 5;
            this.label3.Text = "Import ab";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(20, 123);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(52, 13);
            this.label4.TabIndex = 6;
            this.label4.Text = "Import bis";
            // 
            // btn_Import
            // 
            this.btn_Import.Location = new System.Drawing.Point(23, 168);
            this.btn_Import.Name = "btn_Import";
            this.btn_Import.Size = new System.Drawing.Size(75, 43);
            this.btn_Import.TabIndex = 7;
            this.btn_Import.Text = "Import starten";
            this.btn_Import.UseVisualStyleBackColor = true;
            this.btn_Import.Click += new System.EventHandler(this.btn_Import_Click);
            // 
            // backgroundWorker1
            // 
            this.backgroundWorker1.DoWork += new System.ComponentModel.DoWorkEventHandler(this.backgroundWorker1_DoWork);
            this.backgroundWorker1.ProgressChanged += new System.ComponentModel.ProgressChangedEventHandler(this.backgroundWorker1_ProgressChanged);
            this.backgroundWorker1.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.backgroundWorker1_RunWorkerCompleted);
            // 
            // progressBar1
            // 
            this.progressBar1.Location = new System.Drawing.Point(23, 245);
            this.progressBar1.Name = "progressBar1";
            this.progressBar1.Size = new System.Drawing.Size(289, 23);
            this.progressBar1.TabIndex = 8;
            this.progressBar1.Visible = false;
            // 
            // lbl_datum
            // 
            this.lbl_datum.AutoSize = true;
            this.lbl_datum.Location = new System.Drawing.Point(23, 226);
            this.lbl_datum.Name = "lbl_datum";
            this.lbl_datum.Size = new System.Drawing.Size(68, 13);
            this.lbl_datum.TabIndex = 9;
            this.lbl_datum.Text = "Import startet";
            this.lbl_datum.Visible = false;
            // 
            // btn_close
            // 
            this.btn_close.Location = new System.Drawing.Point(23, 287);
            this.btn_close.Name = "btn_close";
            this.btn_close.Size = new System.Drawing.Size(75, 23);
            this.btn_close.TabIndex = 10;
            this.btn_close.Text = "Schließen";
            this.btn_close.UseVisualStyleBackColor = true;
            this.btn_close.Click += new System.EventHandler(this.btn_close_Click);
            // 
            // FRM_SABS1_Import
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(358, 351);
            this.ControlBox = false;
            this.Controls.Add(this.btn_close);
            this.Controls.Add(this.lbl_datum);
            this.Controls.Add(this.progressBar1);
            this.Controls.Add(this.btn_Import);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.dtp_bis);
            this.Controls.Add(this.dtp_ab);
            this.Controls.Add(this.btn_Datei);
            this.Controls.Add(this.lbl_Datei);
            this.Controls.Add(this.label1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Name = "FRM_SABS1_Import";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.Text = "Absenzen aus SABS1 importieren";
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.OpenFileDialog openFileDialog1;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label lbl_Datei;
        private System.Windows.Forms.Button btn_Datei;
        private System.Windows.Forms.DateTimePicker dtp_ab;
        private System.Windows.Forms.DateTimePicker dtp_bis;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Button btn_Import;
        private System.ComponentModel.BackgroundWorker backgroundWorker1;
        private System.Windows.Forms.ProgressBar progressBar1;
        private System.Windows.Forms.Label lbl_datum;
        private System.Windows.Forms.Button btn_close;
    }
}
