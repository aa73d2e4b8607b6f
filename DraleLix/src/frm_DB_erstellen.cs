/*
 * Prepares a PostgreSQL server for the program and writes the XML settings files that the main
 * program and the web app read. The connection test sets userexisitiert, dbexisitiert and
 * schemaexisitiert and enables btn_create_db. The create handler skips each CREATE whose flag is
 * set, so the test has to run first. The create handler and the separate settings button both
 * serialize sabs_PG_Server, with an encrypted password, to SABS_PG_Settings.xml in the program
 * folder. WebAppSettingsErstellen reads that file back and writes a copy for the web app whose
 * password is encrypted a second way, and the constructor can run the download and that export
 * without the form being used.
 */
using Devart.Data.PostgreSql;
using EasyCrypto;
using System;
using System.IO;
using System.IO.Compression;
using System.Net;
using System.Windows.Forms;
using System.Xml.Serialization;

namespace DraleLix
{
    public partial class frm_DB_erstellen : Form
    {
        /// <summary>
        /// With KlaZiDownload true, the form is built but not used interactively: it downloads the
        /// web app, writes the web app settings into ProgramData and then disposes itself.
        /// </summary>
        public frm_DB_erstellen(bool KlaZiDownload)
        {
            InitializeComponent();

            if (KlaZiDownload)
            {
                // The download comes first because WebAppDownloaden deletes the KlaZi folder
                // before extracting. Run after the export, it would wipe the settings copy that
                // WebAppSettingsErstellen places there. Download errors are shown and swallowed,
                // so the export still runs.
                WebAppDownloaden(true);
                WebAppSettingsErstellen(true);
                this.Dispose();
            }
        }

        /// <summary>
        /// This builds a quoted PostgreSQL identifier and doubles any embedded double quote, so
        /// ab"c becomes "ab""c". Because it is quoted, the name keeps its exact case, so "Velnelia"
        /// and velnelia are different roles.
        /// </summary>
        private static string SqlIdent(string name)
        {
            return "\"" + name.Replace("\"", "\"\"") + "\"";
        }

        /// <summary>
        /// Escapes a value for use inside a single-quoted SQL literal by doubling each apostrophe,
        /// so it's becomes it''s. The caller writes the surrounding quotes itself.
        /// </summary>
        private static string SqlText(string value)
        {
            return value.Replace("'", "''");
        }

        /// <summary>
        /// Probes the server in three steps on one reused connection: reachability, then the DB
        /// user role, then the target database and schema. Its results go into the three exist
        /// flags and btn_create_db.Enabled, which btn_create_db_Click relies on.
        /// </summary>
        private void btn_con_test_Click(object sender, EventArgs e)
        {
            if (txt_DBPW1.Text != txt_DBPW2.Text)
            {
                MessageBox.Show("Passwörter für den DB-User stimmen nicht überein!");
                return;
            }
            if (tb_server.Text.Contains("localhost") | tb_server.Text.Contains("127.0.0.1"))
            {
                MessageBox.Show("Bitte geben Sie die echte IP des Servers an!");
                return;
            }

            textBox1.Text = string.Empty;
            pgSqlConnection1.Host = tb_server.Text;
            pgSqlConnection1.Port = int.Parse(tb_port.Text);
            pgSqlConnection1.UserId = tb_user.Text;
            pgSqlConnection1.Password = tb_passwort.Text;
            bool schema_pruefen = true;
            try
            {
                // The SSL requirement stays on the connection object, so every later open in this
                // form, in any handler, also requires SSL.
                pgSqlConnection1.SslOptions.Mode = SslMode.Require;
                pgSqlConnection1.Open();
                pgSqlConnection1.Ping();
                textBox1.Text += "Server " + pgSqlConnection1.Host + " erfolgreich per Ping erreicht";
                textBox1.Text += Environment.NewLine + "Postgres-Server-Version: " + pgSqlConnection1.ServerVersion;

                pgSqlConnection1.Close();
            }
            catch (PgSqlException pgsqlex)
            {
                // Only these two exact messages end the handler; any other PgSqlException falls
                // through and the role check below still runs.
                if (pgsqlex.Message == "Passwort-Authentifizierung für Benutzer »postgres« fehlgeschlagen")
                {
                    textBox1.Text += Environment.NewLine + "Benutzername und/oder Passwort stimmen nicht";
                    return;
                }
                else if (pgsqlex.Message == "Der angegebene Host ist unbekannt")
                {
                    textBox1.Text += Environment.NewLine + "Postgres-Server nicht gefunden";
                    return;
                }
            }
            catch (Exception ex)
            {
                textBox1.Text += Environment.NewLine + "Fehler: " + ex.ToString();
                return;
            }
            try
            {
                // pg_roles is cluster-wide, so this query works whichever database the connection
                // points at, including tb_dbname after an earlier click.
                pgSqlCommand1.CommandText = string.Format("SELECT 1 FROM pg_roles WHERE rolname='{0}'", SqlText(txt_dbuser.Text));
                pgSqlCommand1.Connection.Open();
                object result;
                result = pgSqlCommand1.ExecuteScalar();
                pgSqlCommand1.Connection.Close();
                {
                    // ExecuteScalar returns null when no role matches; userexisitiert then keeps
                    // its previous value, false on the first click.
                    if (result != null)
                    {
                        if ((int)result == 1)
                        {
                            // role exists
                            textBox1.Text += Environment.NewLine + "Rolle velnelia existiert bereits.";
                            // An existing role gets its password reset to the form's password, so
                            // the settings file written later holds a password that works for that
                            // role.
                            pgSqlCommand1.CommandText = string.Format("ALTER ROLE {0}  with  PASSWORD '{1}'", SqlIdent(txt_dbuser.Text), SqlText(txt_DBPW1.Text));
                            pgSqlCommand1.Connection.Open();
                            pgSqlCommand1.ExecuteNonQuery();
                            pgSqlCommand1.Connection.Close();
                            userexisitiert = true;
                        }
                        else
                        {
                            userexisitiert = false;
                            // role doesn't exist
                        }
                    }
                }

            }
            catch (Exception ex)
            {
                textBox1.Text += Environment.NewLine + "Fehler: " + ex.ToString();
            }
            try
            {
                // Opening with the target database is the existence test. Success means the
                // database exists, so the create button is disabled.
                pgSqlConnection1.Database = tb_dbname.Text;
                pgSqlConnection1.Open();
                pgSqlConnection1.Ping();
                btn_create_db.Enabled = false;
                textBox1.Text += Environment.NewLine + "Datenbank existiert bereits.";
                dbexisitiert = true;
                pgSqlConnection1.Close();
            }
            catch (PgSqlException pgsqlex)
            {
                // 3D000 is the PostgreSQL SQLSTATE for a database that does not exist. A missing
                // database cannot hold the schema, so the schema check is skipped and creation is
                // offered. Any other PgSqlException leaves schema_pruefen true.
                if (pgsqlex.ErrorCode == "3D000")
                {
                    schema_pruefen = false;
                    btn_create_db.Enabled = true;
                }
            }
            //testSchema
            if (schema_pruefen)
            {
                try
                {

                    // The connection still points at tb_dbname from the step above, so this looks
                    // for the schema inside the target database rather than in postgres.
                    pgSqlCommand1.CommandText = "select 1 from information_schema.schemata where schema_name='velnelia_sabs2';";
                    pgSqlCommand1.Connection.Open();
                    object result;
                    result = pgSqlCommand1.ExecuteScalar();
                    pgSqlCommand1.Connection.Close();
                    {
                        if (result != null)
                        {
                            // When the schema exists, the button keeps the state the database step
                            // left, which is disabled when the database exists. A missing schema
                            // re-enables it.
                            if ((int)result == 1)
                            {
                                // exists
                                textBox1.Text += Environment.NewLine + "Schema velnelia_sabs2 existiert bereits.";
                                schemaexisitiert = true;
                            }
                            else
                            {
                                // doesn't exist
                                btn_create_db.Enabled = true;
                            }
                        }
                        else
                        {
                            // doesn't exist
                            btn_create_db.Enabled = true;
                        }
                    }

                }
                catch (Exception ex)
                {
                    textBox1.Text += Environment.NewLine + "Fehler: " + ex.ToString();
                }
            }
        }

        /// <summary>
        /// Creates only what the last connection test found missing, then writes
        /// SABS_PG_Settings.xml. A PgSqlException aborts before the file is written.
        /// </summary>
        private void btn_create_db_Click(object sender, EventArgs e)
        {
            if (txt_DBPW1.Text != txt_DBPW2.Text)
            {
                MessageBox.Show("Passwörter für den DB-User stimmen nicht überein!");
                return;
            }

            string pgDBName = tb_dbname.Text;
            try
            {
                // Role and database are created from the postgres database because the target may
                // not exist yet. Each CommandText is set even when its flag skips execution.
                pgSqlConnection1.Database = "postgres";
                pgSqlConnection1.Open();
                pgSqlCommand1.CommandText = string.Format(@"CREATE ROLE {0}  ENCRYPTED PASSWORD '{1}' " +
                    "NOSUPERUSER INHERIT NOCREATEDB " +
                    "NOCREATEROLE NOREPLICATION LOGIN ;", SqlIdent(txt_dbuser.Text), SqlText(txt_DBPW1.Text));
                if (!userexisitiert)
                {
                    pgSqlCommand1.ExecuteNonQuery();
                    textBox1.Text += Environment.NewLine + "User angelegt";
                }
                // The new database gets the DB user as owner and UTF-8 encoding. No transaction is
                // opened here, which PostgreSQL requires for CREATE DATABASE.
                pgSqlCommand1.CommandText = string.Format(@"create Database {0} owner {1} encoding 'utf8'", SqlIdent(pgDBName), SqlIdent(txt_dbuser.Text));
                if (!dbexisitiert)
                {
                    pgSqlCommand1.ExecuteNonQuery();
                    textBox1.Text += Environment.NewLine + "Datenbank angelegt";
                }
                pgSqlConnection1.Close();

                // Schemas belong to one database, so the connection must be reopened on the new
                // database before creating velnelia_sabs2.
                pgSqlConnection1.Database = pgDBName;
                pgSqlConnection1.Open();

                // AUTHORIZATION makes the DB user the schema owner, so the NOSUPERUSER, NOCREATEDB
                // role created above can still create objects in it.
                pgSqlCommand1.CommandText = string.Format(@"create Schema velnelia_sabs2 AUTHORIZATION {0}", SqlIdent(txt_dbuser.Text));
                if (!schemaexisitiert)
                {
                    pgSqlCommand1.ExecuteNonQuery();

                    pgSqlCommand1.CommandText = @"SET search_path TO velnelia_sabs2 ";
                    pgSqlCommand1.ExecuteNonQuery();

                    textBox1.Text += Environment.NewLine + "Schema angelegt";
                }
                pgSqlConnection1.Close();

                textBox1.Text += Environment.NewLine + "Anlegen der Datenbank abgeschlossen";
            }
            catch (PgSqlException pgsqlex)
            {
                // Only PgSqlException is handled here; other exception types leave this method
                // unhandled.
                pgSqlConnection1.Close();
                MessageBox.Show(pgsqlex.ToString());
                return;
            }

            sabs_PG_Server sabssettings = new sabs_PG_Server();
            sabssettings.server = tb_server.Text;
            sabssettings.port = tb_port.Text;
            sabssettings.Datenbank = tb_dbname.Text;
            sabssettings.DBUser = txt_dbuser.Text;
            // StringCipher.Encrypt and the later Decrypt in WebAppSettingsErstellen use the same
            // key, so the two must change together.
            sabssettings.DBPasswort = VELNELIA_Tools.StringCipher.Encrypt(txt_DBPW1.Text, "<SETTINGS_CIPHER_KEY>");

            XmlSerializer serializer = new XmlSerializer(typeof(sabs_PG_Server));
            // StreamWriter on a path creates or overwrites the file, so each run replaces the
            // previous settings.
            using (TextWriter writer = new StreamWriter(Program.progpfad + "\\SABS_PG_Settings.xml"))
            {
                try
                {
                    serializer.Serialize(writer, sabssettings);
                }
                catch (Exception ex)
                {
                    throw ex;
                }
            }
            MessageBox.Show("DB-Setup abgeschlossen. Sie könne das Hauptprogramm jetzt starten.");
        }

        /// <summary>
        /// Writes the same settings file as btn_create_db_Click without touching the database. It
        /// needs no prior connection test, for a server whose database is already set up.
        /// </summary>
        private void btn_Settings_Click(object sender, EventArgs e)
        {
            if (txt_DBPW1.Text != txt_DBPW2.Text)
            {
                MessageBox.Show("Passwörter für den DB-User stimmen nicht überein!");
                return;
            }
            sabs_PG_Server sabssettings = new sabs_PG_Server();
            sabssettings.server = tb_server.Text;
            sabssettings.port = tb_port.Text;
            sabssettings.Datenbank = tb_dbname.Text;
            sabssettings.DBUser = txt_dbuser.Text;
            sabssettings.DBPasswort = VELNELIA_Tools.StringCipher.Encrypt(txt_DBPW1.Text, "<SETTINGS_CIPHER_KEY>");

            XmlSerializer serializer = new XmlSerializer(typeof(sabs_PG_Server));
            using (TextWriter writer = new StreamWriter(Program.progpfad + "\\SABS_PG_Settings.xml"))
            {
                try
                {
                    serializer.Serialize(writer, sabssettings);
                }
                catch (Exception ex)
                {
                    throw ex;
                }
            }
        }

        private void frm_DB_erstellen_Load(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// This copies every pg_roles row and every database name to the clipboard for support.
        /// Each column of a role is written as text, an empty one as nothing.
        /// </summary>
        private void button1_Click(object sender, EventArgs e)
        {
            string txt = string.Empty + "User:" + Environment.NewLine;
            pgSqlConnection1.Host = tb_server.Text;
            pgSqlConnection1.Port = int.Parse(tb_port.Text);
            pgSqlConnection1.UserId = tb_user.Text;
            pgSqlConnection1.Password = tb_passwort.Text;
            // The handler copies the connection fields from the form itself, so it does not depend
            // on an earlier connection test.
            pgSqlConnection1.Database = "postgres";
            pgSqlCommand1.CommandText = "SELECT * FROM pg_roles ";
            pgSqlCommand1.Connection.Open();
            PgSqlDataReader reader = pgSqlCommand1.ExecuteReader();
            if (reader.HasRows)
            {
                while (reader.Read())
                {
                    int count = reader.FieldCount;//	Returns the number of columns in the current row.
                    for (int i = 0; i < count; i++)
                        txt += Convert.ToString(reader.GetValue(i)) + ", ";
                    txt += Environment.NewLine;
                }
            }

            txt += "Datenbanken" + Environment.NewLine;

            pgSqlConnection1.Database = "postgres";
            pgSqlCommand1.CommandText = "SELECT datname FROM pg_database";
            // The first reader must be closed before the same command and connection can run the
            // second query.
            reader.Close();
            reader = pgSqlCommand1.ExecuteReader();
            if (reader.HasRows)
            {
                while (reader.Read())
                {
                    int count = reader.FieldCount;//	Returns the number of columns in the current row.
                    for (int i = 0; i < count; i++)
                        txt += reader.GetString(i) + ", ";
                    txt += Environment.NewLine;
                }
            }
            pgSqlCommand1.Connection.Close();

            // Passing true keeps the text on the clipboard after the application exits.
            Clipboard.SetDataObject(txt, true);
        }

        private void chk_PW_CheckedChanged(object sender, EventArgs e)
        {
            // Unchecked, the boxes are only disabled. txt_DBPW1 and txt_DBPW2 keep their designer
            // text, and the test, create and settings handlers still read that text.
            groupBox2.Enabled = chk_PW.Checked;
        }

        private void button2_Click(object sender, EventArgs e)
        {
            WebAppSettingsErstellen(false);
        }

        /// <summary>
        /// Turns the main settings file into the web app's settings file. It reads
        /// SABS_PG_Settings.xml, fills a default user and password when those elements are absent,
        /// decrypts the stored password and re-encrypts it with EasyCrypto's AesEncryption under a
        /// separate secret. If SABS_PG_Settings.xml does not exist, nothing is written and no
        /// message appears.
        /// </summary>
        private static void WebAppSettingsErstellen(bool nurProgramData)
        {
            //KlaZi_PG_Settings.xml
            if (File.Exists(Program.progpfad + "\\SABS_PG_Settings.xml"))
            {


                XmlSerializer Reader = new XmlSerializer(typeof(sabs_PG_Server));
                StreamReader file = new StreamReader(Program.progpfad + "\\SABS_PG_Settings.xml");
                sabs_PG_Server sabs_settings = (sabs_PG_Server)Reader.Deserialize(file);
                file.Close();
                // Null means the element was missing from the XML, because XmlSerializer leaves
                // absent elements at their default.
                if (sabs_settings.DBUser == null)
                {
                    sabs_settings.DBUser = "velnelia";
                }
                // The default is already plain text, so only a stored value goes through Decrypt.
                // Both paths then reach the same AES step below.
                if (sabs_settings.DBPasswort == null)
                {
                    sabs_settings.DBPasswort = "<DEFAULT_DB_PASSWORD>";
                }
                else
                {
                    sabs_settings.DBPasswort = VELNELIA_Tools.StringCipher.Decrypt(sabs_settings.DBPasswort, "<SETTINGS_CIPHER_KEY>");
                }
                string secret = "<WEBAPP_SECRET>";
                sabs_settings.DBPasswort = AesEncryption.EncryptWithPassword(sabs_settings.DBPasswort, secret);

                XmlSerializer serializer = new XmlSerializer(typeof(sabs_PG_Server));
                string klazi_xml;
                if (!nurProgramData)
                {
                    klazi_xml = Program.progpfad + "\\KlaZi_PG_Settings.xml";
                }
                else
                {
                    // With nurProgramData true the file goes to the VELNELIA folder in
                    // ProgramData. That folder is not created here, and if it is missing the
                    // DirectoryNotFoundException is caught below and its message is shown.
                    klazi_xml = Environment.GetFolderPath(System.Environment.SpecialFolder.CommonApplicationData) + "\\VELNELIA\\KlaZi_PG_Settings.xml";
                }
                using (TextWriter writer = new StreamWriter(klazi_xml))
                {
                    try
                    {
                        string zieldatei = (Environment.GetFolderPath(System.Environment.SpecialFolder.CommonApplicationData) + "\\VELNELIA\\KlaZi\\KlaZi_PG_Settings.xml");

                        serializer.Serialize(writer, sabs_settings);
                        // Closing before File.Copy flushes the XML and releases the file. The
                        // later Dispose from using on an already closed writer does nothing.
                        writer.Close();
                        if (!Directory.Exists((Environment.GetFolderPath(System.Environment.SpecialFolder.CommonApplicationData) + "\\VELNELIA\\KlaZi\\")))
                        {
                            Directory.CreateDirectory((Environment.GetFolderPath(System.Environment.SpecialFolder.CommonApplicationData) + "\\VELNELIA\\KlaZi\\"));
                        }
                        // The source lies directly in the VELNELIA folder when nurProgramData is
                        // true, and in the program folder otherwise. The copy in the KlaZi
                        // subfolder overwrites any earlier one.
                        File.Copy(klazi_xml, zieldatei, true);
                        if (!nurProgramData)
                        {
                            MessageBox.Show("Datei KlaZi_PG_Settings.xml wurde erstellt.");
                        }
                    }
                    catch (DirectoryNotFoundException direx)
                    {
                        MessageBox.Show(direx.Message);
                    }
                    catch (Exception ex)
                    {
                        throw ex;
                    }
                }



            }
        }

        private void btn_WebAppDownload_Click(object sender, EventArgs e)
        {

            WebAppDownloaden(false);
        }

        /// <summary>
        /// Replaces the KlaZi folder under ProgramData with a fresh extraction of the downloaded
        /// archive. The version file is stored one level up, in the VELNELIA folder.
        /// </summary>
        private static void WebAppDownloaden(bool nurProgramData)
        {
            try
            {
                var directory = Environment.GetFolderPath(System.Environment.SpecialFolder.CommonApplicationData) + "\\VELNELIA\\KlaZi\\";
                if (!Directory.Exists(Environment.GetFolderPath(System.Environment.SpecialFolder.CommonApplicationData) + "\\VELNELIA\\KlaZi\\"))
                {
                    Directory.CreateDirectory(Environment.GetFolderPath(System.Environment.SpecialFolder.CommonApplicationData) + "\\VELNELIA\\KlaZi\\");
                }
                else
                {
                    // Deleting the old folder lets ExtractToDirectory start empty, because it
                    // throws when a file it extracts already exists. The delete also removes any
                    // KlaZi_PG_Settings.xml copied there earlier.
                    Directory.Delete(Environment.GetFolderPath(System.Environment.SpecialFolder.CommonApplicationData) + "\\VELNELIA\\KlaZi\\", true);
                }

                ServicePointManager.Expect100Continue = true;
                // These ServicePointManager settings are process-wide, so later web requests in
                // the same process also use TLS 1.2 only.
                ServicePointManager.SecurityProtocol = SecurityProtocolType.Tls12;

                WebClient webClient = new WebClient();

                // The whole archive is held in memory before extraction begins, so nothing is
                // extracted unless the download itself completes.
                using (var bytes = new MemoryStream(webClient.DownloadData("https://files.vendor.example/KlaZi.zip")))
                using (var archive = new ZipArchive(bytes))
                    archive.ExtractToDirectory(Path.Combine(directory));

                webClient.DownloadFile("https://files.vendor.example/vers_klazi.xml", (Environment.GetFolderPath(System.Environment.SpecialFolder.CommonApplicationData) + "\\VELNELIA\\vers_klazi.xml"));
                if (!nurProgramData)
                {
                    MessageBox.Show("Demoversion der WebApp heruntergeladen");
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.ToString());
            }
        }

        /// <summary>
        /// XmlSerializer needs this type to be public with a parameterless constructor, and
        /// XmlElement maps the lower-case properties to the element names in the file. Port stays
        /// text until a connection parses it. DBPasswort holds cipher text whose scheme depends on
        /// which of the two files it came from.
        /// </summary>
        public class sabs_PG_Server
        {
            [XmlElement("Server")]
            public string server { get; set; }

            [XmlElement("Port")]
            public string port { get; set; }

            [XmlElement("Datenbank")]
            public string Datenbank { get; set; }

            [XmlElement("DBUser")]
            public string DBUser { get; set; }

            [XmlElement("DBPasswort")]
            public string DBPasswort { get; set; }
        }
    }
}
