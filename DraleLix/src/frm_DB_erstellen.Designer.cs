using Devart.Data.PostgreSql;
using System;
using System.Windows.Forms;

namespace DraleLix
{
    partial class frm_DB_erstellen
    {
        /// <summary>
        /// Erforderliche Designervariable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        private bool userexisitiert;
        private bool dbexisitiert;

        private bool schemaexisitiert;

        private PgSqlConnection pgSqlConnection1;
        private PgSqlCommand pgSqlCommand1;
        private TextBox tb_server;
        private TextBox tb_port;
        private TextBox tb_user;
        private TextBox tb_passwort;
        private Label label1;
        private Label label2;
        private Label label3;
        private Label label4;
        private Button btn_con_test;
        private Button btn_create_db;
        private TextBox textBox1;
        private Button btn_Settings;
        private TextBox tb_dbname;
        private GroupBox groupBox1;
        private Label label5;
        private Button button1;
        private GroupBox groupBox2;
        private Label label8;
        private TextBox txt_DBPW2;
        private Label label7;
        private TextBox txt_DBPW1;
        private CheckBox chk_PW;
        private Label label6;
        private TextBox txt_dbuser;
        private GroupBox groupBox3;
        private Button button2;
        private Button btn_WebAppDownload;

        /// <summary>
        /// Verwendete Ressourcen bereinigen.
        /// </summary>
        /// <param name="disposing">True, wenn verwaltete Ressourcen gelöscht werden sollen; andernfalls False.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Vom Windows Form-Designer generierter Code

        /// <summary>
        /// Erforderliche Methode für die Designerunterstützung.
        /// Der Inhalt der Methode darf nicht mit dem Code-Editor geändert werden.
        /// </summary>
        private void InitializeComponent()
        {
            this.pgSqlConnection1 = new Devart.Data.PostgreSql.PgSqlConnection();
            this.pgSqlCommand1 = new Devart.Data.PostgreSql.PgSqlCommand();
            this.tb_server = new System.Windows.Forms.TextBox();
            this.tb_port = new System.Windows.Forms.TextBox();
            this.tb_user = new System.Windows.Forms.TextBox();
            this.tb_passwort = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.btn_con_test = new System.Windows.Forms.Button();
            this.btn_create_db = new System.Windows.Forms.Button();
            this.textBox1 = new System.Windows.Forms.TextBox();
            this.btn_Settings = new System.Windows.Forms.Button();
            this.tb_dbname = new System.Windows.Forms.TextBox();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.label8 = new System.Windows.Forms.Label();
            this.txt_DBPW2 = new System.Windows.Forms.TextBox();
            this.label7 = new System.Windows.Forms.Label();
            this.txt_DBPW1 = new System.Windows.Forms.TextBox();
            this.chk_PW = new System.Windows.Forms.CheckBox();
            this.label6 = new System.Windows.Forms.Label();
            this.txt_dbuser = new System.Windows.Forms.TextBox();
            this.label5 = new System.Windows.Forms.Label();
            this.button1 = new System.Windows.Forms.Button();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.button2 = new System.Windows.Forms.Button();
            this.btn_WebAppDownload = new System.Windows.Forms.Button();
            this.groupBox1.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.groupBox3.SuspendLayout();
            this.SuspendLayout();
            // 
            // pgSqlConnection1
            // 
            this.pgSqlConnection1.Charset = "utf8";
            this.pgSqlConnection1.CommitTimeout = 0;
            this.pgSqlConnection1.ConnectionString = "Database=postgres;Character Set=utf8;";
            this.pgSqlConnection1.Name = "pgSqlConnection1";
            this.pgSqlConnection1.Owner = this;
            // 
            // pgSqlCommand1
            // 
            this.pgSqlCommand1.Connection = this.pgSqlConnection1;
            this.pgSqlCommand1.Name = "pgSqlCommand1";
            this.pgSqlCommand1.Owner = this;
            // 
            // tb_server
            // 
            this.tb_server.Location = new System.Drawing.Point(78, 15);
            this.tb_server.Name = "tb_server";
            this.tb_server.Size = new System.Drawing.Size(166, 20);
            this.tb_server.TabIndex = 0;
            // 
            // tb_port
            // 
            this.tb_port.Location = new System.Drawing.Point(78, 41);
            this.tb_port.Name = "tb_port";
            this.tb_port.Size = new System.Drawing.Size(166, 20);
            this.tb_port.TabIndex = 1;
            this.tb_port.Text = "5432";
            // 
            // tb_user
            // 
            this.tb_user.Location = new System.Drawing.Point(78, 67);
            this.tb_user.Name = "tb_user";
            this.tb_user.Size = new System.Drawing.Size(166, 20);
            this.tb_user.TabIndex = 2;
            this.tb_user.Text = "postgres";
            // 
            // tb_passwort
            // 
            this.tb_passwort.Location = new System.Drawing.Point(78, 93);
            this.tb_passwort.Name = "tb_passwort";
            this.tb_passwort.Size = new System.Drawing.Size(166, 20);
            this.tb_passwort.TabIndex = 3;
            this.tb_passwort.UseSystemPasswordChar = true;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(16, 19);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(38, 13);
            this.label1.TabIndex = 4;
            this.label1.Text = "Server";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(16, 45);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(26, 13);
            this.label2.TabIndex = 5;
            this.label2.Text = "Port";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(16, 71);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(61, 13);
            this.label3.TabIndex = 6;
            this.label3.Text = "Admin-User";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(16, 97);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(50, 13);
            this.label4.TabIndex = 7;
            this.label4.Text = "Passwort";
            // 
            // btn_con_test
            // 
            this.btn_con_test.Location = new System.Drawing.Point(12, 331);
            this.btn_con_test.Name = "btn_con_test";
            this.btn_con_test.Size = new System.Drawing.Size(113, 62);
            this.btn_con_test.TabIndex = 8;
            this.btn_con_test.Text = "Verbindung überprüfen";
            this.btn_con_test.UseVisualStyleBackColor = true;
            this.btn_con_test.Click += new System.EventHandler(this.btn_con_test_Click);
            // 
            // btn_create_db
            // 
            this.btn_create_db.Enabled = false;
            this.btn_create_db.Location = new System.Drawing.Point(131, 331);
            this.btn_create_db.Name = "btn_create_db";
            this.btn_create_db.Size = new System.Drawing.Size(113, 62);
            this.btn_create_db.TabIndex = 9;
            this.btn_create_db.Text = "Datenbank vorbereiten + Settingsdatei erstellen";
            this.btn_create_db.UseVisualStyleBackColor = true;
            this.btn_create_db.Click += new System.EventHandler(this.btn_create_db_Click);
            // 
            // textBox1
            // 
            this.textBox1.Location = new System.Drawing.Point(278, 19);
            this.textBox1.Multiline = true;
            this.textBox1.Name = "textBox1";
            this.textBox1.Size = new System.Drawing.Size(380, 306);
            this.textBox1.TabIndex = 10;
            // 
            // btn_Settings
            // 
            this.btn_Settings.Location = new System.Drawing.Point(11, 417);
            this.btn_Settings.Name = "btn_Settings";
            this.btn_Settings.Size = new System.Drawing.Size(113, 45);
            this.btn_Settings.TabIndex = 11;
            this.btn_Settings.Text = "Settings Datei extra erstellen";
            this.btn_Settings.UseVisualStyleBackColor = true;
            this.btn_Settings.Click += new System.EventHandler(this.btn_Settings_Click);
            // 
            // tb_dbname
            // 
            this.tb_dbname.Location = new System.Drawing.Point(61, 19);
            this.tb_dbname.Name = "tb_dbname";
            this.tb_dbname.Size = new System.Drawing.Size(166, 20);
            this.tb_dbname.TabIndex = 12;
            this.tb_dbname.Text = "velnelia_sabs2";
            // 
            // groupBox1
            // 
            this.groupBox1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(128)))));
            this.groupBox1.Controls.Add(this.groupBox2);
            this.groupBox1.Controls.Add(this.chk_PW);
            this.groupBox1.Controls.Add(this.label6);
            this.groupBox1.Controls.Add(this.txt_dbuser);
            this.groupBox1.Controls.Add(this.label5);
            this.groupBox1.Controls.Add(this.tb_dbname);
            this.groupBox1.ForeColor = System.Drawing.Color.Red;
            this.groupBox1.Location = new System.Drawing.Point(11, 130);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(233, 195);
            this.groupBox1.TabIndex = 14;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Bitte nur ändern wenn unbedingt nötig!";
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.label8);
            this.groupBox2.Controls.Add(this.txt_DBPW2);
            this.groupBox2.Controls.Add(this.label7);
            this.groupBox2.Controls.Add(this.txt_DBPW1);
            this.groupBox2.Enabled = false;
            this.groupBox2.Location = new System.Drawing.Point(9, 111);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(218, 78);
            this.groupBox2.TabIndex = 18;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "eigenes DB-Passwort festlegen";
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(2, 48);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(64, 13);
            this.label8.TabIndex = 20;
            this.label8.Text = "wiederholen";
            // 
            // txt_DBPW2
            // 
            this.txt_DBPW2.Location = new System.Drawing.Point(72, 45);
            this.txt_DBPW2.Name = "txt_DBPW2";
            this.txt_DBPW2.Size = new System.Drawing.Size(140, 20);
            this.txt_DBPW2.TabIndex = 19;
            this.txt_DBPW2.Text = "<DEFAULT_DB_PASSWORD>";
            this.txt_DBPW2.UseSystemPasswordChar = true;
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(17, 22);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(50, 13);
            this.label7.TabIndex = 18;
            this.label7.Text = "Passwort";
            // 
            // txt_DBPW1
            // 
            this.txt_DBPW1.Location = new System.Drawing.Point(72, 19);
            this.txt_DBPW1.Name = "txt_DBPW1";
            this.txt_DBPW1.Size = new System.Drawing.Size(140, 20);
            this.txt_DBPW1.TabIndex = 17;
            this.txt_DBPW1.Text = "<DEFAULT_DB_PASSWORD>";
            this.txt_DBPW1.UseSystemPasswordChar = true;
            // 
            // chk_PW
            // 
            this.chk_PW.AutoSize = true;
            this.chk_PW.Location = new System.Drawing.Point(9, 88);
            this.chk_PW.Name = "chk_PW";
            this.chk_PW.Size = new System.Drawing.Size(151, 17);
            this.chk_PW.TabIndex = 17;
            this.chk_PW.Text = "DB-Passwort selbst setzen";
            this.chk_PW.UseVisualStyleBackColor = true;
            this.chk_PW.CheckedChanged += new System.EventHandler(this.chk_PW_CheckedChanged);
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(6, 56);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(47, 13);
            this.label6.TabIndex = 16;
            this.label6.Text = "DB-User";
            // 
            // txt_dbuser
            // 
            this.txt_dbuser.Location = new System.Drawing.Point(61, 53);
            this.txt_dbuser.Name = "txt_dbuser";
            this.txt_dbuser.Size = new System.Drawing.Size(166, 20);
            this.txt_dbuser.TabIndex = 15;
            this.txt_dbuser.Text = "velnelia";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(6, 22);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(53, 13);
            this.label5.TabIndex = 14;
            this.label5.Text = "DB-Name";
            // 
            // button1
            // 
            this.button1.Location = new System.Drawing.Point(135, 417);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(109, 47);
            this.button1.TabIndex = 15;
            this.button1.Text = "DB-Struktur für Support prüfen";
            this.button1.UseVisualStyleBackColor = true;
            this.button1.Visible = false;
            this.button1.Click += new System.EventHandler(this.button1_Click);
            // 
            // groupBox3
            // 
            this.groupBox3.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBox3.Controls.Add(this.btn_WebAppDownload);
            this.groupBox3.Controls.Add(this.button2);
            this.groupBox3.Location = new System.Drawing.Point(278, 332);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new System.Drawing.Size(380, 132);
            this.groupBox3.TabIndex = 16;
            this.groupBox3.TabStop = false;
            this.groupBox3.Text = "Konfig-Datei für Klassenzimmermodul";
            // 
            // button2
            // 
            this.button2.Location = new System.Drawing.Point(6, 19);
            this.button2.Name = "button2";
            this.button2.Size = new System.Drawing.Size(185, 89);
            this.button2.TabIndex = 0;
            this.button2.Text = "Konfig-Datei aus Settings-Datei für Hauptprogramm erstellen";
            this.button2.UseVisualStyleBackColor = true;
            this.button2.Click += new System.EventHandler(this.button2_Click);
            // 
            // btn_WebAppDownload
            // 
            this.btn_WebAppDownload.Location = new System.Drawing.Point(197, 19);
            this.btn_WebAppDownload.Name = "btn_WebAppDownload";
            this.btn_WebAppDownload.Size = new System.Drawing.Size(157, 89);
            this.btn_WebAppDownload.TabIndex = 1;
            this.btn_WebAppDownload.Text = "WebApp-Demo herunterladen";
            this.btn_WebAppDownload.UseVisualStyleBackColor = true;
            this.btn_WebAppDownload.Click += new System.EventHandler(this.btn_WebAppDownload_Click);
            // 
            // frm_DB_erstellen
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(670, 476);
            this.Controls.Add(this.groupBox3);
            this.Controls.Add(this.button1);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.btn_Settings);
            this.Controls.Add(this.textBox1);
            this.Controls.Add(this.btn_create_db);
            this.Controls.Add(this.btn_con_test);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.tb_passwort);
            this.Controls.Add(this.tb_user);
            this.Controls.Add(this.tb_port);
            this.Controls.Add(this.tb_server);
            this.Name = "frm_DB_erstellen";
            this.Text = "DB-Setup für VELNELIA-Absenzenverwaltung";
            this.Load += new System.EventHandler(this.frm_DB_erstellen_Load);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.groupBox3.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion
    }
}
