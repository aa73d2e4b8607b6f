namespace SABS2
{
    partial class MainForm 
    {
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MainForm));
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            this.menuStrip1 = new System.Windows.Forms.MenuStrip();
            this.dateiToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.passwortÄndernToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.beendenToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.schülerSuchenToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.tagesberichteToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.tagesbericht1ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.tagesbericht2kurz1SeiteProKlasseToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator6 = new System.Windows.Forms.ToolStripSeparator();
            this.tagesbericht3mitDetailsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.tagesbericht4mitDetails1SeiteProKlasseToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator19 = new System.Windows.Forms.ToolStripSeparator();
            this.statistikToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.ts_Statistik_Verspaetungen = new System.Windows.Forms.ToolStripMenuItem();
            this.statistikEntwicklungKrankenstandToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator20 = new System.Windows.Forms.ToolStripSeparator();
            this.schülerUndKlassenberichteToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.kontrolleToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.mittagsbetreuungToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.buchungsübersichtToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.anwesenheitslistenToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.rechnungenErstellenToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.kurseVerwaltenToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.eSISToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.krankmeldungenAbrufenToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.eSISDatenAnzeigenToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.dieSchuleAppToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.adminToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.optionenToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.benutzerverwaltungToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator9 = new System.Windows.Forms.ToolStripSeparator();
            this.aSVImportToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.klassenEinAusblendenToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator10 = new System.Windows.Forms.ToolStripSeparator();
            this.fehltageFürAlleKlassenInDenNMÜbertragenToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.fTToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator7 = new System.Windows.Forms.ToolStripSeparator();
            this.datenDesAltenSchuljahrsBereinigenToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.bereinigenTestToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator8 = new System.Windows.Forms.ToolStripSeparator();
            this.datenAusSABS1ImportierenToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem5 = new System.Windows.Forms.ToolStripMenuItem();
            this.hilfeToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.dokumentationÖffnenToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.videoanleitungenToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.supportticketErstellenToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.teamViewerQuickSupportnurNachAufforderungToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.lizenzinformationenAnzeigenToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.nachUpdatesSuchenToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.userTestToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.aktuelleInformationenToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem7 = new System.Windows.Forms.ToolStripMenuItem();
            this.TS_Nachrichten = new System.Windows.Forms.ToolStripMenuItem();
            this.klassenbuchBETAToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.webAppTestenToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.cm_Klassen = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.klasseHatGemeldetToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator16 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.fehltageInDenNMÜbertragenToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator4 = new System.Windows.Forms.ToolStripSeparator();
            this.übersichtDerFehltageToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.klassenberichtMitInfosToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.klassenberichtZeitraumToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator5 = new System.Windows.Forms.ToolStripSeparator();
            this.klassenberichtMitFehlendenEntschuldigungenToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.klassenberichtMitFehlendenEntschuldigungenZeitraumToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator17 = new System.Windows.Forms.ToolStripSeparator();
            this.schülerberichteZusammengefasstFürGanzeKlasseToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.schülerberichteZusammengefasstFürGanzeKlassemitUnterschriftToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.schülerberichteDetailiertFürGanzeKlasseToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator11 = new System.Windows.Forms.ToolStripSeparator();
            this.fehltagestatistikToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.entschuldigungenErfassenToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator13 = new System.Windows.Forms.ToolStripSeparator();
            this.aUsdruckFürAlleKlassenToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.klassenberichtToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.klassenberichtZeitraumToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator14 = new System.Windows.Forms.ToolStripSeparator();
            this.klassenberichtMitFehlendenEntschuldigungenToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.klassenberichtMitFehlendenEntschuldigungenZeitraumToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator15 = new System.Windows.Forms.ToolStripSeparator();
            this.fehltagestatistikToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator18 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripMenuItem6 = new System.Windows.Forms.ToolStripMenuItem();
            this.nachrichtAnKlasseToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.nachrichtenFürKlassenAnzeigenToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.bs_klassen = new System.Windows.Forms.BindingSource(this.components);
            this.bs_schueler = new System.Windows.Forms.BindingSource(this.components);
            this.bs_absenzen = new System.Windows.Forms.BindingSource(this.components);
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.tab_allgemein = new System.Windows.Forms.TabPage();
            this.btn_KS = new System.Windows.Forms.Button();
            this.label3 = new System.Windows.Forms.Label();
            this.txt_bemerkung = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.dtp_krankbis = new System.Windows.Forms.DateTimePicker();
            this.grpBox_Entschuldigungen = new System.Windows.Forms.GroupBox();
            this.label6 = new System.Windows.Forms.Label();
            this.btn_schrifltich = new System.Windows.Forms.Button();
            this.btn_bote = new System.Windows.Forms.Button();
            this.btn_email = new System.Windows.Forms.Button();
            this.btn_fax = new System.Windows.Forms.Button();
            this.btn_telefon = new System.Windows.Forms.Button();
            this.btn_spaet = new System.Windows.Forms.Button();
            this.btn_fehlt_Stundenweise = new System.Windows.Forms.Button();
            this.btn_fehlt = new System.Windows.Forms.Button();
            this.tab_Befreiung = new System.Windows.Forms.TabPage();
            this.label8 = new System.Windows.Forms.Label();
            this.chk_bef_zeit_uebernehmen = new System.Windows.Forms.CheckBox();
            this.label5 = new System.Windows.Forms.Label();
            this.btn_befreiung = new System.Windows.Forms.Button();
            this.tb_Befreiung = new System.Windows.Forms.TextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.mtb_befreitab = new System.Windows.Forms.MaskedTextBox();
            this.btn_jetzt = new System.Windows.Forms.Button();
            this.tab_Beurlaubung = new System.Windows.Forms.TabPage();
            this.btn_Sammelbeurlaubung = new System.Windows.Forms.Button();
            this.groupBox4 = new System.Windows.Forms.GroupBox();
            this.chk_BEU_SE = new System.Windows.Forms.CheckBox();
            this.chk_InternAbwesend = new System.Windows.Forms.CheckBox();
            this.btn_alle = new System.Windows.Forms.Button();
            this.btn_keiner = new System.Windows.Forms.Button();
            this.btn_Nachmittag = new System.Windows.Forms.Button();
            this.btn_vormittag = new System.Windows.Forms.Button();
            this.label9 = new System.Windows.Forms.Label();
            this.chk_Beu_12 = new System.Windows.Forms.CheckBox();
            this.chk_Beu_11 = new System.Windows.Forms.CheckBox();
            this.chk_Beu_10 = new System.Windows.Forms.CheckBox();
            this.chk_Beu_09 = new System.Windows.Forms.CheckBox();
            this.chk_Beu_08 = new System.Windows.Forms.CheckBox();
            this.chk_Beu_07 = new System.Windows.Forms.CheckBox();
            this.chk_Beu_06 = new System.Windows.Forms.CheckBox();
            this.chk_Beu_05 = new System.Windows.Forms.CheckBox();
            this.chk_Beu_04 = new System.Windows.Forms.CheckBox();
            this.chk_Beu_03 = new System.Windows.Forms.CheckBox();
            this.chk_Beu_02 = new System.Windows.Forms.CheckBox();
            this.chk_Beu_01 = new System.Windows.Forms.CheckBox();
            this.label7 = new System.Windows.Forms.Label();
            this.tb_Beurlaubung = new System.Windows.Forms.TextBox();
            this.btn_einfache_Beurlaubung = new System.Windows.Forms.Button();
            this.dtp_Beurlaubung = new System.Windows.Forms.DateTimePicker();
            this.dtp_Anzeige = new System.Windows.Forms.DateTimePicker();
            this.checkBox1 = new System.Windows.Forms.CheckBox();
            this.cm_Absenzen = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.schülerdatenAnzeigenToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.schülerberichtAnzeigenToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.schülerberichtAnzeigenDetailsToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.jetztGekommenToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem4 = new System.Windows.Forms.ToolStripMenuItem();
            this.zusatzinfoEintragenToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.tabControl2 = new System.Windows.Forms.TabControl();
            this.tab_spaet = new System.Windows.Forms.TabPage();
            this.lb_spaet = new System.Windows.Forms.ListBox();
            this.cm_Verspaetungen = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.verspätungLöschenToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.bs_spaet = new System.Windows.Forms.BindingSource(this.components);
            this.tab_san = new System.Windows.Forms.TabPage();
            this.lb_san = new System.Windows.Forms.ListBox();
            this.cm_Sanzimmer = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.befreiungToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.rettungsdienstToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.untterichtToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.löschenToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.bs_san = new System.Windows.Forms.BindingSource(this.components);
            this.statusbar = new System.Windows.Forms.StatusStrip();
            this.status_Version = new System.Windows.Forms.ToolStripStatusLabel();
            this.status_Server = new System.Windows.Forms.ToolStripStatusLabel();
            this.status_User = new System.Windows.Forms.ToolStripStatusLabel();
            this.ts_Label_Update = new System.Windows.Forms.ToolStripStatusLabel();
            this.pgBar1 = new System.Windows.Forms.ToolStripProgressBar();
            this.ts_Label_Updatelizenz = new System.Windows.Forms.ToolStripStatusLabel();
            this.toolStripStatusLabel1 = new System.Windows.Forms.ToolStripStatusLabel();
            this.ts_Lbl_Anzahl_Absenzen = new System.Windows.Forms.ToolStripStatusLabel();
            this.ts_Lbl_Anzahl_Beurlaubt = new System.Windows.Forms.ToolStripStatusLabel();
            this.ts_Lbl_Anzahl_Befreit = new System.Windows.Forms.ToolStripStatusLabel();
            this.cm_Schueler = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.insSanzimmerToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.absenzenberichtToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.schülerberichtAnzeigenDetailsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.schülerdatenAnzeigenToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.attestpflichtBearbeitenToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.mIBEBuchungenToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem3 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripMenuItem2 = new System.Windows.Forms.ToolStripMenuItem();
            this.aBsenzenAnzeigenToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.erweitertesLöschenVonAbsenzenAdminToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator12 = new System.Windows.Forms.ToolStripSeparator();
            this.Kursabsenzen_MenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.tt_Absenzen = new System.Windows.Forms.ToolTip(this.components);
            this.chk_Kontrolle = new System.Windows.Forms.CheckBox();
            this.btn_heute = new System.Windows.Forms.Button();
            this.bw_UpdateChecker = new System.ComponentModel.BackgroundWorker();
            this.chk_group_Klassen = new System.Windows.Forms.CheckBox();
            this.groupBox5 = new System.Windows.Forms.GroupBox();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.lb_schueler = new System.Windows.Forms.ListBox();
            this.lb_Klassen = new System.Windows.Forms.ListBox();
            this.tt_Schueler = new System.Windows.Forms.ToolTip(this.components);
            this.tt_spaet = new System.Windows.Forms.ToolTip(this.components);
            this.panel1 = new SABS2.Code.MyPanel();
            this.dgv_absenzen = new System.Windows.Forms.DataGridView();
            this.tt_AnzahlKrank = new System.Windows.Forms.ToolTip(this.components);
            this.tableLayoutPanel2 = new System.Windows.Forms.TableLayoutPanel();
            this.lv_Hashtags = new System.Windows.Forms.ListView();
            this.menuStrip1.SuspendLayout();
            this.cm_Klassen.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.bs_klassen)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bs_schueler)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bs_absenzen)).BeginInit();
            this.groupBox1.SuspendLayout();
            this.tabControl1.SuspendLayout();
            this.tab_allgemein.SuspendLayout();
            this.grpBox_Entschuldigungen.SuspendLayout();
            this.tab_Befreiung.SuspendLayout();
            this.tab_Beurlaubung.SuspendLayout();
            this.groupBox4.SuspendLayout();
            this.cm_Absenzen.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.tabControl2.SuspendLayout();
            this.tab_spaet.SuspendLayout();
            this.cm_Verspaetungen.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.bs_spaet)).BeginInit();
            this.tab_san.SuspendLayout();
            this.cm_Sanzimmer.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.bs_san)).BeginInit();
            this.statusbar.SuspendLayout();
            this.cm_Schueler.SuspendLayout();
            this.groupBox5.SuspendLayout();
            this.tableLayoutPanel1.SuspendLayout();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgv_absenzen)).BeginInit();
            this.tableLayoutPanel2.SuspendLayout();
            this.SuspendLayout();
            // 
            // menuStrip1
            // 
            this.menuStrip1.Font = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.World);
            this.menuStrip1.ImageScalingSize = new System.Drawing.Size(20, 20);
            this.menuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.dateiToolStripMenuItem,
            this.schülerSuchenToolStripMenuItem,
            this.tagesberichteToolStripMenuItem,
            this.kontrolleToolStripMenuItem,
            this.mittagsbetreuungToolStripMenuItem,
            this.kurseVerwaltenToolStripMenuItem,
            this.eSISToolStripMenuItem,
            this.dieSchuleAppToolStripMenuItem,
            this.adminToolStripMenuItem,
            this.hilfeToolStripMenuItem,
            this.toolStripMenuItem7,
            this.TS_Nachrichten,
            this.klassenbuchBETAToolStripMenuItem,
            this.webAppTestenToolStripMenuItem});
            this.menuStrip1.Location = new System.Drawing.Point(0, 0);
            this.menuStrip1.Name = "menuStrip1";
            this.menuStrip1.Padding = new System.Windows.Forms.Padding(8, 2, 0, 2);
            this.menuStrip1.Size = new System.Drawing.Size(1457, 24);
            this.menuStrip1.TabIndex = 1;
            this.menuStrip1.Text = "menuStrip1";
            // 
            // dateiToolStripMenuItem
            // 
            this.dateiToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.passwortÄndernToolStripMenuItem,
            this.beendenToolStripMenuItem});
            this.dateiToolStripMenuItem.Name = "dateiToolStripMenuItem";
            this.dateiToolStripMenuItem.Size = new System.Drawing.Size(46, 20);
            this.dateiToolStripMenuItem.Text = "Datei";
            // 
            // passwortÄndernToolStripMenuItem
            // 
            this.passwortÄndernToolStripMenuItem.Name = "passwortÄndernToolStripMenuItem";
            this.passwortÄndernToolStripMenuItem.Size = new System.Drawing.Size(161, 22);
            this.passwortÄndernToolStripMenuItem.Text = "Passwort ändern";
            this.passwortÄndernToolStripMenuItem.Click += new System.EventHandler(this.passwortÄndernToolStripMenuItem_Click);
            // 
            // beendenToolStripMenuItem
            // 
            this.beendenToolStripMenuItem.Name = "beendenToolStripMenuItem";
            this.beendenToolStripMenuItem.Size = new System.Drawing.Size(161, 22);
            this.beendenToolStripMenuItem.Text = "Beenden";
            this.beendenToolStripMenuItem.Click += new System.EventHandler(this.beendenToolStripMenuItem_Click);
            // 
            // schülerSuchenToolStripMenuItem
            // 
            this.schülerSuchenToolStripMenuItem.Name = "schülerSuchenToolStripMenuItem";
            this.schülerSuchenToolStripMenuItem.Size = new System.Drawing.Size(58, 20);
            this.schülerSuchenToolStripMenuItem.Text = "Suchen";
            this.schülerSuchenToolStripMenuItem.Click += new System.EventHandler(this.schülerSuchenToolStripMenuItem_Click);
            // 
            // tagesberichteToolStripMenuItem
            // 
            this.tagesberichteToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tagesbericht1ToolStripMenuItem,
            this.tagesbericht2kurz1SeiteProKlasseToolStripMenuItem,
            this.toolStripSeparator6,
            this.tagesbericht3mitDetailsToolStripMenuItem,
            this.tagesbericht4mitDetails1SeiteProKlasseToolStripMenuItem,
            this.toolStripSeparator19,
            this.statistikToolStripMenuItem1,
            this.ts_Statistik_Verspaetungen,
            this.statistikEntwicklungKrankenstandToolStripMenuItem,
            this.toolStripSeparator20,
            this.schülerUndKlassenberichteToolStripMenuItem});
            this.tagesberichteToolStripMenuItem.Name = "tagesberichteToolStripMenuItem";
            this.tagesberichteToolStripMenuItem.Size = new System.Drawing.Size(108, 20);
            this.tagesberichteToolStripMenuItem.Text = "Berichte/Statistik";
            // 
            // tagesbericht1ToolStripMenuItem
            // 
            this.tagesbericht1ToolStripMenuItem.Name = "tagesbericht1ToolStripMenuItem";
            this.tagesbericht1ToolStripMenuItem.Size = new System.Drawing.Size(312, 22);
            this.tagesbericht1ToolStripMenuItem.Text = "Tagesbericht1 (kurz)";
            this.tagesbericht1ToolStripMenuItem.Click += new System.EventHandler(this.tagesbericht1ToolStripMenuItem_Click);
            // 
            // tagesbericht2kurz1SeiteProKlasseToolStripMenuItem
            // 
            this.tagesbericht2kurz1SeiteProKlasseToolStripMenuItem.Name = "tagesbericht2kurz1SeiteProKlasseToolStripMenuItem";
            this.tagesbericht2kurz1SeiteProKlasseToolStripMenuItem.Size = new System.Drawing.Size(312, 22);
            this.tagesbericht2kurz1SeiteProKlasseToolStripMenuItem.Text = "Tagesbericht2 (kurz, 1 Seite pro Klasse)";
            this.tagesbericht2kurz1SeiteProKlasseToolStripMenuItem.Click += new System.EventHandler(this.tagesbericht2kurz1SeiteProKlasseToolStripMenuItem_Click);
            // 
            // toolStripSeparator6
            // 
            this.toolStripSeparator6.Name = "toolStripSeparator6";
            this.toolStripSeparator6.Size = new System.Drawing.Size(309, 6);
            // 
            // tagesbericht3mitDetailsToolStripMenuItem
            // 
            this.tagesbericht3mitDetailsToolStripMenuItem.Name = "tagesbericht3mitDetailsToolStripMenuItem";
            this.tagesbericht3mitDetailsToolStripMenuItem.Size = new System.Drawing.Size(312, 22);
            this.tagesbericht3mitDetailsToolStripMenuItem.Text = "Tagesbericht 3 (mit Details)";
            this.tagesbericht3mitDetailsToolStripMenuItem.Click += new System.EventHandler(this.tagesbericht3mitDetailsToolStripMenuItem_Click);
            // 
            // tagesbericht4mitDetails1SeiteProKlasseToolStripMenuItem
            // 
            this.tagesbericht4mitDetails1SeiteProKlasseToolStripMenuItem.Name = "tagesbericht4mitDetails1SeiteProKlasseToolStripMenuItem";
            this.tagesbericht4mitDetails1SeiteProKlasseToolStripMenuItem.Size = new System.Drawing.Size(312, 22);
            this.tagesbericht4mitDetails1SeiteProKlasseToolStripMenuItem.Text = "Tagesbericht 4 (mit Details, 1 Seite pro Klasse)";
            this.tagesbericht4mitDetails1SeiteProKlasseToolStripMenuItem.Click += new System.EventHandler(this.tagesbericht4mitDetails1SeiteProKlasseToolStripMenuItem_Click);
            // 
            // toolStripSeparator19
            // 
            this.toolStripSeparator19.Name = "toolStripSeparator19";
            this.toolStripSeparator19.Size = new System.Drawing.Size(309, 6);
            // 
            // statistikToolStripMenuItem1
            // 
            this.statistikToolStripMenuItem1.Name = "statistikToolStripMenuItem1";
            this.statistikToolStripMenuItem1.Size = new System.Drawing.Size(312, 22);
            this.statistikToolStripMenuItem1.Text = "Statistik: Summe der Fehltage";
            this.statistikToolStripMenuItem1.Click += new System.EventHandler(this.statistikToolStripMenuItem_Click);
            // 
            // ts_Statistik_Verspaetungen
            // 
            this.ts_Statistik_Verspaetungen.Name = "ts_Statistik_Verspaetungen";
            this.ts_Statistik_Verspaetungen.Size = new System.Drawing.Size(312, 22);
            this.ts_Statistik_Verspaetungen.Text = "Statistik: Verspätungen";
            this.ts_Statistik_Verspaetungen.Click += new System.EventHandler(this.ts_Statistik_Verspaetungen_Click);
            // 
            // statistikEntwicklungKrankenstandToolStripMenuItem
            // 
            this.statistikEntwicklungKrankenstandToolStripMenuItem.Name = "statistikEntwicklungKrankenstandToolStripMenuItem";
            this.statistikEntwicklungKrankenstandToolStripMenuItem.Size = new System.Drawing.Size(312, 22);
            this.statistikEntwicklungKrankenstandToolStripMenuItem.Text = "Statistik: Entwicklung Krankenstand";
            this.statistikEntwicklungKrankenstandToolStripMenuItem.Click += new System.EventHandler(this.statistikEntwicklungKrankenstandToolStripMenuItem_Click);
            // 
            // toolStripSeparator20
            // 
            this.toolStripSeparator20.Name = "toolStripSeparator20";
            this.toolStripSeparator20.Size = new System.Drawing.Size(309, 6);
            // 
            // schülerUndKlassenberichteToolStripMenuItem
            // 
            this.schülerUndKlassenberichteToolStripMenuItem.Name = "schülerUndKlassenberichteToolStripMenuItem";
            this.schülerUndKlassenberichteToolStripMenuItem.Size = new System.Drawing.Size(312, 22);
            this.schülerUndKlassenberichteToolStripMenuItem.Text = "Schüler und Klassenberichte";
            this.schülerUndKlassenberichteToolStripMenuItem.Click += new System.EventHandler(this.schülerUndKlassenberichteToolStripMenuItem_Click);
            // 
            // kontrolleToolStripMenuItem
            // 
            this.kontrolleToolStripMenuItem.Name = "kontrolleToolStripMenuItem";
            this.kontrolleToolStripMenuItem.Size = new System.Drawing.Size(121, 20);
            this.kontrolleToolStripMenuItem.Text = "Kontrolle Fehlende ";
            this.kontrolleToolStripMenuItem.Click += new System.EventHandler(this.kontrolleToolStripMenuItem_Click);
            // 
            // mittagsbetreuungToolStripMenuItem
            // 
            this.mittagsbetreuungToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.buchungsübersichtToolStripMenuItem,
            this.anwesenheitslistenToolStripMenuItem,
            this.rechnungenErstellenToolStripMenuItem});
            this.mittagsbetreuungToolStripMenuItem.Name = "mittagsbetreuungToolStripMenuItem";
            this.mittagsbetreuungToolStripMenuItem.Size = new System.Drawing.Size(80, 20);
            this.mittagsbetreuungToolStripMenuItem.Text = "MIBE / OGS";
            // 
            // buchungsübersichtToolStripMenuItem
            // 
            this.buchungsübersichtToolStripMenuItem.Name = "buchungsübersichtToolStripMenuItem";
            this.buchungsübersichtToolStripMenuItem.Size = new System.Drawing.Size(188, 22);
            this.buchungsübersichtToolStripMenuItem.Text = "Buchungsübersicht";
            this.buchungsübersichtToolStripMenuItem.Click += new System.EventHandler(this.buchungsübersichtToolStripMenuItem_Click);
            // 
            // anwesenheitslistenToolStripMenuItem
            // 
            this.anwesenheitslistenToolStripMenuItem.Name = "anwesenheitslistenToolStripMenuItem";
            this.anwesenheitslistenToolStripMenuItem.Size = new System.Drawing.Size(188, 22);
            this.anwesenheitslistenToolStripMenuItem.Text = "Anwesenheitslisten";
            this.anwesenheitslistenToolStripMenuItem.Click += new System.EventHandler(this.anwesenheitslistenToolStripMenuItem_Click);
            // 
            // rechnungenErstellenToolStripMenuItem
            // 
            this.rechnungenErstellenToolStripMenuItem.Name = "rechnungenErstellenToolStripMenuItem";
            this.rechnungenErstellenToolStripMenuItem.Size = new System.Drawing.Size(188, 22);
            this.rechnungenErstellenToolStripMenuItem.Text = "Rechnungen erstellen";
            this.rechnungenErstellenToolStripMenuItem.Click += new System.EventHandler(this.rechnungenErstellenToolStripMenuItem_Click);
            // 
            // kurseVerwaltenToolStripMenuItem
            // 
            this.kurseVerwaltenToolStripMenuItem.Name = "kurseVerwaltenToolStripMenuItem";
            this.kurseVerwaltenToolStripMenuItem.Size = new System.Drawing.Size(111, 20);
            this.kurseVerwaltenToolStripMenuItem.Text = "Kurse (Oberstufe)";
            this.kurseVerwaltenToolStripMenuItem.Click += new System.EventHandler(this.kurseVerwaltenToolStripMenuItem_Click);
            // 
            // eSISToolStripMenuItem
            // 
            this.eSISToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.krankmeldungenAbrufenToolStripMenuItem,
            this.eSISDatenAnzeigenToolStripMenuItem});
            this.eSISToolStripMenuItem.Name = "eSISToolStripMenuItem";
            this.eSISToolStripMenuItem.Size = new System.Drawing.Size(40, 20);
            this.eSISToolStripMenuItem.Text = "ESIS";
            this.eSISToolStripMenuItem.Click += new System.EventHandler(this.eSISToolStripMenuItem_Click);
            // 
            // krankmeldungenAbrufenToolStripMenuItem
            // 
            this.krankmeldungenAbrufenToolStripMenuItem.Name = "krankmeldungenAbrufenToolStripMenuItem";
            this.krankmeldungenAbrufenToolStripMenuItem.Size = new System.Drawing.Size(209, 22);
            this.krankmeldungenAbrufenToolStripMenuItem.Text = "Krankmeldungen abrufen";
            this.krankmeldungenAbrufenToolStripMenuItem.Click += new System.EventHandler(this.krankmeldungenAbrufenToolStripMenuItem_Click);
            // 
            // eSISDatenAnzeigenToolStripMenuItem
            // 
            this.eSISDatenAnzeigenToolStripMenuItem.Name = "eSISDatenAnzeigenToolStripMenuItem";
            this.eSISDatenAnzeigenToolStripMenuItem.Size = new System.Drawing.Size(209, 22);
            this.eSISDatenAnzeigenToolStripMenuItem.Text = "ESIS-Daten anzeigen";
            this.eSISDatenAnzeigenToolStripMenuItem.Click += new System.EventHandler(this.eSISDatenAnzeigenToolStripMenuItem_Click);
            // 
            // dieSchuleAppToolStripMenuItem
            // 
            this.dieSchuleAppToolStripMenuItem.Name = "dieSchuleAppToolStripMenuItem";
            this.dieSchuleAppToolStripMenuItem.Size = new System.Drawing.Size(87, 20);
            this.dieSchuleAppToolStripMenuItem.Text = "DieSchulApp";
            this.dieSchuleAppToolStripMenuItem.Click += new System.EventHandler(this.dieSchuleAppToolStripMenuItem_Click);
            // 
            // adminToolStripMenuItem
            // 
            this.adminToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.optionenToolStripMenuItem,
            this.benutzerverwaltungToolStripMenuItem,
            this.toolStripSeparator9,
            this.aSVImportToolStripMenuItem,
            this.klassenEinAusblendenToolStripMenuItem,
            this.toolStripSeparator10,
            this.fehltageFürAlleKlassenInDenNMÜbertragenToolStripMenuItem,
            this.fTToolStripMenuItem,
            this.toolStripSeparator7,
            this.datenDesAltenSchuljahrsBereinigenToolStripMenuItem,
            this.bereinigenTestToolStripMenuItem,
            this.toolStripSeparator8,
            this.datenAusSABS1ImportierenToolStripMenuItem,
            this.toolStripMenuItem5});
            this.adminToolStripMenuItem.Name = "adminToolStripMenuItem";
            this.adminToolStripMenuItem.Size = new System.Drawing.Size(55, 20);
            this.adminToolStripMenuItem.Text = "Admin";
            // 
            // optionenToolStripMenuItem
            // 
            this.optionenToolStripMenuItem.Name = "optionenToolStripMenuItem";
            this.optionenToolStripMenuItem.Size = new System.Drawing.Size(379, 22);
            this.optionenToolStripMenuItem.Text = "Optionen";
            this.optionenToolStripMenuItem.Click += new System.EventHandler(this.optionenToolStripMenuItem_Click);
            // 
            // benutzerverwaltungToolStripMenuItem
            // 
            this.benutzerverwaltungToolStripMenuItem.Name = "benutzerverwaltungToolStripMenuItem";
            this.benutzerverwaltungToolStripMenuItem.Size = new System.Drawing.Size(379, 22);
            this.benutzerverwaltungToolStripMenuItem.Text = "Benutzerverwaltung";
            this.benutzerverwaltungToolStripMenuItem.Click += new System.EventHandler(this.benutzerverwaltungToolStripMenuItem_Click);
            // 
            // toolStripSeparator9
            // 
            this.toolStripSeparator9.Name = "toolStripSeparator9";
            this.toolStripSeparator9.Size = new System.Drawing.Size(376, 6);
            // 
            // aSVImportToolStripMenuItem
            // 
            this.aSVImportToolStripMenuItem.Name = "aSVImportToolStripMenuItem";
            this.aSVImportToolStripMenuItem.Size = new System.Drawing.Size(379, 22);
            this.aSVImportToolStripMenuItem.Text = "ASV-Import";
            this.aSVImportToolStripMenuItem.Click += new System.EventHandler(this.aSVImportToolStripMenuItem_Click);
            // 
            // klassenEinAusblendenToolStripMenuItem
            // 
            this.klassenEinAusblendenToolStripMenuItem.Name = "klassenEinAusblendenToolStripMenuItem";
            this.klassenEinAusblendenToolStripMenuItem.Size = new System.Drawing.Size(379, 22);
            this.klassenEinAusblendenToolStripMenuItem.Text = "Klassen ein-/ ausblenden";
            this.klassenEinAusblendenToolStripMenuItem.Click += new System.EventHandler(this.klassenEinAusblendenToolStripMenuItem_Click);
            // 
            // toolStripSeparator10
            // 
            this.toolStripSeparator10.Name = "toolStripSeparator10";
            this.toolStripSeparator10.Size = new System.Drawing.Size(376, 6);
            // 
            // fehltageFürAlleKlassenInDenNMÜbertragenToolStripMenuItem
            // 
            this.fehltageFürAlleKlassenInDenNMÜbertragenToolStripMenuItem.Enabled = false;
            this.fehltageFürAlleKlassenInDenNMÜbertragenToolStripMenuItem.Name = "fehltageFürAlleKlassenInDenNMÜbertragenToolStripMenuItem";
            this.fehltageFürAlleKlassenInDenNMÜbertragenToolStripMenuItem.Size = new System.Drawing.Size(379, 22);
            this.fehltageFürAlleKlassenInDenNMÜbertragenToolStripMenuItem.Text = "Fehltage für alle Klassen in den NM übertragen (Variante1)";
            this.fehltageFürAlleKlassenInDenNMÜbertragenToolStripMenuItem.Click += new System.EventHandler(this.fehltageFürAlleKlassenInDenNMÜbertragenToolStripMenuItem_Click);
            // 
            // fTToolStripMenuItem
            // 
            this.fTToolStripMenuItem.Name = "fTToolStripMenuItem";
            this.fTToolStripMenuItem.Size = new System.Drawing.Size(379, 22);
            this.fTToolStripMenuItem.Text = "Fehltage für alle Klassen in den NM übertragen (Variante2)";
            this.fTToolStripMenuItem.Click += new System.EventHandler(this.fTToolStripMenuItem_Click);
            // 
            // toolStripSeparator7
            // 
            this.toolStripSeparator7.Name = "toolStripSeparator7";
            this.toolStripSeparator7.Size = new System.Drawing.Size(376, 6);
            // 
            // datenDesAltenSchuljahrsBereinigenToolStripMenuItem
            // 
            this.datenDesAltenSchuljahrsBereinigenToolStripMenuItem.Name = "datenDesAltenSchuljahrsBereinigenToolStripMenuItem";
            this.datenDesAltenSchuljahrsBereinigenToolStripMenuItem.Size = new System.Drawing.Size(379, 22);
            this.datenDesAltenSchuljahrsBereinigenToolStripMenuItem.Text = "alt_Daten des alten Schuljahres bereinigen";
            this.datenDesAltenSchuljahrsBereinigenToolStripMenuItem.Visible = false;
            this.datenDesAltenSchuljahrsBereinigenToolStripMenuItem.Click += new System.EventHandler(this.datenDesAltenSchuljahrsBereinigenToolStripMenuItem_Click);
            // 
            // bereinigenTestToolStripMenuItem
            // 
            this.bereinigenTestToolStripMenuItem.Name = "bereinigenTestToolStripMenuItem";
            this.bereinigenTestToolStripMenuItem.Size = new System.Drawing.Size(379, 22);
            this.bereinigenTestToolStripMenuItem.Text = "Daten des alten Schuljahres bereinigen";
            this.bereinigenTestToolStripMenuItem.Click += new System.EventHandler(this.bereinigenTestToolStripMenuItem_Click);
            // 
            // toolStripSeparator8
            // 
            this.toolStripSeparator8.Name = "toolStripSeparator8";
            this.toolStripSeparator8.Size = new System.Drawing.Size(376, 6);
            // 
            // datenAusSABS1ImportierenToolStripMenuItem
            // 
            this.datenAusSABS1ImportierenToolStripMenuItem.Name = "datenAusSABS1ImportierenToolStripMenuItem";
            this.datenAusSABS1ImportierenToolStripMenuItem.Size = new System.Drawing.Size(379, 22);
            this.datenAusSABS1ImportierenToolStripMenuItem.Text = "Daten aus SABS1 importieren";
            this.datenAusSABS1ImportierenToolStripMenuItem.Click += new System.EventHandler(this.datenAusSABS1ImportierenToolStripMenuItem_Click);
            // 
            // toolStripMenuItem5
            // 
            this.toolStripMenuItem5.Name = "toolStripMenuItem5";
            this.toolStripMenuItem5.Size = new System.Drawing.Size(379, 22);
            this.toolStripMenuItem5.Text = "Absenzenanzeige Größe anpassen";
            this.toolStripMenuItem5.Click += new System.EventHandler(this.toolStripMenuItem5_Click);
            // 
            // hilfeToolStripMenuItem
            // 
            this.hilfeToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.dokumentationÖffnenToolStripMenuItem,
            this.videoanleitungenToolStripMenuItem,
            this.supportticketErstellenToolStripMenuItem,
            this.teamViewerQuickSupportnurNachAufforderungToolStripMenuItem,
            this.lizenzinformationenAnzeigenToolStripMenuItem,
            this.nachUpdatesSuchenToolStripMenuItem,
            this.userTestToolStripMenuItem,
            this.aktuelleInformationenToolStripMenuItem1});
            this.hilfeToolStripMenuItem.Name = "hilfeToolStripMenuItem";
            this.hilfeToolStripMenuItem.Size = new System.Drawing.Size(44, 20);
            this.hilfeToolStripMenuItem.Text = "Hilfe";
            // 
            // dokumentationÖffnenToolStripMenuItem
            // 
            this.dokumentationÖffnenToolStripMenuItem.Name = "dokumentationÖffnenToolStripMenuItem";
            this.dokumentationÖffnenToolStripMenuItem.Size = new System.Drawing.Size(346, 22);
            this.dokumentationÖffnenToolStripMenuItem.Text = "Dokumentation öffnen";
            this.dokumentationÖffnenToolStripMenuItem.Click += new System.EventHandler(this.dokumentationÖffnenToolStripMenuItem_Click);
            // 
            // videoanleitungenToolStripMenuItem
            // 
            this.videoanleitungenToolStripMenuItem.Name = "videoanleitungenToolStripMenuItem";
            this.videoanleitungenToolStripMenuItem.Size = new System.Drawing.Size(346, 22);
            this.videoanleitungenToolStripMenuItem.Text = "Videoanleitungen";
            this.videoanleitungenToolStripMenuItem.Click += new System.EventHandler(this.videoanleitungenToolStripMenuItem_Click);
            // 
            // supportticketErstellenToolStripMenuItem
            // 
            this.supportticketErstellenToolStripMenuItem.Enabled = false;
            this.supportticketErstellenToolStripMenuItem.Name = "supportticketErstellenToolStripMenuItem";
            this.supportticketErstellenToolStripMenuItem.Size = new System.Drawing.Size(346, 22);
            this.supportticketErstellenToolStripMenuItem.Text = "Supportticket erstellen";
            this.supportticketErstellenToolStripMenuItem.Visible = false;
            this.supportticketErstellenToolStripMenuItem.Click += new System.EventHandler(this.supportticketErstellenToolStripMenuItem_Click);
            // 
            // teamViewerQuickSupportnurNachAufforderungToolStripMenuItem
            // 
            this.teamViewerQuickSupportnurNachAufforderungToolStripMenuItem.Enabled = false;
            this.teamViewerQuickSupportnurNachAufforderungToolStripMenuItem.Name = "teamViewerQuickSupportnurNachAufforderungToolStripMenuItem";
            this.teamViewerQuickSupportnurNachAufforderungToolStripMenuItem.Size = new System.Drawing.Size(346, 22);
            this.teamViewerQuickSupportnurNachAufforderungToolStripMenuItem.Text = "TeamViewer QuickSupport (nur nach Aufforderung)";
            this.teamViewerQuickSupportnurNachAufforderungToolStripMenuItem.Visible = false;
            this.teamViewerQuickSupportnurNachAufforderungToolStripMenuItem.Click += new System.EventHandler(this.teamViewerQuickSupportnurNachAufforderungToolStripMenuItem_Click);
            // 
            // lizenzinformationenAnzeigenToolStripMenuItem
            // 
            this.lizenzinformationenAnzeigenToolStripMenuItem.Name = "lizenzinformationenAnzeigenToolStripMenuItem";
            this.lizenzinformationenAnzeigenToolStripMenuItem.Size = new System.Drawing.Size(346, 22);
            this.lizenzinformationenAnzeigenToolStripMenuItem.Text = "Lizenzinformationen anzeigen";
            this.lizenzinformationenAnzeigenToolStripMenuItem.Click += new System.EventHandler(this.lizenzinformationenAnzeigenToolStripMenuItem_Click);
            // 
            // nachUpdatesSuchenToolStripMenuItem
            // 
            this.nachUpdatesSuchenToolStripMenuItem.Name = "nachUpdatesSuchenToolStripMenuItem";
            this.nachUpdatesSuchenToolStripMenuItem.Size = new System.Drawing.Size(346, 22);
            this.nachUpdatesSuchenToolStripMenuItem.Text = "Nach Updates suchen";
            this.nachUpdatesSuchenToolStripMenuItem.Click += new System.EventHandler(this.nachUpdatesSuchenToolStripMenuItem_Click);
            // 
            // userTestToolStripMenuItem
            // 
            this.userTestToolStripMenuItem.Name = "userTestToolStripMenuItem";
            this.userTestToolStripMenuItem.Size = new System.Drawing.Size(346, 22);
            this.userTestToolStripMenuItem.Text = "UserTest";
            this.userTestToolStripMenuItem.Visible = false;
            this.userTestToolStripMenuItem.Click += new System.EventHandler(this.userTestToolStripMenuItem_Click);
            // 
            // aktuelleInformationenToolStripMenuItem1
            // 
            this.aktuelleInformationenToolStripMenuItem1.Name = "aktuelleInformationenToolStripMenuItem1";
            this.aktuelleInformationenToolStripMenuItem1.Size = new System.Drawing.Size(346, 22);
            this.aktuelleInformationenToolStripMenuItem1.Text = "Aktuelle Informationen";
            this.aktuelleInformationenToolStripMenuItem1.Click += new System.EventHandler(this.aktuelleInformationenToolStripMenuItem_Click);
            // 
            // toolStripMenuItem7
            // 
            this.toolStripMenuItem7.Enabled = false;
            this.toolStripMenuItem7.Name = "toolStripMenuItem7";
            this.toolStripMenuItem7.Size = new System.Drawing.Size(22, 20);
            this.toolStripMenuItem7.Text = "|";
            // 
            // TS_Nachrichten
            // 
            this.TS_Nachrichten.Name = "TS_Nachrichten";
            this.TS_Nachrichten.Size = new System.Drawing.Size(161, 20);
            this.TS_Nachrichten.Text = "Nachrichten (KlaZi-Modul)";
            this.TS_Nachrichten.Click += new System.EventHandler(this.TS_Nachrichten_Click);
            // 
            // klassenbuchBETAToolStripMenuItem
            // 
            this.klassenbuchBETAToolStripMenuItem.Name = "klassenbuchBETAToolStripMenuItem";
            this.klassenbuchBETAToolStripMenuItem.Size = new System.Drawing.Size(122, 20);
            this.klassenbuchBETAToolStripMenuItem.Text = "Klassenbuch (BETA)";
            this.klassenbuchBETAToolStripMenuItem.Click += new System.EventHandler(this.klassenbuchBETAToolStripMenuItem_Click);
            // 
            // webAppTestenToolStripMenuItem
            // 
            this.webAppTestenToolStripMenuItem.BackColor = System.Drawing.Color.Yellow;
            this.webAppTestenToolStripMenuItem.Name = "webAppTestenToolStripMenuItem";
            this.webAppTestenToolStripMenuItem.Size = new System.Drawing.Size(98, 20);
            this.webAppTestenToolStripMenuItem.Text = "WebAppTesten";
            this.webAppTestenToolStripMenuItem.Click += new System.EventHandler(this.webAppTestenToolStripMenuItem_Click);
            // 
            // cm_Klassen
            // 
            this.cm_Klassen.Font = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.World);
            this.cm_Klassen.ImageScalingSize = new System.Drawing.Size(20, 20);
            this.cm_Klassen.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.klasseHatGemeldetToolStripMenuItem,
            this.toolStripSeparator16,
            this.toolStripMenuItem1,
            this.fehltageInDenNMÜbertragenToolStripMenuItem,
            this.toolStripSeparator4,
            this.übersichtDerFehltageToolStripMenuItem,
            this.klassenberichtMitInfosToolStripMenuItem,
            this.klassenberichtZeitraumToolStripMenuItem,
            this.toolStripSeparator5,
            this.klassenberichtMitFehlendenEntschuldigungenToolStripMenuItem,
            this.klassenberichtMitFehlendenEntschuldigungenZeitraumToolStripMenuItem,
            this.toolStripSeparator17,
            this.schülerberichteZusammengefasstFürGanzeKlasseToolStripMenuItem,
            this.schülerberichteZusammengefasstFürGanzeKlassemitUnterschriftToolStripMenuItem,
            this.schülerberichteDetailiertFürGanzeKlasseToolStripMenuItem,
            this.toolStripSeparator11,
            this.fehltagestatistikToolStripMenuItem,
            this.entschuldigungenErfassenToolStripMenuItem,
            this.toolStripSeparator13,
            this.aUsdruckFürAlleKlassenToolStripMenuItem,
            this.toolStripSeparator18,
            this.toolStripMenuItem6,
            this.nachrichtAnKlasseToolStripMenuItem,
            this.nachrichtenFürKlassenAnzeigenToolStripMenuItem});
            this.cm_Klassen.Name = "cm_Klassen";
            this.cm_Klassen.Size = new System.Drawing.Size(436, 420);
            this.cm_Klassen.Opening += new System.ComponentModel.CancelEventHandler(this.cm_Klassen_Opening);
            // 
            // klasseHatGemeldetToolStripMenuItem
            // 
            this.klasseHatGemeldetToolStripMenuItem.Name = "klasseHatGemeldetToolStripMenuItem";
            this.klasseHatGemeldetToolStripMenuItem.Size = new System.Drawing.Size(435, 22);
            this.klasseHatGemeldetToolStripMenuItem.Text = "Klasse hat gemeldet umschalten";
            this.klasseHatGemeldetToolStripMenuItem.ToolTipText = "WIrkt sich nur aus, wenn für den aktuellen Tag noch keine Fehltmeldung erfasst wur" +
    "de!";
            this.klasseHatGemeldetToolStripMenuItem.Click += new System.EventHandler(this.klasseHatGemeldetToolStripMenuItem_Click);
            // 
            // toolStripSeparator16
            // 
            this.toolStripSeparator16.Name = "toolStripSeparator16";
            this.toolStripSeparator16.Size = new System.Drawing.Size(432, 6);
            // 
            // toolStripMenuItem1
            // 
            this.toolStripMenuItem1.Name = "toolStripMenuItem1";
            this.toolStripMenuItem1.Size = new System.Drawing.Size(435, 22);
            this.toolStripMenuItem1.Text = "Klasse Wochenansicht";
            this.toolStripMenuItem1.Click += new System.EventHandler(this.toolStripMenuItem1_Click);
            // 
            // fehltageInDenNMÜbertragenToolStripMenuItem
            // 
            this.fehltageInDenNMÜbertragenToolStripMenuItem.Name = "fehltageInDenNMÜbertragenToolStripMenuItem";
            this.fehltageInDenNMÜbertragenToolStripMenuItem.Size = new System.Drawing.Size(435, 22);
            this.fehltageInDenNMÜbertragenToolStripMenuItem.Text = "Fehltage in den NM übertragen";
            this.fehltageInDenNMÜbertragenToolStripMenuItem.Click += new System.EventHandler(this.fehltageInDenNMÜbertragenToolStripMenuItem_Click);
            // 
            // toolStripSeparator4
            // 
            this.toolStripSeparator4.Name = "toolStripSeparator4";
            this.toolStripSeparator4.Size = new System.Drawing.Size(432, 6);
            // 
            // übersichtDerFehltageToolStripMenuItem
            // 
            this.übersichtDerFehltageToolStripMenuItem.Name = "übersichtDerFehltageToolStripMenuItem";
            this.übersichtDerFehltageToolStripMenuItem.Size = new System.Drawing.Size(435, 22);
            this.übersichtDerFehltageToolStripMenuItem.Text = "Klassenbericht";
            this.übersichtDerFehltageToolStripMenuItem.Click += new System.EventHandler(this.übersichtDerFehltageToolStripMenuItem_Click);
            // 
            // klassenberichtMitInfosToolStripMenuItem
            // 
            this.klassenberichtMitInfosToolStripMenuItem.Name = "klassenberichtMitInfosToolStripMenuItem";
            this.klassenberichtMitInfosToolStripMenuItem.Size = new System.Drawing.Size(435, 22);
            this.klassenberichtMitInfosToolStripMenuItem.Text = "Klassenbericht mit Infos";
            this.klassenberichtMitInfosToolStripMenuItem.Click += new System.EventHandler(this.klassenberichtMitInfosToolStripMenuItem_Click);
            // 
            // klassenberichtZeitraumToolStripMenuItem
            // 
            this.klassenberichtZeitraumToolStripMenuItem.Name = "klassenberichtZeitraumToolStripMenuItem";
            this.klassenberichtZeitraumToolStripMenuItem.Size = new System.Drawing.Size(435, 22);
            this.klassenberichtZeitraumToolStripMenuItem.Text = "Klassenbericht (Zeitraum)";
            this.klassenberichtZeitraumToolStripMenuItem.Click += new System.EventHandler(this.klassenberichtZeitraumToolStripMenuItem_Click);
            // 
            // toolStripSeparator5
            // 
            this.toolStripSeparator5.Name = "toolStripSeparator5";
            this.toolStripSeparator5.Size = new System.Drawing.Size(432, 6);
            // 
            // klassenberichtMitFehlendenEntschuldigungenToolStripMenuItem
            // 
            this.klassenberichtMitFehlendenEntschuldigungenToolStripMenuItem.Name = "klassenberichtMitFehlendenEntschuldigungenToolStripMenuItem";
            this.klassenberichtMitFehlendenEntschuldigungenToolStripMenuItem.Size = new System.Drawing.Size(435, 22);
            this.klassenberichtMitFehlendenEntschuldigungenToolStripMenuItem.Text = "Klassenbericht mit fehlenden Entschuldigungen";
            this.klassenberichtMitFehlendenEntschuldigungenToolStripMenuItem.Click += new System.EventHandler(this.klassenberichtMitFehlendenEntschuldigungenToolStripMenuItem_Click);
            // 
            // klassenberichtMitFehlendenEntschuldigungenZeitraumToolStripMenuItem
            // 
            this.klassenberichtMitFehlendenEntschuldigungenZeitraumToolStripMenuItem.Name = "klassenberichtMitFehlendenEntschuldigungenZeitraumToolStripMenuItem";
            this.klassenberichtMitFehlendenEntschuldigungenZeitraumToolStripMenuItem.Size = new System.Drawing.Size(435, 22);
            this.klassenberichtMitFehlendenEntschuldigungenZeitraumToolStripMenuItem.Text = "Klassenbericht mit fehlenden Entschuldigungen (Zeitraum)";
            this.klassenberichtMitFehlendenEntschuldigungenZeitraumToolStripMenuItem.Click += new System.EventHandler(this.klassenberichtMitFehlendenEntschuldigungenZeitraumToolStripMenuItem_Click);
            // 
            // toolStripSeparator17
            // 
            this.toolStripSeparator17.Name = "toolStripSeparator17";
            this.toolStripSeparator17.Size = new System.Drawing.Size(432, 6);
            // 
            // schülerberichteZusammengefasstFürGanzeKlasseToolStripMenuItem
            // 
            this.schülerberichteZusammengefasstFürGanzeKlasseToolStripMenuItem.Name = "schülerberichteZusammengefasstFürGanzeKlasseToolStripMenuItem";
            this.schülerberichteZusammengefasstFürGanzeKlasseToolStripMenuItem.Size = new System.Drawing.Size(435, 22);
            this.schülerberichteZusammengefasstFürGanzeKlasseToolStripMenuItem.Text = "Schülerberichte zusammengefasst für ganze Klasse";
            this.schülerberichteZusammengefasstFürGanzeKlasseToolStripMenuItem.Click += new System.EventHandler(this.schülerberichteZusammengefasstFürGanzeKlasseToolStripMenuItem_Click);
            // 
            // schülerberichteZusammengefasstFürGanzeKlassemitUnterschriftToolStripMenuItem
            // 
            this.schülerberichteZusammengefasstFürGanzeKlassemitUnterschriftToolStripMenuItem.Name = "schülerberichteZusammengefasstFürGanzeKlassemitUnterschriftToolStripMenuItem";
            this.schülerberichteZusammengefasstFürGanzeKlassemitUnterschriftToolStripMenuItem.Size = new System.Drawing.Size(435, 22);
            this.schülerberichteZusammengefasstFürGanzeKlassemitUnterschriftToolStripMenuItem.Text = "Schülerberichte zusammengefasst für ganze Klasse (mit Unterschrift)";
            this.schülerberichteZusammengefasstFürGanzeKlassemitUnterschriftToolStripMenuItem.Click += new System.EventHandler(this.schülerberichteZusammengefasstFürGanzeKlassemitUnterschriftToolStripMenuItem_Click);
            // 
            // schülerberichteDetailiertFürGanzeKlasseToolStripMenuItem
            // 
            this.schülerberichteDetailiertFürGanzeKlasseToolStripMenuItem.Name = "schülerberichteDetailiertFürGanzeKlasseToolStripMenuItem";
            this.schülerberichteDetailiertFürGanzeKlasseToolStripMenuItem.Size = new System.Drawing.Size(435, 22);
            this.schülerberichteDetailiertFürGanzeKlasseToolStripMenuItem.Text = "Schülerberichte detailiert für ganze Klasse";
            this.schülerberichteDetailiertFürGanzeKlasseToolStripMenuItem.Click += new System.EventHandler(this.schülerberichteDetailiertFürGanzeKlasseToolStripMenuItem_Click);
            // 
            // toolStripSeparator11
            // 
            this.toolStripSeparator11.Name = "toolStripSeparator11";
            this.toolStripSeparator11.Size = new System.Drawing.Size(432, 6);
            // 
            // fehltagestatistikToolStripMenuItem
            // 
            this.fehltagestatistikToolStripMenuItem.Name = "fehltagestatistikToolStripMenuItem";
            this.fehltagestatistikToolStripMenuItem.Size = new System.Drawing.Size(435, 22);
            this.fehltagestatistikToolStripMenuItem.Text = "Fehltagestatistik";
            this.fehltagestatistikToolStripMenuItem.Click += new System.EventHandler(this.fehltagestatistikToolStripMenuItem_Click);
            // 
            // entschuldigungenErfassenToolStripMenuItem
            // 
            this.entschuldigungenErfassenToolStripMenuItem.Name = "entschuldigungenErfassenToolStripMenuItem";
            this.entschuldigungenErfassenToolStripMenuItem.Size = new System.Drawing.Size(435, 22);
            this.entschuldigungenErfassenToolStripMenuItem.Text = "Entschuldigungen erfassen (schnell abhaken)";
            this.entschuldigungenErfassenToolStripMenuItem.Click += new System.EventHandler(this.entschuldigungenErfassenToolStripMenuItem_Click);
            // 
            // toolStripSeparator13
            // 
            this.toolStripSeparator13.Name = "toolStripSeparator13";
            this.toolStripSeparator13.Size = new System.Drawing.Size(432, 6);
            // 
            // aUsdruckFürAlleKlassenToolStripMenuItem
            // 
            this.aUsdruckFürAlleKlassenToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.klassenberichtToolStripMenuItem,
            this.klassenberichtZeitraumToolStripMenuItem1,
            this.toolStripSeparator14,
            this.klassenberichtMitFehlendenEntschuldigungenToolStripMenuItem1,
            this.klassenberichtMitFehlendenEntschuldigungenZeitraumToolStripMenuItem1,
            this.toolStripSeparator15,
            this.fehltagestatistikToolStripMenuItem1});
            this.aUsdruckFürAlleKlassenToolStripMenuItem.Name = "aUsdruckFürAlleKlassenToolStripMenuItem";
            this.aUsdruckFürAlleKlassenToolStripMenuItem.Size = new System.Drawing.Size(435, 22);
            this.aUsdruckFürAlleKlassenToolStripMenuItem.Text = "Ausdruck für alle Klassen";
            // 
            // klassenberichtToolStripMenuItem
            // 
            this.klassenberichtToolStripMenuItem.Name = "klassenberichtToolStripMenuItem";
            this.klassenberichtToolStripMenuItem.Size = new System.Drawing.Size(385, 22);
            this.klassenberichtToolStripMenuItem.Text = "Klassenbericht";
            this.klassenberichtToolStripMenuItem.Click += new System.EventHandler(this.klassenberichtToolStripMenuItem_Click);
            // 
            // klassenberichtZeitraumToolStripMenuItem1
            // 
            this.klassenberichtZeitraumToolStripMenuItem1.Name = "klassenberichtZeitraumToolStripMenuItem1";
            this.klassenberichtZeitraumToolStripMenuItem1.Size = new System.Drawing.Size(385, 22);
            this.klassenberichtZeitraumToolStripMenuItem1.Text = "Klassenbericht (Zeitraum)";
            this.klassenberichtZeitraumToolStripMenuItem1.Click += new System.EventHandler(this.klassenberichtZeitraumToolStripMenuItem1_Click);
            // 
            // toolStripSeparator14
            // 
            this.toolStripSeparator14.Name = "toolStripSeparator14";
            this.toolStripSeparator14.Size = new System.Drawing.Size(382, 6);
            // 
            // klassenberichtMitFehlendenEntschuldigungenToolStripMenuItem1
            // 
            this.klassenberichtMitFehlendenEntschuldigungenToolStripMenuItem1.Name = "klassenberichtMitFehlendenEntschuldigungenToolStripMenuItem1";
            this.klassenberichtMitFehlendenEntschuldigungenToolStripMenuItem1.Size = new System.Drawing.Size(385, 22);
            this.klassenberichtMitFehlendenEntschuldigungenToolStripMenuItem1.Text = "Klassenbericht mit fehlenden Entschuldigungen";
            this.klassenberichtMitFehlendenEntschuldigungenToolStripMenuItem1.Click += new System.EventHandler(this.klassenberichtMitFehlendenEntschuldigungenToolStripMenuItem1_Click);
            // 
            // klassenberichtMitFehlendenEntschuldigungenZeitraumToolStripMenuItem1
            // 
            this.klassenberichtMitFehlendenEntschuldigungenZeitraumToolStripMenuItem1.Name = "klassenberichtMitFehlendenEntschuldigungenZeitraumToolStripMenuItem1";
            this.klassenberichtMitFehlendenEntschuldigungenZeitraumToolStripMenuItem1.Size = new System.Drawing.Size(385, 22);
            this.klassenberichtMitFehlendenEntschuldigungenZeitraumToolStripMenuItem1.Text = "Klassenbericht mit fehlenden Entschuldigungen (Zeitraum)";
            this.klassenberichtMitFehlendenEntschuldigungenZeitraumToolStripMenuItem1.Click += new System.EventHandler(this.klassenberichtMitFehlendenEntschuldigungenZeitraumToolStripMenuItem1_Click);
            // 
            // toolStripSeparator15
            // 
            this.toolStripSeparator15.Name = "toolStripSeparator15";
            this.toolStripSeparator15.Size = new System.Drawing.Size(382, 6);
            this.toolStripSeparator15.Visible = false;
            // 
            // fehltagestatistikToolStripMenuItem1
            // 
            this.fehltagestatistikToolStripMenuItem1.Name = "fehltagestatistikToolStripMenuItem1";
            this.fehltagestatistikToolStripMenuItem1.Size = new System.Drawing.Size(385, 22);
            this.fehltagestatistikToolStripMenuItem1.Text = "Fehltagestatistik";
            this.fehltagestatistikToolStripMenuItem1.Visible = false;
            // 
            // toolStripSeparator18
            // 
            this.toolStripSeparator18.Name = "toolStripSeparator18";
            this.toolStripSeparator18.Size = new System.Drawing.Size(432, 6);
            // 
            // toolStripMenuItem6
            // 
            this.toolStripMenuItem6.Enabled = false;
            this.toolStripMenuItem6.Name = "toolStripMenuItem6";
            this.toolStripMenuItem6.Size = new System.Drawing.Size(435, 22);
            this.toolStripMenuItem6.Text = "Nur mit Klassenzimmermodul nutzbar:";
            // 
            // nachrichtAnKlasseToolStripMenuItem
            // 
            this.nachrichtAnKlasseToolStripMenuItem.Name = "nachrichtAnKlasseToolStripMenuItem";
            this.nachrichtAnKlasseToolStripMenuItem.Size = new System.Drawing.Size(435, 22);
            this.nachrichtAnKlasseToolStripMenuItem.Text = "Nachricht an Klasse erstellen";
            this.nachrichtAnKlasseToolStripMenuItem.Click += new System.EventHandler(this.nachrichtAnKlasseToolStripMenuItem_Click);
            // 
            // nachrichtenFürKlassenAnzeigenToolStripMenuItem
            // 
            this.nachrichtenFürKlassenAnzeigenToolStripMenuItem.Name = "nachrichtenFürKlassenAnzeigenToolStripMenuItem";
            this.nachrichtenFürKlassenAnzeigenToolStripMenuItem.Size = new System.Drawing.Size(435, 22);
            this.nachrichtenFürKlassenAnzeigenToolStripMenuItem.Text = "Nachrichten für Klassen anzeigen";
            this.nachrichtenFürKlassenAnzeigenToolStripMenuItem.Click += new System.EventHandler(this.nachrichtenFürKlassenAnzeigenToolStripMenuItem_Click);
            // 
            // bs_klassen
            // 
            this.bs_klassen.AllowNew = false;
            this.bs_klassen.CurrentChanged += new System.EventHandler(this.bs_klassen_CurrentChanged);
            // 
            // bs_schueler
            // 
            this.bs_schueler.AllowNew = false;
            this.bs_schueler.DataSourceChanged += new System.EventHandler(this.bs_schueler_DataSourceChanged);
            // 
            // bs_absenzen
            // 
            this.bs_absenzen.AllowNew = false;
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.tabControl1);
            this.groupBox1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupBox1.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.groupBox1.Location = new System.Drawing.Point(309, 109);
            this.groupBox1.Margin = new System.Windows.Forms.Padding(4);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Padding = new System.Windows.Forms.Padding(4);
            this.groupBox1.Size = new System.Drawing.Size(297, 462);
            this.groupBox1.TabIndex = 12;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Erfassen";
            // 
            // tabControl1
            // 
            this.tabControl1.Controls.Add(this.tab_allgemein);
            this.tabControl1.Controls.Add(this.tab_Befreiung);
            this.tabControl1.Controls.Add(this.tab_Beurlaubung);
            this.tabControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControl1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tabControl1.Location = new System.Drawing.Point(4, 19);
            this.tabControl1.Margin = new System.Windows.Forms.Padding(4);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            this.tabControl1.Size = new System.Drawing.Size(289, 439);
            this.tabControl1.TabIndex = 1;
            this.tabControl1.SelectedIndexChanged += new System.EventHandler(this.tabControl1_SelectedIndexChanged);
            // 
            // tab_allgemein
            // 
            this.tab_allgemein.Controls.Add(this.btn_KS);
            this.tab_allgemein.Controls.Add(this.label3);
            this.tab_allgemein.Controls.Add(this.txt_bemerkung);
            this.tab_allgemein.Controls.Add(this.label2);
            this.tab_allgemein.Controls.Add(this.dtp_krankbis);
            this.tab_allgemein.Controls.Add(this.grpBox_Entschuldigungen);
            this.tab_allgemein.Controls.Add(this.btn_spaet);
            this.tab_allgemein.Controls.Add(this.btn_fehlt_Stundenweise);
            this.tab_allgemein.Controls.Add(this.btn_fehlt);
            this.tab_allgemein.Location = new System.Drawing.Point(4, 22);
            this.tab_allgemein.Margin = new System.Windows.Forms.Padding(4);
            this.tab_allgemein.Name = "tab_allgemein";
            this.tab_allgemein.Padding = new System.Windows.Forms.Padding(4);
            this.tab_allgemein.Size = new System.Drawing.Size(281, 413);
            this.tab_allgemein.TabIndex = 0;
            this.tab_allgemein.Text = "Allgemein";
            this.tab_allgemein.UseVisualStyleBackColor = true;
            // 
            // btn_KS
            // 
            this.btn_KS.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btn_KS.Location = new System.Drawing.Point(153, 195);
            this.btn_KS.Margin = new System.Windows.Forms.Padding(4);
            this.btn_KS.Name = "btn_KS";
            this.btn_KS.Size = new System.Drawing.Size(122, 35);
            this.btn_KS.TabIndex = 8;
            this.btn_KS.Text = "kommt später";
            this.btn_KS.UseVisualStyleBackColor = true;
            this.btn_KS.Click += new System.EventHandler(this.btn_KS_Click);
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(12, 311);
            this.label3.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(61, 13);
            this.label3.TabIndex = 7;
            this.label3.Text = "Bemerkung";
            // 
            // txt_bemerkung
            // 
            this.txt_bemerkung.Location = new System.Drawing.Point(16, 331);
            this.txt_bemerkung.Margin = new System.Windows.Forms.Padding(4);
            this.txt_bemerkung.Multiline = true;
            this.txt_bemerkung.Name = "txt_bemerkung";
            this.txt_bemerkung.Size = new System.Drawing.Size(259, 71);
            this.txt_bemerkung.TabIndex = 6;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label2.Location = new System.Drawing.Point(16, 9);
            this.label2.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(50, 13);
            this.label2.TabIndex = 5;
            this.label2.Text = "krank bis";
            // 
            // dtp_krankbis
            // 
            this.dtp_krankbis.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.dtp_krankbis.Location = new System.Drawing.Point(16, 28);
            this.dtp_krankbis.Margin = new System.Windows.Forms.Padding(4);
            this.dtp_krankbis.Name = "dtp_krankbis";
            this.dtp_krankbis.Size = new System.Drawing.Size(259, 20);
            this.dtp_krankbis.TabIndex = 4;
            this.dtp_krankbis.ValueChanged += new System.EventHandler(this.dtp_krankbis_ValueChanged);
            // 
            // grpBox_Entschuldigungen
            // 
            this.grpBox_Entschuldigungen.Controls.Add(this.label6);
            this.grpBox_Entschuldigungen.Controls.Add(this.btn_schrifltich);
            this.grpBox_Entschuldigungen.Controls.Add(this.btn_bote);
            this.grpBox_Entschuldigungen.Controls.Add(this.btn_email);
            this.grpBox_Entschuldigungen.Controls.Add(this.btn_fax);
            this.grpBox_Entschuldigungen.Controls.Add(this.btn_telefon);
            this.grpBox_Entschuldigungen.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.grpBox_Entschuldigungen.Location = new System.Drawing.Point(16, 58);
            this.grpBox_Entschuldigungen.Margin = new System.Windows.Forms.Padding(4);
            this.grpBox_Entschuldigungen.Name = "grpBox_Entschuldigungen";
            this.grpBox_Entschuldigungen.Padding = new System.Windows.Forms.Padding(4);
            this.grpBox_Entschuldigungen.Size = new System.Drawing.Size(117, 249);
            this.grpBox_Entschuldigungen.TabIndex = 3;
            this.grpBox_Entschuldigungen.TabStop = false;
            this.grpBox_Entschuldigungen.Text = "Entschuldigt";
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label6.Location = new System.Drawing.Point(8, 212);
            this.label6.MaximumSize = new System.Drawing.Size(100, 0);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(98, 26);
            this.label6.TabIndex = 3;
            this.label6.Text = "Stundenweise:         mit STRG-Taste";
            // 
            // btn_schrifltich
            // 
            this.btn_schrifltich.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btn_schrifltich.Location = new System.Drawing.Point(8, 176);
            this.btn_schrifltich.Margin = new System.Windows.Forms.Padding(4);
            this.btn_schrifltich.Name = "btn_schrifltich";
            this.btn_schrifltich.Size = new System.Drawing.Size(100, 28);
            this.btn_schrifltich.TabIndex = 2;
            this.btn_schrifltich.Text = "schriftlich";
            this.btn_schrifltich.UseVisualStyleBackColor = true;
            this.btn_schrifltich.Click += new System.EventHandler(this.btn_schrifltich_Click);
            // 
            // btn_bote
            // 
            this.btn_bote.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btn_bote.Location = new System.Drawing.Point(8, 140);
            this.btn_bote.Margin = new System.Windows.Forms.Padding(4);
            this.btn_bote.Name = "btn_bote";
            this.btn_bote.Size = new System.Drawing.Size(100, 28);
            this.btn_bote.TabIndex = 2;
            this.btn_bote.Text = "Bote";
            this.btn_bote.UseVisualStyleBackColor = true;
            this.btn_bote.Click += new System.EventHandler(this.btn_bote_Click);
            // 
            // btn_email
            // 
            this.btn_email.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btn_email.Location = new System.Drawing.Point(8, 105);
            this.btn_email.Margin = new System.Windows.Forms.Padding(4);
            this.btn_email.Name = "btn_email";
            this.btn_email.Size = new System.Drawing.Size(100, 28);
            this.btn_email.TabIndex = 2;
            this.btn_email.Text = "E-Mail";
            this.btn_email.UseVisualStyleBackColor = true;
            this.btn_email.Click += new System.EventHandler(this.btn_email_Click);
            // 
            // btn_fax
            // 
            this.btn_fax.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btn_fax.Location = new System.Drawing.Point(8, 69);
            this.btn_fax.Margin = new System.Windows.Forms.Padding(4);
            this.btn_fax.Name = "btn_fax";
            this.btn_fax.Size = new System.Drawing.Size(100, 28);
            this.btn_fax.TabIndex = 2;
            this.btn_fax.Text = "Fax";
            this.btn_fax.UseVisualStyleBackColor = true;
            this.btn_fax.Click += new System.EventHandler(this.btn_fax_Click);
            // 
            // btn_telefon
            // 
            this.btn_telefon.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btn_telefon.Location = new System.Drawing.Point(8, 33);
            this.btn_telefon.Margin = new System.Windows.Forms.Padding(4);
            this.btn_telefon.Name = "btn_telefon";
            this.btn_telefon.Size = new System.Drawing.Size(100, 28);
            this.btn_telefon.TabIndex = 2;
            this.btn_telefon.Text = "Telefon";
            this.btn_telefon.UseVisualStyleBackColor = true;
            this.btn_telefon.Click += new System.EventHandler(this.btn_telefon_Click);
            // 
            // btn_spaet
            // 
            this.btn_spaet.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btn_spaet.Location = new System.Drawing.Point(153, 238);
            this.btn_spaet.Margin = new System.Windows.Forms.Padding(4);
            this.btn_spaet.Name = "btn_spaet";
            this.btn_spaet.Size = new System.Drawing.Size(122, 35);
            this.btn_spaet.TabIndex = 1;
            this.btn_spaet.Text = "Verspätung";
            this.btn_spaet.UseVisualStyleBackColor = true;
            this.btn_spaet.Click += new System.EventHandler(this.btn_spaet_Click_1);
            // 
            // btn_fehlt_Stundenweise
            // 
            this.btn_fehlt_Stundenweise.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btn_fehlt_Stundenweise.Location = new System.Drawing.Point(153, 132);
            this.btn_fehlt_Stundenweise.Margin = new System.Windows.Forms.Padding(4);
            this.btn_fehlt_Stundenweise.Name = "btn_fehlt_Stundenweise";
            this.btn_fehlt_Stundenweise.Size = new System.Drawing.Size(122, 35);
            this.btn_fehlt_Stundenweise.TabIndex = 1;
            this.btn_fehlt_Stundenweise.Text = "fehlt einzelne Stunden";
            this.btn_fehlt_Stundenweise.UseVisualStyleBackColor = true;
            this.btn_fehlt_Stundenweise.Click += new System.EventHandler(this.btn_fehlt_Stundenweise_Click);
            // 
            // btn_fehlt
            // 
            this.btn_fehlt.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btn_fehlt.Location = new System.Drawing.Point(153, 89);
            this.btn_fehlt.Margin = new System.Windows.Forms.Padding(4);
            this.btn_fehlt.Name = "btn_fehlt";
            this.btn_fehlt.Size = new System.Drawing.Size(122, 35);
            this.btn_fehlt.TabIndex = 1;
            this.btn_fehlt.Text = "fehlt";
            this.btn_fehlt.UseVisualStyleBackColor = true;
            this.btn_fehlt.Click += new System.EventHandler(this.btn_fehlt_Click);
            // 
            // tab_Befreiung
            // 
            this.tab_Befreiung.Controls.Add(this.label8);
            this.tab_Befreiung.Controls.Add(this.chk_bef_zeit_uebernehmen);
            this.tab_Befreiung.Controls.Add(this.label5);
            this.tab_Befreiung.Controls.Add(this.btn_befreiung);
            this.tab_Befreiung.Controls.Add(this.tb_Befreiung);
            this.tab_Befreiung.Controls.Add(this.label4);
            this.tab_Befreiung.Controls.Add(this.mtb_befreitab);
            this.tab_Befreiung.Controls.Add(this.btn_jetzt);
            this.tab_Befreiung.Location = new System.Drawing.Point(4, 22);
            this.tab_Befreiung.Margin = new System.Windows.Forms.Padding(4);
            this.tab_Befreiung.Name = "tab_Befreiung";
            this.tab_Befreiung.Padding = new System.Windows.Forms.Padding(4);
            this.tab_Befreiung.Size = new System.Drawing.Size(281, 413);
            this.tab_Befreiung.TabIndex = 1;
            this.tab_Befreiung.Text = "Befreiung";
            this.tab_Befreiung.UseVisualStyleBackColor = true;
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label8.Location = new System.Drawing.Point(20, 369);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(224, 13);
            this.label8.TabIndex = 10;
            this.label8.Text = "Strg-Taste für Druckvorschau gedrückt halten";
            // 
            // chk_bef_zeit_uebernehmen
            // 
            this.chk_bef_zeit_uebernehmen.AutoSize = true;
            this.chk_bef_zeit_uebernehmen.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chk_bef_zeit_uebernehmen.Location = new System.Drawing.Point(23, 59);
            this.chk_bef_zeit_uebernehmen.Name = "chk_bef_zeit_uebernehmen";
            this.chk_bef_zeit_uebernehmen.Size = new System.Drawing.Size(174, 17);
            this.chk_bef_zeit_uebernehmen.TabIndex = 9;
            this.chk_bef_zeit_uebernehmen.Text = "Zeit in Bemerkung übernehmen";
            this.chk_bef_zeit_uebernehmen.UseVisualStyleBackColor = true;
            this.chk_bef_zeit_uebernehmen.Visible = false;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label5.Location = new System.Drawing.Point(19, 86);
            this.label5.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(61, 13);
            this.label5.TabIndex = 8;
            this.label5.Text = "Bemerkung";
            // 
            // btn_befreiung
            // 
            this.btn_befreiung.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btn_befreiung.Location = new System.Drawing.Point(19, 306);
            this.btn_befreiung.Name = "btn_befreiung";
            this.btn_befreiung.Size = new System.Drawing.Size(147, 60);
            this.btn_befreiung.TabIndex = 4;
            this.btn_befreiung.Text = "Befreiung ausstellen";
            this.tt_Absenzen.SetToolTip(this.btn_befreiung, resources.GetString("btn_befreiung.ToolTip"));
            this.btn_befreiung.UseVisualStyleBackColor = true;
            this.btn_befreiung.Click += new System.EventHandler(this.btn_befreiung_Click);
            // 
            // tb_Befreiung
            // 
            this.tb_Befreiung.Location = new System.Drawing.Point(19, 105);
            this.tb_Befreiung.Multiline = true;
            this.tb_Befreiung.Name = "tb_Befreiung";
            this.tb_Befreiung.Size = new System.Drawing.Size(257, 195);
            this.tb_Befreiung.TabIndex = 3;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label4.Location = new System.Drawing.Point(16, 8);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(61, 13);
            this.label4.TabIndex = 2;
            this.label4.Text = "Befreien ab";
            // 
            // mtb_befreitab
            // 
            this.mtb_befreitab.Location = new System.Drawing.Point(16, 29);
            this.mtb_befreitab.Mask = "90:00";
            this.mtb_befreitab.Name = "mtb_befreitab";
            this.mtb_befreitab.Size = new System.Drawing.Size(45, 20);
            this.mtb_befreitab.TabIndex = 1;
            this.mtb_befreitab.ValidatingType = typeof(System.DateTime);
            // 
            // btn_jetzt
            // 
            this.btn_jetzt.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btn_jetzt.Location = new System.Drawing.Point(76, 29);
            this.btn_jetzt.Name = "btn_jetzt";
            this.btn_jetzt.Size = new System.Drawing.Size(75, 23);
            this.btn_jetzt.TabIndex = 0;
            this.btn_jetzt.Text = "Jetzt";
            this.btn_jetzt.UseVisualStyleBackColor = true;
            this.btn_jetzt.Click += new System.EventHandler(this.btn_jetzt_Click);
            // 
            // tab_Beurlaubung
            // 
            this.tab_Beurlaubung.Controls.Add(this.btn_Sammelbeurlaubung);
            this.tab_Beurlaubung.Controls.Add(this.groupBox4);
            this.tab_Beurlaubung.Location = new System.Drawing.Point(4, 22);
            this.tab_Beurlaubung.Margin = new System.Windows.Forms.Padding(4);
            this.tab_Beurlaubung.Name = "tab_Beurlaubung";
            this.tab_Beurlaubung.Size = new System.Drawing.Size(281, 413);
            this.tab_Beurlaubung.TabIndex = 2;
            this.tab_Beurlaubung.Text = "Beurlaubung";
            this.tab_Beurlaubung.UseVisualStyleBackColor = true;
            // 
            // btn_Sammelbeurlaubung
            // 
            this.btn_Sammelbeurlaubung.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btn_Sammelbeurlaubung.Location = new System.Drawing.Point(13, 372);
            this.btn_Sammelbeurlaubung.Name = "btn_Sammelbeurlaubung";
            this.btn_Sammelbeurlaubung.Size = new System.Drawing.Size(262, 26);
            this.btn_Sammelbeurlaubung.TabIndex = 1;
            this.btn_Sammelbeurlaubung.Text = "detailierte /  Sammelbeurlaubung erfassen";
            this.btn_Sammelbeurlaubung.UseVisualStyleBackColor = true;
            this.btn_Sammelbeurlaubung.Click += new System.EventHandler(this.btn_Sammelbeurlaubung_Click);
            // 
            // groupBox4
            // 
            this.groupBox4.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBox4.Controls.Add(this.chk_BEU_SE);
            this.groupBox4.Controls.Add(this.chk_InternAbwesend);
            this.groupBox4.Controls.Add(this.btn_alle);
            this.groupBox4.Controls.Add(this.btn_keiner);
            this.groupBox4.Controls.Add(this.btn_Nachmittag);
            this.groupBox4.Controls.Add(this.btn_vormittag);
            this.groupBox4.Controls.Add(this.label9);
            this.groupBox4.Controls.Add(this.chk_Beu_12);
            this.groupBox4.Controls.Add(this.chk_Beu_11);
            this.groupBox4.Controls.Add(this.chk_Beu_10);
            this.groupBox4.Controls.Add(this.chk_Beu_09);
            this.groupBox4.Controls.Add(this.chk_Beu_08);
            this.groupBox4.Controls.Add(this.chk_Beu_07);
            this.groupBox4.Controls.Add(this.chk_Beu_06);
            this.groupBox4.Controls.Add(this.chk_Beu_05);
            this.groupBox4.Controls.Add(this.chk_Beu_04);
            this.groupBox4.Controls.Add(this.chk_Beu_03);
            this.groupBox4.Controls.Add(this.chk_Beu_02);
            this.groupBox4.Controls.Add(this.chk_Beu_01);
            this.groupBox4.Controls.Add(this.label7);
            this.groupBox4.Controls.Add(this.tb_Beurlaubung);
            this.groupBox4.Controls.Add(this.btn_einfache_Beurlaubung);
            this.groupBox4.Controls.Add(this.dtp_Beurlaubung);
            this.groupBox4.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.groupBox4.Location = new System.Drawing.Point(4, 13);
            this.groupBox4.Name = "groupBox4";
            this.groupBox4.Size = new System.Drawing.Size(276, 353);
            this.groupBox4.TabIndex = 0;
            this.groupBox4.TabStop = false;
            this.groupBox4.Text = "einzelner Tag";
            // 
            // chk_BEU_SE
            // 
            this.chk_BEU_SE.AutoSize = true;
            this.chk_BEU_SE.Location = new System.Drawing.Point(13, 209);
            this.chk_BEU_SE.Name = "chk_BEU_SE";
            this.chk_BEU_SE.Size = new System.Drawing.Size(72, 17);
            this.chk_BEU_SE.TabIndex = 23;
            this.chk_BEU_SE.Text = "gilt als SE";
            this.tt_Absenzen.SetToolTip(this.chk_BEU_SE, "Standardeinstellung kann in den Optionen geändert werden");
            this.chk_BEU_SE.UseVisualStyleBackColor = true;
            // 
            // chk_InternAbwesend
            // 
            this.chk_InternAbwesend.AutoSize = true;
            this.chk_InternAbwesend.Location = new System.Drawing.Point(150, 209);
            this.chk_InternAbwesend.Name = "chk_InternAbwesend";
            this.chk_InternAbwesend.Size = new System.Drawing.Size(106, 17);
            this.chk_InternAbwesend.TabIndex = 22;
            this.chk_InternAbwesend.Text = "Intern Abwesend";
            this.tt_Absenzen.SetToolTip(this.chk_InternAbwesend, "\"Intern abwesend\" zählt für die Statistik nicht als Fehltag");
            this.chk_InternAbwesend.UseVisualStyleBackColor = true;
            // 
            // btn_alle
            // 
            this.btn_alle.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btn_alle.Location = new System.Drawing.Point(198, 134);
            this.btn_alle.Name = "btn_alle";
            this.btn_alle.Size = new System.Drawing.Size(70, 23);
            this.btn_alle.TabIndex = 21;
            this.btn_alle.Text = "alle";
            this.btn_alle.UseVisualStyleBackColor = true;
            this.btn_alle.Click += new System.EventHandler(this.btn_alle_Click);
            // 
            // btn_keiner
            // 
            this.btn_keiner.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btn_keiner.Location = new System.Drawing.Point(198, 163);
            this.btn_keiner.Name = "btn_keiner";
            this.btn_keiner.Size = new System.Drawing.Size(70, 23);
            this.btn_keiner.TabIndex = 20;
            this.btn_keiner.Text = "keine";
            this.btn_keiner.UseVisualStyleBackColor = true;
            this.btn_keiner.Click += new System.EventHandler(this.btn_keiner_Click);
            // 
            // btn_Nachmittag
            // 
            this.btn_Nachmittag.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btn_Nachmittag.Location = new System.Drawing.Point(198, 105);
            this.btn_Nachmittag.Name = "btn_Nachmittag";
            this.btn_Nachmittag.Size = new System.Drawing.Size(70, 23);
            this.btn_Nachmittag.TabIndex = 19;
            this.btn_Nachmittag.Text = "Nachmittag";
            this.btn_Nachmittag.UseVisualStyleBackColor = true;
            this.btn_Nachmittag.Click += new System.EventHandler(this.btn_Nachmittag_Click);
            // 
            // btn_vormittag
            // 
            this.btn_vormittag.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btn_vormittag.Location = new System.Drawing.Point(198, 76);
            this.btn_vormittag.Name = "btn_vormittag";
            this.btn_vormittag.Size = new System.Drawing.Size(70, 23);
            this.btn_vormittag.TabIndex = 18;
            this.btn_vormittag.Text = "Vormittag";
            this.btn_vormittag.UseVisualStyleBackColor = true;
            this.btn_vormittag.Click += new System.EventHandler(this.btn_vormittag_Click);
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label9.Location = new System.Drawing.Point(8, 337);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(224, 13);
            this.label9.TabIndex = 16;
            this.label9.Text = "Strg-Taste für Druckvorschau gedrückt halten";
            // 
            // chk_Beu_12
            // 
            this.chk_Beu_12.AutoSize = true;
            this.chk_Beu_12.Checked = true;
            this.chk_Beu_12.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chk_Beu_12.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chk_Beu_12.Location = new System.Drawing.Point(113, 186);
            this.chk_Beu_12.Name = "chk_Beu_12";
            this.chk_Beu_12.Size = new System.Drawing.Size(78, 17);
            this.chk_Beu_12.TabIndex = 4;
            this.chk_Beu_12.Text = "12. Stunde";
            this.chk_Beu_12.UseVisualStyleBackColor = true;
            // 
            // chk_Beu_11
            // 
            this.chk_Beu_11.AutoSize = true;
            this.chk_Beu_11.Checked = true;
            this.chk_Beu_11.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chk_Beu_11.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chk_Beu_11.Location = new System.Drawing.Point(113, 163);
            this.chk_Beu_11.Name = "chk_Beu_11";
            this.chk_Beu_11.Size = new System.Drawing.Size(78, 17);
            this.chk_Beu_11.TabIndex = 5;
            this.chk_Beu_11.Text = "11. Stunde";
            this.chk_Beu_11.UseVisualStyleBackColor = true;
            // 
            // chk_Beu_10
            // 
            this.chk_Beu_10.AutoSize = true;
            this.chk_Beu_10.Checked = true;
            this.chk_Beu_10.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chk_Beu_10.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chk_Beu_10.Location = new System.Drawing.Point(113, 140);
            this.chk_Beu_10.Name = "chk_Beu_10";
            this.chk_Beu_10.Size = new System.Drawing.Size(78, 17);
            this.chk_Beu_10.TabIndex = 6;
            this.chk_Beu_10.Text = "10. Stunde";
            this.chk_Beu_10.UseVisualStyleBackColor = true;
            // 
            // chk_Beu_09
            // 
            this.chk_Beu_09.AutoSize = true;
            this.chk_Beu_09.Checked = true;
            this.chk_Beu_09.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chk_Beu_09.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chk_Beu_09.Location = new System.Drawing.Point(113, 117);
            this.chk_Beu_09.Name = "chk_Beu_09";
            this.chk_Beu_09.Size = new System.Drawing.Size(72, 17);
            this.chk_Beu_09.TabIndex = 7;
            this.chk_Beu_09.Text = "9. Stunde";
            this.chk_Beu_09.UseVisualStyleBackColor = true;
            // 
            // chk_Beu_08
            // 
            this.chk_Beu_08.AutoSize = true;
            this.chk_Beu_08.Checked = true;
            this.chk_Beu_08.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chk_Beu_08.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chk_Beu_08.Location = new System.Drawing.Point(113, 94);
            this.chk_Beu_08.Name = "chk_Beu_08";
            this.chk_Beu_08.Size = new System.Drawing.Size(72, 17);
            this.chk_Beu_08.TabIndex = 8;
            this.chk_Beu_08.Text = "8. Stunde";
            this.chk_Beu_08.UseVisualStyleBackColor = true;
            // 
            // chk_Beu_07
            // 
            this.chk_Beu_07.AutoSize = true;
            this.chk_Beu_07.Checked = true;
            this.chk_Beu_07.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chk_Beu_07.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chk_Beu_07.Location = new System.Drawing.Point(113, 71);
            this.chk_Beu_07.Name = "chk_Beu_07";
            this.chk_Beu_07.Size = new System.Drawing.Size(72, 17);
            this.chk_Beu_07.TabIndex = 9;
            this.chk_Beu_07.Text = "7. Stunde";
            this.chk_Beu_07.UseVisualStyleBackColor = true;
            // 
            // chk_Beu_06
            // 
            this.chk_Beu_06.AutoSize = true;
            this.chk_Beu_06.Checked = true;
            this.chk_Beu_06.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chk_Beu_06.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chk_Beu_06.Location = new System.Drawing.Point(9, 186);
            this.chk_Beu_06.Name = "chk_Beu_06";
            this.chk_Beu_06.Size = new System.Drawing.Size(72, 17);
            this.chk_Beu_06.TabIndex = 10;
            this.chk_Beu_06.Text = "6. Stunde";
            this.chk_Beu_06.UseVisualStyleBackColor = true;
            // 
            // chk_Beu_05
            // 
            this.chk_Beu_05.AutoSize = true;
            this.chk_Beu_05.Checked = true;
            this.chk_Beu_05.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chk_Beu_05.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chk_Beu_05.Location = new System.Drawing.Point(9, 163);
            this.chk_Beu_05.Name = "chk_Beu_05";
            this.chk_Beu_05.Size = new System.Drawing.Size(72, 17);
            this.chk_Beu_05.TabIndex = 11;
            this.chk_Beu_05.Text = "5. Stunde";
            this.chk_Beu_05.UseVisualStyleBackColor = true;
            // 
            // chk_Beu_04
            // 
            this.chk_Beu_04.AutoSize = true;
            this.chk_Beu_04.Checked = true;
            this.chk_Beu_04.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chk_Beu_04.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chk_Beu_04.Location = new System.Drawing.Point(9, 140);
            this.chk_Beu_04.Name = "chk_Beu_04";
            this.chk_Beu_04.Size = new System.Drawing.Size(72, 17);
            this.chk_Beu_04.TabIndex = 12;
            this.chk_Beu_04.Text = "4. Stunde";
            this.chk_Beu_04.UseVisualStyleBackColor = true;
            // 
            // chk_Beu_03
            // 
            this.chk_Beu_03.AutoSize = true;
            this.chk_Beu_03.Checked = true;
            this.chk_Beu_03.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chk_Beu_03.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chk_Beu_03.Location = new System.Drawing.Point(9, 117);
            this.chk_Beu_03.Name = "chk_Beu_03";
            this.chk_Beu_03.Size = new System.Drawing.Size(72, 17);
            this.chk_Beu_03.TabIndex = 13;
            this.chk_Beu_03.Text = "3. Stunde";
            this.chk_Beu_03.UseVisualStyleBackColor = true;
            // 
            // chk_Beu_02
            // 
            this.chk_Beu_02.AutoSize = true;
            this.chk_Beu_02.Checked = true;
            this.chk_Beu_02.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chk_Beu_02.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chk_Beu_02.Location = new System.Drawing.Point(9, 94);
            this.chk_Beu_02.Name = "chk_Beu_02";
            this.chk_Beu_02.Size = new System.Drawing.Size(75, 17);
            this.chk_Beu_02.TabIndex = 14;
            this.chk_Beu_02.Text = "2.  Stunde";
            this.chk_Beu_02.UseVisualStyleBackColor = true;
            // 
            // chk_Beu_01
            // 
            this.chk_Beu_01.AutoSize = true;
            this.chk_Beu_01.Checked = true;
            this.chk_Beu_01.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chk_Beu_01.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chk_Beu_01.Location = new System.Drawing.Point(9, 71);
            this.chk_Beu_01.Name = "chk_Beu_01";
            this.chk_Beu_01.Size = new System.Drawing.Size(72, 17);
            this.chk_Beu_01.TabIndex = 15;
            this.chk_Beu_01.Text = "1. Stunde";
            this.chk_Beu_01.UseVisualStyleBackColor = true;
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label7.Location = new System.Drawing.Point(8, 52);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(152, 13);
            this.label7.TabIndex = 3;
            this.label7.Text = "betroffene Stunden auswählen";
            // 
            // tb_Beurlaubung
            // 
            this.tb_Beurlaubung.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tb_Beurlaubung.Location = new System.Drawing.Point(13, 232);
            this.tb_Beurlaubung.Multiline = true;
            this.tb_Beurlaubung.Name = "tb_Beurlaubung";
            this.tb_Beurlaubung.Size = new System.Drawing.Size(257, 70);
            this.tb_Beurlaubung.TabIndex = 2;
            // 
            // btn_einfache_Beurlaubung
            // 
            this.btn_einfache_Beurlaubung.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btn_einfache_Beurlaubung.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btn_einfache_Beurlaubung.Location = new System.Drawing.Point(9, 308);
            this.btn_einfache_Beurlaubung.Name = "btn_einfache_Beurlaubung";
            this.btn_einfache_Beurlaubung.Size = new System.Drawing.Size(262, 26);
            this.btn_einfache_Beurlaubung.TabIndex = 1;
            this.btn_einfache_Beurlaubung.Text = "Beurlaubung ausstellen";
            this.tt_Absenzen.SetToolTip(this.btn_einfache_Beurlaubung, resources.GetString("btn_einfache_Beurlaubung.ToolTip"));
            this.btn_einfache_Beurlaubung.UseVisualStyleBackColor = true;
            this.btn_einfache_Beurlaubung.Click += new System.EventHandler(this.btn_einfache_Beurlaubung_Click);
            // 
            // dtp_Beurlaubung
            // 
            this.dtp_Beurlaubung.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.dtp_Beurlaubung.Location = new System.Drawing.Point(11, 21);
            this.dtp_Beurlaubung.Name = "dtp_Beurlaubung";
            this.dtp_Beurlaubung.Size = new System.Drawing.Size(230, 20);
            this.dtp_Beurlaubung.TabIndex = 0;
            // 
            // dtp_Anzeige
            // 
            this.dtp_Anzeige.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.dtp_Anzeige.Location = new System.Drawing.Point(7, 27);
            this.dtp_Anzeige.Margin = new System.Windows.Forms.Padding(4);
            this.dtp_Anzeige.Name = "dtp_Anzeige";
            this.dtp_Anzeige.Size = new System.Drawing.Size(196, 20);
            this.dtp_Anzeige.TabIndex = 13;
            this.dtp_Anzeige.ValueChanged += new System.EventHandler(this.dateTimePicker1_ValueChanged);
            // 
            // checkBox1
            // 
            this.checkBox1.AutoSize = true;
            this.checkBox1.Checked = true;
            this.checkBox1.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBox1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.checkBox1.Location = new System.Drawing.Point(14, 55);
            this.checkBox1.Margin = new System.Windows.Forms.Padding(4);
            this.checkBox1.Name = "checkBox1";
            this.checkBox1.Size = new System.Drawing.Size(121, 17);
            this.checkBox1.TabIndex = 15;
            this.checkBox1.Text = "nur gewählte Klasse";
            this.tt_Absenzen.SetToolTip(this.checkBox1, "Der Standardwert für diesen Haken kann auch in den Optionen gesetzt werden\r\n");
            this.checkBox1.UseVisualStyleBackColor = true;
            this.checkBox1.CheckedChanged += new System.EventHandler(this.checkBox1_CheckedChanged);
            // 
            // cm_Absenzen
            // 
            this.cm_Absenzen.ImageScalingSize = new System.Drawing.Size(20, 20);
            this.cm_Absenzen.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.schülerdatenAnzeigenToolStripMenuItem1,
            this.schülerberichtAnzeigenToolStripMenuItem,
            this.schülerberichtAnzeigenDetailsToolStripMenuItem1,
            this.jetztGekommenToolStripMenuItem,
            this.toolStripMenuItem4,
            this.zusatzinfoEintragenToolStripMenuItem});
            this.cm_Absenzen.Name = "cm_Absenzen";
            this.cm_Absenzen.Size = new System.Drawing.Size(307, 136);
            // 
            // schülerdatenAnzeigenToolStripMenuItem1
            // 
            this.schülerdatenAnzeigenToolStripMenuItem1.Name = "schülerdatenAnzeigenToolStripMenuItem1";
            this.schülerdatenAnzeigenToolStripMenuItem1.Size = new System.Drawing.Size(306, 22);
            this.schülerdatenAnzeigenToolStripMenuItem1.Text = "Schülerdaten anzeigen";
            this.schülerdatenAnzeigenToolStripMenuItem1.Click += new System.EventHandler(this.schülerdatenAnzeigenToolStripMenuItem1_Click);
            // 
            // schülerberichtAnzeigenToolStripMenuItem
            // 
            this.schülerberichtAnzeigenToolStripMenuItem.Name = "schülerberichtAnzeigenToolStripMenuItem";
            this.schülerberichtAnzeigenToolStripMenuItem.Size = new System.Drawing.Size(306, 22);
            this.schülerberichtAnzeigenToolStripMenuItem.Text = "Schülerbericht anzeigen (zusammengefasst)";
            this.schülerberichtAnzeigenToolStripMenuItem.Click += new System.EventHandler(this.CMAbsenz_schülerberichtAnzeigenErgebnisToolStripMenuItem_Click);
            // 
            // schülerberichtAnzeigenDetailsToolStripMenuItem1
            // 
            this.schülerberichtAnzeigenDetailsToolStripMenuItem1.Name = "schülerberichtAnzeigenDetailsToolStripMenuItem1";
            this.schülerberichtAnzeigenDetailsToolStripMenuItem1.Size = new System.Drawing.Size(306, 22);
            this.schülerberichtAnzeigenDetailsToolStripMenuItem1.Text = "Schülerbericht anzeigen (Details)";
            this.schülerberichtAnzeigenDetailsToolStripMenuItem1.Click += new System.EventHandler(this.CMAbsenz_schülerberichtAnzeigenDetailsToolStripMenuItem1_Click);
            // 
            // jetztGekommenToolStripMenuItem
            // 
            this.jetztGekommenToolStripMenuItem.Name = "jetztGekommenToolStripMenuItem";
            this.jetztGekommenToolStripMenuItem.Size = new System.Drawing.Size(306, 22);
            this.jetztGekommenToolStripMenuItem.Text = "jetzt gekommen";
            this.jetztGekommenToolStripMenuItem.Click += new System.EventHandler(this.jetztGekommenToolStripMenuItem_Click);
            // 
            // toolStripMenuItem4
            // 
            this.toolStripMenuItem4.Name = "toolStripMenuItem4";
            this.toolStripMenuItem4.Size = new System.Drawing.Size(306, 22);
            this.toolStripMenuItem4.Text = "InternAbwesend umschalten";
            this.toolStripMenuItem4.Click += new System.EventHandler(this.toolStripMenuItem4_Click);
            // 
            // zusatzinfoEintragenToolStripMenuItem
            // 
            this.zusatzinfoEintragenToolStripMenuItem.Name = "zusatzinfoEintragenToolStripMenuItem";
            this.zusatzinfoEintragenToolStripMenuItem.Size = new System.Drawing.Size(306, 22);
            this.zusatzinfoEintragenToolStripMenuItem.Text = "Zusatzinfo Eintragen";
            this.zusatzinfoEintragenToolStripMenuItem.Click += new System.EventHandler(this.zusatzinfoEintragenToolStripMenuItem_Click);
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.tabControl2);
            this.groupBox2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupBox2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.groupBox2.Location = new System.Drawing.Point(309, 579);
            this.groupBox2.Margin = new System.Windows.Forms.Padding(4);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Padding = new System.Windows.Forms.Padding(4);
            this.tableLayoutPanel2.SetRowSpan(this.groupBox2, 2);
            this.groupBox2.Size = new System.Drawing.Size(297, 60);
            this.groupBox2.TabIndex = 17;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "Sonstiges";
            // 
            // tabControl2
            // 
            this.tabControl2.Controls.Add(this.tab_spaet);
            this.tabControl2.Controls.Add(this.tab_san);
            this.tabControl2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControl2.Location = new System.Drawing.Point(4, 17);
            this.tabControl2.Margin = new System.Windows.Forms.Padding(4);
            this.tabControl2.Name = "tabControl2";
            this.tabControl2.SelectedIndex = 0;
            this.tabControl2.Size = new System.Drawing.Size(289, 39);
            this.tabControl2.TabIndex = 0;
            // 
            // tab_spaet
            // 
            this.tab_spaet.Controls.Add(this.lb_spaet);
            this.tab_spaet.Location = new System.Drawing.Point(4, 22);
            this.tab_spaet.Margin = new System.Windows.Forms.Padding(4);
            this.tab_spaet.Name = "tab_spaet";
            this.tab_spaet.Padding = new System.Windows.Forms.Padding(4);
            this.tab_spaet.Size = new System.Drawing.Size(281, 13);
            this.tab_spaet.TabIndex = 1;
            this.tab_spaet.Text = "Verspätungen";
            this.tab_spaet.UseVisualStyleBackColor = true;
            // 
            // lb_spaet
            // 
            this.lb_spaet.ContextMenuStrip = this.cm_Verspaetungen;
            this.lb_spaet.DataSource = this.bs_spaet;
            this.lb_spaet.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lb_spaet.FormattingEnabled = true;
            this.lb_spaet.Location = new System.Drawing.Point(4, 4);
            this.lb_spaet.Name = "lb_spaet";
            this.lb_spaet.Size = new System.Drawing.Size(273, 5);
            this.lb_spaet.TabIndex = 0;
            this.lb_spaet.MouseDown += new System.Windows.Forms.MouseEventHandler(this.lb_spaet_MouseDown);
            // 
            // cm_Verspaetungen
            // 
            this.cm_Verspaetungen.ImageScalingSize = new System.Drawing.Size(20, 20);
            this.cm_Verspaetungen.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.verspätungLöschenToolStripMenuItem});
            this.cm_Verspaetungen.Name = "cm_Verspaetungen";
            this.cm_Verspaetungen.Size = new System.Drawing.Size(178, 26);
            this.cm_Verspaetungen.Opening += new System.ComponentModel.CancelEventHandler(this.cm_Verspaetungen_Opening);
            // 
            // verspätungLöschenToolStripMenuItem
            // 
            this.verspätungLöschenToolStripMenuItem.Name = "verspätungLöschenToolStripMenuItem";
            this.verspätungLöschenToolStripMenuItem.Size = new System.Drawing.Size(177, 22);
            this.verspätungLöschenToolStripMenuItem.Text = "Verspätung löschen";
            this.verspätungLöschenToolStripMenuItem.Click += new System.EventHandler(this.verspätungLöschenToolStripMenuItem_Click);
            // 
            // tab_san
            // 
            this.tab_san.Controls.Add(this.lb_san);
            this.tab_san.Location = new System.Drawing.Point(4, 22);
            this.tab_san.Margin = new System.Windows.Forms.Padding(4);
            this.tab_san.Name = "tab_san";
            this.tab_san.Size = new System.Drawing.Size(281, 13);
            this.tab_san.TabIndex = 2;
            this.tab_san.Text = "Sanzimmer";
            this.tab_san.UseVisualStyleBackColor = true;
            // 
            // lb_san
            // 
            this.lb_san.ContextMenuStrip = this.cm_Sanzimmer;
            this.lb_san.DataSource = this.bs_san;
            this.lb_san.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lb_san.FormattingEnabled = true;
            // Mono scrolls a list of whole rows past its only row when it is first shown on its tab, and ends painting it.
            this.lb_san.IntegralHeight = false;
            this.lb_san.Location = new System.Drawing.Point(0, 0);
            this.lb_san.Name = "lb_san";
            this.lb_san.Size = new System.Drawing.Size(281, 13);
            this.lb_san.TabIndex = 0;
            this.lb_san.MouseDown += new System.Windows.Forms.MouseEventHandler(this.lb_san_MouseDown);
            // 
            // cm_Sanzimmer
            // 
            this.cm_Sanzimmer.ImageScalingSize = new System.Drawing.Size(20, 20);
            this.cm_Sanzimmer.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.befreiungToolStripMenuItem,
            this.rettungsdienstToolStripMenuItem,
            this.untterichtToolStripMenuItem,
            this.löschenToolStripMenuItem});
            this.cm_Sanzimmer.Name = "cm_Sanzimmer";
            this.cm_Sanzimmer.Size = new System.Drawing.Size(202, 92);
            this.cm_Sanzimmer.Opening += new System.ComponentModel.CancelEventHandler(this.cm_Sanzimmer_Opening);
            // 
            // befreiungToolStripMenuItem
            // 
            this.befreiungToolStripMenuItem.Name = "befreiungToolStripMenuItem";
            this.befreiungToolStripMenuItem.Size = new System.Drawing.Size(201, 22);
            this.befreiungToolStripMenuItem.Text = "Befreiung";
            this.befreiungToolStripMenuItem.Click += new System.EventHandler(this.befreiungToolStripMenuItem_Click);
            // 
            // rettungsdienstToolStripMenuItem
            // 
            this.rettungsdienstToolStripMenuItem.Name = "rettungsdienstToolStripMenuItem";
            this.rettungsdienstToolStripMenuItem.Size = new System.Drawing.Size(201, 22);
            this.rettungsdienstToolStripMenuItem.Text = "Rettungsdienst";
            this.rettungsdienstToolStripMenuItem.Click += new System.EventHandler(this.rettungsdienstToolStripMenuItem_Click);
            // 
            // untterichtToolStripMenuItem
            // 
            this.untterichtToolStripMenuItem.Name = "untterichtToolStripMenuItem";
            this.untterichtToolStripMenuItem.Size = new System.Drawing.Size(201, 22);
            this.untterichtToolStripMenuItem.Text = "zurück in den Unterricht";
            this.untterichtToolStripMenuItem.Click += new System.EventHandler(this.untterichtToolStripMenuItem_Click);
            // 
            // löschenToolStripMenuItem
            // 
            this.löschenToolStripMenuItem.Name = "löschenToolStripMenuItem";
            this.löschenToolStripMenuItem.Size = new System.Drawing.Size(201, 22);
            this.löschenToolStripMenuItem.Text = "löschen";
            this.löschenToolStripMenuItem.Click += new System.EventHandler(this.löschenToolStripMenuItem_Click);
            // 
            // bs_san
            // 
            this.bs_san.BindingComplete += new System.Windows.Forms.BindingCompleteEventHandler(this.bs_san_BindingComplete);
            // 
            // statusbar
            // 
            this.statusbar.ImageScalingSize = new System.Drawing.Size(20, 20);
            this.statusbar.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.status_Version,
            this.status_Server,
            this.status_User,
            this.ts_Label_Update,
            this.pgBar1,
            this.ts_Label_Updatelizenz,
            this.toolStripStatusLabel1,
            this.ts_Lbl_Anzahl_Absenzen,
            this.ts_Lbl_Anzahl_Beurlaubt,
            this.ts_Lbl_Anzahl_Befreit});
            this.statusbar.Location = new System.Drawing.Point(0, 667);
            this.statusbar.Name = "statusbar";
            this.statusbar.Size = new System.Drawing.Size(1457, 22);
            this.statusbar.TabIndex = 18;
            this.statusbar.Text = "statusStrip2";
            // 
            // status_Version
            // 
            this.status_Version.Name = "status_Version";
            this.status_Version.Size = new System.Drawing.Size(118, 17);
            this.status_Version.Text = "toolStripStatusLabel1";
            // 
            // status_Server
            // 
            this.status_Server.Name = "status_Server";
            this.status_Server.Size = new System.Drawing.Size(118, 17);
            this.status_Server.Text = "toolStripStatusLabel1";
            // 
            // status_User
            // 
            this.status_User.Name = "status_User";
            this.status_User.Size = new System.Drawing.Size(118, 17);
            this.status_User.Text = "toolStripStatusLabel1";
            // 
            // ts_Label_Update
            // 
            this.ts_Label_Update.BackColor = System.Drawing.Color.Yellow;
            this.ts_Label_Update.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ts_Label_Update.ForeColor = System.Drawing.Color.Red;
            this.ts_Label_Update.Name = "ts_Label_Update";
            this.ts_Label_Update.Size = new System.Drawing.Size(283, 20);
            this.ts_Label_Update.Text = "Es gibt eine neuere Version! Bitte Updaten!";
            this.ts_Label_Update.Visible = false;
            // 
            // pgBar1
            // 
            this.pgBar1.Name = "pgBar1";
            this.pgBar1.Size = new System.Drawing.Size(100, 19);
            this.pgBar1.Visible = false;
            // 
            // ts_Label_Updatelizenz
            // 
            this.ts_Label_Updatelizenz.BackColor = System.Drawing.Color.Yellow;
            this.ts_Label_Updatelizenz.Font = new System.Drawing.Font("Segoe UI Black", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ts_Label_Updatelizenz.ForeColor = System.Drawing.Color.Red;
            this.ts_Label_Updatelizenz.Name = "ts_Label_Updatelizenz";
            this.ts_Label_Updatelizenz.Size = new System.Drawing.Size(321, 17);
            this.ts_Label_Updatelizenz.Text = "Updatelizenz fehlt. Sie erhalten keine Updates mehr.";
            // 
            // toolStripStatusLabel1
            // 
            this.toolStripStatusLabel1.Name = "toolStripStatusLabel1";
            this.toolStripStatusLabel1.Size = new System.Drawing.Size(382, 17);
            this.toolStripStatusLabel1.Spring = true;
            // 
            // ts_Lbl_Anzahl_Absenzen
            // 
            this.ts_Lbl_Anzahl_Absenzen.Name = "ts_Lbl_Anzahl_Absenzen";
            this.ts_Lbl_Anzahl_Absenzen.Size = new System.Drawing.Size(134, 17);
            this.ts_Lbl_Anzahl_Absenzen.Text = "ts_Lbl_Anzahl_Absenzen";
            // 
            // ts_Lbl_Anzahl_Beurlaubt
            // 
            this.ts_Lbl_Anzahl_Beurlaubt.Name = "ts_Lbl_Anzahl_Beurlaubt";
            this.ts_Lbl_Anzahl_Beurlaubt.Size = new System.Drawing.Size(134, 17);
            this.ts_Lbl_Anzahl_Beurlaubt.Text = "ts_Lbl_Anzahl_Beurlaubt";
            // 
            // ts_Lbl_Anzahl_Befreit
            // 
            this.ts_Lbl_Anzahl_Befreit.Name = "ts_Lbl_Anzahl_Befreit";
            this.ts_Lbl_Anzahl_Befreit.Size = new System.Drawing.Size(117, 17);
            this.ts_Lbl_Anzahl_Befreit.Text = "ts_Lbl_Anzahl_Befreit";
            // 
            // cm_Schueler
            // 
            this.cm_Schueler.Font = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.World);
            this.cm_Schueler.ImageScalingSize = new System.Drawing.Size(20, 20);
            this.cm_Schueler.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.insSanzimmerToolStripMenuItem,
            this.toolStripSeparator1,
            this.absenzenberichtToolStripMenuItem,
            this.schülerberichtAnzeigenDetailsToolStripMenuItem,
            this.toolStripSeparator2,
            this.schülerdatenAnzeigenToolStripMenuItem,
            this.attestpflichtBearbeitenToolStripMenuItem,
            this.mIBEBuchungenToolStripMenuItem,
            this.toolStripMenuItem3,
            this.toolStripSeparator3,
            this.toolStripMenuItem2,
            this.aBsenzenAnzeigenToolStripMenuItem,
            this.erweitertesLöschenVonAbsenzenAdminToolStripMenuItem,
            this.toolStripSeparator12,
            this.Kursabsenzen_MenuItem});
            this.cm_Schueler.Name = "cm_Schueler";
            this.cm_Schueler.Size = new System.Drawing.Size(327, 270);
            this.cm_Schueler.Text = "Schüler-Kontextmenü";
            this.cm_Schueler.Opening += new System.ComponentModel.CancelEventHandler(this.cm_Schueler_Opening);
            // 
            // insSanzimmerToolStripMenuItem
            // 
            this.insSanzimmerToolStripMenuItem.Name = "insSanzimmerToolStripMenuItem";
            this.insSanzimmerToolStripMenuItem.Size = new System.Drawing.Size(326, 22);
            this.insSanzimmerToolStripMenuItem.Text = "ins Sanzimmer";
            this.insSanzimmerToolStripMenuItem.Click += new System.EventHandler(this.insSanzimmerToolStripMenuItem_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(323, 6);
            // 
            // absenzenberichtToolStripMenuItem
            // 
            this.absenzenberichtToolStripMenuItem.Name = "absenzenberichtToolStripMenuItem";
            this.absenzenberichtToolStripMenuItem.Size = new System.Drawing.Size(326, 22);
            this.absenzenberichtToolStripMenuItem.Text = "Schülerbericht anzeigen (zusammengefasst)";
            this.absenzenberichtToolStripMenuItem.Click += new System.EventHandler(this.CMSchueler_SchuelerberichtErgebnisToolStripMenuItem_Click);
            // 
            // schülerberichtAnzeigenDetailsToolStripMenuItem
            // 
            this.schülerberichtAnzeigenDetailsToolStripMenuItem.Name = "schülerberichtAnzeigenDetailsToolStripMenuItem";
            this.schülerberichtAnzeigenDetailsToolStripMenuItem.Size = new System.Drawing.Size(326, 22);
            this.schülerberichtAnzeigenDetailsToolStripMenuItem.Text = "Schülerbericht anzeigen (Details)";
            this.schülerberichtAnzeigenDetailsToolStripMenuItem.Click += new System.EventHandler(this.CMSchueler_schülerberichtAnzeigenDetailsToolStripMenuItem_Click);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new System.Drawing.Size(323, 6);
            // 
            // schülerdatenAnzeigenToolStripMenuItem
            // 
            this.schülerdatenAnzeigenToolStripMenuItem.Name = "schülerdatenAnzeigenToolStripMenuItem";
            this.schülerdatenAnzeigenToolStripMenuItem.Size = new System.Drawing.Size(326, 22);
            this.schülerdatenAnzeigenToolStripMenuItem.Text = "Schülerdaten anzeigen";
            this.schülerdatenAnzeigenToolStripMenuItem.Click += new System.EventHandler(this.schülerdatenAnzeigenToolStripMenuItem_Click);
            // 
            // attestpflichtBearbeitenToolStripMenuItem
            // 
            this.attestpflichtBearbeitenToolStripMenuItem.Name = "attestpflichtBearbeitenToolStripMenuItem";
            this.attestpflichtBearbeitenToolStripMenuItem.Size = new System.Drawing.Size(326, 22);
            this.attestpflichtBearbeitenToolStripMenuItem.Text = "Attestpflicht bearbeiten";
            this.attestpflichtBearbeitenToolStripMenuItem.Click += new System.EventHandler(this.attestpflichtBearbeitenToolStripMenuItem_Click);
            // 
            // mIBEBuchungenToolStripMenuItem
            // 
            this.mIBEBuchungenToolStripMenuItem.Name = "mIBEBuchungenToolStripMenuItem";
            this.mIBEBuchungenToolStripMenuItem.Size = new System.Drawing.Size(326, 22);
            this.mIBEBuchungenToolStripMenuItem.Text = "MIBE-Buchungen";
            this.mIBEBuchungenToolStripMenuItem.Click += new System.EventHandler(this.mIBEBuchungenToolStripMenuItem_Click);
            // 
            // toolStripMenuItem3
            // 
            this.toolStripMenuItem3.Name = "toolStripMenuItem3";
            this.toolStripMenuItem3.Size = new System.Drawing.Size(326, 22);
            this.toolStripMenuItem3.Text = "Bemerkung editieren";
            this.toolStripMenuItem3.Click += new System.EventHandler(this.toolStripMenuItem3_Click);
            // 
            // toolStripSeparator3
            // 
            this.toolStripSeparator3.Name = "toolStripSeparator3";
            this.toolStripSeparator3.Size = new System.Drawing.Size(323, 6);
            // 
            // toolStripMenuItem2
            // 
            this.toolStripMenuItem2.Name = "toolStripMenuItem2";
            this.toolStripMenuItem2.Size = new System.Drawing.Size(326, 22);
            this.toolStripMenuItem2.Text = "Entschuldigung erfassen (detailliert pro Schüler)";
            this.toolStripMenuItem2.Click += new System.EventHandler(this.toolStripMenuItem2_Click);
            // 
            // aBsenzenAnzeigenToolStripMenuItem
            // 
            this.aBsenzenAnzeigenToolStripMenuItem.Name = "aBsenzenAnzeigenToolStripMenuItem";
            this.aBsenzenAnzeigenToolStripMenuItem.Size = new System.Drawing.Size(326, 22);
            this.aBsenzenAnzeigenToolStripMenuItem.Text = "Absenzen anzeigen";
            this.aBsenzenAnzeigenToolStripMenuItem.Click += new System.EventHandler(this.aBsenzenAnzeigenToolStripMenuItem_Click);
            // 
            // erweitertesLöschenVonAbsenzenAdminToolStripMenuItem
            // 
            this.erweitertesLöschenVonAbsenzenAdminToolStripMenuItem.Name = "erweitertesLöschenVonAbsenzenAdminToolStripMenuItem";
            this.erweitertesLöschenVonAbsenzenAdminToolStripMenuItem.Size = new System.Drawing.Size(326, 22);
            this.erweitertesLöschenVonAbsenzenAdminToolStripMenuItem.Text = "Erweitertes Löschen von Absenzen (Admin)";
            this.erweitertesLöschenVonAbsenzenAdminToolStripMenuItem.Click += new System.EventHandler(this.erweitertesLöschenVonAbsenzenAdminToolStripMenuItem_Click);
            // 
            // toolStripSeparator12
            // 
            this.toolStripSeparator12.Name = "toolStripSeparator12";
            this.toolStripSeparator12.Size = new System.Drawing.Size(323, 6);
            // 
            // Kursabsenzen_MenuItem
            // 
            this.Kursabsenzen_MenuItem.Name = "Kursabsenzen_MenuItem";
            this.Kursabsenzen_MenuItem.Size = new System.Drawing.Size(326, 22);
            this.Kursabsenzen_MenuItem.Text = "Kursabsenzen Oberstufe";
            this.Kursabsenzen_MenuItem.Click += new System.EventHandler(this.Kursabsenzen_MenuItem_Click);
            // 
            // tt_Absenzen
            // 
            this.tt_Absenzen.ToolTipTitle = "Details";
            this.tt_Absenzen.Popup += new System.Windows.Forms.PopupEventHandler(this.tt_Absenzen_Popup);
            // 
            // chk_Kontrolle
            // 
            this.chk_Kontrolle.AutoSize = true;
            this.chk_Kontrolle.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chk_Kontrolle.Location = new System.Drawing.Point(148, 55);
            this.chk_Kontrolle.Margin = new System.Windows.Forms.Padding(4);
            this.chk_Kontrolle.Name = "chk_Kontrolle";
            this.chk_Kontrolle.Size = new System.Drawing.Size(100, 17);
            this.chk_Kontrolle.TabIndex = 20;
            this.chk_Kontrolle.Text = "nur zu prüfende";
            this.chk_Kontrolle.UseVisualStyleBackColor = true;
            this.chk_Kontrolle.CheckedChanged += new System.EventHandler(this.checkBox1_CheckedChanged);
            // 
            // btn_heute
            // 
            this.btn_heute.Location = new System.Drawing.Point(210, 27);
            this.btn_heute.Name = "btn_heute";
            this.btn_heute.Size = new System.Drawing.Size(58, 22);
            this.btn_heute.TabIndex = 21;
            this.btn_heute.Text = "Heute";
            this.btn_heute.UseVisualStyleBackColor = true;
            this.btn_heute.Click += new System.EventHandler(this.btn_heute_Click);
            // 
            // bw_UpdateChecker
            // 
            this.bw_UpdateChecker.DoWork += new System.ComponentModel.DoWorkEventHandler(this.bw_UpdateChecker_DoWork);
            this.bw_UpdateChecker.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.bw_UpdateChecker_RunWorkerCompleted);
            // 
            // chk_group_Klassen
            // 
            this.chk_group_Klassen.AutoSize = true;
            this.chk_group_Klassen.Checked = true;
            this.chk_group_Klassen.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chk_group_Klassen.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chk_group_Klassen.Location = new System.Drawing.Point(13, 76);
            this.chk_group_Klassen.Margin = new System.Windows.Forms.Padding(4);
            this.chk_group_Klassen.Name = "chk_group_Klassen";
            this.chk_group_Klassen.Size = new System.Drawing.Size(134, 17);
            this.chk_group_Klassen.TabIndex = 15;
            this.chk_group_Klassen.Text = "nach Klassen gruppiert";
            this.chk_group_Klassen.UseVisualStyleBackColor = true;
            this.chk_group_Klassen.CheckedChanged += new System.EventHandler(this.checkBox1_CheckedChanged);
            // 
            // groupBox5
            // 
            this.groupBox5.Controls.Add(this.dtp_Anzeige);
            this.groupBox5.Controls.Add(this.btn_heute);
            this.groupBox5.Controls.Add(this.chk_Kontrolle);
            this.groupBox5.Controls.Add(this.checkBox1);
            this.groupBox5.Controls.Add(this.chk_group_Klassen);
            this.groupBox5.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.groupBox5.Location = new System.Drawing.Point(308, 3);
            this.groupBox5.Name = "groupBox5";
            this.groupBox5.Size = new System.Drawing.Size(299, 99);
            this.groupBox5.TabIndex = 22;
            this.groupBox5.TabStop = false;
            this.groupBox5.Text = "Anzeigen";
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.ColumnCount = 2;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 40F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 60F));
            this.tableLayoutPanel1.Controls.Add(this.lb_schueler, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.lb_Klassen, 0, 0);
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel1.Location = new System.Drawing.Point(3, 3);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 1;
            this.tableLayoutPanel2.SetRowSpan(this.tableLayoutPanel1, 4);
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(299, 637);
            this.tableLayoutPanel1.TabIndex = 23;
            // 
            // lb_schueler
            // 
            this.lb_schueler.ContextMenuStrip = this.cm_Schueler;
            this.lb_schueler.DataSource = this.bs_schueler;
            this.lb_schueler.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lb_schueler.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawVariable;
            this.lb_schueler.FormattingEnabled = true;
            this.lb_schueler.ItemHeight = 18;
            this.lb_schueler.Location = new System.Drawing.Point(122, 3);
            this.lb_schueler.Name = "lb_schueler";
            this.lb_schueler.SelectionMode = System.Windows.Forms.SelectionMode.MultiExtended;
            this.lb_schueler.Size = new System.Drawing.Size(174, 631);
            this.lb_schueler.TabIndex = 20;
            this.lb_schueler.DrawItem += new System.Windows.Forms.DrawItemEventHandler(this.lb_schueler_DrawItem);
            this.lb_schueler.MouseDown += new System.Windows.Forms.MouseEventHandler(this.lb_schueler_MouseDown);
            this.lb_schueler.MouseMove += new System.Windows.Forms.MouseEventHandler(this.lb_schueler_MouseMove);
            // 
            // lb_Klassen
            // 
            this.lb_Klassen.ContextMenuStrip = this.cm_Klassen;
            this.lb_Klassen.DataSource = this.bs_klassen;
            this.lb_Klassen.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lb_Klassen.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawVariable;
            this.lb_Klassen.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lb_Klassen.FormattingEnabled = true;
            this.lb_Klassen.ItemHeight = 16;
            this.lb_Klassen.Location = new System.Drawing.Point(4, 4);
            this.lb_Klassen.Margin = new System.Windows.Forms.Padding(4);
            this.lb_Klassen.Name = "lb_Klassen";
            this.lb_Klassen.Size = new System.Drawing.Size(111, 629);
            this.lb_Klassen.TabIndex = 5;
            this.lb_Klassen.DrawItem += new System.Windows.Forms.DrawItemEventHandler(this.lb_Klassen_DrawItem);
            this.lb_Klassen.MouseDown += new System.Windows.Forms.MouseEventHandler(this.lb_Klassen_MouseDown);
            // 
            // panel1
            // 
            this.panel1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.panel1.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.panel1.Controls.Add(this.dgv_absenzen);
            this.panel1.Location = new System.Drawing.Point(614, 4);
            this.panel1.Margin = new System.Windows.Forms.Padding(4);
            this.panel1.Name = "panel1";
            this.tableLayoutPanel2.SetRowSpan(this.panel1, 3);
            this.panel1.Size = new System.Drawing.Size(839, 595);
            this.panel1.TabIndex = 16;
            // 
            // dgv_absenzen
            // 
            this.dgv_absenzen.AllowUserToAddRows = false;
            this.dgv_absenzen.AllowUserToDeleteRows = false;
            this.dgv_absenzen.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.dgv_absenzen.AutoGenerateColumns = false;
            this.dgv_absenzen.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.AllCells;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgv_absenzen.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.dgv_absenzen.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgv_absenzen.ContextMenuStrip = this.cm_Absenzen;
            this.dgv_absenzen.DataSource = this.bs_absenzen;
            this.dgv_absenzen.Location = new System.Drawing.Point(16, 13);
            this.dgv_absenzen.Margin = new System.Windows.Forms.Padding(4);
            this.dgv_absenzen.MultiSelect = false;
            this.dgv_absenzen.Name = "dgv_absenzen";
            this.dgv_absenzen.ReadOnly = true;
            this.dgv_absenzen.Size = new System.Drawing.Size(839, 565);
            this.dgv_absenzen.TabIndex = 8;
            this.dgv_absenzen.CellContentClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgv_absenzen_CellContentClick);
            this.dgv_absenzen.CellFormatting += new System.Windows.Forms.DataGridViewCellFormattingEventHandler(this.dgv_absenzen_CellFormatting);
            this.dgv_absenzen.ColumnHeaderMouseClick += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.dgv_absenzen_ColumnHeaderMouseClick);
            this.dgv_absenzen.MouseDown += new System.Windows.Forms.MouseEventHandler(this.dgv_absenzen_MouseDown);
            // 
            // tableLayoutPanel2
            // 
            this.tableLayoutPanel2.ColumnCount = 3;
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 305F));
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 305F));
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel2.Controls.Add(this.tableLayoutPanel1, 0, 0);
            this.tableLayoutPanel2.Controls.Add(this.groupBox5, 1, 0);
            this.tableLayoutPanel2.Controls.Add(this.groupBox1, 1, 1);
            this.tableLayoutPanel2.Controls.Add(this.groupBox2, 1, 2);
            this.tableLayoutPanel2.Controls.Add(this.panel1, 2, 0);
            this.tableLayoutPanel2.Controls.Add(this.lv_Hashtags, 2, 3);
            this.tableLayoutPanel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel2.Location = new System.Drawing.Point(0, 24);
            this.tableLayoutPanel2.Name = "tableLayoutPanel2";
            this.tableLayoutPanel2.RowCount = 4;
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 105F));
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 470F));
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 40F));
            this.tableLayoutPanel2.Size = new System.Drawing.Size(1457, 643);
            this.tableLayoutPanel2.TabIndex = 24;
            // 
            // lv_Hashtags
            // 
            this.lv_Hashtags.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lv_Hashtags.HideSelection = false;
            this.lv_Hashtags.HoverSelection = true;
            this.lv_Hashtags.Location = new System.Drawing.Point(613, 606);
            this.lv_Hashtags.MultiSelect = false;
            this.lv_Hashtags.Name = "lv_Hashtags";
            this.lv_Hashtags.ShowItemToolTips = true;
            this.lv_Hashtags.Size = new System.Drawing.Size(841, 34);
            this.lv_Hashtags.TabIndex = 24;
            this.lv_Hashtags.UseCompatibleStateImageBehavior = false;
            this.lv_Hashtags.View = System.Windows.Forms.View.List;
            this.lv_Hashtags.Click += new System.EventHandler(this.lv_Hashtags_Click);
            // 
            // MainForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoScroll = true;
            this.ClientSize = new System.Drawing.Size(1457, 689);
            this.Controls.Add(this.tableLayoutPanel2);
            this.Controls.Add(this.statusbar);
            this.Controls.Add(this.menuStrip1);
            this.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MainMenuStrip = this.menuStrip1;
            this.Margin = new System.Windows.Forms.Padding(4);
            this.MinimumSize = new System.Drawing.Size(1000, 600);
            this.Name = "MainForm";
            this.Text = "VELNELIA-SABS2";
            this.Load += new System.EventHandler(this.MainForm_Load);
            this.Shown += new System.EventHandler(this.MainForm_Shown);
            this.Resize += new System.EventHandler(this.MainForm_Resize);
            this.menuStrip1.ResumeLayout(false);
            this.menuStrip1.PerformLayout();
            this.cm_Klassen.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.bs_klassen)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bs_schueler)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bs_absenzen)).EndInit();
            this.groupBox1.ResumeLayout(false);
            this.tabControl1.ResumeLayout(false);
            this.tab_allgemein.ResumeLayout(false);
            this.tab_allgemein.PerformLayout();
            this.grpBox_Entschuldigungen.ResumeLayout(false);
            this.grpBox_Entschuldigungen.PerformLayout();
            this.tab_Befreiung.ResumeLayout(false);
            this.tab_Befreiung.PerformLayout();
            this.tab_Beurlaubung.ResumeLayout(false);
            this.groupBox4.ResumeLayout(false);
            this.groupBox4.PerformLayout();
            this.cm_Absenzen.ResumeLayout(false);
            this.groupBox2.ResumeLayout(false);
            this.tabControl2.ResumeLayout(false);
            this.tab_spaet.ResumeLayout(false);
            this.cm_Verspaetungen.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.bs_spaet)).EndInit();
            this.tab_san.ResumeLayout(false);
            this.cm_Sanzimmer.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.bs_san)).EndInit();
            this.statusbar.ResumeLayout(false);
            this.statusbar.PerformLayout();
            this.cm_Schueler.ResumeLayout(false);
            this.groupBox5.ResumeLayout(false);
            this.groupBox5.PerformLayout();
            this.tableLayoutPanel1.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgv_absenzen)).EndInit();
            this.tableLayoutPanel2.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

    }
}
