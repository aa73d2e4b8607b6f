/*
 * Starts the desktop application and holds the process-wide state that the rest of it reads. Main
 * runs a fixed sequence: it logs environment details, checks the license key file, loads the
 * PostgreSQL server settings from an XML file and tests the connection, creates the shared Entity
 * Framework context and migrates the database, and starts a database event listener. It then makes
 * sure exactly one admin user and one options row exist, fills the lookup dictionaries, shows the
 * login and opens the main, class-teacher or course window depending on the user's rights. A
 * failing step either returns early with a message or logs and rethrows. istSchultag and
 * AltesSchuljahrpruefen read ctx and Option, so they only work after Main has set both.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using SABS2.Forms;
using SABS2.Code;
using SABS2.Code.Lizenzen;
using System.Data;
using NLog;
using System.Xml.Serialization;
using System.IO;
using NPG_ID_Sync.NPG_SABS2.Code;
using System.Runtime.InteropServices;
using Devart.Data.PostgreSql;
using System.Data.Entity;
using SABS2.Entities;
using Syncfusion.Licensing;

namespace SABS2
{
    /// <summary>
    /// Every member is static, so the context, the options and the logged-in user exist once per
    /// process and every form sees the same instances.
    /// </summary>
    static class Program
    {
        /// <summary>
        /// Read by Main only when the login dialog reports success; its IsSek, IsAdmin and Lehrer
        /// values decide which window opens.
        /// </summary>
        public static User AngemeldeterUser;
        /// <summary>
        /// The single options row, loaded or created in Main; istSchultag reads its weekday flags,
        /// so it must be set before that method runs.
        /// </summary>
        public static Optionen Option;
        /// <summary>
        /// Shared database context used by all static methods here; context_erneuern swaps in a new
        /// instance, so code that kept a reference to the earlier one keeps working against that
        /// object and its tracked entities.
        /// </summary>
        public static PGSqlContext ctx;
        /// <summary>
        /// Starts as an unconfigured listener and is replaced in Main by one bound to the
        /// configured server and event names, which is then started.
        /// </summary>
        public static PgSqlAlerter TriggerRecipient = new PgSqlAlerter();
        /// <summary>
        /// Startup and shutdown messages below are written through this logger, including the full
        /// text of every exception that ends startup.
        /// </summary>
        private static Logger logger = LogManager.GetCurrentClassLogger();

        /// <summary>
        /// P/Invoke declaration of the Win32 call that marks the process as DPI aware; SetLastError
        /// lets Marshal.GetLastWin32Error report a failure code after the call.
        /// </summary>
        [DllImport("user32.dll", SetLastError = true)]
        private static extern bool SetProcessDPIAware();

        /// <summary>
        /// Decides whether a date is a school day: if the option flag for its weekday is set, the
        /// result is true at once; otherwise the Sondertage table decides. Only the date part of
        /// the argument is used, so the time of day does not matter.
        /// </summary>
        public static bool istSchultag(DateTime Datum)
        {
            bool Ergebnis = false;

            // Wochentage
            if (Datum.Date.DayOfWeek == DayOfWeek.Monday && Option.Montag == true)
            {
                Ergebnis = true;
            }
            else if (Datum.Date.DayOfWeek == DayOfWeek.Tuesday && Option.Dienstag == true)
            {
                Ergebnis = true;
            }
            else if (Datum.Date.DayOfWeek == DayOfWeek.Wednesday && Option.Mittwoch == true)
            {
                Ergebnis = true;
            }
            else if (Datum.Date.DayOfWeek == DayOfWeek.Thursday && Option.Donnerstag == true)
            {
                Ergebnis = true;
            }
            else if (Datum.Date.DayOfWeek == DayOfWeek.Friday && Option.Freitag == true)
            {
                Ergebnis = true;
            }
            else if (Datum.Date.DayOfWeek == DayOfWeek.Saturday && Option.Samstag == true)
            {
                Ergebnis = true;
            }
            else if (Datum.Date.DayOfWeek == DayOfWeek.Sunday && Option.Sonntag == true)
            {
                Ergebnis = true;
            }
            else
            {
                // Reached only when the weekday is not enabled, so a special date makes an
                // otherwise free day a school day. Example: a Saturday with Samstag off is a
                // school day only if Sondertage holds that exact date. A special date on an
                // enabled weekday never reaches this query, because an earlier branch has already
                // returned true.
                Ergebnis = ctx.Sondertage.Any(s => s.Datum == Datum.Date);
            }
            return Ergebnis;
        }

        /// <summary>
        /// Replaces the shared context with a fresh one, so later queries start without the
        /// entities and pending changes the previous instance was tracking; Main uses this right
        /// after deleting duplicate admin rows.
        /// </summary>
        public static void context_erneuern()
        {
            ctx = new PGSqlContext();
        }



        /// <summary>
        /// Process-wide values set during startup: license data, program folder, server settings
        /// and code-to-text lookup tables.
        /// </summary>
        public static class GlobalData
        {
            /// <summary>
            /// Filled from the key file in the program folder; Main stops when its Lizenzok flag is
            /// false.
            /// </summary>
            public static lizenz Lizenz;
            public static bool Updatelizenz = false;
            /// <summary>
            /// The folder of the executable; the key file and settings file paths are built from it
            /// by appending a backslash and the file name.
            /// </summary>
            public static string Progpfad;
            public static bool Update_vorhanden;
            /// <summary>
            /// Replaced by the deserialized settings in Main; afterwards it holds the defaults for
            /// any missing user or database and the decrypted password, which the alerter
            /// connection and the user sync reuse.
            /// </summary>
            public static sabs_PG_Server SABSPGServer = new sabs_PG_Server();
            /// <summary>
            /// The lookup dictionaries are filled once in Main with Add, which throws
            /// ArgumentException on a duplicate key, so filling them a second time in the same
            /// process would fail.
            /// </summary>
            public static Dictionary<string, string> KomTyp = new Dictionary<string, string>();
            public static Dictionary<string, string> PersonTyp = new Dictionary<string, string>();
            public static Dictionary<string, string> AdrTyp = new Dictionary<string, string>();
            public static Dictionary<string, string> Schulart = new Dictionary<string, string>();
            public static Dictionary<string, string> Klassenart = new Dictionary<string, string>();
            /// <summary>
            /// Decides whether a teacher who only teaches courses may open the course window; set
            /// from the key file or switched on for a valid license that is not a full version.
            /// </summary>
            public static bool Kursverwaltung = false;
            public static string KursverwaltungDemoText = string.Empty;
            public static string UpdatesText = string.Empty;
            public static int Update_Version_Max = 2017;

        }

        /// <summary>
        /// Windows Forms needs the UI thread in a single-threaded apartment, for example for the
        /// clipboard and the common dialogs.
        /// </summary>
        [STAThread]
        static void Main()
        {
            // Outer guard: any exception escaping a startup step is logged here and rethrown, so
            // the process still ends with it.
            try
            {
                // Writes a separator block with version, executable path, startup folder, culture
                // and input language to mark the start of a run in the log.
                logger.Info(Environment.NewLine);
                logger.Info(@"-----------------------------------------------------------------");
                logger.Info(@"Programm gestartet - Version:" + Application.ProductVersion); //Probeweise angeschaltet
                logger.Info(@"Programm gestartet - Version:" + Application.ExecutablePath); //Probeweise angeschaltet
                logger.Info(@"Programm gestartet - Version:" + Application.StartupPath); //Probeweise angeschaltet
                logger.Info(@"Programm gestartet - Version:" + Application.CurrentCulture); //Probeweise angeschaltet
                logger.Info(@"Programm gestartet - Version:" + Application.CurrentInputLanguage); //Probeweise angeschaltet
                logger.Info(@"-----------------------------------------------------------------");

                GlobalData.Progpfad = Application.StartupPath;
                int Updateversion;
                string[] tmp = Application.ProductVersion.Split(new string[] { "." }, StringSplitOptions.None);
                Updateversion = int.Parse(tmp[1]);

                // Reads the license data from the key file in the program folder; both checks
                // below depend on its Lizenzok and Vollversion flags.
                GlobalData.Lizenz = lizenzdaten.keyfile_lesen(GlobalData.Progpfad);



                bool nachupdateversioncheck;
                // Only a valid full license reads the course-module flag from the key file and
                // checks whether this update version is allowed.
                if (Program.GlobalData.Lizenz.Lizenzok && Program.GlobalData.Lizenz.Vollversion)
                {
                    Program.GlobalData.Kursverwaltung = lizenzdaten.keyfile_Kursverwaltung_lesen(GlobalData.Progpfad);
                    // aktuell immer ein Jahr Update Zeitraum, dann neuer keyfile für die zweite Hälfte des Schuljahres anfordern!
                    nachupdateversioncheck = lizenzdaten.Update_Version_Zulaessig(Updateversion);
                }
                else
                {
                    // A valid license that is not a full version skips the version check and
                    // enables the course module; an invalid license also passes through here but
                    // is stopped by the next check anyway.
                    nachupdateversioncheck = true;
                    GlobalData.Kursverwaltung = true;
                }



                // The non-short-circuit | evaluates both operands; startup stops if the license is
                // invalid or the update version is not allowed. No message box is shown, the
                // reason is only logged.
                if (!GlobalData.Lizenz.Lizenzok | !nachupdateversioncheck)
                {
                    logger.Info("Programm wird gestoppt, da keine gültige Lizenz gefunden wurde!");
                    return;

                }


                // The settings file must sit next to the executable; without it the user gets a
                // message and the process exits with code 1.
                if (File.Exists(Program.GlobalData.Progpfad + @"\SABS_PG_Settings.xml"))
                {
                    try
                    {
                        // XmlSerializer maps the XML onto a sabs_PG_Server; a malformed file or a
                        // read error goes to the catch further below, which shows and logs it and
                        // rethrows.
                        XmlSerializer serializer = new XmlSerializer(typeof(sabs_PG_Server));
                        TextReader textReader = new StreamReader(Program.GlobalData.Progpfad + @"\SABS_PG_Settings.xml");
                        sabs_PG_Server settings = (sabs_PG_Server)serializer.Deserialize(textReader);
                        textReader.Close();
                        GlobalData.SABSPGServer = settings;
                        logger.Info("SABS_PGServer: " + GlobalData.SABSPGServer.server);
                        logger.Info("SABS_PGPort: " + GlobalData.SABSPGServer.port);
                        logger.Info("SABS_PGPort: " + GlobalData.SABSPGServer.Datenbank);
                        logger.Info("SABS_PGUser: " + GlobalData.SABSPGServer.DBUser);
                        // A missing user name falls back to a built-in default so the connection
                        // test below always has a user to try.
                        if (GlobalData.SABSPGServer.DBUser == null)
                        {
                            GlobalData.SABSPGServer.DBUser = "velnelia";
                        }
                        // A missing password falls back to a built-in one; a present one is stored
                        // encrypted in the file and decrypted here, so from this point
                        // SABSPGServer holds the plain value that the test connection, the alerter
                        // and the user sync use.
                        if (GlobalData.SABSPGServer.DBPasswort == null)
                        {
                            GlobalData.SABSPGServer.DBPasswort = @"<DB_PASSWORD>";
                        }
                        else
                        {
                            GlobalData.SABSPGServer.DBPasswort = VELNELIA_Tools.StringCipher.Decrypt(GlobalData.SABSPGServer.DBPasswort, "<SETTINGS_CIPHER_KEY>");
                        }
                        // Test connection with SSL required: open, ping and close, so that a wrong
                        // login or an unreachable host is reported with a clear message before the
                        // context is created.
                        try
                        {
                            PgSqlConnection sqlCon = new PgSqlConnection();
                            sqlCon.Host = GlobalData.SABSPGServer.server;
                            // A missing or non-numeric port makes Int32.Parse throw, which is not
                            // a PgSqlException and lands in the general catch below.
                            sqlCon.Port = Int32.Parse(GlobalData.SABSPGServer.port);
                            sqlCon.UserId = GlobalData.SABSPGServer.DBUser;
                            sqlCon.Password = GlobalData.SABSPGServer.DBPasswort;
                            sqlCon.SslOptions.Mode = SslMode.Require;
                            // The default database name is also written back into the settings, so
                            // the alerter connection string and the user sync later use the same
                            // database as this test.
                            if (GlobalData.SABSPGServer.Datenbank == null)
                            {
                                sqlCon.Database = "velnelia_sabs2";
                                GlobalData.SABSPGServer.Datenbank = "velnelia_sabs2";
                                logger.Info("Settings-Datei ohne Datenbank, Default verwendet");
                            }
                            else
                            {
                                sqlCon.Database = GlobalData.SABSPGServer.Datenbank;
                            }
                            sqlCon.Open();
                            sqlCon.Ping();
                            logger.Info("Server ist erreichbar");
                            sqlCon.Close();

                        }
                        catch (PgSqlException ex)
                        {
                            // The driver's message is compared with exact German texts, so a
                            // differently worded or localized message falls through to the last
                            // branch, which shows the full exception. Each matching branch logs,
                            // shows a message and returns, which ends Main.
                            if (ex.Message == string.Format("Passwort-Authentifizierung für Benutzer »{0}« fehlgeschlagen", GlobalData.SABSPGServer.DBUser))
                            {
                                logger.Fatal(@"Passwort-Authentifizierung für Benutzer  fehlgeschlagen" + Environment.NewLine + @"Benutzername und/oder Passwort stimmen nicht");
                                System.Windows.Forms.MessageBox.Show(@"Passwort-Authentifizierung für Benutzer  fehlgeschlagen" + Environment.NewLine + @"Benutzername und/oder Passwort stimmen nicht");
                                return;
                            }
                            else if (ex.Message == "Der angegebene Host ist unbekannt")
                            {
                                logger.Fatal(@"Postgres-Server nicht gefunden - Der angegebene Host ist unbekannt");
                                System.Windows.Forms.MessageBox.Show(@"Server ist nicht erreichbar - Der angegebene Host ist unbekannt");
                                return;
                            }
                            else if (ex.Message == "Timeout expired.")
                            {
                                logger.Fatal(@"Postgres-Server nicht gefunden - Timeout expired.");
                                System.Windows.Forms.MessageBox.Show(@"Server ist nicht erreichbar - Timeout expired.");
                                return;
                            }
                            else
                            {
                                logger.Fatal(ex.Message);
                                logger.Fatal($"{ex}");
                                System.Windows.Forms.MessageBox.Show(ex.ToString());
                                return;
                            }

                        }
                        catch (Exception e1)
                        {
                            // Failures other than driver errors are logged and an application exit
                            // is requested.
                            logger.Fatal(@"Fehler: " + e1.ToString());
                            System.Windows.Forms.Application.Exit();
                        }

                    }
                    catch (Exception deserializeException)
                    {
                        // Shows and logs the deserialization error, then rethrows with throw; so
                        // the original stack trace is kept; the outer catch logs it once more.
                        System.Windows.Forms.MessageBox.Show(@"Fehler beim Einlesen der Settingsdatei" + Environment.NewLine + deserializeException.ToString());
                        logger.Fatal(@"Fehler beim Einlesen der Settingsdatei" + Environment.NewLine + deserializeException.ToString());
                        throw;
                    }





                }
                else
                {
                    logger.Error("Die Settingsdatei fehlt");
                    System.Windows.Forms.MessageBox.Show("Die Settingsdatei fehlt");
                    // Environment.Exit ends the process with exit code 1, so the return after it
                    // is never reached.
                    Environment.Exit(1);
                    return;
                }

                try
                {
                    // Creates the first shared context; a failure is logged with its own label and
                    // rethrown, which ends startup.
                    context_erneuern();
                }
                catch (Exception e1)
                {
                    logger.Fatal(@"Fehler bei Context erneuern" + Environment.NewLine + e1.ToString());
                    throw;
                }

                logger.Info(@"Context erstellt");

                // Registers the Entity Framework initializer that applies pending migrations from
                // the Configuration class; it must be registered before the Initialize call below.
                Database.SetInitializer(new MigrateDatabaseToLatestVersion<PGSqlContext, SABS2.Migrations.Configuration>());



                try
                {
                    // Initialize(true) forces the initializer to run now, even if this context
                    // type was initialized before, so the schema is migrated before any of the
                    // queries below.
                    ctx.Database.Initialize(true);
                }
                catch (Exception e1)
                {
                    logger.Fatal(@"Fehler bei Database Initialize" + Environment.NewLine + e1.ToString());
                    throw e1;
                }


                logger.Info(@"Database Initialize");

                /* Trigger initialisieren und starten */
                try
                {
                    // The listener gets its own connection built from the same settings, with the
                    // schema and UTF-8 character set given in the string, and the event names
                    // passed as one comma-separated list.
                    TriggerRecipient = new PgSqlAlerter(
                        new PgSqlConnection(String.Format("user id={0};password={1};host={2};port={3};database={4};Schema=velnelia_sabs2;character set=utf8", GlobalData.SABSPGServer.DBUser, GlobalData.SABSPGServer.DBPasswort, GlobalData.SABSPGServer.server, GlobalData.SABSPGServer.port, GlobalData.SABSPGServer.Datenbank)),
                        "event1,event2,trigger event");
                }
                catch (Exception e1)
                {
                    logger.Fatal(@"Fehler beim Erstellen des Triggers" + Environment.NewLine + e1.ToString());
                    throw e1;
                }

                logger.Info(@"Trigger erstellt");

                try
                {
                    // Starts listening; a failure is rethrown and ends startup through the outer
                    // catch.
                    TriggerRecipient.Start();
                }
                catch (Exception e1)
                {

                    throw e1;
                }






                // Visual styles must be enabled before the first window is created, and
                // SetCompatibleTextRenderingDefault must be called before the first control
                // exists, otherwise it throws InvalidOperationException.
                Application.EnableVisualStyles();
                Application.SetCompatibleTextRenderingDefault(false);

                try
                {
                    logger.Info(@"Admin prüfen");

                    // Counts the users named admin to decide whether one must be created or
                    // duplicates removed.
                    int admins = ctx.Users.Count(u => u.Username == "admin");




                    // More than one admin row: all of them are deleted and admins is set to 0, so
                    // the block below creates exactly one new admin. Example: 2 rows are found,
                    // both removed, then 1 row is added with the default password and PWmustChange
                    // set.
                    if (admins > 1)
                    {
                        var adminsz = ctx.Users.Where(u => u.Username == "admin").ToList();
                        ctx.Users.RemoveRange(adminsz);
                        ctx.SaveChanges();
                        // A new context drops the deleted entities from tracking before the new
                        // admin is added.
                        context_erneuern();
                        admins = 0;
                        logger.Info(@"Admin Inkonsistenz beseitigt");
                        System.Windows.Forms.MessageBox.Show("Aufgrund einer Inkonsistenz in der Datenbank wurde der Benutzer admin auf das Standardpasswort zurückgesetzt." + Environment.NewLine + "Dieser Fehler tritt nur auf, wenn das ursprüngliche Setup mit einer sehr frühen Version (Mai bzw. Juni 2015) durchgeführt wurde." + Environment.NewLine + "Ein weiteres Auftreten des Fehlers ist nicht zu erwarten");
                    }

                    if (admins == 0)
                    {
                        // The new admin gets admin and secretary rights, a hashed default password
                        // and PWmustChange, which forces a password change at the first login
                        // further below.
                        User adminn = new User();
                        adminn.Username = "admin";
                        adminn.IsAdmin = true;
                        adminn.IsSek = true;
                        adminn.PWHash = pwhash.getpwhash("geheim");
                        adminn.PWmustChange = true;
                        adminn.User_id = 0;
                        ctx.Users.Add(adminn);
                        ctx.SaveChanges();
                        logger.Info(@"Admin angelegt");

                    }
                    else
                    {
                        User admin = ctx.Users.First(u => u.Username == "admin");
                    }
                }
                catch (Exception e)
                {
                    // Logs the exception and its first inner exception, then rethrows, which ends
                    // startup through the outer catch.
                    logger.Fatal(@"Absturz bei Admin prüfen");
                    logger.Fatal(e.ToString());
                    if (e.InnerException != null)
                    {
                        logger.Fatal(e.InnerException.ToString());
                    }
                    throw e;
                }




                try
                {
                    logger.Info(@"Optionen einlesen");
                    bool check;

                    // Only the first options row is used, however many exist.
                    if (ctx.Optionen.Any())
                    {
                        Option = ctx.Optionen.First();
                        // Only bef_init is tested, but Beu_Bef_Optionen_Init also overwrites the
                        // Beu values. No SaveChanges follows in this branch, so the changed values
                        // on the tracked entity are stored only by a later SaveChanges on this
                        // context.
                        if (!Option.bef_init) Beu_Bef_Optionen_Init(Option);
                        logger.Info(@"Optionen erfolgreich eingelesen");
                    }
                    else
                    {
                        // No options row yet: a new one is created with key 1, transfer switched
                        // on with an empty PostgreSQL server and database and port 5432, and the
                        // IMAP feature switched off with port 993.
                        Optionen optneu = new Optionen();
                        optneu.OPtionkey = 1;
                        optneu.grosseSchrift = false;


                        optneu.nmtransfer = true;
                        optneu.nmpgdb = string.Empty;

                        optneu.nmpgport = 5432;
                        optneu.nmpgserver = string.Empty;
                        optneu.ESIS_Enabled = false;
                        optneu.ESIS_IMAP_Port = 993;
                        optneu.ESIS_IMAP_Server = string.Empty;
                        optneu.ESIS_IMAP_User = string.Empty;
                        optneu.ESIS_IMAP_PW = string.Empty;

                        // DateTime.Parse of a time-only string yields the current date with that
                        // time of day. Twelve periods, sNa start and sNe end, each 45 minutes
                        // long, in pairs with a 15-minute break between pairs; example: period 2
                        // ends at 09:30 and period 3 starts at 09:45.
                        optneu.s1a = DateTime.Parse("08:00");
                        optneu.s1e = DateTime.Parse("08:45");
                        optneu.s2a = DateTime.Parse("08:45");
                        optneu.s2e = DateTime.Parse("09:30");
                        optneu.s3a = DateTime.Parse("09:45");
                        optneu.s3e = DateTime.Parse("10:30");
                        optneu.s4a = DateTime.Parse("10:30");
                        optneu.s4e = DateTime.Parse("11:15");

                        optneu.s5a = DateTime.Parse("11:30");
                        optneu.s5e = DateTime.Parse("12:15");
                        optneu.s6a = DateTime.Parse("12:15");
                        optneu.s6e = DateTime.Parse("13:00");
                        optneu.s7a = DateTime.Parse("13:15");
                        optneu.s7e = DateTime.Parse("14:00");
                        optneu.s8a = DateTime.Parse("14:00");
                        optneu.s8e = DateTime.Parse("14:45");

                        optneu.s9a = DateTime.Parse("15:00");
                        optneu.s9e = DateTime.Parse("15:45");
                        optneu.s10a = DateTime.Parse("15:45");
                        optneu.s10e = DateTime.Parse("16:30");
                        optneu.s11a = DateTime.Parse("16:45");
                        optneu.s11e = DateTime.Parse("17:30");
                        optneu.s12a = DateTime.Parse("17:30");
                        optneu.s12e = DateTime.Parse("18:15");

                        Beu_Bef_Optionen_Init(optneu);



                        // After saving, the row is read back with First, so Option is the instance
                        // the context tracks, including any values the database filled in.
                        ctx.Optionen.Add(optneu);
                        ctx.SaveChanges();
                        logger.Info(@"Optionen neu angelegt");
                        Option = ctx.Optionen.First();
                    }


                    // Maps two-digit communication type codes to display texts.
                    Program.GlobalData.KomTyp.Add("01", "Telefon");
                    Program.GlobalData.KomTyp.Add("02", "Handy");
                    Program.GlobalData.KomTyp.Add("03", "Fax");
                    Program.GlobalData.KomTyp.Add("04", "E-Mail");
                    Program.GlobalData.KomTyp.Add("05", "Homepage");

                    // The last key is the literal string "null", not a null reference, which
                    // Dictionary would reject with ArgumentNullException.
                    Program.GlobalData.PersonTyp.Add("3", "Schüler"); // 3 ist Jugendlicher
                    Program.GlobalData.PersonTyp.Add("2", "EB2"); // 2 ist zweiter gesetzliche Vertreter 
                    Program.GlobalData.PersonTyp.Add("1", "EB1"); // 1 ist erster gesetzlicher Vertreter
                    Program.GlobalData.PersonTyp.Add("null", "weitere");

                    // Address type codes are plain strings, so "1" and "01" would be different
                    // keys; here the codes are written without leading zeros.
                    Program.GlobalData.AdrTyp.Add("30", "Hauptanschrift Gebäude");
                    Program.GlobalData.AdrTyp.Add("31", "weitere Anschrift Gebäude");
                    Program.GlobalData.AdrTyp.Add("10", "gewöhnlicher Aufenthalt");
                    Program.GlobalData.AdrTyp.Add("11", "Vor Antritt der Ausbildung");
                    Program.GlobalData.AdrTyp.Add("8", "Eine Wohnung"); // 8 Eine Wohnung
                    Program.GlobalData.AdrTyp.Add("9", "Ein Wohnheim"); // 9 Ein Wohnheim 
                    Program.GlobalData.AdrTyp.Add("7", "in einer sonstigen Wohnung");  // 7 In einer sonstigen Wohnung
                    Program.GlobalData.AdrTyp.Add("6", "in einem Wohnheim");  // 6 In einem Wohnheim
                    Program.GlobalData.AdrTyp.Add("5", "weit. Erziehungsberechtigten"); // 5 weit. Erzieungsberechtigten
                    Program.GlobalData.AdrTyp.Add("4", "gem. Erziehungsberechtigten"); // 4 gem. Erziehungsberechtigten
                    Program.GlobalData.AdrTyp.Add("3", "Eigene Anschrift"); // 3 gem. eigene Anschrift Schüler
                    Program.GlobalData.AdrTyp.Add("2", "Wie bei Erziehungsberechtigter");  // 2 wie bei Erziehungsberechtigter
                    Program.GlobalData.AdrTyp.Add("1", "Erziehungsberechtigter"); //1 Erziehungsberechtigter


                    Program.GlobalData.AdrTyp.Add("21", "weitere Anschrift Schule");
                    Program.GlobalData.AdrTyp.Add("20", "Hauptanschrift Schule");





                    /* aus dem SABS ASD herauskopiert (kann vermutlich auch im SABS weggelassen werden, da wir bei der Schulklasse die Klassenart eigentlich nicht mehr brauchen) */
                    // Klassenarten aus ASD-Import
                    Program.GlobalData.Klassenart.Add("00", "R"); // "Regelklasse,z.B.Gruppenhelfer,Ergotherapie, viel
                    Program.GlobalData.Klassenart.Add("01", "BGJ/k"); // "Berufsgrundbildungsjahr für Kinderpflege
                    Program.GlobalData.Klassenart.Add("02", "FK2"); // "Fachklasse zweijährig
                    Program.GlobalData.Klassenart.Add("03", "FK3"); // "Fachklasse dreijährig
                    Program.GlobalData.Klassenart.Add("04", "FK6"); // "Fachklasse sechsjährig
                    Program.GlobalData.Klassenart.Add("05", "JG"); // "Jahrgangsklasse, UDW, noch nicht BRF - Zusatzinfo
                    Program.GlobalData.Klassenart.Add("06", "BGJ"); // "Berufsgrundbildungsjahr
                    Program.GlobalData.Klassenart.Add("07", "BVJ"); // "Berufsvorbereitungsjahr
                    Program.GlobalData.Klassenart.Add("08", "BEJ"); // "Berufseinstiegsjahr
                    Program.GlobalData.Klassenart.Add("09", "BHD"); // "Berufshandelsschule
                    Program.GlobalData.Klassenart.Add("10", "DAH"); // "Dualisierte Ausbildungsvorbereitung
                    Program.GlobalData.Klassenart.Add("15", "MK"); // "Malerklasse
                    Program.GlobalData.Klassenart.Add("16", "PK"); // "Praxisklasse
                    Program.GlobalData.Klassenart.Add("17", "DIAG"); // "100 Plätze Diagnoseförderung 
                    Program.GlobalData.Klassenart.Add("20", "WG") ;// "Wirtschaftsgymnasium
                    Program.GlobalData.Klassenart.Add("21", "BVJ-B"); // "BVJ mit verbesserten Hauptschulabschlüssen x4
                    Program.GlobalData.Klassenart.Add("22", "BVJ-C"); // "BVJ mit Realschulabschlüssen x 5
                    Program.GlobalData.Klassenart.Add("23", "BVB"); // "Berufsvorbereitung in Werkstätten für behinderte Menschen
                    Program.GlobalData.Klassenart.Add("25", "KR");
                    Program.GlobalData.Klassenart.Add("26", "SVE"); // "Schulversuch Sprachenschule
                    Program.GlobalData.Klassenart.Add("27", "BK"); // "Berufsfachschule Krankenpflege
                    Program.GlobalData.Klassenart.Add("28", "9+2"); // "9+2 Klasse
                    Program.GlobalData.Klassenart.Add("35", "KOPSCH"); // "Kooperationsklasse
                    Program.GlobalData.Klassenart.Add("41", "ZK"); // "Zusatzklasse
                    Program.GlobalData.Klassenart.Add("42", "UE"); // "Übergangsklasse für Migranten
                    Program.GlobalData.Klassenart.Add("53", "S");
                    Program.GlobalData.Klassenart.Add("60", "OS"); // "Orientierungsstufe
                    Program.GlobalData.Klassenart.Add("61", "HS"); // "Hauptschule
                    Program.GlobalData.Klassenart.Add("62", "RS"); // "Realschule
                    Program.GlobalData.Klassenart.Add("63", "GY"); // "Gymnasium
                    Program.GlobalData.Klassenart.Add("64", "RSA"); // "Realschulabschluß
                    Program.GlobalData.Klassenart.Add("65", "GYA"); // "Abitur
                    Program.GlobalData.Klassenart.Add("71", "EK"); // "Ergänzungsklasse
                    Program.GlobalData.Klassenart.Add("72", "A"); // "Hauptschulabschluß nach Klasse 9
                    Program.GlobalData.Klassenart.Add("73", "V"); // "Vollzeitklasse
                    Program.GlobalData.Klassenart.Add("80", "EX"); // "Exoten
                    Program.GlobalData.Klassenart.Add("81", "EX-QA"); // "Qualiklasse
                    Program.GlobalData.Klassenart.Add("82", "EX-MA"); // "Mittelstufenklasse
                    Program.GlobalData.Klassenart.Add("83", "AUSL"); // "Klasse für Ausländer
                    Program.GlobalData.Klassenart.Add("84", "ORG"); // "Klasse für Schüler aus dem Bereich geistige Entwicklung
                    Program.GlobalData.Klassenart.Add("85", "KURS"); // "Kurs im Weiterbildungskolleg
                    Program.GlobalData.Klassenart.Add("97", "BP"); // "Berufsfachschule Pflege 
                    Program.GlobalData.Klassenart.Add("98", "EVP"); // "Einjährige Berufsfachschule Pflege

                    // Maps two-digit school type codes to short labels; the keys are added in no
                    // particular order, which does not matter for a dictionary.
                    Program.GlobalData.Schulart.Add("26", "WSF");
                    Program.GlobalData.Schulart.Add("05", "IGS"); // "Integrierte Gesamtschule
                    Program.GlobalData.Schulart.Add("52", "FOS"); // "Fachoberschule
                    Program.GlobalData.Schulart.Add("27", "FOF"); // "Fachoberschule (frei)
                    Program.GlobalData.Schulart.Add("51", "BOS"); // "Berufsoberschule
                    Program.GlobalData.Schulart.Add("23", "BSF"); // "Berufsfachschule
                    Program.GlobalData.Schulart.Add("41", "BFS"); // "Berufsfachschule
                    Program.GlobalData.Schulart.Add("24", "BFF"); // "Berufsfachschule (freie Schule)
                    Program.GlobalData.Schulart.Add("46", "BFG"); // "Berufliches Gymnasium
                    Program.GlobalData.Schulart.Add("07", "FWS"); // "Freiwillige Zusatzklasse der Haupt-/Realschule
                    Program.GlobalData.Schulart.Add("40", "WS"); // "Hauswirtschaftliche Fachschule
                    Program.GlobalData.Schulart.Add("13", "KOL"); // "Kollegs
                    Program.GlobalData.Schulart.Add("12", "AGY"); // "Abendgymnasium
                    Program.GlobalData.Schulart.Add("02", "RS"); // "Realschule
                    Program.GlobalData.Schulart.Add("03", "ARS"); // "Aufbaurealschule
                    Program.GlobalData.Schulart.Add("25", "GYF"); // "Gymnasium Freie
                    Program.GlobalData.Schulart.Add("01", "GMS"); // "Grund-/Haupt- und Realschule (kooperativ)
                    Program.GlobalData.Schulart.Add("62", "FSLF"); // "Freie Lehr- und Fachschule
                    Program.GlobalData.Schulart.Add("54", "FALF"); // "Freie Altenpflege-Lehr- und Fachschulen
                    Program.GlobalData.Schulart.Add("61", "FS"); // "freie Schule 
                    Program.GlobalData.Schulart.Add("53", "FAK"); // "Freie Allgemeinbildung (Hauptschule)
                    Program.GlobalData.Schulart.Add("08", "AIS"); // "Allgemein integrative Schule 
                    Program.GlobalData.Schulart.Add("22", "RSF"); // "Realschule Freie
                    Program.GlobalData.Schulart.Add("21", "FZ"); // "Freiwillige Zusatzklasse Förderschule
                    Program.GlobalData.Schulart.Add("29", "KRS"); // "Krankenhausschule
                    Program.GlobalData.Schulart.Add("04", "GY"); // "Gesamtschule
                    Program.GlobalData.Schulart.Add("06", "OS"); // "Orientierungsstufe
                    Program.GlobalData.Schulart.Add("30", "BS"); // "Berufliche Schulen allgemein
                    Program.GlobalData.Schulart.Add("90", "PSA"); // "Pflege-Schulassistent
                    //aus dem SABS ASD herauskopiert






                    logger.Info(@"Login aufrufen");






                    // The login dialog returns true on success; the code below relies on
                    // AngemeldeterUser being set whenever check is true.
                    Frm_Login frmLogin = new Frm_Login();
                    check = frmLogin.LoginFrm();

                    // Runs whether or not the login succeeded, and only while the NMDBS table is
                    // empty: one entry per school is created once.
                    if (ctx.NMDBS.Count() == 0)
                    {
                        if (ctx.Schulen.Count() == 1)
                        {
                            var NM_NeueDatenBank = new NM_Datenbanken();
                            // The school number is padded to four digits; example: 812 becomes
                            // "0812", longer numbers stay as they are.
                            NM_NeueDatenBank.Schulnummer = ctx.Schulen.First().Schulnummer.ToString("0000");


                            // With exactly one school the entry is taken from the options:
                            // transfer on with nmjet uses the file path, transfer on without nmjet
                            // uses the PostgreSQL server, port and database, and transfer off
                            // creates an inactive empty entry.
                            if (Option.nmtransfer && Option.nmjet)
                            {
                                NM_NeueDatenBank.PG = false;
                                NM_NeueDatenBank.JetDB = Option.nmmdbpfad;
                                NM_NeueDatenBank.PGServer = string.Empty;
                                NM_NeueDatenBank.PGPort = string.Empty;
                                NM_NeueDatenBank.PGDB = string.Empty;
                                NM_NeueDatenBank.aktiv = true;
                            }
                            else if (Option.nmtransfer && !Option.nmjet)
                            {
                                NM_NeueDatenBank.PG = true;
                                NM_NeueDatenBank.JetDB = string.Empty;
                                NM_NeueDatenBank.PGServer = Option.nmpgserver;
                                NM_NeueDatenBank.PGPort = Option.nmpgport.ToString();
                                NM_NeueDatenBank.PGDB = Option.nmpgdb;
                                NM_NeueDatenBank.aktiv = true;
                            }
                            else
                            {
                                NM_NeueDatenBank.PG = false;
                                NM_NeueDatenBank.JetDB = string.Empty;
                                NM_NeueDatenBank.PGServer = string.Empty;
                                NM_NeueDatenBank.PGPort = string.Empty;
                                NM_NeueDatenBank.PGDB = string.Empty;
                                NM_NeueDatenBank.aktiv = false;
                            }
                            ctx.NMDBS.Add(NM_NeueDatenBank);
                            ctx.SaveChanges();
                        }
                        else if (ctx.Schulen.Count() > 1)
                        {
                            // With several schools each gets an inactive empty entry and the user
                            // is told to adjust the settings; with no school nothing is created,
                            // so this check runs again at the next start.
                            foreach (Schule sch in ctx.Schulen)
                            {
                                var NM_NeueDatenBank = new NM_Datenbanken();
                                NM_NeueDatenBank.Schulnummer = sch.Schulnummer.ToString("0000");

                                NM_NeueDatenBank.PG = false;
                                NM_NeueDatenBank.JetDB = string.Empty;
                                NM_NeueDatenBank.PGServer = string.Empty;
                                NM_NeueDatenBank.PGPort = string.Empty;
                                NM_NeueDatenBank.PGDB = string.Empty;
                                NM_NeueDatenBank.aktiv = false;
                                ctx.NMDBS.Add(NM_NeueDatenBank);
                            }
                            ctx.SaveChanges();
                            MessageBox.Show(@"Wenn Sie die Fehltage in den Notenmanager übertragen wollen, dann müssen Sie die NM-Daten in den Optionen anpassen");
                        }

                    }



                    // A failed login skips all windows; Main then logs the end of the run and
                    // returns.
                    if (check)
                    {
                        // The password dialog is shown first, then all users are synced with the
                        // same server settings used for the context.
                        if (AngemeldeterUser.PWmustChange)
                        {
                            MessageBox.Show(@"Sie müssen Ihr Passwort jetzt ändern!");

                            var frmppaendern = new frm_pwaendern();
                            frmppaendern.ShowDialog();
                            try
                            {
                                // Sync errors are only logged, so a failed sync does not stop the
                                // user from continuing.
                                UserSyncWebAppNPG.sync(ctx.Users.ToList(), GlobalData.SABSPGServer.DBUser, GlobalData.SABSPGServer.DBPasswort, GlobalData.SABSPGServer.server, GlobalData.SABSPGServer.port, GlobalData.SABSPGServer.Datenbank);
                            }
                            catch (Exception e)
                            {
                                logger.Error(e.ToString());
                            }
                        }
                        // The component license is registered before the first window that may use
                        // those controls is opened.
                        SyncfusionLicenseProvider.RegisterLicense("<SYNCFUSION_LICENSE_KEY>");

                        // Secretaries and admins get the main window; Application.Run blocks until
                        // that window is closed.
                        if (Program.AngemeldeterUser.IsSek | Program.AngemeldeterUser.IsAdmin)
                        {
                            logger.Info(@"Mainform gestartet");

                            var frmm = new MainForm();
                            Application.Run(frmm);

                        }
                        else //LZ-Ansicht
                        {
                            //Begin Neue LZ-Liste
                            List<Klasse> myklassenzugriffsliste = ctx.Get_KLassenzugriff(Program.AngemeldeterUser);
                            // Class teacher view: the access list holds the classes the user may
                            // see; meineklasse becomes the class shown first.
                            Klasse meineklasse = null;
                            if (Program.AngemeldeterUser.Lehrer != null)
                            {
                                // Classes are matched to the teacher by ASV_Id of the class
                                // leader.
                                int anzklasse = ctx.Klassen.Count(k => k.Klassenleiter.ASV_Id == Program.AngemeldeterUser.Lehrer.ASV_Id);

                                if (anzklasse == 1)
                                {
                                    // Exactly one class led: it becomes the own class.
                                    meineklasse = (from kys in ctx.Klassen where kys.Klassenleiter.ASV_Id == Program.AngemeldeterUser.Lehrer.ASV_Id select kys).SingleOrDefault();
                                }
                                else if (anzklasse > 1)
                                {
                                    // Several classes led: the first becomes the own class and the
                                    // others are added to the access list unless a class with the
                                    // same KlassenID is already in it. Example: leads A, B and C,
                                    // list holds B: own class A, list becomes B and C.
                                    List<Klasse> templist = (from kys in ctx.Klassen where kys.Klassenleiter.ASV_Id == Program.AngemeldeterUser.Lehrer.ASV_Id select kys).ToList();

                                    meineklasse = templist.First();
                                    templist.RemoveAt(0);
                                    foreach (Klasse klasse in templist)
                                    {
                                        if (!myklassenzugriffsliste.Any(i => i.KlassenID == klasse.KlassenID))
                                        {
                                            // The class is loaded again from the context by its
                                            // id; Single throws if the id matches no row or more
                                            // than one.
                                            myklassenzugriffsliste.Add((from kys in ctx.Klassen where kys.KlassenID == klasse.KlassenID select kys).Single());
                                        }
                                    }
                                }
                            }






                            // Any own class or accessible class opens the class teacher window;
                            // without an own class the first entry of the access list is shown
                            // first.
                            if ((meineklasse != null) | (myklassenzugriffsliste.Count > 0))
                            {
                                if (meineklasse == null)
                                {
                                    meineklasse = myklassenzugriffsliste[0];
                                }


                                logger.Info("LZ-Form gestartet");
                                Application.Run(new LZ_MainForm(meineklasse, true, myklassenzugriffsliste));
                            }
                            else if (meineklasse == null && myklassenzugriffsliste.Count == 0 && Program.AngemeldeterUser.Lehrer != null)
                            {
                                // No class at all but a linked teacher: the teacher's courses
                                // decide whether the course window may open.
                                if (Program.AngemeldeterUser.Lehrer.UnterrichteteKurse != null)
                                {
                                    if (Program.AngemeldeterUser.Lehrer.UnterrichteteKurse.Count > 0)
                                    {
                                        // Courses exist but the course module is not licensed:
                                        // message and return, so the end-of-run log line is not
                                        // written.
                                        if (!Program.GlobalData.Kursverwaltung)
                                        {
                                            MessageBox.Show(@"Sie sind kein Klassenleiter und Ihre Schule hat keine Lizenz für das Modul zur Verwaltung von Absenzen in Kursen der Oberstufe.  Bitte wenden Sie sich an den Administrator. Das Programm wird geschlossen.");
                                            return;
                                        }
                                        else
                                        {
                                            logger.Info(@"Kurs-Form gestartet");
                                            // The course window is opened for this teacher's
                                            // ASV_Id and blocks until closed.
                                            Application.Run(new Frm_Kurse(Program.AngemeldeterUser.Lehrer.ASV_Id, true));
                                        }
                                    }
                                    else
                                    {
                                        // A teacher without courses gets a message and Main then
                                        // runs to its end.
                                        MessageBox.Show(@"Sie sind weder Klassenleiter oder Kursleiter, noch haben Sie Sekretariatsrechte. Bitte wenden Sie sich an den Administrator. Das Programm wird geschlossen.");
                                    }

                                }
                                else
                                {
                                    // A teacher whose course list is null gets the same message as
                                    // one without courses.
                                    MessageBox.Show(@"Sie sind weder Klassenleiter oder Kursleiter, noch haben Sie Sekretariatsrechte. Bitte wenden Sie sich an den Administrator. Das Programm wird geschlossen.");
                                }
                            }
                            else
                            {
                                // Reached when no class is found and the user has no linked
                                // teacher.
                                MessageBox.Show(@"Sie sind weder Klassenleiter, noch haben Sie Sekretariatsrechte. Bitte wenden Sie sich an den Administrator. Das Programm wird geschlossen.");
                            }
                            //End Neue LZ-Liste
                        }



                    }

                }
                catch (Exception e)
                {
                    logger.Fatal(e.ToString());
                    // Walks the InnerException chain to its last element and logs that one too,
                    // since the root cause is often several levels deep; then rethrows.
                    Exception Innerstex = e;
                    while (Innerstex.InnerException != null)
                    {
                        Innerstex = Innerstex.InnerException;
                    }
                    logger.Fatal(Innerstex.ToString());
                    throw;
                }




                // Written only after the opened window has closed, after a failed login, or after
                // one of the messages that end without a window.
                logger.Info(@"Programm beendet - Version:" + Application.ProductVersion);

            }
            catch (Exception e)
            {
                // Last chance to log anything that escaped the steps above; the rethrow ends the
                // process with the exception.
                logger.Fatal(e.ToString());
                throw e;
            }



        }

        /// <summary>
        /// Sets the default info text, three signature captions and direct printing for both
        /// printouts, and sets both init flags; existing values are overwritten without checking
        /// them.
        /// </summary>
        private static void Beu_Bef_Optionen_Init(Optionen optneu)
        {
            optneu.Bef_Infotext = "Bitte unterschrieben beim Klassenleiter abgeben.";
            optneu.Bef_Unterschriftenfeld1 = "Lehrkraft";
            optneu.Bef_Unterschriftenfeld2 = "Schulleitung";
            optneu.Bef_Unterschriftenfeld3 = "Erziehungsberechtigte";
            optneu.Bef_direkt_drucken = true;
            optneu.bef_init = true;

            optneu.Beu_Infotext = "Bitte unterschrieben beim Klassenleiter abgeben.";
            optneu.Beu_Unterschriftenfeld1 = "Schulleitung";
            optneu.Beu_Unterschriftenfeld2 = "Erziehungsberechtigte";
            optneu.Beu_Unterschriftenfeld3 = string.Empty;
            optneu.Beu_direkt_drucken = true;
            optneu.beu_init = true;

        }

        /// <summary>
        /// Shows a warning if absences older than the start of the current school year are still
        /// stored. The cutoff is 15 August: from August on it is this year's date, before August
        /// the previous year's; example: a date in March gives 15 August of the previous year.
        /// </summary>
        public static void AltesSchuljahrpruefen()
        {
            DateTime MAugust = DateTime.Now.Date;
            if (MAugust.Month >= 8)
            {
                MAugust = new DateTime(MAugust.Year, 8, 15);
            }
            else
            {
                MAugust = new DateTime(MAugust.Year - 1, 8, 15);
            }


            // Counts every absence whose datum_krank lies before the cutoff; any count above zero
            // shows the warning, which only informs and changes no data.
            if (ctx.Absenzen.Count(a => a.datum_krank < MAugust) > 0)
            {
                MessageBox.Show("Achtung Sie haben die Daten dees alten Schuljahres noch nicht bereinigt!" + "\n\n" +
                    "Führen Sie die Bereinigung im Admin-Menü durch!" + "\n\n" +
                    "Stellen Sie sicher, dass Sie alles, was Sie noch benötigen, gesichert oder ausgedruckt (z. B. als PDF) haben.", "! Daten des alten Schuljahres !", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }
    }
}
