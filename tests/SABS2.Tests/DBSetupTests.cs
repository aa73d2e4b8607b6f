/*
 * Drives the database setup program's form against a live PostgreSQL server, with the server's
 * port and superuser taken from environment variables or their defaults. Formular builds a filled
 * form. The tests run its private click handlers through Dialoge.Klick, while Dialoge.Beantworten
 * answers the message boxes and collects their texts. Each test sets SetupProgram.progpfad first,
 * because the settings file SABS_PG_Settings.xml is then read from or written to that folder. The
 * full-setup test names its role, database and folder with a random suffix and drops the role and
 * database in its finally block.
 */
extern alias DBSetup;
using System;
using System.IO;
using System.Net;
using System.Windows.Forms;
using System.Xml.Serialization;
using Npgsql;
using Xunit;
using frm_DB_erstellen = DBSetup::DraleLix.frm_DB_erstellen;
using SetupProgram = DBSetup::DraleLix.Program;
using sabs_PG_Server = DBSetup::DraleLix.sabs_PG_Server;
using StringCipher = DBSetup::VELNELIA_Tools.StringCipher;

namespace SABS2.Tests
{
    public class DBSetupTests
    {
        /// <summary>
        /// Returns the variable's value, or d when the variable is not set.
        /// </summary>
        static string Env(string n, string d) => Environment.GetEnvironmentVariable(n) ?? d;
        /// <summary>
        /// These are read once, when the class is first used, so changing the variables later in
        /// the same run has no effect.
        /// </summary>
        static readonly string Port = Env("SABS_TEST_PGPORT", "5432"), User = Env("SABS_TEST_PGUSER", "sabs_test"), Pw = Env("SABS_TEST_PGPASSWORD", "sabs_test");

        /// <summary>The setup form with the server and its superuser filled in; the database, role and role's password too if db is given.</summary>
        internal static frm_DB_erstellen Formular(string db = null, string rolle = null, string pw1 = null, string pw2 = null)
        {
            // The KlaZi test passes true instead, and there the constructor itself installs the
            // web app.
            var f = new frm_DB_erstellen(false);
            // The form refuses loopback names: the server is reached through this machine's own name.
            Dialoge.Feld<TextBox>(f, "tb_server").Text = Dns.GetHostName();
            Dialoge.Feld<TextBox>(f, "tb_port").Text = Port;
            Dialoge.Feld<TextBox>(f, "tb_user").Text = User;
            Dialoge.Feld<TextBox>(f, "tb_passwort").Text = Pw;
            // Without a database name only the connection fields are filled, which is enough for a
            // bare connection check; rolle, pw1 and pw2 are then ignored.
            if (db == null) return f;
            Dialoge.Feld<TextBox>(f, "tb_dbname").Text = db;
            Dialoge.Feld<TextBox>(f, "txt_dbuser").Text = rolle;
            // pw1 and pw2 fill the role's password and its repeat; unequal values make every
            // handler stop with the mismatch message, as the second test checks.
            Dialoge.Feld<TextBox>(f, "txt_DBPW1").Text = pw1;
            Dialoge.Feld<TextBox>(f, "txt_DBPW2").Text = pw2;
            return f;
        }

        [Fact]
        public void Setup_makes_role_database_schema_and_settings()
        {
            // Eight hex digits of a new Guid give a name that no earlier run left behind; the same
            // name serves as the database, the role and the temp folder.
            string name = "sabs_setup_" + Guid.NewGuid().ToString("N").Substring(0, 8);
            string ordner = Path.Combine(Path.GetTempPath(), name);
            Directory.CreateDirectory(ordner);
            // progpfad is static, so it stays set for later tests in the same process; each test
            // here sets its own value before building a form.
            SetupProgram.progpfad = ordner;
            try
            {
                var f = Formular(name, name, "Kennwort1", "Kennwort1");
                // The check must run first: it enables btn_create_db, which the next assertion
                // requires before creation is clicked.
                Dialoge.Beantworten(() => Dialoge.Klick(f, "btn_con_test_Click"));
                Assert.Contains("erfolgreich per Ping erreicht", Dialoge.Feld<TextBox>(f, "textBox1").Text);
                Assert.True(Dialoge.Feld<Button>(f, "btn_create_db").Enabled);

                var meldungen = Dialoge.Beantworten(() => Dialoge.Klick(f, "btn_create_db_Click"));
                Assert.Contains("DB-Setup abgeschlossen. Sie könne das Hauptprogramm jetzt starten.", meldungen);
                // Superuser runs the query in the new database, so a schema row whose owner is the
                // new role shows the schema was made there under that role.
                Assert.Equal(1, TestDb.Superuser(name, "select 1 from information_schema.schemata where schema_name='velnelia_sabs2'"));
                Assert.Equal(name, TestDb.Superuser(name, "select schema_owner from information_schema.schemata where schema_name='velnelia_sabs2'"));

                sabs_PG_Server settings;
                using (var r = new StreamReader(Path.Combine(ordner, "SABS_PG_Settings.xml")))
                    settings = (sabs_PG_Server)new XmlSerializer(typeof(sabs_PG_Server)).Deserialize(r);
                Assert.Equal(name, settings.Datenbank);
                // The password is stored encrypted; decrypting it with the same key string the
                // test passes must give back the typed password.
                Assert.Equal("Kennwort1", StringCipher.Decrypt(settings.DBPasswort, "<SETTINGS_CIPHER_KEY>"));

                // "Verbindung überprüfen" now finds the role, the database and the schema.
                var g = Formular(name, name, "Kennwort1", "Kennwort1");
                Dialoge.Beantworten(() => Dialoge.Klick(g, "btn_con_test_Click"));
                string text = Dialoge.Feld<TextBox>(g, "textBox1").Text;
                Assert.Contains("Rolle velnelia existiert bereits.", text);
                Assert.Contains("Datenbank existiert bereits.", text);
                Assert.Contains("Schema velnelia_sabs2 existiert bereits.", text);

                // Without the schema the check offers to create it again.
                TestDb.Superuser(name, "drop schema velnelia_sabs2 cascade");
                var h = Formular(name, name, "Kennwort1", "Kennwort1");
                Dialoge.Beantworten(() => Dialoge.Klick(h, "btn_con_test_Click"));
                Assert.True(Dialoge.Feld<Button>(h, "btn_create_db").Enabled);
                f.Dispose(); g.Dispose(); h.Dispose();
            }
            finally
            {
                // Closes the pooled connections that the form and the checks left open before the
                // drops run.
                NpgsqlConnection.ClearAllPools();
                // The drops run from the postgres database, because a database cannot be dropped
                // while connected to it; "if exists" keeps cleanup from failing when the test
                // stopped before creating it. The role goes last, after the database holding the
                // schema it owns.
                TestDb.Superuser("postgres", $"drop database if exists \"{name}\" with (force)");
                TestDb.Superuser("postgres", $"drop role if exists \"{name}\"");
            }
        }

        [Fact]
        public void Mismatched_passwords_stop_setup_with_the_forms_message()
        {
            SetupProgram.progpfad = Path.GetTempPath();
            var f = Formular("sabs_nie", "sabs_nie", "eins", "zwei");
            // All three handlers run on the same form, and each must show exactly this one message
            // and no other box.
            foreach (string handler in new[] { "btn_con_test_Click", "btn_create_db_Click", "btn_Settings_Click" })
            {
                var meldungen = Dialoge.Beantworten(() => Dialoge.Klick(f, handler));
                Assert.Equal(new[] { "Passwörter für den DB-User stimmen nicht überein!" }, meldungen);
            }
            // The name never reaches the server: pg_database has no row for it, so the query
            // returns null.
            Assert.Null(TestDb.Superuser("postgres", "select 1 from pg_database where datname='sabs_nie'"));
            f.Dispose();
        }

        [Fact]
        public void InstallKlaZi_unpacks_the_served_web_app_and_writes_its_settings()
        {
            string ordner = Path.Combine(Path.GetTempPath(), "sabs_klazi_" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(ordner);
            SetupProgram.progpfad = ordner;
            // The main settings are written as a finished setup leaves them, with the password
            // encrypted under the same key string.
            var settings = new sabs_PG_Server { server = "schulserver", port = "5432", Datenbank = "velnelia_sabs2", DBUser = "velnelia", DBPasswort = StringCipher.Encrypt("Kennwort1", "<SETTINGS_CIPHER_KEY>") };
            using (var w = new StreamWriter(Path.Combine(ordner, "SABS_PG_Settings.xml")))
                new XmlSerializer(typeof(sabs_PG_Server)).Serialize(w, settings);
            // The app is unpacked into VELNELIA under the machine-wide application data folder;
            // this lies outside the temp folder, so the test deletes it at the end.
            string velnelia = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData), "VELNELIA");
            using (var web = new Webserver("files.vendor.example"))
            {
                // A zip whose only entry, index.html, holds "KlaZi"; after the form is built that
                // text must appear unpacked under VELNELIA\KlaZi.
                using (var zip = new System.IO.Compression.ZipArchive(File.Create(Path.Combine(web.Ordner, "KlaZi.zip")), System.IO.Compression.ZipArchiveMode.Create))
                using (var w = new StreamWriter(zip.CreateEntry("index.html").Open()))
                    w.Write("KlaZi");
                web.Datei("vers_klazi.xml", "<settings><version>1.2</version></settings>");

                // Building the form with true performs the whole install, and no message box may
                // appear.
                var meldungen = Dialoge.Beantworten(() => new frm_DB_erstellen(true));

                Assert.Empty(meldungen);
                Assert.Equal("KlaZi", File.ReadAllText(Path.Combine(velnelia, "KlaZi", "index.html")));
                Assert.Contains("<version>1.2</version>", File.ReadAllText(Path.Combine(velnelia, "vers_klazi.xml")));
                sabs_PG_Server klazi;
                using (var r = new StreamReader(Path.Combine(velnelia, "KlaZi", "KlaZi_PG_Settings.xml")))
                    klazi = (sabs_PG_Server)new XmlSerializer(typeof(sabs_PG_Server)).Deserialize(r);
                Assert.Equal("schulserver", klazi.server);
                // The KlaZi settings keep the server but hold a different password string than the
                // main settings, so the stored value is not copied over as is.
                Assert.NotEqual(settings.DBPasswort, klazi.DBPasswort);
            }
            Directory.Delete(velnelia, true);
        }
    }
}
