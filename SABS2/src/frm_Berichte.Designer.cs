namespace SABS2
{
    partial class frm_Berichte
    {
        /// <summary>
        /// Erforderliche Designervariable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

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
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frm_Berichte));
            this.reportManager1 = new PerpetuumSoft.Reporting.Components.ReportManager(this.components);
            this.rep_Schuelerbericht = new PerpetuumSoft.Reporting.Components.InlineReportSlot(this.components);
            this.rep_Schueler_Detail = new PerpetuumSoft.Reporting.Components.FileReportSlot(this.components);
            this.rep_Schueler_Ergebnis = new PerpetuumSoft.Reporting.Components.FileReportSlot(this.components);
            this.AnwListe_MIBE = new PerpetuumSoft.Reporting.Components.InlineReportSlot(this.components);
            this.rep_Schueler_Kursabsenzen = new PerpetuumSoft.Reporting.Components.InlineReportSlot(this.components);
            this.rep_Klassenbuch_proKlasse = new PerpetuumSoft.Reporting.Components.InlineReportSlot(this.components);
            this.reportViewer1 = new PerpetuumSoft.Reporting.View.ReportViewer();
            this.rpMan_alteBerichte = new PerpetuumSoft.Reporting.Components.ReportManager(this.components);
            this.slot_tagesbericht = new PerpetuumSoft.Reporting.Components.InlineReportSlot(this.components);
            this.slot_klassenbericht = new PerpetuumSoft.Reporting.Components.InlineReportSlot(this.components);
            this.slot_schuelerbericht = new PerpetuumSoft.Reporting.Components.InlineReportSlot(this.components);
            this.slot_tagesbericht2 = new PerpetuumSoft.Reporting.Components.InlineReportSlot(this.components);
            this.slot_tagesbericht3 = new PerpetuumSoft.Reporting.Components.InlineReportSlot(this.components);
            this.slot_tagesbericht4 = new PerpetuumSoft.Reporting.Components.InlineReportSlot(this.components);
            this.slot_tagesbericht5 = new PerpetuumSoft.Reporting.Components.InlineReportSlot(this.components);
            this.slot_klasse_se_fehlt = new PerpetuumSoft.Reporting.Components.InlineReportSlot(this.components);
            this.slot_klasse_zeit = new PerpetuumSoft.Reporting.Components.InlineReportSlot(this.components);
            this.slot_tagesbericht6 = new PerpetuumSoft.Reporting.Components.InlineReportSlot(this.components);
            this.slot_tagesbericht7 = new PerpetuumSoft.Reporting.Components.InlineReportSlot(this.components);
            this.tb_detail1 = new PerpetuumSoft.Reporting.Components.InlineReportSlot(this.components);
            this.tb_detail2 = new PerpetuumSoft.Reporting.Components.InlineReportSlot(this.components);
            this.rpt_Fehltage = new PerpetuumSoft.Reporting.Components.InlineReportSlot(this.components);
            this.slot_Klassenbericht_Detail = new PerpetuumSoft.Reporting.Components.InlineReportSlot(this.components);
            this.rptMIBE = new PerpetuumSoft.Reporting.Components.InlineReportSlot(this.components);
            this.rpMan_Befreiung = new PerpetuumSoft.Reporting.Components.ReportManager(this.components);
            this.Befreiung_A4 = new PerpetuumSoft.Reporting.Components.InlineReportSlot(this.components);
            this.Beurlaubung_A4 = new PerpetuumSoft.Reporting.Components.InlineReportSlot(this.components);
            this.befreiung_a5 = new PerpetuumSoft.Reporting.Components.InlineReportSlot(this.components);
            this.beurlaubung_a5 = new PerpetuumSoft.Reporting.Components.InlineReportSlot(this.components);
            this.label1 = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // reportManager1
            // 
            this.reportManager1.DataSources = new PerpetuumSoft.Reporting.Components.ObjectPointerCollection(new string[0], new object[0]);
            this.reportManager1.OwnerForm = this;
            this.reportManager1.Reports.AddRange(new PerpetuumSoft.Reporting.Components.ReportSlot[] {
            this.rep_Schuelerbericht,
            this.rep_Schueler_Detail,
            this.rep_Schueler_Ergebnis,
            this.AnwListe_MIBE,
            this.rep_Schueler_Kursabsenzen,
            this.rep_Klassenbuch_proKlasse});
            // 
            // rep_Schuelerbericht
            // 
            this.rep_Schuelerbericht.DocumentStream = ((string)(resources.GetObject("rep_Schuelerbericht.DocumentStream")));
            this.rep_Schuelerbericht.ReportName = "Schülerbericht";
            this.rep_Schuelerbericht.ReportScriptType = typeof(PerpetuumSoft.Reporting.Rendering.ReportScriptBase);
            // 
            // rep_Schueler_Detail
            // 
            this.rep_Schueler_Detail.FilePath = "D:\\Software-Projects\\VELNELIA-Absenzenverwaltung2\\VELNELIA-Absenzenverwaltung2\\Resources\\" +
    "Schuelerbericht_Detail.rst";
            this.rep_Schueler_Detail.ReportName = "";
            this.rep_Schueler_Detail.ReportScriptType = typeof(PerpetuumSoft.Reporting.Rendering.ReportScriptBase);
            // 
            // rep_Schueler_Ergebnis
            // 
            this.rep_Schueler_Ergebnis.FilePath = "D:\\Software-Projects\\VELNELIA-Absenzenverwaltung2\\VELNELIA-Absenzenverwaltung2\\Resources\\" +
    "Schuelerbericht_Ergebnis.rst";
            this.rep_Schueler_Ergebnis.ReportName = "";
            this.rep_Schueler_Ergebnis.ReportScriptType = typeof(PerpetuumSoft.Reporting.Rendering.ReportScriptBase);
            // 
            // AnwListe_MIBE
            // 
            this.AnwListe_MIBE.DocumentStream = ((string)(resources.GetObject("AnwListe_MIBE.DocumentStream")));
            this.AnwListe_MIBE.ReportName = "Anwesenheitsliste Mittagsbetreuung";
            this.AnwListe_MIBE.ReportScriptType = typeof(PerpetuumSoft.Reporting.Rendering.ReportScriptBase);
            // 
            // rep_Schueler_Kursabsenzen
            // 
            this.rep_Schueler_Kursabsenzen.DocumentStream = ((string)(resources.GetObject("rep_Schueler_Kursabsenzen.DocumentStream")));
            this.rep_Schueler_Kursabsenzen.ReportName = "Schüler Kursabsenzen";
            this.rep_Schueler_Kursabsenzen.ReportScriptType = typeof(PerpetuumSoft.Reporting.Rendering.ReportScriptBase);
            // 
            // rep_Klassenbuch_proKlasse
            // 
            this.rep_Klassenbuch_proKlasse.DocumentStream = ((string)(resources.GetObject("rep_Klassenbuch_proKlasse.DocumentStream")));
            this.rep_Klassenbuch_proKlasse.ReportName = "Klassenbuch";
            this.rep_Klassenbuch_proKlasse.ReportScriptType = typeof(PerpetuumSoft.Reporting.Rendering.ReportScriptBase);
            // 
            // reportViewer1
            // 
            this.reportViewer1.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.reportViewer1.Location = new System.Drawing.Point(41, 86);
            this.reportViewer1.Name = "reportViewer1";
            this.reportViewer1.PageIndex = 0;
            this.reportViewer1.Size = new System.Drawing.Size(317, 101);
            this.reportViewer1.SplashForm = null;
            this.reportViewer1.TabIndex = 0;
            this.reportViewer1.ViewMode = PerpetuumSoft.Reporting.View.ViewMode.Pages;
            this.reportViewer1.Visible = false;
            // 
            // rpMan_alteBerichte
            // 
            this.rpMan_alteBerichte.DataSources = new PerpetuumSoft.Reporting.Components.ObjectPointerCollection(new string[0], new object[0]);
            this.rpMan_alteBerichte.OwnerForm = this;
            this.rpMan_alteBerichte.Reports.AddRange(new PerpetuumSoft.Reporting.Components.ReportSlot[] {
            this.slot_tagesbericht,
            this.slot_klassenbericht,
            this.slot_schuelerbericht,
            this.slot_tagesbericht2,
            this.slot_tagesbericht3,
            this.slot_tagesbericht4,
            this.slot_tagesbericht5,
            this.slot_klasse_se_fehlt,
            this.slot_klasse_zeit,
            this.slot_tagesbericht6,
            this.slot_tagesbericht7,
            this.tb_detail1,
            this.tb_detail2,
            this.rpt_Fehltage,
            this.slot_Klassenbericht_Detail,
            this.rptMIBE});
            // 
            // slot_tagesbericht
            // 
            this.slot_tagesbericht.DocumentStream = ((string)(resources.GetObject("slot_tagesbericht.DocumentStream")));
            this.slot_tagesbericht.ReportName = "Tagesbericht";
            this.slot_tagesbericht.ReportScriptType = typeof(PerpetuumSoft.Reporting.Rendering.ReportScriptBase);
            // 
            // slot_klassenbericht
            // 
            this.slot_klassenbericht.DocumentStream = ((string)(resources.GetObject("slot_klassenbericht.DocumentStream")));
            this.slot_klassenbericht.ReportName = "Klassenbericht";
            this.slot_klassenbericht.ReportScriptType = typeof(PerpetuumSoft.Reporting.Rendering.ReportScriptBase);
            // 
            // slot_schuelerbericht
            // 
            this.slot_schuelerbericht.DocumentStream = ((string)(resources.GetObject("slot_schuelerbericht.DocumentStream")));
            this.slot_schuelerbericht.ReportName = "Schülerbericht";
            this.slot_schuelerbericht.ReportScriptType = typeof(PerpetuumSoft.Reporting.Rendering.ReportScriptBase);
            // 
            // slot_tagesbericht2
            // 
            this.slot_tagesbericht2.DocumentStream = ((string)(resources.GetObject("slot_tagesbericht2.DocumentStream")));
            this.slot_tagesbericht2.ReportName = "Tagesbericht 2";
            this.slot_tagesbericht2.ReportScriptType = typeof(PerpetuumSoft.Reporting.Rendering.ReportScriptBase);
            // 
            // slot_tagesbericht3
            // 
            this.slot_tagesbericht3.DocumentStream = ((string)(resources.GetObject("slot_tagesbericht3.DocumentStream")));
            this.slot_tagesbericht3.ReportName = "Tagesbericht 3";
            this.slot_tagesbericht3.ReportScriptType = typeof(PerpetuumSoft.Reporting.Rendering.ReportScriptBase);
            // 
            // slot_tagesbericht4
            // 
            this.slot_tagesbericht4.DocumentStream = ((string)(resources.GetObject("slot_tagesbericht4.DocumentStream")));
            this.slot_tagesbericht4.ReportName = "Tagesbericht 4";
            this.slot_tagesbericht4.ReportScriptType = typeof(PerpetuumSoft.Reporting.Rendering.ReportScriptBase);
            // 
            // slot_tagesbericht5
            // 
            this.slot_tagesbericht5.DocumentStream = ((string)(resources.GetObject("slot_tagesbericht5.DocumentStream")));
            this.slot_tagesbericht5.ReportName = "Tagesbericht 4";
            this.slot_tagesbericht5.ReportScriptType = typeof(PerpetuumSoft.Reporting.Rendering.ReportScriptBase);
            // 
            // slot_klasse_se_fehlt
            // 
            this.slot_klasse_se_fehlt.DocumentStream = ((string)(resources.GetObject("slot_klasse_se_fehlt.DocumentStream")));
            this.slot_klasse_se_fehlt.ReportName = "fehlende SE";
            this.slot_klasse_se_fehlt.ReportScriptType = typeof(PerpetuumSoft.Reporting.Rendering.ReportScriptBase);
            // 
            // slot_klasse_zeit
            // 
            this.slot_klasse_zeit.DocumentStream = ((string)(resources.GetObject("slot_klasse_zeit.DocumentStream")));
            this.slot_klasse_zeit.ReportName = "Klassenbericht Zeitraum";
            this.slot_klasse_zeit.ReportScriptType = typeof(PerpetuumSoft.Reporting.Rendering.ReportScriptBase);
            // 
            // slot_tagesbericht6
            // 
            this.slot_tagesbericht6.DocumentStream = ((string)(resources.GetObject("slot_tagesbericht6.DocumentStream")));
            this.slot_tagesbericht6.ReportName = "";
            this.slot_tagesbericht6.ReportScriptType = typeof(PerpetuumSoft.Reporting.Rendering.ReportScriptBase);
            // 
            // slot_tagesbericht7
            // 
            this.slot_tagesbericht7.DocumentStream = ((string)(resources.GetObject("slot_tagesbericht7.DocumentStream")));
            this.slot_tagesbericht7.ReportName = "";
            this.slot_tagesbericht7.ReportScriptType = typeof(PerpetuumSoft.Reporting.Rendering.ReportScriptBase);
            // 
            // tb_detail1
            // 
            this.tb_detail1.DocumentStream = ((string)(resources.GetObject("tb_detail1.DocumentStream")));
            this.tb_detail1.ReportName = "Tagesbericht";
            this.tb_detail1.ReportScriptType = typeof(PerpetuumSoft.Reporting.Rendering.ReportScriptBase);
            // 
            // tb_detail2
            // 
            this.tb_detail2.DocumentStream = ((string)(resources.GetObject("tb_detail2.DocumentStream")));
            this.tb_detail2.ReportName = "Tagesbericht";
            this.tb_detail2.ReportScriptType = typeof(PerpetuumSoft.Reporting.Rendering.ReportScriptBase);
            // 
            // rpt_Fehltage
            // 
            this.rpt_Fehltage.DocumentStream = ((string)(resources.GetObject("rpt_Fehltage.DocumentStream")));
            this.rpt_Fehltage.ExceptionMode = PerpetuumSoft.Reporting.Rendering.ExceptionMode.ErrorBlock;
            this.rpt_Fehltage.ReportName = "Fehltagebericht";
            this.rpt_Fehltage.ReportScriptType = typeof(PerpetuumSoft.Reporting.Rendering.ReportScriptBase);
            // 
            // slot_Klassenbericht_Detail
            // 
            this.slot_Klassenbericht_Detail.DocumentStream = ((string)(resources.GetObject("slot_Klassenbericht_Detail.DocumentStream")));
            this.slot_Klassenbericht_Detail.ReportName = "";
            this.slot_Klassenbericht_Detail.ReportScriptType = typeof(PerpetuumSoft.Reporting.Rendering.ReportScriptBase);
            // 
            // rptMIBE
            // 
            this.rptMIBE.DocumentStream = ((string)(resources.GetObject("rptMIBE.DocumentStream")));
            this.rptMIBE.ReportName = "";
            this.rptMIBE.ReportScriptType = typeof(PerpetuumSoft.Reporting.Rendering.ReportScriptBase);
            // 
            // rpMan_Befreiung
            // 
            this.rpMan_Befreiung.DataSources = new PerpetuumSoft.Reporting.Components.ObjectPointerCollection(new string[0], new object[0]);
            this.rpMan_Befreiung.OwnerForm = this;
            this.rpMan_Befreiung.Reports.AddRange(new PerpetuumSoft.Reporting.Components.ReportSlot[] {
            this.Befreiung_A4,
            this.Beurlaubung_A4,
            this.befreiung_a5,
            this.beurlaubung_a5});
            // 
            // Befreiung_A4
            // 
            this.Befreiung_A4.DocumentStream = ((string)(resources.GetObject("Befreiung_A4.DocumentStream")));
            this.Befreiung_A4.ExceptionMode = PerpetuumSoft.Reporting.Rendering.ExceptionMode.ErrorBlock;
            this.Befreiung_A4.ReportName = "Befreiung";
            this.Befreiung_A4.ReportScriptType = typeof(PerpetuumSoft.Reporting.Rendering.ReportScriptBase);
            // 
            // Beurlaubung_A4
            // 
            this.Beurlaubung_A4.DocumentStream = ((string)(resources.GetObject("Beurlaubung_A4.DocumentStream")));
            this.Beurlaubung_A4.ExceptionMode = PerpetuumSoft.Reporting.Rendering.ExceptionMode.ErrorBlock;
            this.Beurlaubung_A4.ReportName = "Beurlaubung";
            this.Beurlaubung_A4.ReportScriptType = typeof(PerpetuumSoft.Reporting.Rendering.ReportScriptBase);
            // 
            // befreiung_a5
            // 
            this.befreiung_a5.DocumentStream = ((string)(resources.GetObject("befreiung_a5.DocumentStream")));
            this.befreiung_a5.ExceptionMode = PerpetuumSoft.Reporting.Rendering.ExceptionMode.ErrorBlock;
            this.befreiung_a5.ReportName = "";
            this.befreiung_a5.ReportScriptType = typeof(PerpetuumSoft.Reporting.Rendering.ReportScriptBase);
            // 
            // beurlaubung_a5
            // 
            this.beurlaubung_a5.DocumentStream = ((string)(resources.GetObject("beurlaubung_a5.DocumentStream")));
            this.beurlaubung_a5.ExceptionMode = PerpetuumSoft.Reporting.Rendering.ExceptionMode.ErrorBlock;
            this.beurlaubung_a5.ReportName = "";
            this.beurlaubung_a5.ReportScriptType = typeof(PerpetuumSoft.Reporting.Rendering.ReportScriptBase);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("Microsoft Sans Serif", 27.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label1.Location = new System.Drawing.Point(24, 31);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(352, 42);
            this.label1.TabIndex = 1;
            this.label1.Text = "Bericht wird erstellt";
            // 
            // frm_Berichte
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(415, 232);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.reportViewer1);
            this.Name = "frm_Berichte";
            this.ShowInTaskbar = false;
            this.Text = "SABS Berichte";
            this.Load += new System.EventHandler(this.Form1_Load);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private PerpetuumSoft.Reporting.Components.ReportManager reportManager1;
        private global::PerpetuumSoft.Reporting.View.ReportViewer reportViewer1;
        private global::PerpetuumSoft.Reporting.Components.InlineReportSlot rep_Schuelerbericht;
        private global::PerpetuumSoft.Reporting.Components.FileReportSlot rep_Schueler_Detail;
        private global::PerpetuumSoft.Reporting.Components.FileReportSlot rep_Schueler_Ergebnis;
        private global::PerpetuumSoft.Reporting.Components.ReportManager rpMan_alteBerichte;
        private global::PerpetuumSoft.Reporting.Components.InlineReportSlot slot_tagesbericht;
        private global::PerpetuumSoft.Reporting.Components.InlineReportSlot slot_klassenbericht;
        private global::PerpetuumSoft.Reporting.Components.InlineReportSlot slot_schuelerbericht;
        private global::PerpetuumSoft.Reporting.Components.InlineReportSlot slot_tagesbericht2;
        private global::PerpetuumSoft.Reporting.Components.InlineReportSlot slot_tagesbericht3;
        private global::PerpetuumSoft.Reporting.Components.InlineReportSlot slot_tagesbericht4;
        private global::PerpetuumSoft.Reporting.Components.InlineReportSlot slot_tagesbericht5;
        private global::PerpetuumSoft.Reporting.Components.InlineReportSlot slot_klasse_se_fehlt;
        private global::PerpetuumSoft.Reporting.Components.InlineReportSlot slot_klasse_zeit;
        private global::PerpetuumSoft.Reporting.Components.InlineReportSlot slot_tagesbericht6;
        private global::PerpetuumSoft.Reporting.Components.InlineReportSlot slot_tagesbericht7;
        private global::PerpetuumSoft.Reporting.Components.ReportManager rpMan_Befreiung;
        private global::PerpetuumSoft.Reporting.Components.InlineReportSlot Befreiung_A4;
        private global::PerpetuumSoft.Reporting.Components.InlineReportSlot Beurlaubung_A4;
        private global::PerpetuumSoft.Reporting.Components.InlineReportSlot befreiung_a5;
        private global::PerpetuumSoft.Reporting.Components.InlineReportSlot beurlaubung_a5;
        private System.Windows.Forms.Label label1;
        private global::PerpetuumSoft.Reporting.Components.InlineReportSlot AnwListe_MIBE;
        private global::PerpetuumSoft.Reporting.Components.InlineReportSlot tb_detail1;
        private global::PerpetuumSoft.Reporting.Components.InlineReportSlot tb_detail2;
        private global::PerpetuumSoft.Reporting.Components.InlineReportSlot rpt_Fehltage;
        private global::PerpetuumSoft.Reporting.Components.InlineReportSlot rep_Schueler_Kursabsenzen;
        private global::PerpetuumSoft.Reporting.Components.InlineReportSlot slot_Klassenbericht_Detail;
        private global::PerpetuumSoft.Reporting.Components.InlineReportSlot rptMIBE;
        private global::PerpetuumSoft.Reporting.Components.InlineReportSlot rep_Klassenbuch_proKlasse;
    }
}
