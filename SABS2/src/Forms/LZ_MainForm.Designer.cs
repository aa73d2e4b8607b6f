namespace SABS2.Forms
{
    partial class LZ_MainForm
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
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(LZ_MainForm));
            this.menuStrip1 = new System.Windows.Forms.MenuStrip();
            this.dateiToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.passwortÄndernToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.schließenToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.berichteToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.schülerberichtDetailiertToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.schülerberichtZusammegefasstToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            this.klassenberichtToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.klassenToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.klassenberichtMitFehlendenEntschuldigungenToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.klassenberichtMitFehlendenEntschuldigungenZeitraumToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator4 = new System.Windows.Forms.ToolStripSeparator();
            this.fehltagestatistikToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.entschuldigungErfassenToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.ausführlichToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.schnellToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.fehltageInDenNotenmanagerÜbertragenToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.kursansichtToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.statusStrip1 = new System.Windows.Forms.StatusStrip();
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            this.cmb_Klasse = new System.Windows.Forms.ToolStripComboBox();
            this.toolStripLabel1 = new System.Windows.Forms.ToolStripLabel();
            this.dat_ab = new System.Windows.Forms.ToolStripLabel();
            this.toolStripLabel3 = new System.Windows.Forms.ToolStripLabel();
            this.dat_bis = new System.Windows.Forms.ToolStripLabel();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.btn_rueck = new System.Windows.Forms.ToolStripButton();
            this.btn_heute = new System.Windows.Forms.ToolStripButton();
            this.btn_vor = new System.Windows.Forms.ToolStripButton();
            this.lb_schueler = new System.Windows.Forms.ListBox();
            this.bs_schueler = new System.Windows.Forms.BindingSource(this.components);
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.grp_Sonntag = new System.Windows.Forms.GroupBox();
            this.splitContainer7 = new System.Windows.Forms.SplitContainer();
            this.dgv_Sonntag = new System.Windows.Forms.DataGridView();
            this.cm_Absenzen = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.internAbwesendUmschaltenToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.bs_Sonntag = new System.Windows.Forms.BindingSource(this.components);
            this.lb_so = new System.Windows.Forms.ListBox();
            this.bs_spaet_so = new System.Windows.Forms.BindingSource(this.components);
            this.grp_Montag = new System.Windows.Forms.GroupBox();
            this.splitContainer1 = new System.Windows.Forms.SplitContainer();
            this.dgv_Montag = new System.Windows.Forms.DataGridView();
            this.bs_Montag = new System.Windows.Forms.BindingSource(this.components);
            this.lb_mo = new System.Windows.Forms.ListBox();
            this.bs_spaet_mo = new System.Windows.Forms.BindingSource(this.components);
            this.grp_Donnerstag = new System.Windows.Forms.GroupBox();
            this.splitContainer2 = new System.Windows.Forms.SplitContainer();
            this.dgv_Donnerstag = new System.Windows.Forms.DataGridView();
            this.bs_Donnerstag = new System.Windows.Forms.BindingSource(this.components);
            this.lb_do = new System.Windows.Forms.ListBox();
            this.bs_spaet_do = new System.Windows.Forms.BindingSource(this.components);
            this.grp_Samstag = new System.Windows.Forms.GroupBox();
            this.splitContainer6 = new System.Windows.Forms.SplitContainer();
            this.dgv_Samstag = new System.Windows.Forms.DataGridView();
            this.bs_Samstag = new System.Windows.Forms.BindingSource(this.components);
            this.lb_sa = new System.Windows.Forms.ListBox();
            this.bs_spaet_sa = new System.Windows.Forms.BindingSource(this.components);
            this.grp_Dienstag = new System.Windows.Forms.GroupBox();
            this.splitContainer3 = new System.Windows.Forms.SplitContainer();
            this.dgv_Dienstag = new System.Windows.Forms.DataGridView();
            this.bs_Dienstag = new System.Windows.Forms.BindingSource(this.components);
            this.lb_di = new System.Windows.Forms.ListBox();
            this.bs_spaet_di = new System.Windows.Forms.BindingSource(this.components);
            this.grp_Freitag = new System.Windows.Forms.GroupBox();
            this.splitContainer5 = new System.Windows.Forms.SplitContainer();
            this.dgv_Freitag = new System.Windows.Forms.DataGridView();
            this.bs_Freitag = new System.Windows.Forms.BindingSource(this.components);
            this.lb_fr = new System.Windows.Forms.ListBox();
            this.bs_spaet_fr = new System.Windows.Forms.BindingSource(this.components);
            this.grp_Mittwoch = new System.Windows.Forms.GroupBox();
            this.splitContainer4 = new System.Windows.Forms.SplitContainer();
            this.dgv_Mittwoch = new System.Windows.Forms.DataGridView();
            this.bs_Mittwoch = new System.Windows.Forms.BindingSource(this.components);
            this.lb_mi = new System.Windows.Forms.ListBox();
            this.bs_spaet_mi = new System.Windows.Forms.BindingSource(this.components);
            this.btn_close = new System.Windows.Forms.Button();
            this.label1 = new System.Windows.Forms.Label();
            this.contextMenuStrip1 = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.menuStrip1.SuspendLayout();
            this.toolStrip1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.bs_schueler)).BeginInit();
            this.tableLayoutPanel1.SuspendLayout();
            this.grp_Sonntag.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer7)).BeginInit();
            this.splitContainer7.Panel1.SuspendLayout();
            this.splitContainer7.Panel2.SuspendLayout();
            this.splitContainer7.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgv_Sonntag)).BeginInit();
            this.cm_Absenzen.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.bs_Sonntag)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bs_spaet_so)).BeginInit();
            this.grp_Montag.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).BeginInit();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgv_Montag)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bs_Montag)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bs_spaet_mo)).BeginInit();
            this.grp_Donnerstag.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer2)).BeginInit();
            this.splitContainer2.Panel1.SuspendLayout();
            this.splitContainer2.Panel2.SuspendLayout();
            this.splitContainer2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgv_Donnerstag)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bs_Donnerstag)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bs_spaet_do)).BeginInit();
            this.grp_Samstag.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer6)).BeginInit();
            this.splitContainer6.Panel1.SuspendLayout();
            this.splitContainer6.Panel2.SuspendLayout();
            this.splitContainer6.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgv_Samstag)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bs_Samstag)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bs_spaet_sa)).BeginInit();
            this.grp_Dienstag.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer3)).BeginInit();
            this.splitContainer3.Panel1.SuspendLayout();
            this.splitContainer3.Panel2.SuspendLayout();
            this.splitContainer3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgv_Dienstag)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bs_Dienstag)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bs_spaet_di)).BeginInit();
            this.grp_Freitag.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer5)).BeginInit();
            this.splitContainer5.Panel1.SuspendLayout();
            this.splitContainer5.Panel2.SuspendLayout();
            this.splitContainer5.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgv_Freitag)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bs_Freitag)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bs_spaet_fr)).BeginInit();
            this.grp_Mittwoch.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer4)).BeginInit();
            this.splitContainer4.Panel1.SuspendLayout();
            this.splitContainer4.Panel2.SuspendLayout();
            this.splitContainer4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgv_Mittwoch)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bs_Mittwoch)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bs_spaet_mi)).BeginInit();
            this.SuspendLayout();
            // 
            // menuStrip1
            // 
            this.menuStrip1.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.World);
            this.menuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.dateiToolStripMenuItem,
            this.berichteToolStripMenuItem,
            this.entschuldigungErfassenToolStripMenuItem,
            this.fehltageInDenNotenmanagerÜbertragenToolStripMenuItem,
            this.kursansichtToolStripMenuItem});
            this.menuStrip1.Location = new System.Drawing.Point(0, 0);
            this.menuStrip1.Name = "menuStrip1";
            this.menuStrip1.Size = new System.Drawing.Size(1158, 24);
            this.menuStrip1.TabIndex = 0;
            this.menuStrip1.Text = "menuStrip1";
            // 
            // dateiToolStripMenuItem
            // 
            this.dateiToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.passwortÄndernToolStripMenuItem,
            this.schließenToolStripMenuItem});
            this.dateiToolStripMenuItem.Name = "dateiToolStripMenuItem";
            this.dateiToolStripMenuItem.Size = new System.Drawing.Size(48, 20);
            this.dateiToolStripMenuItem.Text = "Datei";
            // 
            // passwortÄndernToolStripMenuItem
            // 
            this.passwortÄndernToolStripMenuItem.Name = "passwortÄndernToolStripMenuItem";
            this.passwortÄndernToolStripMenuItem.Size = new System.Drawing.Size(166, 22);
            this.passwortÄndernToolStripMenuItem.Text = "Passwort ändern";
            this.passwortÄndernToolStripMenuItem.Click += new System.EventHandler(this.passwortÄndernToolStripMenuItem_Click);
            // 
            // schließenToolStripMenuItem
            // 
            this.schließenToolStripMenuItem.Name = "schließenToolStripMenuItem";
            this.schließenToolStripMenuItem.Size = new System.Drawing.Size(166, 22);
            this.schließenToolStripMenuItem.Text = "Beenden";
            this.schließenToolStripMenuItem.Click += new System.EventHandler(this.schließenToolStripMenuItem_Click);
            // 
            // berichteToolStripMenuItem
            // 
            this.berichteToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.schülerberichtDetailiertToolStripMenuItem,
            this.schülerberichtZusammegefasstToolStripMenuItem,
            this.toolStripSeparator3,
            this.klassenberichtToolStripMenuItem,
            this.klassenToolStripMenuItem,
            this.toolStripSeparator2,
            this.klassenberichtMitFehlendenEntschuldigungenToolStripMenuItem,
            this.klassenberichtMitFehlendenEntschuldigungenZeitraumToolStripMenuItem,
            this.toolStripSeparator4,
            this.fehltagestatistikToolStripMenuItem});
            this.berichteToolStripMenuItem.Name = "berichteToolStripMenuItem";
            this.berichteToolStripMenuItem.Size = new System.Drawing.Size(64, 20);
            this.berichteToolStripMenuItem.Text = "Berichte";
            // 
            // schülerberichtDetailiertToolStripMenuItem
            // 
            this.schülerberichtDetailiertToolStripMenuItem.Name = "schülerberichtDetailiertToolStripMenuItem";
            this.schülerberichtDetailiertToolStripMenuItem.Size = new System.Drawing.Size(395, 22);
            this.schülerberichtDetailiertToolStripMenuItem.Text = "Schülerbericht detailiert";
            this.schülerberichtDetailiertToolStripMenuItem.Click += new System.EventHandler(this.schülerberichtDetailiertToolStripMenuItem_Click);
            // 
            // schülerberichtZusammegefasstToolStripMenuItem
            // 
            this.schülerberichtZusammegefasstToolStripMenuItem.Name = "schülerberichtZusammegefasstToolStripMenuItem";
            this.schülerberichtZusammegefasstToolStripMenuItem.Size = new System.Drawing.Size(395, 22);
            this.schülerberichtZusammegefasstToolStripMenuItem.Text = "Schülerbericht zusammengefasst";
            this.schülerberichtZusammegefasstToolStripMenuItem.Click += new System.EventHandler(this.schülerberichtZusammegefasstToolStripMenuItem_Click);
            // 
            // toolStripSeparator3
            // 
            this.toolStripSeparator3.Name = "toolStripSeparator3";
            this.toolStripSeparator3.Size = new System.Drawing.Size(392, 6);
            // 
            // klassenberichtToolStripMenuItem
            // 
            this.klassenberichtToolStripMenuItem.Name = "klassenberichtToolStripMenuItem";
            this.klassenberichtToolStripMenuItem.Size = new System.Drawing.Size(395, 22);
            this.klassenberichtToolStripMenuItem.Text = "Klassenbericht";
            this.klassenberichtToolStripMenuItem.Click += new System.EventHandler(this.klassenberichtToolStripMenuItem_Click);
            // 
            // klassenToolStripMenuItem
            // 
            this.klassenToolStripMenuItem.Name = "klassenToolStripMenuItem";
            this.klassenToolStripMenuItem.Size = new System.Drawing.Size(395, 22);
            this.klassenToolStripMenuItem.Text = "Klassenbericht (Zeitraum)";
            this.klassenToolStripMenuItem.Click += new System.EventHandler(this.klassenToolStripMenuItem_Click);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new System.Drawing.Size(392, 6);
            // 
            // klassenberichtMitFehlendenEntschuldigungenToolStripMenuItem
            // 
            this.klassenberichtMitFehlendenEntschuldigungenToolStripMenuItem.Name = "klassenberichtMitFehlendenEntschuldigungenToolStripMenuItem";
            this.klassenberichtMitFehlendenEntschuldigungenToolStripMenuItem.Size = new System.Drawing.Size(395, 22);
            this.klassenberichtMitFehlendenEntschuldigungenToolStripMenuItem.Text = "Klassenbericht mit fehlenden Entschuldigungen";
            this.klassenberichtMitFehlendenEntschuldigungenToolStripMenuItem.Click += new System.EventHandler(this.klassenberichtMitFehlendenEntschuldigungenToolStripMenuItem_Click);
            // 
            // klassenberichtMitFehlendenEntschuldigungenZeitraumToolStripMenuItem
            // 
            this.klassenberichtMitFehlendenEntschuldigungenZeitraumToolStripMenuItem.Name = "klassenberichtMitFehlendenEntschuldigungenZeitraumToolStripMenuItem";
            this.klassenberichtMitFehlendenEntschuldigungenZeitraumToolStripMenuItem.Size = new System.Drawing.Size(395, 22);
            this.klassenberichtMitFehlendenEntschuldigungenZeitraumToolStripMenuItem.Text = "Klassenbericht mit fehlenden Entschuldigungen (Zeitraum)";
            this.klassenberichtMitFehlendenEntschuldigungenZeitraumToolStripMenuItem.Click += new System.EventHandler(this.klassenberichtMitFehlendenEntschuldigungenZeitraumToolStripMenuItem_Click);
            // 
            // toolStripSeparator4
            // 
            this.toolStripSeparator4.Name = "toolStripSeparator4";
            this.toolStripSeparator4.Size = new System.Drawing.Size(392, 6);
            // 
            // fehltagestatistikToolStripMenuItem
            // 
            this.fehltagestatistikToolStripMenuItem.Name = "fehltagestatistikToolStripMenuItem";
            this.fehltagestatistikToolStripMenuItem.Size = new System.Drawing.Size(395, 22);
            this.fehltagestatistikToolStripMenuItem.Text = "Fehltagestatistik";
            this.fehltagestatistikToolStripMenuItem.Click += new System.EventHandler(this.fehltagestatistikToolStripMenuItem_Click);
            // 
            // entschuldigungErfassenToolStripMenuItem
            // 
            this.entschuldigungErfassenToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.ausführlichToolStripMenuItem,
            this.schnellToolStripMenuItem});
            this.entschuldigungErfassenToolStripMenuItem.Name = "entschuldigungErfassenToolStripMenuItem";
            this.entschuldigungErfassenToolStripMenuItem.Size = new System.Drawing.Size(154, 20);
            this.entschuldigungErfassenToolStripMenuItem.Text = "Entschuldigung erfassen";
            // 
            // ausführlichToolStripMenuItem
            // 
            this.ausführlichToolStripMenuItem.Name = "ausführlichToolStripMenuItem";
            this.ausführlichToolStripMenuItem.Size = new System.Drawing.Size(134, 22);
            this.ausführlichToolStripMenuItem.Text = "Ausführlich";
            this.ausführlichToolStripMenuItem.Click += new System.EventHandler(this.entschuldigungErfassenToolStripMenuItem_Click);
            // 
            // schnellToolStripMenuItem
            // 
            this.schnellToolStripMenuItem.Name = "schnellToolStripMenuItem";
            this.schnellToolStripMenuItem.Size = new System.Drawing.Size(134, 22);
            this.schnellToolStripMenuItem.Text = "Schnell";
            this.schnellToolStripMenuItem.Click += new System.EventHandler(this.schnellToolStripMenuItem_Click);
            // 
            // fehltageInDenNotenmanagerÜbertragenToolStripMenuItem
            // 
            this.fehltageInDenNotenmanagerÜbertragenToolStripMenuItem.Name = "fehltageInDenNotenmanagerÜbertragenToolStripMenuItem";
            this.fehltageInDenNotenmanagerÜbertragenToolStripMenuItem.Size = new System.Drawing.Size(253, 20);
            this.fehltageInDenNotenmanagerÜbertragenToolStripMenuItem.Text = "Fehltage in den Notenmanager übertragen";
            this.fehltageInDenNotenmanagerÜbertragenToolStripMenuItem.Click += new System.EventHandler(this.fehltageInDenNotenmanagerÜbertragenToolStripMenuItem_Click);
            // 
            // kursansichtToolStripMenuItem
            // 
            this.kursansichtToolStripMenuItem.Name = "kursansichtToolStripMenuItem";
            this.kursansichtToolStripMenuItem.Size = new System.Drawing.Size(147, 20);
            this.kursansichtToolStripMenuItem.Text = "Kursansicht (Oberstufe)";
            this.kursansichtToolStripMenuItem.Click += new System.EventHandler(this.kursansichtToolStripMenuItem_Click);
            // 
            // statusStrip1
            // 
            this.statusStrip1.Location = new System.Drawing.Point(0, 670);
            this.statusStrip1.Name = "statusStrip1";
            this.statusStrip1.Size = new System.Drawing.Size(1158, 22);
            this.statusStrip1.TabIndex = 1;
            this.statusStrip1.Text = "statusStrip1";
            // 
            // toolStrip1
            // 
            this.toolStrip1.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.World);
            this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.cmb_Klasse,
            this.toolStripLabel1,
            this.dat_ab,
            this.toolStripLabel3,
            this.dat_bis,
            this.toolStripSeparator1,
            this.btn_rueck,
            this.btn_heute,
            this.btn_vor});
            this.toolStrip1.Location = new System.Drawing.Point(0, 24);
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.Size = new System.Drawing.Size(1158, 25);
            this.toolStrip1.TabIndex = 2;
            this.toolStrip1.Text = "toolStrip1";
            // 
            // cmb_Klasse
            // 
            this.cmb_Klasse.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmb_Klasse.Name = "cmb_Klasse";
            this.cmb_Klasse.Size = new System.Drawing.Size(121, 25);
            this.cmb_Klasse.SelectedIndexChanged += new System.EventHandler(this.cmb_Klasse_SelectedIndexChanged);
            // 
            // toolStripLabel1
            // 
            this.toolStripLabel1.Name = "toolStripLabel1";
            this.toolStripLabel1.Size = new System.Drawing.Size(71, 22);
            this.toolStripLabel1.Text = "Woche vom";
            // 
            // dat_ab
            // 
            this.dat_ab.Name = "dat_ab";
            this.dat_ab.Size = new System.Drawing.Size(90, 22);
            this.dat_ab.Text = "toolStripLabel2";
            this.dat_ab.TextChanged += new System.EventHandler(this.dat_ab_TextChanged);
            // 
            // toolStripLabel3
            // 
            this.toolStripLabel3.Name = "toolStripLabel3";
            this.toolStripLabel3.Size = new System.Drawing.Size(29, 22);
            this.toolStripLabel3.Text = " bis ";
            // 
            // dat_bis
            // 
            this.dat_bis.Name = "dat_bis";
            this.dat_bis.Size = new System.Drawing.Size(90, 22);
            this.dat_bis.Text = "toolStripLabel4";
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(6, 25);
            // 
            // btn_rueck
            // 
            this.btn_rueck.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.btn_rueck.Image = global::SABS2.Properties.Resources.arrow_previous_16xLG;
            this.btn_rueck.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btn_rueck.Name = "btn_rueck";
            this.btn_rueck.Size = new System.Drawing.Size(23, 22);
            this.btn_rueck.Text = "toolStripButton1";
            this.btn_rueck.Click += new System.EventHandler(this.btn_rueck_Click);
            // 
            // btn_heute
            // 
            this.btn_heute.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.btn_heute.Image = ((System.Drawing.Image)(resources.GetObject("btn_heute.Image")));
            this.btn_heute.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btn_heute.Name = "btn_heute";
            this.btn_heute.Size = new System.Drawing.Size(44, 22);
            this.btn_heute.Text = "Heute";
            this.btn_heute.Click += new System.EventHandler(this.btn_heute_Click);
            // 
            // btn_vor
            // 
            this.btn_vor.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.btn_vor.Image = global::SABS2.Properties.Resources.arrow_Next_16xLG;
            this.btn_vor.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btn_vor.Name = "btn_vor";
            this.btn_vor.Size = new System.Drawing.Size(23, 22);
            this.btn_vor.Text = "toolStripButton3";
            this.btn_vor.Click += new System.EventHandler(this.btn_vor_Click);
            // 
            // lb_schueler
            // 
            this.lb_schueler.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
            this.lb_schueler.DataSource = this.bs_schueler;
            this.lb_schueler.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawVariable;
            this.lb_schueler.FormattingEnabled = true;
            this.lb_schueler.Location = new System.Drawing.Point(12, 52);
            this.lb_schueler.Name = "lb_schueler";
            this.lb_schueler.Size = new System.Drawing.Size(163, 602);
            this.lb_schueler.TabIndex = 3;
            this.lb_schueler.DrawItem += new System.Windows.Forms.DrawItemEventHandler(this.lb_schueler_DrawItem);
            this.lb_schueler.MeasureItem += new System.Windows.Forms.MeasureItemEventHandler(this.lb_schueler_MeasureItem);
            this.lb_schueler.DragLeave += new System.EventHandler(this.lb_schueler_DragLeave);
            this.lb_schueler.MouseDown += new System.Windows.Forms.MouseEventHandler(this.lb_schueler_MouseDown);
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tableLayoutPanel1.ColumnCount = 3;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 33.33333F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 33.33333F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 33.33333F));
            this.tableLayoutPanel1.Controls.Add(this.grp_Sonntag, 2, 1);
            this.tableLayoutPanel1.Controls.Add(this.grp_Montag, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.grp_Donnerstag, 1, 0);
            this.tableLayoutPanel1.Controls.Add(this.grp_Samstag, 2, 0);
            this.tableLayoutPanel1.Controls.Add(this.grp_Dienstag, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.grp_Freitag, 1, 1);
            this.tableLayoutPanel1.Controls.Add(this.grp_Mittwoch, 0, 2);
            this.tableLayoutPanel1.Controls.Add(this.btn_close, 2, 2);
            this.tableLayoutPanel1.Controls.Add(this.label1, 1, 2);
            this.tableLayoutPanel1.Location = new System.Drawing.Point(191, 52);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 3;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 33.33333F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 33.33333F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 33.33333F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(955, 602);
            this.tableLayoutPanel1.TabIndex = 4;
            // 
            // grp_Sonntag
            // 
            this.grp_Sonntag.Controls.Add(this.splitContainer7);
            this.grp_Sonntag.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grp_Sonntag.Location = new System.Drawing.Point(639, 203);
            this.grp_Sonntag.Name = "grp_Sonntag";
            this.grp_Sonntag.Size = new System.Drawing.Size(313, 194);
            this.grp_Sonntag.TabIndex = 5;
            this.grp_Sonntag.TabStop = false;
            this.grp_Sonntag.Text = "groupBox6";
            // 
            // splitContainer7
            // 
            this.splitContainer7.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer7.IsSplitterFixed = true;
            this.splitContainer7.Location = new System.Drawing.Point(3, 16);
            this.splitContainer7.Name = "splitContainer7";
            this.splitContainer7.Orientation = System.Windows.Forms.Orientation.Horizontal;
            this.splitContainer7.Panel1.Controls.Add(this.dgv_Sonntag);
            this.splitContainer7.Panel2.Controls.Add(this.lb_so);
            this.splitContainer7.Size = new System.Drawing.Size(307, 175);
            this.splitContainer7.SplitterDistance = 102;
            this.splitContainer7.TabIndex = 0;
            // 
            // dgv_Sonntag
            // 
            this.dgv_Sonntag.AllowDrop = true;
            this.dgv_Sonntag.AllowUserToAddRows = false;
            this.dgv_Sonntag.AllowUserToDeleteRows = false;
            this.dgv_Sonntag.AutoGenerateColumns = false;
            this.dgv_Sonntag.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgv_Sonntag.ContextMenuStrip = this.cm_Absenzen;
            this.dgv_Sonntag.DataSource = this.bs_Sonntag;
            this.dgv_Sonntag.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgv_Sonntag.Location = new System.Drawing.Point(0, 0);
            this.dgv_Sonntag.Name = "dgv_Sonntag";
            this.dgv_Sonntag.ReadOnly = true;
            this.dgv_Sonntag.Size = new System.Drawing.Size(307, 102);
            this.dgv_Sonntag.TabIndex = 2;
            // 
            // cm_Absenzen
            // 
            this.cm_Absenzen.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.internAbwesendUmschaltenToolStripMenuItem});
            this.cm_Absenzen.Name = "cm_Absenzen";
            this.cm_Absenzen.Size = new System.Drawing.Size(229, 26);
            // 
            // internAbwesendUmschaltenToolStripMenuItem
            // 
            this.internAbwesendUmschaltenToolStripMenuItem.Name = "internAbwesendUmschaltenToolStripMenuItem";
            this.internAbwesendUmschaltenToolStripMenuItem.Size = new System.Drawing.Size(228, 22);
            this.internAbwesendUmschaltenToolStripMenuItem.Text = "Intern Abwesend umschalten";
            this.internAbwesendUmschaltenToolStripMenuItem.Click += new System.EventHandler(this.internAbwesendUmschaltenToolStripMenuItem_Click);
            // 
            // lb_so
            // 
            this.lb_so.DataSource = this.bs_spaet_so;
            this.lb_so.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lb_so.FormattingEnabled = true;
            this.lb_so.Location = new System.Drawing.Point(0, 0);
            this.lb_so.Name = "lb_so";
            this.lb_so.Size = new System.Drawing.Size(307, 69);
            this.lb_so.TabIndex = 4;
            // 
            // grp_Montag
            // 
            this.grp_Montag.Controls.Add(this.splitContainer1);
            this.grp_Montag.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grp_Montag.Location = new System.Drawing.Point(3, 3);
            this.grp_Montag.Name = "grp_Montag";
            this.grp_Montag.Size = new System.Drawing.Size(312, 194);
            this.grp_Montag.TabIndex = 0;
            this.grp_Montag.TabStop = false;
            this.grp_Montag.Text = "groupBox1";
            // 
            // splitContainer1
            // 
            this.splitContainer1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer1.IsSplitterFixed = true;
            this.splitContainer1.Location = new System.Drawing.Point(3, 16);
            this.splitContainer1.Name = "splitContainer1";
            this.splitContainer1.Orientation = System.Windows.Forms.Orientation.Horizontal;
            this.splitContainer1.Panel1.Controls.Add(this.dgv_Montag);
            this.splitContainer1.Panel2.Controls.Add(this.lb_mo);
            this.splitContainer1.Size = new System.Drawing.Size(306, 175);
            this.splitContainer1.SplitterDistance = 102;
            this.splitContainer1.TabIndex = 0;
            // 
            // dgv_Montag
            // 
            this.dgv_Montag.AllowDrop = true;
            this.dgv_Montag.AllowUserToAddRows = false;
            this.dgv_Montag.AllowUserToDeleteRows = false;
            this.dgv_Montag.AutoGenerateColumns = false;
            this.dgv_Montag.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgv_Montag.ContextMenuStrip = this.cm_Absenzen;
            this.dgv_Montag.DataSource = this.bs_Montag;
            this.dgv_Montag.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgv_Montag.Location = new System.Drawing.Point(0, 0);
            this.dgv_Montag.Name = "dgv_Montag";
            this.dgv_Montag.ReadOnly = true;
            this.dgv_Montag.Size = new System.Drawing.Size(306, 102);
            this.dgv_Montag.TabIndex = 1;
            // 
            // lb_mo
            // 
            this.lb_mo.DataSource = this.bs_spaet_mo;
            this.lb_mo.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lb_mo.FormattingEnabled = true;
            this.lb_mo.Location = new System.Drawing.Point(0, 0);
            this.lb_mo.Name = "lb_mo";
            this.lb_mo.Size = new System.Drawing.Size(306, 69);
            this.lb_mo.TabIndex = 0;
            // 
            // grp_Donnerstag
            // 
            this.grp_Donnerstag.Controls.Add(this.splitContainer2);
            this.grp_Donnerstag.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grp_Donnerstag.Location = new System.Drawing.Point(321, 3);
            this.grp_Donnerstag.Name = "grp_Donnerstag";
            this.grp_Donnerstag.Size = new System.Drawing.Size(312, 194);
            this.grp_Donnerstag.TabIndex = 1;
            this.grp_Donnerstag.TabStop = false;
            this.grp_Donnerstag.Text = "groupBox2";
            // 
            // splitContainer2
            // 
            this.splitContainer2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer2.IsSplitterFixed = true;
            this.splitContainer2.Location = new System.Drawing.Point(3, 16);
            this.splitContainer2.Name = "splitContainer2";
            this.splitContainer2.Orientation = System.Windows.Forms.Orientation.Horizontal;
            this.splitContainer2.Panel1.Controls.Add(this.dgv_Donnerstag);
            this.splitContainer2.Panel2.Controls.Add(this.lb_do);
            this.splitContainer2.Size = new System.Drawing.Size(306, 175);
            this.splitContainer2.SplitterDistance = 102;
            this.splitContainer2.TabIndex = 0;
            // 
            // dgv_Donnerstag
            // 
            this.dgv_Donnerstag.AllowDrop = true;
            this.dgv_Donnerstag.AllowUserToAddRows = false;
            this.dgv_Donnerstag.AllowUserToDeleteRows = false;
            this.dgv_Donnerstag.AutoGenerateColumns = false;
            this.dgv_Donnerstag.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgv_Donnerstag.ContextMenuStrip = this.cm_Absenzen;
            this.dgv_Donnerstag.DataSource = this.bs_Donnerstag;
            this.dgv_Donnerstag.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgv_Donnerstag.Location = new System.Drawing.Point(0, 0);
            this.dgv_Donnerstag.Name = "dgv_Donnerstag";
            this.dgv_Donnerstag.ReadOnly = true;
            this.dgv_Donnerstag.Size = new System.Drawing.Size(306, 102);
            this.dgv_Donnerstag.TabIndex = 2;
            // 
            // lb_do
            // 
            this.lb_do.DataSource = this.bs_spaet_do;
            this.lb_do.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lb_do.FormattingEnabled = true;
            this.lb_do.Location = new System.Drawing.Point(0, 0);
            this.lb_do.Name = "lb_do";
            this.lb_do.Size = new System.Drawing.Size(306, 69);
            this.lb_do.TabIndex = 1;
            // 
            // grp_Samstag
            // 
            this.grp_Samstag.Controls.Add(this.splitContainer6);
            this.grp_Samstag.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grp_Samstag.Location = new System.Drawing.Point(639, 3);
            this.grp_Samstag.Name = "grp_Samstag";
            this.grp_Samstag.Size = new System.Drawing.Size(313, 194);
            this.grp_Samstag.TabIndex = 2;
            this.grp_Samstag.TabStop = false;
            this.grp_Samstag.Text = "groupBox3";
            // 
            // splitContainer6
            // 
            this.splitContainer6.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer6.IsSplitterFixed = true;
            this.splitContainer6.Location = new System.Drawing.Point(3, 16);
            this.splitContainer6.Name = "splitContainer6";
            this.splitContainer6.Orientation = System.Windows.Forms.Orientation.Horizontal;
            this.splitContainer6.Panel1.Controls.Add(this.dgv_Samstag);
            this.splitContainer6.Panel2.Controls.Add(this.lb_sa);
            this.splitContainer6.Size = new System.Drawing.Size(307, 175);
            this.splitContainer6.SplitterDistance = 102;
            this.splitContainer6.TabIndex = 0;
            // 
            // dgv_Samstag
            // 
            this.dgv_Samstag.AllowDrop = true;
            this.dgv_Samstag.AllowUserToAddRows = false;
            this.dgv_Samstag.AllowUserToDeleteRows = false;
            this.dgv_Samstag.AutoGenerateColumns = false;
            this.dgv_Samstag.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgv_Samstag.ContextMenuStrip = this.cm_Absenzen;
            this.dgv_Samstag.DataSource = this.bs_Samstag;
            this.dgv_Samstag.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgv_Samstag.Location = new System.Drawing.Point(0, 0);
            this.dgv_Samstag.Name = "dgv_Samstag";
            this.dgv_Samstag.ReadOnly = true;
            this.dgv_Samstag.Size = new System.Drawing.Size(307, 102);
            this.dgv_Samstag.TabIndex = 2;
            // 
            // lb_sa
            // 
            this.lb_sa.DataSource = this.bs_spaet_sa;
            this.lb_sa.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lb_sa.FormattingEnabled = true;
            this.lb_sa.Location = new System.Drawing.Point(0, 0);
            this.lb_sa.Name = "lb_sa";
            this.lb_sa.Size = new System.Drawing.Size(307, 69);
            this.lb_sa.TabIndex = 2;
            // 
            // grp_Dienstag
            // 
            this.grp_Dienstag.Controls.Add(this.splitContainer3);
            this.grp_Dienstag.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grp_Dienstag.Location = new System.Drawing.Point(3, 203);
            this.grp_Dienstag.Name = "grp_Dienstag";
            this.grp_Dienstag.Size = new System.Drawing.Size(312, 194);
            this.grp_Dienstag.TabIndex = 3;
            this.grp_Dienstag.TabStop = false;
            this.grp_Dienstag.Text = "groupBox4";
            // 
            // splitContainer3
            // 
            this.splitContainer3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer3.IsSplitterFixed = true;
            this.splitContainer3.Location = new System.Drawing.Point(3, 16);
            this.splitContainer3.Name = "splitContainer3";
            this.splitContainer3.Orientation = System.Windows.Forms.Orientation.Horizontal;
            this.splitContainer3.Panel1.Controls.Add(this.dgv_Dienstag);
            this.splitContainer3.Panel2.Controls.Add(this.lb_di);
            this.splitContainer3.Size = new System.Drawing.Size(306, 175);
            this.splitContainer3.SplitterDistance = 102;
            this.splitContainer3.TabIndex = 0;
            // 
            // dgv_Dienstag
            // 
            this.dgv_Dienstag.AllowDrop = true;
            this.dgv_Dienstag.AllowUserToAddRows = false;
            this.dgv_Dienstag.AllowUserToDeleteRows = false;
            this.dgv_Dienstag.AutoGenerateColumns = false;
            this.dgv_Dienstag.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgv_Dienstag.ContextMenuStrip = this.cm_Absenzen;
            this.dgv_Dienstag.DataSource = this.bs_Dienstag;
            this.dgv_Dienstag.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgv_Dienstag.Location = new System.Drawing.Point(0, 0);
            this.dgv_Dienstag.Name = "dgv_Dienstag";
            this.dgv_Dienstag.ReadOnly = true;
            this.dgv_Dienstag.Size = new System.Drawing.Size(306, 102);
            this.dgv_Dienstag.TabIndex = 2;
            // 
            // lb_di
            // 
            this.lb_di.DataSource = this.bs_spaet_di;
            this.lb_di.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lb_di.FormattingEnabled = true;
            this.lb_di.Location = new System.Drawing.Point(0, 0);
            this.lb_di.Name = "lb_di";
            this.lb_di.Size = new System.Drawing.Size(306, 69);
            this.lb_di.TabIndex = 2;
            // 
            // grp_Freitag
            // 
            this.grp_Freitag.Controls.Add(this.splitContainer5);
            this.grp_Freitag.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grp_Freitag.Location = new System.Drawing.Point(321, 203);
            this.grp_Freitag.Name = "grp_Freitag";
            this.grp_Freitag.Size = new System.Drawing.Size(312, 194);
            this.grp_Freitag.TabIndex = 4;
            this.grp_Freitag.TabStop = false;
            this.grp_Freitag.Text = "groupBox5";
            // 
            // splitContainer5
            // 
            this.splitContainer5.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer5.IsSplitterFixed = true;
            this.splitContainer5.Location = new System.Drawing.Point(3, 16);
            this.splitContainer5.Name = "splitContainer5";
            this.splitContainer5.Orientation = System.Windows.Forms.Orientation.Horizontal;
            this.splitContainer5.Panel1.Controls.Add(this.dgv_Freitag);
            this.splitContainer5.Panel2.Controls.Add(this.lb_fr);
            this.splitContainer5.Size = new System.Drawing.Size(306, 175);
            this.splitContainer5.SplitterDistance = 102;
            this.splitContainer5.TabIndex = 0;
            // 
            // dgv_Freitag
            // 
            this.dgv_Freitag.AllowDrop = true;
            this.dgv_Freitag.AllowUserToAddRows = false;
            this.dgv_Freitag.AllowUserToDeleteRows = false;
            this.dgv_Freitag.AutoGenerateColumns = false;
            this.dgv_Freitag.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgv_Freitag.ContextMenuStrip = this.cm_Absenzen;
            this.dgv_Freitag.DataSource = this.bs_Freitag;
            this.dgv_Freitag.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgv_Freitag.Location = new System.Drawing.Point(0, 0);
            this.dgv_Freitag.Name = "dgv_Freitag";
            this.dgv_Freitag.ReadOnly = true;
            this.dgv_Freitag.Size = new System.Drawing.Size(306, 102);
            this.dgv_Freitag.TabIndex = 2;
            // 
            // lb_fr
            // 
            this.lb_fr.DataSource = this.bs_spaet_fr;
            this.lb_fr.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lb_fr.FormattingEnabled = true;
            this.lb_fr.Location = new System.Drawing.Point(0, 0);
            this.lb_fr.Name = "lb_fr";
            this.lb_fr.Size = new System.Drawing.Size(306, 69);
            this.lb_fr.TabIndex = 3;
            // 
            // grp_Mittwoch
            // 
            this.grp_Mittwoch.Controls.Add(this.splitContainer4);
            this.grp_Mittwoch.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grp_Mittwoch.Location = new System.Drawing.Point(3, 403);
            this.grp_Mittwoch.Name = "grp_Mittwoch";
            this.grp_Mittwoch.Size = new System.Drawing.Size(312, 196);
            this.grp_Mittwoch.TabIndex = 0;
            this.grp_Mittwoch.TabStop = false;
            this.grp_Mittwoch.Text = "groupBox6";
            // 
            // splitContainer4
            // 
            this.splitContainer4.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer4.IsSplitterFixed = true;
            this.splitContainer4.Location = new System.Drawing.Point(3, 16);
            this.splitContainer4.Name = "splitContainer4";
            this.splitContainer4.Orientation = System.Windows.Forms.Orientation.Horizontal;
            this.splitContainer4.Panel1.Controls.Add(this.dgv_Mittwoch);
            this.splitContainer4.Panel2.Controls.Add(this.lb_mi);
            this.splitContainer4.Size = new System.Drawing.Size(306, 177);
            this.splitContainer4.SplitterDistance = 102;
            this.splitContainer4.TabIndex = 0;
            // 
            // dgv_Mittwoch
            // 
            this.dgv_Mittwoch.AllowDrop = true;
            this.dgv_Mittwoch.AllowUserToAddRows = false;
            this.dgv_Mittwoch.AllowUserToDeleteRows = false;
            this.dgv_Mittwoch.AutoGenerateColumns = false;
            this.dgv_Mittwoch.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgv_Mittwoch.ContextMenuStrip = this.cm_Absenzen;
            this.dgv_Mittwoch.DataSource = this.bs_Mittwoch;
            this.dgv_Mittwoch.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgv_Mittwoch.Location = new System.Drawing.Point(0, 0);
            this.dgv_Mittwoch.Name = "dgv_Mittwoch";
            this.dgv_Mittwoch.ReadOnly = true;
            this.dgv_Mittwoch.Size = new System.Drawing.Size(306, 102);
            this.dgv_Mittwoch.TabIndex = 2;
            // 
            // lb_mi
            // 
            this.lb_mi.DataSource = this.bs_spaet_mi;
            this.lb_mi.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lb_mi.FormattingEnabled = true;
            this.lb_mi.Location = new System.Drawing.Point(0, 0);
            this.lb_mi.Name = "lb_mi";
            this.lb_mi.Size = new System.Drawing.Size(306, 71);
            this.lb_mi.TabIndex = 3;
            // 
            // btn_close
            // 
            this.btn_close.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btn_close.Location = new System.Drawing.Point(863, 567);
            this.btn_close.Name = "btn_close";
            this.btn_close.Size = new System.Drawing.Size(89, 32);
            this.btn_close.TabIndex = 6;
            this.btn_close.Text = "Schließen";
            this.btn_close.UseVisualStyleBackColor = true;
            this.btn_close.Click += new System.EventHandler(this.btn_close_Click);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label1.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label1.ForeColor = System.Drawing.Color.Red;
            this.label1.Location = new System.Drawing.Point(321, 400);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(312, 202);
            this.label1.TabIndex = 7;
            this.label1.Text = resources.GetString("label1.Text");
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // contextMenuStrip1
            // 
            this.contextMenuStrip1.Name = "contextMenuStrip1";
            this.contextMenuStrip1.Size = new System.Drawing.Size(61, 4);
            // 
            // LZ_MainForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoScroll = true;
            this.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.ClientSize = new System.Drawing.Size(1158, 692);
            this.Controls.Add(this.tableLayoutPanel1);
            this.Controls.Add(this.lb_schueler);
            this.Controls.Add(this.toolStrip1);
            this.Controls.Add(this.statusStrip1);
            this.Controls.Add(this.menuStrip1);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MainMenuStrip = this.menuStrip1;
            this.Name = "LZ_MainForm";
            this.Text = "LZ_MainForm";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.LZ_MainForm_FormClosing);
            this.Load += new System.EventHandler(this.LZ_MainForm_Load);
            this.menuStrip1.ResumeLayout(false);
            this.menuStrip1.PerformLayout();
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.bs_schueler)).EndInit();
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            this.grp_Sonntag.ResumeLayout(false);
            this.splitContainer7.Panel1.ResumeLayout(false);
            this.splitContainer7.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer7)).EndInit();
            this.splitContainer7.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgv_Sonntag)).EndInit();
            this.cm_Absenzen.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.bs_Sonntag)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bs_spaet_so)).EndInit();
            this.grp_Montag.ResumeLayout(false);
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).EndInit();
            this.splitContainer1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgv_Montag)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bs_Montag)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bs_spaet_mo)).EndInit();
            this.grp_Donnerstag.ResumeLayout(false);
            this.splitContainer2.Panel1.ResumeLayout(false);
            this.splitContainer2.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer2)).EndInit();
            this.splitContainer2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgv_Donnerstag)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bs_Donnerstag)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bs_spaet_do)).EndInit();
            this.grp_Samstag.ResumeLayout(false);
            this.splitContainer6.Panel1.ResumeLayout(false);
            this.splitContainer6.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer6)).EndInit();
            this.splitContainer6.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgv_Samstag)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bs_Samstag)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bs_spaet_sa)).EndInit();
            this.grp_Dienstag.ResumeLayout(false);
            this.splitContainer3.Panel1.ResumeLayout(false);
            this.splitContainer3.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer3)).EndInit();
            this.splitContainer3.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgv_Dienstag)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bs_Dienstag)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bs_spaet_di)).EndInit();
            this.grp_Freitag.ResumeLayout(false);
            this.splitContainer5.Panel1.ResumeLayout(false);
            this.splitContainer5.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer5)).EndInit();
            this.splitContainer5.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgv_Freitag)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bs_Freitag)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bs_spaet_fr)).EndInit();
            this.grp_Mittwoch.ResumeLayout(false);
            this.splitContainer4.Panel1.ResumeLayout(false);
            this.splitContainer4.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer4)).EndInit();
            this.splitContainer4.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgv_Mittwoch)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bs_Mittwoch)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bs_spaet_mi)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.MenuStrip menuStrip1;
        private System.Windows.Forms.ToolStripMenuItem dateiToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem schließenToolStripMenuItem;
        private System.Windows.Forms.StatusStrip statusStrip1;
        private System.Windows.Forms.ToolStrip toolStrip1;
        private System.Windows.Forms.ListBox lb_schueler;
        private System.Windows.Forms.BindingSource bs_schueler;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private System.Windows.Forms.GroupBox grp_Montag;
        private System.Windows.Forms.GroupBox grp_Donnerstag;
        private System.Windows.Forms.GroupBox grp_Samstag;
        private System.Windows.Forms.GroupBox grp_Dienstag;
        private System.Windows.Forms.GroupBox grp_Freitag;
        private System.Windows.Forms.GroupBox grp_Mittwoch;
        private System.Windows.Forms.GroupBox grp_Sonntag;
        private System.Windows.Forms.ToolStripLabel toolStripLabel1;
        private System.Windows.Forms.ToolStripLabel dat_ab;
        private System.Windows.Forms.ToolStripLabel toolStripLabel3;
        private System.Windows.Forms.ToolStripLabel dat_bis;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripButton btn_rueck;
        private System.Windows.Forms.ToolStripButton btn_heute;
        private System.Windows.Forms.ToolStripButton btn_vor;
        private System.Windows.Forms.BindingSource bs_Sonntag;
        private System.Windows.Forms.BindingSource bs_Montag;
        private System.Windows.Forms.BindingSource bs_Donnerstag;
        private System.Windows.Forms.BindingSource bs_Samstag;
        private System.Windows.Forms.BindingSource bs_Dienstag;
        private System.Windows.Forms.BindingSource bs_Freitag;
        private System.Windows.Forms.BindingSource bs_Mittwoch;
        private System.Windows.Forms.ToolStripMenuItem berichteToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem entschuldigungErfassenToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem schülerberichtDetailiertToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem schülerberichtZusammegefasstToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem klassenberichtToolStripMenuItem;
        private System.Windows.Forms.Button btn_close;
        private System.Windows.Forms.ToolStripMenuItem klassenberichtMitFehlendenEntschuldigungenToolStripMenuItem;
        private System.Windows.Forms.SplitContainer splitContainer1;
        private System.Windows.Forms.DataGridView dgv_Montag;
        private System.Windows.Forms.ListBox lb_mo;
        private System.Windows.Forms.BindingSource bs_spaet_mo;
        private System.Windows.Forms.SplitContainer splitContainer2;
        private System.Windows.Forms.DataGridView dgv_Donnerstag;
        private System.Windows.Forms.ListBox lb_do;
        private System.Windows.Forms.SplitContainer splitContainer3;
        private System.Windows.Forms.DataGridView dgv_Dienstag;
        private System.Windows.Forms.ListBox lb_di;
        private System.Windows.Forms.SplitContainer splitContainer4;
        private System.Windows.Forms.DataGridView dgv_Mittwoch;
        private System.Windows.Forms.ListBox lb_mi;
        private System.Windows.Forms.SplitContainer splitContainer7;
        private System.Windows.Forms.DataGridView dgv_Sonntag;
        private System.Windows.Forms.ListBox lb_so;
        private System.Windows.Forms.BindingSource bs_spaet_so;
        private System.Windows.Forms.BindingSource bs_spaet_do;
        private System.Windows.Forms.SplitContainer splitContainer6;
        private System.Windows.Forms.DataGridView dgv_Samstag;
        private System.Windows.Forms.ListBox lb_sa;
        private System.Windows.Forms.BindingSource bs_spaet_sa;
        private System.Windows.Forms.BindingSource bs_spaet_di;
        private System.Windows.Forms.SplitContainer splitContainer5;
        private System.Windows.Forms.DataGridView dgv_Freitag;
        private System.Windows.Forms.ListBox lb_fr;
        private System.Windows.Forms.BindingSource bs_spaet_fr;
        private System.Windows.Forms.BindingSource bs_spaet_mi;
        private System.Windows.Forms.ToolStripMenuItem klassenToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem klassenberichtMitFehlendenEntschuldigungenZeitraumToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem fehltageInDenNotenmanagerÜbertragenToolStripMenuItem;
        private System.Windows.Forms.ToolStripComboBox cmb_Klasse;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.ContextMenuStrip cm_Absenzen;
        private System.Windows.Forms.ContextMenuStrip contextMenuStrip1;
        private System.Windows.Forms.ToolStripMenuItem internAbwesendUmschaltenToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator3;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator4;
        private System.Windows.Forms.ToolStripMenuItem fehltagestatistikToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem kursansichtToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem passwortÄndernToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem ausführlichToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem schnellToolStripMenuItem;
    }
}
