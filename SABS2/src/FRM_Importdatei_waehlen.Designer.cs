namespace SABS2
{
    partial class FRM_Importdatei_waehlen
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

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.openFileDialog1 = new System.Windows.Forms.OpenFileDialog();
            this.txt_datei = new System.Windows.Forms.TextBox();
            this.txt_pw = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.btn_datei = new System.Windows.Forms.Button();
            this.btn_import = new System.Windows.Forms.Button();
            this.btn_cancel = new System.Windows.Forms.Button();
            this.progressBar1 = new System.Windows.Forms.ProgressBar();
            this.label3 = new System.Windows.Forms.Label();
            this.backgroundWorker1 = new System.ComponentModel.BackgroundWorker();
            this.label4 = new System.Windows.Forms.Label();
            this.chk_Delete = new System.Windows.Forms.CheckBox();
            this.chk_Faecher = new System.Windows.Forms.CheckBox();
            this.SuspendLayout();
            // 
            // openFileDialog1
            // 
            this.openFileDialog1.FileName = "openFileDialog1";
            this.openFileDialog1.Filter = "ZIP-Dateien|*.zip|Alle Dateien|*.*";
            this.openFileDialog1.Title = "Exportdatei auswählen";
            // 
            // txt_datei
            // 
            this.txt_datei.Location = new System.Drawing.Point(127, 21);
            this.txt_datei.Name = "txt_datei";
            this.txt_datei.Size = new System.Drawing.Size(439, 20);
            this.txt_datei.TabIndex = 0;
            // 
            // txt_pw
            // 
            this.txt_pw.Location = new System.Drawing.Point(127, 53);
            this.txt_pw.Name = "txt_pw";
            this.txt_pw.Size = new System.Drawing.Size(100, 20);
            this.txt_pw.TabIndex = 1;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(12, 24);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(109, 13);
            this.label1.TabIndex = 2;
            this.label1.Text = "Export-Datei aus ASV";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(12, 60);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(50, 13);
            this.label2.TabIndex = 3;
            this.label2.Text = "Passwort";
            // 
            // btn_datei
            // 
            this.btn_datei.Location = new System.Drawing.Point(572, 19);
            this.btn_datei.Name = "btn_datei";
            this.btn_datei.Size = new System.Drawing.Size(143, 23);
            this.btn_datei.TabIndex = 4;
            this.btn_datei.Text = "Datei wählen";
            this.btn_datei.UseVisualStyleBackColor = true;
            this.btn_datei.Click += new System.EventHandler(this.btn_datei_Click);
            // 
            // btn_import
            // 
            this.btn_import.Location = new System.Drawing.Point(546, 90);
            this.btn_import.Name = "btn_import";
            this.btn_import.Size = new System.Drawing.Size(75, 23);
            this.btn_import.TabIndex = 5;
            this.btn_import.Text = "Importieren";
            this.btn_import.UseVisualStyleBackColor = true;
            this.btn_import.Click += new System.EventHandler(this.btn_import_Click);
            // 
            // btn_cancel
            // 
            this.btn_cancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btn_cancel.Location = new System.Drawing.Point(640, 90);
            this.btn_cancel.Name = "btn_cancel";
            this.btn_cancel.Size = new System.Drawing.Size(75, 23);
            this.btn_cancel.TabIndex = 6;
            this.btn_cancel.Text = "Schließen";
            this.btn_cancel.UseVisualStyleBackColor = true;
            this.btn_cancel.Click += new System.EventHandler(this.btn_cancel_Click);
            // 
            // progressBar1
            // 
            this.progressBar1.Location = new System.Drawing.Point(23, 147);
            this.progressBar1.Name = "progressBar1";
            this.progressBar1.Size = new System.Drawing.Size(692, 23);
            this.progressBar1.TabIndex = 7;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(20, 131);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(85, 13);
            this.label3.TabIndex = 8;
            this.label3.Text = "Import-Fortschritt";
            // 
            // backgroundWorker1
            // 
            this.backgroundWorker1.WorkerReportsProgress = true;
            this.backgroundWorker1.DoWork += new System.ComponentModel.DoWorkEventHandler(this.backgroundWorker1_DoWork);
            this.backgroundWorker1.ProgressChanged += new System.ComponentModel.ProgressChangedEventHandler(this.backgroundWorker1_ProgressChanged);
            this.backgroundWorker1.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.backgroundWorker1_RunWorkerCompleted);
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.ForeColor = System.Drawing.Color.Red;
            this.label4.Location = new System.Drawing.Point(124, 131);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(80, 13);
            this.label4.TabIndex = 9;
            this.label4.Text = "Import gestartet";
            this.label4.Visible = false;
            // 
            // chk_Delete
            // 
            this.chk_Delete.AutoSize = true;
            this.chk_Delete.Location = new System.Drawing.Point(15, 79);
            this.chk_Delete.Name = "chk_Delete";
            this.chk_Delete.Size = new System.Drawing.Size(388, 17);
            this.chk_Delete.TabIndex = 10;
            this.chk_Delete.Text = "alte Schüler löschen? Dies ist nur zu Beginn des neuen Schuljahres sinnvoll!!";
            this.chk_Delete.UseVisualStyleBackColor = true;
            // 
            // chk_Faecher
            // 
            this.chk_Faecher.AutoSize = true;
            this.chk_Faecher.Checked = true;
            this.chk_Faecher.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chk_Faecher.Enabled = false;
            this.chk_Faecher.Location = new System.Drawing.Point(13, 103);
            this.chk_Faecher.Name = "chk_Faecher";
            this.chk_Faecher.Size = new System.Drawing.Size(467, 17);
            this.chk_Faecher.TabIndex = 11;
            this.chk_Faecher.Text = "Fächer aus ASV für Klassenbuch importieren (nur bei Änderungen des Fächerkanons sinnvoll)";
            this.chk_Faecher.UseVisualStyleBackColor = true;
            this.chk_Faecher.Visible = false;
            this.chk_Faecher.CheckedChanged += new System.EventHandler(this.chk_Faecher_CheckedChanged);
            // 
            // FRM_Importdatei_waehlen
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btn_cancel;
            this.ClientSize = new System.Drawing.Size(727, 182);
            this.ControlBox = false;
            this.Controls.Add(this.chk_Faecher);
            this.Controls.Add(this.chk_Delete);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.progressBar1);
            this.Controls.Add(this.btn_cancel);
            this.Controls.Add(this.btn_import);
            this.Controls.Add(this.btn_datei);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.txt_pw);
            this.Controls.Add(this.txt_datei);
            this.Name = "FRM_Importdatei_waehlen";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.Text = "Datei für Import wählen";
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.OpenFileDialog openFileDialog1;
        private System.Windows.Forms.TextBox txt_datei;
        private System.Windows.Forms.TextBox txt_pw;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Button btn_datei;
        private System.Windows.Forms.Button btn_import;
        private System.Windows.Forms.Button btn_cancel;
        private System.Windows.Forms.ProgressBar progressBar1;
        private System.Windows.Forms.Label label3;
        private System.ComponentModel.BackgroundWorker backgroundWorker1;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.CheckBox chk_Delete;
        private System.Windows.Forms.CheckBox chk_Faecher;
    }
}
