/*
 * Main window of the absence program, built on Windows Forms with a PostgreSQL alerter from the
 * Devart library and NLog for logging. The constructor sets menus, check boxes and the status bar
 * from Program.Option and the logged-in user, and subscribes to the shared alerter. MainForm_Load
 * then builds the absence grid's columns, calls Klassenauflistung_erneuern and starts the
 * background update check. The alerter's Alert event calls the same Klassenauflistung_erneuern on
 * the UI thread, so other clients' database notifications update this window. The import menu
 * stops that alerter, runs the import dialog on a fresh context, and then creates, starts and
 * resubscribes a new alerter, which it also stores back in Program.TriggerRecipient.
 */
using Devart.Data.PostgreSql;
using NLog;
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.IO;
using System.Windows.Forms;

namespace SABS2
{
    public partial class MainForm : Form
    {
        /// <summary>
        /// The field initializer runs before the constructor body, so this holds whatever alerter
        /// Program.TriggerRecipient refers to at the moment the form is created. The constructor
        /// hooks its events, and the import handler replaces it.
        /// </summary>
        private PgSqlAlerter recipient = Program.TriggerRecipient;
        /// <summary>
        /// While true, recipient_Alert skips the refresh, so incoming notifications are dropped
        /// rather than queued. It is read only in recipient_Alert.
        /// </summary>
        private bool alert_pause = false;

        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.MenuStrip menuStrip1;
        private System.Windows.Forms.ToolStripMenuItem dateiToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem adminToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem aSVImportToolStripMenuItem;
        private System.Windows.Forms.BindingSource bs_klassen;
        private System.Windows.Forms.BindingSource bs_schueler;
        private System.Windows.Forms.BindingSource bs_absenzen;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.DateTimePicker dtp_Anzeige;
        private System.Windows.Forms.CheckBox checkBox1;
        private SABS2.Code.MyPanel panel1;
        private System.Windows.Forms.DataGridView dgv_absenzen;
        private System.Windows.Forms.TabControl tabControl1;
        private System.Windows.Forms.TabPage tab_allgemein;
        private System.Windows.Forms.Button btn_fehlt;
        private System.Windows.Forms.TabPage tab_Befreiung;
        private System.Windows.Forms.TabPage tab_Beurlaubung;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.GroupBox grpBox_Entschuldigungen;
        private System.Windows.Forms.Button btn_schrifltich;
        private System.Windows.Forms.Button btn_bote;
        private System.Windows.Forms.Button btn_email;
        private System.Windows.Forms.Button btn_fax;
        private System.Windows.Forms.Button btn_telefon;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.TextBox txt_bemerkung;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.DateTimePicker dtp_krankbis;
        private System.Windows.Forms.TabControl tabControl2;
        private System.Windows.Forms.TabPage tab_spaet;
        private System.Windows.Forms.TabPage tab_san;
        private System.Windows.Forms.ToolStripMenuItem optionenToolStripMenuItem;
        private System.Windows.Forms.StatusStrip statusbar;
        private System.Windows.Forms.ToolStripStatusLabel status_Version;
        private System.Windows.Forms.ToolStripStatusLabel status_Server;
        private System.Windows.Forms.ToolStripStatusLabel status_User;
        private System.Windows.Forms.BindingSource bs_san;
        private System.Windows.Forms.ListBox lb_san;
        private System.Windows.Forms.ContextMenuStrip cm_Schueler;
        private System.Windows.Forms.ContextMenuStrip cm_Sanzimmer;
        private System.Windows.Forms.ToolStripMenuItem befreiungToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem rettungsdienstToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem untterichtToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem löschenToolStripMenuItem;
        private System.Windows.Forms.ContextMenuStrip cm_Klassen;
        private System.Windows.Forms.ContextMenuStrip cm_Verspaetungen;
        private System.Windows.Forms.ContextMenuStrip cm_Absenzen;
        private System.Windows.Forms.ToolStripMenuItem insSanzimmerToolStripMenuItem;
        private System.Windows.Forms.ToolTip tt_Absenzen;
        private System.Windows.Forms.ToolStripMenuItem absenzenberichtToolStripMenuItem;
        private System.Windows.Forms.Button btn_befreiung;
        private System.Windows.Forms.TextBox tb_Befreiung;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.MaskedTextBox mtb_befreitab;
        private System.Windows.Forms.Button btn_jetzt;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Button btn_fehlt_Stundenweise;
        private System.Windows.Forms.ToolStripMenuItem schülerdatenAnzeigenToolStripMenuItem;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.ToolStripMenuItem schülerdatenAnzeigenToolStripMenuItem1;
        private System.Windows.Forms.CheckBox chk_Kontrolle;
        private System.Windows.Forms.ToolStripMenuItem schülerberichtAnzeigenToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem schülerberichtAnzeigenDetailsToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem schülerberichtAnzeigenDetailsToolStripMenuItem1;
        private System.Windows.Forms.Button btn_heute;
        private System.Windows.Forms.ToolStripMenuItem klassenEinAusblendenToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem1;
        private System.Windows.Forms.Button btn_Sammelbeurlaubung;
        private System.Windows.Forms.GroupBox groupBox4;
        private System.Windows.Forms.TextBox tb_Beurlaubung;
        private System.Windows.Forms.Button btn_einfache_Beurlaubung;
        private System.Windows.Forms.ToolStripMenuItem tagesberichteToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem tagesbericht1ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem benutzerverwaltungToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem eSISToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem krankmeldungenAbrufenToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem eSISDatenAnzeigenToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem fehltageFürAlleKlassenInDenNMÜbertragenToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem fehltageInDenNMÜbertragenToolStripMenuItem;
        private System.Windows.Forms.Button btn_spaet;
        private System.Windows.Forms.ListBox lb_spaet;
        private System.Windows.Forms.BindingSource bs_spaet;
        private System.Windows.Forms.ToolStripMenuItem verspätungLöschenToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem passwortÄndernToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem beendenToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem attestpflichtBearbeitenToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem mIBEBuchungenToolStripMenuItem;
        private System.Windows.Forms.DateTimePicker dtp_Beurlaubung;
        private System.Windows.Forms.CheckBox chk_Beu_12;
        private System.Windows.Forms.CheckBox chk_Beu_11;
        private System.Windows.Forms.CheckBox chk_Beu_10;
        private System.Windows.Forms.CheckBox chk_Beu_09;
        private System.Windows.Forms.CheckBox chk_Beu_08;
        private System.Windows.Forms.CheckBox chk_Beu_07;
        private System.Windows.Forms.CheckBox chk_Beu_06;
        private System.Windows.Forms.CheckBox chk_Beu_05;
        private System.Windows.Forms.CheckBox chk_Beu_04;
        private System.Windows.Forms.CheckBox chk_Beu_03;
        private System.Windows.Forms.CheckBox chk_Beu_02;
        private System.Windows.Forms.CheckBox chk_Beu_01;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.ToolStripMenuItem datenDesAltenSchuljahrsBereinigenToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem2;
        private System.Windows.Forms.ToolStripMenuItem schülerSuchenToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem3;
        private System.Windows.Forms.ToolStripStatusLabel ts_Label_Update;
        private System.Windows.Forms.ToolStripProgressBar pgBar1;
        private System.ComponentModel.BackgroundWorker bw_UpdateChecker;
        private System.Windows.Forms.ToolStripMenuItem übersichtDerFehltageToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem mittagsbetreuungToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem buchungsübersichtToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem anwesenheitslistenToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem rechnungenErstellenToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem tagesbericht2kurz1SeiteProKlasseToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem klassenberichtMitFehlendenEntschuldigungenToolStripMenuItem;
        private System.Windows.Forms.CheckBox chk_bef_zeit_uebernehmen;
        private System.Windows.Forms.ToolStripMenuItem kontrolleToolStripMenuItem;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.Button btn_alle;
        private System.Windows.Forms.Button btn_keiner;
        private System.Windows.Forms.Button btn_Nachmittag;
        private System.Windows.Forms.Button btn_vormittag;
        private System.Windows.Forms.ToolStripStatusLabel ts_Lbl_Anzahl_Absenzen;
        private System.Windows.Forms.ToolStripStatusLabel ts_Lbl_Anzahl_Beurlaubt;
        private System.Windows.Forms.ToolStripStatusLabel ts_Lbl_Anzahl_Befreit;
        private System.Windows.Forms.ToolStripStatusLabel toolStripStatusLabel1;
        private System.Windows.Forms.CheckBox chk_group_Klassen;
        private System.Windows.Forms.GroupBox groupBox5;
        private System.Windows.Forms.ToolStripMenuItem datenAusSABS1ImportierenToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem aBsenzenAnzeigenToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem erweitertesLöschenVonAbsenzenAdminToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem klassenberichtZeitraumToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem klassenberichtMitFehlendenEntschuldigungenZeitraumToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator4;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator5;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator3;
        private System.Windows.Forms.ToolStripMenuItem tagesbericht3mitDetailsToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem tagesbericht4mitDetails1SeiteProKlasseToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator6;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator9;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator10;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator7;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator8;
        private System.Windows.Forms.Button btn_KS;
        private System.Windows.Forms.ToolStripMenuItem jetztGekommenToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem hilfeToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem dokumentationÖffnenToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem supportticketErstellenToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem teamViewerQuickSupportnurNachAufforderungToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem4;
        private System.Windows.Forms.CheckBox chk_InternAbwesend;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator11;
        private System.Windows.Forms.ToolStripMenuItem fehltagestatistikToolStripMenuItem;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private System.Windows.Forms.ListBox lb_schueler;
        private System.Windows.Forms.ListBox lb_Klassen;
        private System.Windows.Forms.ToolStripMenuItem kurseVerwaltenToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem lizenzinformationenAnzeigenToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator12;
        private System.Windows.Forms.ToolStripMenuItem Kursabsenzen_MenuItem;
        private System.Windows.Forms.ToolStripMenuItem entschuldigungenErfassenToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator13;
        private System.Windows.Forms.ToolStripMenuItem aUsdruckFürAlleKlassenToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem klassenberichtToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem klassenberichtZeitraumToolStripMenuItem1;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator14;
        private System.Windows.Forms.ToolStripMenuItem klassenberichtMitFehlendenEntschuldigungenToolStripMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem klassenberichtMitFehlendenEntschuldigungenZeitraumToolStripMenuItem1;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator15;
        private System.Windows.Forms.ToolStripMenuItem fehltagestatistikToolStripMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem5;
        private System.Windows.Forms.ToolStripMenuItem zusatzinfoEintragenToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem videoanleitungenToolStripMenuItem;
        private System.Windows.Forms.ToolTip tt_Schueler;
        private System.Windows.Forms.ToolStripMenuItem dieSchuleAppToolStripMenuItem;
        private System.Windows.Forms.CheckBox chk_BEU_SE;
        private System.Windows.Forms.ToolStripStatusLabel ts_Label_Updatelizenz;
        private System.Windows.Forms.ToolTip tt_spaet;
        private System.Windows.Forms.ToolStripMenuItem klasseHatGemeldetToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator16;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator17;
        private System.Windows.Forms.ToolStripMenuItem schülerberichteZusammengefasstFürGanzeKlasseToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem schülerberichteDetailiertFürGanzeKlasseToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem nachUpdatesSuchenToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem bereinigenTestToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem userTestToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem klassenberichtMitInfosToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator18;
        private System.Windows.Forms.ToolStripMenuItem nachrichtAnKlasseToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem6;
        private System.Windows.Forms.ToolStripMenuItem fTToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem TS_Nachrichten;
        private System.Windows.Forms.ToolStripMenuItem nachrichtenFürKlassenAnzeigenToolStripMenuItem;
        private System.Windows.Forms.ToolTip tt_AnzahlKrank;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator19;
        private System.Windows.Forms.ToolStripMenuItem statistikToolStripMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem aktuelleInformationenToolStripMenuItem1;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator20;
        private System.Windows.Forms.ToolStripMenuItem schülerUndKlassenberichteToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem7;
        private System.Windows.Forms.ToolStripMenuItem klassenbuchBETAToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem schülerberichteZusammengefasstFürGanzeKlassemitUnterschriftToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem webAppTestenToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem ts_Statistik_Verspaetungen;
        private System.Windows.Forms.ToolStripMenuItem statistikEntwicklungKrankenstandToolStripMenuItem;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel2;
        private System.Windows.Forms.ListView lv_Hashtags;


        #region Alerter via Postgresql NOTIFY/ALERT

        /// <summary>
        /// Sends three notifications through a new alerter bound to the caller's connection:
        /// "event1", the comma-joined pair "event2,event1", and "unknown event". The last name is
        /// not among the names "event1,event2,trigger event" that the import handler registers for
        /// the recreated recipient. The caller owns the connection; this method neither opens nor
        /// closes it.
        /// </summary>
        public void Notify(PgSqlConnection connection)
        {
            PgSqlAlerter notifier = new PgSqlAlerter();
            notifier.Connection = connection;
            notifier.Signal("event1");
            notifier.Signal("event2,event1");
            notifier.Signal("unknown event");
        }

        /// <summary>
        /// Handler for the shared alerter's Alert event. It only calls Klassenauflistung_erneuern
        /// and ignores which event name arrived, so every notification causes the same refresh.
        /// </summary>
        public void recipient_Alert(object sender, Devart.Data.PostgreSql.PgSqlAlerterAlertEventArgs e)
        {
            try
            {
                if (!alert_pause)
                {
                    // Invoke runs the refresh on the thread that created the form and waits for it
                    // to finish, because Windows Forms controls may only be touched from their own
                    // thread. It throws if the form has no window handle yet or has been disposed;
                    // the catch below handles that.
                    this.Invoke(new Action(() =>
                    {


                        Klassenauflistung_erneuern();

                    }));
                  
                }
            }
            catch (Exception ex)
            {
                // Any failure, including one from Invoke, is logged at Debug level and swallowed,
                // so no exception propagates back into the alerter that raised the event.
                logger.Debug(ex.ToString());
            }

        }

        /// <summary>
        /// Raised when the alerter stops waiting, for example after the import handler calls Stop.
        /// It only writes a line to the console and changes no form state.
        /// </summary>
        public void recipient_Stopped(object sender, PgSqlAlerterStoppedEventArgs e)
        {

            Console.WriteLine("The waiting process has been stopped");
        }
        #endregion

        /// <summary>
        /// Builds the window and applies user and option settings. If any step throws, the error is
        /// logged as Fatal and rethrown, so a half-configured form is never returned to the caller.
        /// </summary>
        public MainForm()
        {
            try
            {
                // Must run first: it creates every control that the following lines read or
                // assign.
                InitializeComponent();

                // The check box mirrors the nur_Klasse option. The grouping check box is usable
                // only while that option is off, so with nur_Klasse = true it is shown but
                // disabled.
                checkBox1.Checked = Program.Option.nur_Klasse;
                chk_group_Klassen.Enabled = !Program.Option.nur_Klasse;

                chk_bef_zeit_uebernehmen.Checked = Program.Option.Bef_Zeit_uebernehmen;

                // Both the whole admin menu and the extended delete entry depend on IsAdmin, so a
                // non-admin user sees them greyed out rather than hidden.
                adminToolStripMenuItem.Enabled = Program.AngemeldeterUser.IsAdmin; //Adminbereich nur für Admins verfügbar
                erweitertesLöschenVonAbsenzenAdminToolStripMenuItem.Enabled = Program.AngemeldeterUser.IsAdmin;
                status_Version.Text = "SABS-Version " + Application.ProductVersion;
                // Shows the connection target as "server:port:database", e.g. server "db01", port
                // 5432 and database "sabs" give "db01:5432:sabs".
                status_Server.Text = Program.GlobalData.SABSPGServer.server + ":" + Program.GlobalData.SABSPGServer.port + ":" + Program.GlobalData.SABSPGServer.Datenbank;
                status_User.Text = Program.AngemeldeterUser.Username;
                // Must follow InitializeComponent, because it sets the text of a menu item created
                // there.
                KlaZiTesten();



                Optionen_Anwenden();

                // Subscribes to the alerter held since field initialization. Nothing here calls
                // Start, so events arrive only if the alerter is already running.
                recipient.Alert += new PgSqlAlerterAlertEventHandler(recipient_Alert);
                recipient.Stopped += new PgSqlAlerterStoppedEventHandler(recipient_Stopped);

                // Runs only when all seven weekday flags are false. One true day, e.g. Montag,
                // skips the prompt entirely.
                if (Program.Option.Montag == false && Program.Option.Dienstag == false && Program.Option.Mittwoch == false && Program.Option.Donnerstag == false && Program.Option.Freitag == false && Program.Option.Samstag == false && Program.Option.Sonntag == false)
                {
                    MessageBox.Show("Bisher sind keine Unterrichstage ausgewählt. Bitte überprüfen Sie die gewählten Tage unter Admin, Optionen!");
                    // The options dialog is modal and receives Program.Option itself, so changes
                    // made in it affect the same object this form reads from.
                    Forms.Frm_Optionen frm = new Forms.Frm_Optionen(Program.Option);
                    frm.ShowDialog();
                    // Saves the context after the dialog closes, whatever the dialog result, so
                    // edits made in the options dialog are written through Program.ctx.
                    Program.ctx.SaveChanges();
                }

            }
            catch (Exception ex)
            {
                logger.Fatal("Mainform:" + Environment.NewLine + ex.ToString());
                // Rethrowing keeps a failed setup from leaving a partly initialized main window.
                throw ex;
            }




        }
        /// <summary>
        /// Chooses the caption of the web app menu entry from two file checks and one update check
        /// under the common application data folder (e.g. C:\ProgramData on a typical Windows
        /// install). A missing exe or a missing settings XML gives "herunterladen"; both present
        /// with an update gives "updaten"; both present without an update gives "starten".
        /// </summary>
        private void KlaZiTesten()
        {

            var KlaZi_exe_Pfad = Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData) + @"\VELNELIA\KlaZi\" + "VELNELIA-SABS2-WebApp2.exe";
            bool KlaZi_exe = File.Exists(KlaZi_exe_Pfad);
            bool KlaZi_Settings = File.Exists(Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData) + @"\VELNELIA\KlaZi\" + "KlaZi_PG_Settings.xml");

            // The update check runs even when the files are missing, and its result is then
            // unused. Whatever cost or failure it has occurs on every form construction.
            var update_verfuegbar = Code.Updates.web_updatesuche.update_vorhanden_KlaZi_Demo();


            // Both files must exist for the demo to count as installed; either one missing is
            // enough to offer the download.
            if (!KlaZi_exe || !KlaZi_Settings)
            {
                webAppTestenToolStripMenuItem.Text = "WebApp-Demo lokal herunterladen";
            }
            else
            {
                if (update_verfuegbar)
                {
                    webAppTestenToolStripMenuItem.Text = "WebApp-Demo updaten";

                }
                else
                {
                    webAppTestenToolStripMenuItem.Text = "WebApp-Demo starten";
                }
            }

        }

        /// <summary>
        /// Copies three option flags onto controls: two menu entries are enabled or disabled, and
        /// one check box is pre-ticked. It only reads Program.Option and is called once from the
        /// constructor.
        /// </summary>
        private void Optionen_Anwenden()
        {
            dieSchuleAppToolStripMenuItem.Enabled = Program.Option.DieSchulApp_Enabled;
            eSISToolStripMenuItem.Enabled = Program.Option.ESIS_Enabled;
            chk_BEU_SE.Checked = Program.Option.gilt_als_SE;
        }


        #region ASVImport
        /// <summary>
        /// Runs the import while notifications are switched off, then rebuilds the alerter. The
        /// order is stop, renew context, show the modal import dialog, refresh the listing, create
        /// and start the new alerter. Exceptions are logged as Fatal and rethrown.
        /// </summary>
        private void aSVImportToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                // Stopping first means no Alert can call Klassenauflistung_erneuern while the
                // import dialog changes the data. The old alerter is then released, and its
                // handlers stay attached only to that discarded object.
                recipient.Stop();
                recipient = null;

                // The import works on a fresh context: the pupils it deletes stay intact in the one
                // the day grid was loaded from, which repaints while the dialog is open.
                Program.context_erneuern();
                // Program.ctx is read after context_erneuern, so the dialog gets the renewed
                // context, not the one used before.
                FRM_Importdatei_waehlen frmImport = new FRM_Importdatei_waehlen(Program.ctx);
                frmImport.ShowDialog();

                // One explicit refresh after the dialog closes replaces the notifications that
                // were not received during the import.
                Klassenauflistung_erneuern();

                // The connection string is assembled from the SABSPGServer settings (user,
                // password, host, port, database) plus a fixed schema and UTF-8 character set. The
                // alerter listens for the comma-separated names "event1,event2,trigger event".
                // Assigning Program.TriggerRecipient as well makes any later MainForm pick up this
                // new alerter through its field initializer.
                recipient = Program.TriggerRecipient = new PgSqlAlerter(new PgSqlConnection(string.Format("user id={0};password={1};host={2};port={3};database={4};Schema=velnelia_sabs2;character set=utf8", Program.GlobalData.SABSPGServer.DBUser, Program.GlobalData.SABSPGServer.DBPasswort, Program.GlobalData.SABSPGServer.server, Program.GlobalData.SABSPGServer.port, Program.GlobalData.SABSPGServer.Datenbank)), "event1,event2,trigger event");
                // Start comes before the handlers are attached, so a notification arriving between
                // these lines has no subscriber on this form.
                recipient.Start();
                recipient.Alert += new PgSqlAlerterAlertEventHandler(recipient_Alert);
                recipient.Stopped += new PgSqlAlerterStoppedEventHandler(recipient_Stopped);

            }
            catch (Exception ex)
            {
                logger.Fatal("Mainform Import:" + Environment.NewLine + ex.ToString());
                throw ex;
            }
        }
        #endregion

        #region Mainform_Datagrid_Absenzen

        /// <summary>
        /// Load runs after the constructor, once the window is being shown. Columns are created
        /// before the first refresh, and the background update check starts last. Errors outside
        /// the inner try are logged as Fatal and rethrown.
        /// </summary>
        private void MainForm_Load(object sender, EventArgs e)
        {
            try
            {
                // Must be false before data is bound. Otherwise the grid would add a column for
                // every public property of the bound items, next to the hand-made columns below.
                dgv_absenzen.AutoGenerateColumns = false;

                DGV_Absenzen_Generate_Columns();

                Klassenauflistung_erneuern();


                // Called after the listing refresh, so panel1 is sized with the listing already
                // loaded.
                ResizePanel1();

                // The label is shown only when no update licence is recorded, i.e. Updatelizenz =
                // false makes it visible.
                ts_Label_Updatelizenz.Visible = !Program.GlobalData.Updatelizenz;
                

                // The flag is cleared before the worker starts, so a value left over from earlier
                // in the run cannot be mistaken for this check's result.
                Program.GlobalData.Update_vorhanden = false;
                Program.AltesSchuljahrpruefen();

                // RunWorkerAsync throws if the worker is already busy. That failure is logged here
                // and not rethrown, so a problem with the update check does not stop the window
                // from loading.
                try
                {
                    bw_UpdateChecker.RunWorkerAsync();
                }
                catch (Exception ex)
                {
                    logger.Fatal("Mainform BW_UpdateChecker:" + Environment.NewLine + ex.ToString());
                }

            }
            catch (Exception ex)
            {
                logger.Fatal("Mainform:" + Environment.NewLine + ex.ToString());
                throw ex;
            }

        }
        
       
        /// <summary>
        /// Adds 16 columns in display order: a details button, Klasse, Schüler, twelve period
        /// columns "1."–"12.", and "krank bis". Each DataPropertyName must match a property name of
        /// the bound row objects, and the Name values (e.g. "col_s3") are the keys for looking up
        /// columns by name. Calling it twice would add a second set, because nothing is cleared
        /// first.
        /// </summary>
        private void DGV_Absenzen_Generate_Columns()
        {
            // The button column has no DataPropertyName, so it is never filled from data.
            // UseColumnTextForButtonValue shows "..." on every row's button instead of a cell
            // value.
            DataGridViewButtonColumn dgv_absenzen_details = new DataGridViewButtonColumn();
            dgv_absenzen_details.HeaderText = "";
            dgv_absenzen_details.Name = "Details";
            dgv_absenzen_details.Text = "...";
            dgv_absenzen_details.UseColumnTextForButtonValue = true;
            dgv_absenzen.Columns.Add(dgv_absenzen_details);


            // Klasse and Schüler size to their widest cell (AllCells), so long class or pupil
            // names widen the column instead of being cut off.
            DataGridViewColumn dgv_absenzen_klasse = new DataGridViewTextBoxColumn();
            dgv_absenzen_klasse.DataPropertyName = "Klasse";
            dgv_absenzen_klasse.HeaderText = "Klasse";
            dgv_absenzen_klasse.Name = "col_Klasse";
            dgv_absenzen_klasse.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            dgv_absenzen_klasse.AutoSizeMode = DataGridViewAutoSizeColumnMode.AllCells;

            dgv_absenzen.Columns.Add(dgv_absenzen_klasse);

            DataGridViewColumn dgv_absenzen_schueler = new DataGridViewTextBoxColumn();
            dgv_absenzen_schueler.DataPropertyName = "Schueler";
            dgv_absenzen_schueler.HeaderText = "Schüler";
            dgv_absenzen_schueler.Name = "col_Schueler";
            dgv_absenzen_schueler.AutoSizeMode = DataGridViewAutoSizeColumnMode.AllCells;

            dgv_absenzen.Columns.Add(dgv_absenzen_schueler);

            // The twelve period columns s1–s12 all have a fixed width of 30 pixels (AutoSizeMode
            // None, so Width applies) and centered text. A bound object's s3 value therefore
            // appears centered under header "3.", and content wider than 30 pixels is clipped.
            DataGridViewColumn dgv_absenzen_s1 = new DataGridViewTextBoxColumn();
            dgv_absenzen_s1.DataPropertyName = "s1";
            dgv_absenzen_s1.HeaderText = "1.";
            dgv_absenzen_s1.Name = "col_s1";
            dgv_absenzen_s1.AutoSizeMode = DataGridViewAutoSizeColumnMode.None;
            dgv_absenzen_s1.Width = 30;
            dgv_absenzen_s1.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            dgv_absenzen.Columns.Add(dgv_absenzen_s1);

            DataGridViewColumn dgv_absenzen_s2 = new DataGridViewTextBoxColumn();
            dgv_absenzen_s2.DataPropertyName = "s2";
            dgv_absenzen_s2.HeaderText = "2.";
            dgv_absenzen_s2.Name = "col_s2";
            dgv_absenzen_s2.AutoSizeMode = DataGridViewAutoSizeColumnMode.None;
            dgv_absenzen_s2.Width = 30;
            dgv_absenzen_s2.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            dgv_absenzen.Columns.Add(dgv_absenzen_s2);

            DataGridViewColumn dgv_absenzen_s3 = new DataGridViewTextBoxColumn();
            dgv_absenzen_s3.DataPropertyName = "s3";
            dgv_absenzen_s3.HeaderText = "3.";
            dgv_absenzen_s3.Name = "col_s3";
            dgv_absenzen_s3.AutoSizeMode = DataGridViewAutoSizeColumnMode.None;
            dgv_absenzen_s3.Width = 30;
            dgv_absenzen_s3.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            dgv_absenzen.Columns.Add(dgv_absenzen_s3);

            DataGridViewColumn dgv_absenzen_s4 = new DataGridViewTextBoxColumn();
            dgv_absenzen_s4.DataPropertyName = "s4";
            dgv_absenzen_s4.HeaderText = "4.";
            dgv_absenzen_s4.Name = "col_s4";
            dgv_absenzen_s4.AutoSizeMode = DataGridViewAutoSizeColumnMode.None;
            dgv_absenzen_s4.Width = 30;
            dgv_absenzen_s4.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            dgv_absenzen.Columns.Add(dgv_absenzen_s4);

            DataGridViewColumn dgv_absenzen_s5 = new DataGridViewTextBoxColumn();
            dgv_absenzen_s5.DataPropertyName = "s5";
            dgv_absenzen_s5.HeaderText = "5.";
            dgv_absenzen_s5.Name = "col_s5";
            dgv_absenzen_s5.AutoSizeMode = DataGridViewAutoSizeColumnMode.None;
            dgv_absenzen_s5.Width = 30;
            dgv_absenzen_s5.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            dgv_absenzen.Columns.Add(dgv_absenzen_s5);

            DataGridViewColumn dgv_absenzen_s6 = new DataGridViewTextBoxColumn();
            dgv_absenzen_s6.DataPropertyName = "s6";
            dgv_absenzen_s6.HeaderText = "6.";
            dgv_absenzen_s6.Name = "col_s6";
            dgv_absenzen_s6.AutoSizeMode = DataGridViewAutoSizeColumnMode.None;
            dgv_absenzen_s6.Width = 30;
            dgv_absenzen_s6.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            dgv_absenzen.Columns.Add(dgv_absenzen_s6);

            DataGridViewColumn dgv_absenzen_s7 = new DataGridViewTextBoxColumn();
            dgv_absenzen_s7.DataPropertyName = "s7";
            dgv_absenzen_s7.HeaderText = "7.";
            dgv_absenzen_s7.Name = "col_s7";
            dgv_absenzen_s7.AutoSizeMode = DataGridViewAutoSizeColumnMode.None;
            dgv_absenzen_s7.Width = 30;
            dgv_absenzen_s7.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            dgv_absenzen.Columns.Add(dgv_absenzen_s7);

            DataGridViewColumn dgv_absenzen_s8 = new DataGridViewTextBoxColumn();
            dgv_absenzen_s8.DataPropertyName = "s8";
            dgv_absenzen_s8.HeaderText = "8.";
            dgv_absenzen_s8.Name = "col_s8";
            dgv_absenzen_s8.AutoSizeMode = DataGridViewAutoSizeColumnMode.None;
            dgv_absenzen_s8.Width = 30;
            dgv_absenzen_s8.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            dgv_absenzen.Columns.Add(dgv_absenzen_s8);

            DataGridViewColumn dgv_absenzen_s9 = new DataGridViewTextBoxColumn();
            dgv_absenzen_s9.DataPropertyName = "s9";
            dgv_absenzen_s9.HeaderText = "9.";
            dgv_absenzen_s9.Name = "col_s9";
            dgv_absenzen_s9.AutoSizeMode = DataGridViewAutoSizeColumnMode.None;
            dgv_absenzen_s9.Width = 30;
            dgv_absenzen_s9.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            dgv_absenzen.Columns.Add(dgv_absenzen_s9);

            DataGridViewColumn dgv_absenzen_s10 = new DataGridViewTextBoxColumn();
            dgv_absenzen_s10.DataPropertyName = "s10";
            dgv_absenzen_s10.HeaderText = "10.";
            dgv_absenzen_s10.Name = "col_s10";
            dgv_absenzen_s10.AutoSizeMode = DataGridViewAutoSizeColumnMode.None;
            dgv_absenzen_s10.Width = 30;
            dgv_absenzen_s10.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            dgv_absenzen.Columns.Add(dgv_absenzen_s10);

            DataGridViewColumn dgv_absenzen_s11 = new DataGridViewTextBoxColumn();
            dgv_absenzen_s11.DataPropertyName = "s11";
            dgv_absenzen_s11.HeaderText = "11.";
            dgv_absenzen_s11.Name = "col_s11";
            dgv_absenzen_s11.AutoSizeMode = DataGridViewAutoSizeColumnMode.None;
            dgv_absenzen_s11.Width = 30;
            dgv_absenzen_s11.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            dgv_absenzen.Columns.Add(dgv_absenzen_s11);

            DataGridViewColumn dgv_absenzen_s12 = new DataGridViewTextBoxColumn();
            dgv_absenzen_s12.DataPropertyName = "s12";
            dgv_absenzen_s12.HeaderText = "12.";
            dgv_absenzen_s12.Name = "col_s12";
            dgv_absenzen_s12.AutoSizeMode = DataGridViewAutoSizeColumnMode.None;
            dgv_absenzen_s12.Width = 30;
            dgv_absenzen_s12.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            dgv_absenzen.Columns.Add(dgv_absenzen_s12);


            // The "krank bis" column binds to krank_bis, keeps the name "colbis" and, unlike the
            // period columns, sizes to its content.
            DataGridViewColumn dgv_absenzen_krank_bis = new DataGridViewTextBoxColumn();
            dgv_absenzen_krank_bis.DataPropertyName = "krank_bis";
            dgv_absenzen_krank_bis.HeaderText = "krank bis";
            dgv_absenzen_krank_bis.Name = "colbis";
            dgv_absenzen_krank_bis.AutoSizeMode = DataGridViewAutoSizeColumnMode.AllCells;
            dgv_absenzen_krank_bis.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            dgv_absenzen.Columns.Add(dgv_absenzen_krank_bis);


        }

        #endregion Mainform_Datagrid_Absenzen
    }
}
