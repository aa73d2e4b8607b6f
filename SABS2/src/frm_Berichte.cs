/*
 * Builds absence, class-book, exemption and lunch-care reports with the reporting library and
 * either opens them in a maximized preview dialog or sends them to the printer. Each entry method
 * clears the data sources of one of the three report managers from the designer part and registers
 * entity objects or lists under fixed names that the report templates bind to. It then subscribes
 * render-completed and parameter handlers on one slot and calls Prepare. Parameter handlers read
 * fields that the entry method assigns before Prepare, so those assignments must come first. The
 * two "mehrere_" methods render each slot directly with RenderDocument and join all pages into a
 * single preview document.
 */
using PerpetuumSoft.Reporting;
using PerpetuumSoft.Reporting.Components;
using PerpetuumSoft.Reporting.View;
using SABS2.Entities;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.Drawing.Printing;
using PerpetuumSoft.Reporting.DOM;
using System.ComponentModel.Design;

namespace SABS2
{
    public partial class frm_Berichte : Form
    {
        #region "Variablen"
        /// <summary>
        /// Value for the report parameter "Art" in the class reports: a description of the filter
        /// when only missing excuses are listed, otherwise empty. It is set before Prepare because
        /// the parameter handlers read it during rendering.
        /// </summary>
        private string _Art = "";
        /// <summary>
        /// Value for the parameter "Infotext" in the summary student report. It is assigned by
        /// mehrere_Schuelerberichte before any slot is rendered.
        /// </summary>
        private string Infotext;
        /// <summary>
        /// Consulted only when preview is false, by the exemption and leave handlers. With both
        /// flags false, those handlers neither print nor preview and just close the form.
        /// </summary>
        private bool drucken;
        /// <summary>
        /// When true, the render-completed handlers of the older reports show the preview dialog;
        /// when false they print, or skip output as described for drucken.
        /// </summary>
        private bool preview;
        /// <summary>
        /// Date handed to the daily reports through the parameter "Datum". Tagesbericht_anzeigen
        /// sets it just before Prepare.
        /// </summary>
        private DateTime tbDatum;
        /// <summary>
        /// Page collector used by the three "_Sammeln" handlers. The two mehrere_ methods declare a
        /// local Document of the same name, so the pages they gather go into the local one, not
        /// into this field.
        /// </summary>
        private PerpetuumSoft.Reporting.DOM.Document doc = new PerpetuumSoft.Reporting.DOM.Document();
        /// <summary>
        /// Counter that the "_Sammeln" handlers decrement once per rendered report. When it reaches
        /// zero, they hand the collected document to rsrueck and show it.
        /// </summary>
        private int count;
        /// <summary>
        /// Student whose data is currently registered with reportManager1. It is overwritten for
        /// each student in the loop of mehrere_Schuelerberichte.
        /// </summary>
        private Schueler Rpt_Schueler;
        /// <summary>
        /// Day-absence list of Rpt_Schueler, registered as "Tagesliste" for the summary student
        /// template.
        /// </summary>
        private List<Tagesabsenz> taliste;
        /// <summary>
        /// Report source that several render-completed handlers assign from their sender. The
        /// class-report methods return whatever value it holds once Prepare has returned.
        /// </summary>
        private IReportSource rsrueck;
        /// <summary>
        /// Class-book entries in print order. They are registered as "KB", and their dates also
        /// supply the Minimum and Maximum parameters.
        /// </summary>
        private List<Klassenbuch> Klassenbuecher;
        /// <summary>
        /// Flags for the course-absence template: true when the student has no booked courses
        /// (Kurse_leer) or no course absences (Abs_leer).
        /// </summary>
        private bool Kurse_leer;
        private bool Abs_leer;
        #endregion "Variablen"

        public frm_Berichte()
        {
            // Builds all report managers, slots and the hidden viewer that the methods below use.
            this.InitializeComponent();

            // Showing and then hiding the form creates its window and raises Load while keeping it
            // invisible. The user sees only the preview dialog or the printout.
            this.Show();
            this.Visible = false;

        }
        #region "Öffentliche Methoden"
        /// <summary>
        /// Zeigt die Klassenberichte mehrerer Klassen in einem Dokument an
        /// </summary>
        /// <param name="_Klassen"></param>
        /// <param name="nurfehlende"></param>
        /// <param name="ab"></param>
        /// <param name="bis"></param>
        public void mehrere_Klassenberichte(List<Klasse> _Klassen, bool nurfehlende, DateTime? ab, DateTime? bis)
        {
            // Local document that receives the pages of every class in the order of _Klassen.
            Document doc = new Document();
            foreach (Klasse k in _Klassen)
            {

                slot_klassenbericht.RenderCompleted += slot_klassenbericht_RenderCompleted_Sammeln;
                // Clearing per class makes the names registered below refer only to the current
                // class's absences, class and students.
                rpMan_alteBerichte.DataSources.Clear();


                // Merges the day absences of all students in the class into one list.
                List<Tagesabsenz> liste = new List<Tagesabsenz>();
                foreach (Schueler _Schueler in k.SchuelerinKlasse)
                {
                    List<Tagesabsenz> liste1 = _Schueler.GetListTagesabsenzen();
                    liste.AddRange(liste1);
                }

                if (nurfehlende)
                {
                    // In "missing only" mode, keeps the entries whose OK text is empty.
                    liste = liste.Where(t => t.OK == string.Empty).ToList();
                }

                // Sorting by full name and then date groups each student's absences together in
                // chronological order.
                liste = liste.OrderBy(t => t.VollerName).ThenBy(t => t.Datum).ToList();
                // The window is applied only when both bounds are given. Both comparisons are
                // inclusive and use full DateTime values: with bis at 31 March 00:00, an entry at
                // 31 March 00:00 stays, while one at 31 March 10:00 is dropped.
                if (ab.HasValue && bis.HasValue)
                {
                    liste = liste.Where(t => t.Datum >= ab.Value && t.Datum <= bis.Value).ToList();
                }


                if (nurfehlende)
                {
                    _Art = "nur Schüler mit fehlenden Entschuldigungen";
                }
                else
                {
                    _Art = "";
                }




                // These names must match the data source names used in the class report template.
                rpMan_alteBerichte.DataSources.Add("Absenzen", liste);
                rpMan_alteBerichte.DataSources.Add("Klasse", k);
                rpMan_alteBerichte.DataSources.Add("Schueler", k.SchuelerinKlasse);

                // RenderDocument renders right away, so the pages can be appended directly. Class
                // one's pages come before class two's in the combined document.
                foreach (Page page in slot_klassenbericht.RenderDocument().Pages)
                {

                    doc.Pages.Add(page);

                }
            }
            // Wraps the combined pages in a fresh slot so that anzeigen can preview them like any
            // rendered report.
            InlineReportSlot isrs = new InlineReportSlot();
            isrs.Document = doc;
            anzeigen(isrs);
            Close();
        }
        /// <summary>
        /// Zeigt die Schülerberichte der angegebenen Klasse an
        /// </summary>
        /// <param name="Klasse"></param>
        /// <param name="detailiert"></param>
        public void mehrere_Schuelerberichte(Klasse Klasse, bool detailiert, string infotext)
        {
            // Stored before the loop because Rep_Schueler_Ergebnis_GetReportParameter reads it
            // while each student's report renders.
            Infotext = infotext;
            PerpetuumSoft.Reporting.DOM.Document doc = new PerpetuumSoft.Reporting.DOM.Document();
            // Pages follow the students' order by last name and then first name. For example, two
            // students with the same last name are ordered by first name.
            foreach (Schueler item in Klasse.SchuelerinKlasse.OrderBy(s => s.Nachname).ThenBy(s => s.Vorname))
            {
                // Cleared per student so the template sees only the current student's collections.
                reportManager1.DataSources.Clear();



                Rpt_Schueler = item;
                if (detailiert)
                {
                    // The template path is rebuilt from the application's base directory,
                    // replacing the path set in the designer. The .rst file must therefore be in a
                    // Resources folder next to the program.
                    this.rep_Schueler_Detail.FilePath = AppDomain.CurrentDomain.BaseDirectory + "\\Resources\\Schuelerbericht_Detail.rst";

                    this.rep_Schueler_Detail.RenderCompleted += this.rep_Schueler_Detail_RenderCompleted_Sammeln;

                    // The detailed variant registers the student, sick-room stays and late
                    // arrivals, but no day-absence list.
                    this.reportManager1.DataSources.Add("Schueler", Rpt_Schueler);
                    this.reportManager1.DataSources.Add("Sanzimmer", Rpt_Schueler.Sanzimmeraufenthalte_des_Schuelers);
                    this.reportManager1.DataSources.Add("spaet", Rpt_Schueler.Verspaetungen_des_Schuelers);


                    foreach (Page page in this.rep_Schueler_Detail.RenderDocument().Pages)
                        doc.Pages.Add(page);

                }
                else
                {
                    // The summary variant additionally computes the student's day absences and
                    // registers them as "Tagesliste".
                    this.taliste = Rpt_Schueler.GetListTagesabsenzen();
                    this.rep_Schueler_Ergebnis.FilePath = AppDomain.CurrentDomain.BaseDirectory + "\\Resources\\Schuelerbericht_Ergebnis.rst";

                    this.rep_Schueler_Ergebnis.RenderCompleted += this.rep_Schueler_Ergebnis_RenderCompleted_Sammeln;

                    // Supplies the Infotext parameter to the summary template.
                    this.rep_Schueler_Ergebnis.GetReportParameter += new GetReportParameterEventHandler(Rep_Schueler_Ergebnis_GetReportParameter);
                    this.reportManager1.DataSources.Add("Schueler", Rpt_Schueler);
                    this.reportManager1.DataSources.Add("Tagesliste", taliste);
                    this.reportManager1.DataSources.Add("Sanzimmer", Rpt_Schueler.Sanzimmeraufenthalte_des_Schuelers);
                    this.reportManager1.DataSources.Add("spaet", Rpt_Schueler.Verspaetungen_des_Schuelers);

                    // The rendered pages of each student are appended to the local document, one
                    // student after another.
                    foreach (Page page in this.rep_Schueler_Ergebnis.RenderDocument().Pages)
                        doc.Pages.Add(page);
                }
            }

            InlineReportSlot isrs = new InlineReportSlot();
            isrs.Document = doc;
            anzeigen(isrs);
            Close();
        }

        private void Rep_Schueler_Ergebnis_GetReportParameter(object sender, GetReportParameterEventArgs e)
        {
            // The template must declare a parameter named "Infotext"; the value comes from the
            // field set by mehrere_Schuelerberichte.
            e.Parameters["Infotext"].Value = Infotext;
        }

        private void rep_Schueler_Detail_RenderCompleted_Sammeln(object sender, EventArgs e)
        {
            // Reads the pages from the slot field itself, not from the sender.
            IReportSource irp = sender as IReportSource;
            foreach (var page in rep_Schueler_Detail.Document.Pages)
            {
                doc.Pages.Add((Page)page);
            }
            count--;
            if (count == 0)
            {
                rsrueck.Document = doc;
                this.anzeigen(rsrueck);
                Close();
            }
        }

        private void rep_Schueler_Ergebnis_RenderCompleted_Sammeln(object sender, EventArgs e)
        {
            IReportSource irp = sender as IReportSource;
            foreach (var page in rep_Schueler_Ergebnis.Document.Pages)
            {
                doc.Pages.Add((Page)page);
            }
            // Each completed render counts down by one. Only the render that brings the counter to
            // zero shows the collected pages and closes the form.
            count--;
            if (count == 0)
            {
                rsrueck.Document = doc;
                this.anzeigen(rsrueck);
                Close();
            }
        }

        /// <summary>
        /// Zeigt den Klassenbericht an oder gibt ihn als Variable zurück
        /// </summary>
        /// <param name="_Klasse"></param>
        /// <param name="nurfehlende"></param>
        /// <param name="ab"></param>
        /// <param name="bis"></param>
        /// <returns></returns>
        public IReportSource KLassenbericht(Klasse _Klasse, bool nurfehlende, DateTime? ab, DateTime? bis)
        {
            // The class report renders inside Prepare. The handler stores the sender in rsrueck,
            // shows the preview and closes the form.
            slot_klassenbericht.RenderCompleted += slot_klassenbericht_RenderCompleted;
            rpMan_alteBerichte.DataSources.Clear();


            List<Tagesabsenz> liste = new List<Tagesabsenz>();
            foreach (Schueler item in _Klasse.SchuelerinKlasse)
            {
                List<Tagesabsenz> liste1 = item.GetListTagesabsenzen();
                liste.AddRange(liste1);
            }

            // Builds the list the same way as mehrere_Klassenberichte: absences of all students,
            // an optional filter for missing excuses, sorting by name and date, and an optional
            // inclusive date window.
            if (nurfehlende)
            {
                liste = liste.Where(t => t.OK == string.Empty).ToList();
            }

            liste = liste.OrderBy(t => t.VollerName).ThenBy(t => t.Datum).ToList();
            if (ab.HasValue && bis.HasValue)
            {
                liste = liste.Where(t => t.Datum >= ab.Value && t.Datum <= bis.Value).ToList();
            }


            if (nurfehlende)
            {
                _Art = "nur Schüler mit fehlenden Entschuldigungen";
            }
            else
            {
                _Art = "";
            }




            rpMan_alteBerichte.DataSources.Add("Absenzen", liste);
            rpMan_alteBerichte.DataSources.Add("Klasse", _Klasse);
            rpMan_alteBerichte.DataSources.Add("Schueler", _Klasse.SchuelerinKlasse);


            // The parameter handler passes _Art to the template, so _Art is assigned above before
            // this call.
            slot_klassenbericht.GetReportParameter += slot_klassenbericht_GetReportParameter;
            slot_klassenbericht.Prepare();

            return rsrueck;
        }

        public IReportSource KLassenbericht_Infos(Klasse _Klasse, bool nurfehlende, DateTime? ab, DateTime? bis)
        {
            // Same data as KLassenbericht, but it is rendered with the detailed class template,
            // whose handler previews the result and closes the form.
            slot_Klassenbericht_Detail.RenderCompleted += Slot_Klassenbericht_Detail_RenderCompleted;
            rpMan_alteBerichte.DataSources.Clear();


            List<Tagesabsenz> liste = new List<Tagesabsenz>();
            foreach (Schueler item in _Klasse.SchuelerinKlasse)
            {
                List<Tagesabsenz> liste1 = item.GetListTagesabsenzen();
                liste.AddRange(liste1);
            }

            if (nurfehlende)
            {
                liste = liste.Where(t => t.OK == string.Empty).ToList();
            }

            liste = liste.OrderBy(t => t.VollerName).ThenBy(t => t.Datum).ToList();
            if (ab.HasValue && bis.HasValue)
            {
                liste = liste.Where(t => t.Datum >= ab.Value && t.Datum <= bis.Value).ToList();
            }


            if (nurfehlende)
            {
                _Art = "nur Schüler mit fehlenden Entschuldigungen";
            }
            else
            {
                _Art = "";
            }




            rpMan_alteBerichte.DataSources.Add("Absenzen", liste);
            rpMan_alteBerichte.DataSources.Add("Klasse", _Klasse);
            rpMan_alteBerichte.DataSources.Add("Schueler", _Klasse.SchuelerinKlasse);


            slot_Klassenbericht_Detail.GetReportParameter += Slot_Klassenbericht_Detail_GetReportParameter;
            slot_Klassenbericht_Detail.Prepare();

            return rsrueck;
        }

        private void Slot_Klassenbericht_Detail_GetReportParameter(object sender, GetReportParameterEventArgs e)
        {
            // The detailed class template reads the filter description from the parameter "Art".
            e.Parameters["Art"].Value = _Art;
        }

        private void Slot_Klassenbericht_Detail_RenderCompleted(object sender, EventArgs e)
        {
            // The sender is the slot that has just rendered; keeping it in rsrueck makes it
            // available to the caller through the return value.
            rsrueck = sender as PerpetuumSoft.Reporting.Components.IReportSource;
            anzeigen(rsrueck);
            Close();
        }

        public IReportSource Klasse_Fehltage(Klasse _Klasse)
        {
            // The missed-days report binds only to the class and its students. The students are
            // registered as a new list sorted by full name.
            rpt_Fehltage.RenderCompleted += rpt_Fehltage_RenderCompleted;
            rpMan_alteBerichte.DataSources.Clear();



            List<Tagesabsenz> liste = new List<Tagesabsenz>();


            rpMan_alteBerichte.DataSources.Add("Klasse", _Klasse);
            rpMan_alteBerichte.DataSources.Add("Schueler", _Klasse.SchuelerinKlasse.OrderBy(o => o.VollerName).ToList());



            rpt_Fehltage.Prepare();

            return rsrueck;
        }

        private void rpt_Fehltage_RenderCompleted(object sender, EventArgs e)
        {
            rsrueck = sender as PerpetuumSoft.Reporting.Components.IReportSource;
            anzeigen(rsrueck);
            Close();
        }

        private void slot_klassenbericht_GetReportParameter(object sender, GetReportParameterEventArgs e)
        {
            // Fills the "Art" parameter of the plain class report from the filter description.
            e.Parameters["Art"].Value = _Art;
        }

        private void slot_klassenbericht_RenderCompleted(object sender, EventArgs e)
        {
            rsrueck = sender as PerpetuumSoft.Reporting.Components.IReportSource;
            anzeigen(rsrueck);
            Close();
        }

        private void slot_klassenbericht_RenderCompleted_Sammeln(object sender, EventArgs e)
        {
            IReportSource irp = sender as IReportSource;
            // Adds the class report's rendered pages to the field collector and counts down like
            // the student collectors.
            foreach (var page in slot_klassenbericht.Document.Pages)
            {
                doc.Pages.Add((Page)page);
            }
            count--;
            if (count == 0)
            {
                rsrueck.Document = doc;
                this.anzeigen(rsrueck);
                Close();
            }


        }

        public void Schueler_Kursabsenzen_anzeigen(Schueler _Schueler, List<string[]> Kursabsenzen)
        {
            // Registers the student and the course-absence rows, given as string arrays, under
            // "Schueler" and "Abs".
            this.reportManager1.DataSources.Clear();
            this.reportManager1.DataSources.Add("Schueler", _Schueler);
            this.reportManager1.DataSources.Add("Abs", Kursabsenzen);
            // Example: a student with no booked courses and no absence rows gets Kurse_leer = true
            // and Abs_leer = true. The template can use these flags to show empty sections.
            if (_Schueler.BelegteKurse.Count == 0)
            {
                Kurse_leer = true;
            }
            else
            {
                Kurse_leer = false;
            }
            if (Kursabsenzen.Count == 0)
            {
                Abs_leer = true;
            }
            else
            {
                Abs_leer = false;
            }
            this.rep_Schueler_Kursabsenzen.RenderCompleted += new EventHandler(rep_Schueler_Kursabsenzen_RenderCompleted);

            // The flags are assigned above, before Prepare, because this handler reads them during
            // rendering.
            this.rep_Schueler_Kursabsenzen.GetReportParameter += new GetReportParameterEventHandler(rep_Schueler_Kursabsenzen_GetReportParameter);
            this.rep_Schueler_Kursabsenzen.Prepare();

        }

        private void rep_Schueler_Kursabsenzen_GetReportParameter(object sender, GetReportParameterEventArgs e)
        {
            e.Parameters["Kurse_leer"].Value = Kurse_leer;
            e.Parameters["Abs_leer"].Value = Abs_leer;
        }

        private void rep_Schueler_Kursabsenzen_RenderCompleted(object sender, EventArgs e)
        {
            IReportSource irp = sender as IReportSource;
            this.anzeigen(irp);
        }

        /// <summary>
        /// Schuelerbericht mit allen Aufenthalten
        /// </summary>
        /// <param name="_Schueler"></param>
        public void Schuelerbericht_anzeigen_Detail(Schueler _Schueler)
        {
            // Single-student version of the detailed report, with the same template path rule and
            // the same three data sources as mehrere_Schuelerberichte.
            Rpt_Schueler = _Schueler;
            this.rep_Schueler_Detail.FilePath = AppDomain.CurrentDomain.BaseDirectory + "\\Resources\\Schuelerbericht_Detail.rst";

            this.rep_Schueler_Detail.RenderCompleted += new EventHandler(this.rep_Schueler_Detail_RenderCompleted);

            this.reportManager1.DataSources.Add("Schueler", Rpt_Schueler);
            this.reportManager1.DataSources.Add("Sanzimmer", Rpt_Schueler.Sanzimmeraufenthalte_des_Schuelers);
            this.reportManager1.DataSources.Add("spaet", Rpt_Schueler.Verspaetungen_des_Schuelers);
            this.rep_Schueler_Detail.Prepare();
        }

        private void rep_Schueler_Detail_RenderCompleted(object sender, EventArgs e)
        {
            IReportSource irp = sender as IReportSource;
            this.anzeigen(irp);
        }
        /// <summary>
        /// Klassenbücher nach Klasse, KW u Datum sortiert
        /// </summary>
        /// <param name="_Klassenbuecher"></param>
        public void KlassenbuecherSpeichern(List<Klassenbuch> _Klassenbuecher)
        {

            // Print order is grade, class name, year, calendar week, date and lesson. For example,
            // two entries of the same class and week sort first by date and then by lesson.
            Klassenbuecher = _Klassenbuecher.OrderBy(k => k.Klasse.Jahrgangsstufe).ThenBy(k => k.Klasse.Klassenbezeichnung).ThenBy(k => k.Jahr).ThenBy(k => k.Kalenderwoche).ThenBy(k => k.Datum).ThenBy(k => k.Stunde).ToList();

            // Only "KB" is registered, so the class-book template sees nothing else.
            reportManager1.DataSources.Clear();
            this.reportManager1.DataSources.Add("KB", Klassenbuecher);

            rep_Klassenbuch_proKlasse.RenderCompleted += Rep_Klassenbuch_proKlasse_RenderCompleted;
            rep_Klassenbuch_proKlasse.GetReportParameter += Rep_Klassenbuch_proKlasse_GetReportParameter;
            rep_Klassenbuch_proKlasse.Prepare();
        }

        private void Rep_Klassenbuch_proKlasse_GetReportParameter(object sender, GetReportParameterEventArgs e)
        {
            // Minimum and Maximum give the template the date span of the entries being printed,
            // taken from the sorted list stored above.
            e.Parameters["Minimum"].Value = Klassenbuecher.Min(d => d.Datum);
            e.Parameters["Maximum"].Value = Klassenbuecher.Max(d => d.Datum);

        }

        private void Rep_Klassenbuch_proKlasse_RenderCompleted(object sender, EventArgs e)
        {
            IReportSource irp = sender as IReportSource;
            this.anzeigen(irp);
            Close();
        }

        /// <summary>
        /// Schuelerbericht des kompletten Schuljahres neu
        /// </summary>
        /// <param name="_Schueler"></param>
        public void Schuelerbericht_anzeigen_Ergebnis(Schueler _Schueler)
        {
            // Single-student version of the summary report. The day absences are computed here and
            // registered as "Tagesliste".
            Rpt_Schueler = _Schueler;
            this.taliste = Rpt_Schueler.GetListTagesabsenzen();

            this.rep_Schueler_Ergebnis.FilePath = AppDomain.CurrentDomain.BaseDirectory + "\\Resources\\Schuelerbericht_Ergebnis.rst";

            this.rep_Schueler_Ergebnis.RenderCompleted += new EventHandler(this.rep_Schueler_Ergebnis_RenderCompleted);

            this.reportManager1.DataSources.Add("Schueler", Rpt_Schueler);
            this.reportManager1.DataSources.Add("Tagesliste", taliste);
            this.reportManager1.DataSources.Add("Sanzimmer", Rpt_Schueler.Sanzimmeraufenthalte_des_Schuelers);
            this.reportManager1.DataSources.Add("spaet", Rpt_Schueler.Verspaetungen_des_Schuelers);
            this.rep_Schueler_Ergebnis.Prepare();
        }

        private void rep_Schueler_Ergebnis_RenderCompleted(object sender, EventArgs e)
        {
            IReportSource source = sender as IReportSource;
            this.anzeigen(source);
        }

        private void rep_Schuelerbericht_RenderCompleted(object sender, EventArgs e)
        {
            IReportSource irp = sender as IReportSource;
            this.anzeigen(irp);
        }

        #endregion "Öffentliche Methoden"
        #region "Private Methoden"
        private void anzeigen(IReportSource rs)
        {
            // The preview is modal and maximized and blocks until the user closes it. The using
            // block disposes it afterwards.
            using (PreviewForm previewForm = new PreviewForm(rs))
            {

                previewForm.WindowState = FormWindowState.Maximized;
                previewForm.ShowDialog(this.Parent);
            }
            // Closing here ends the hidden form after every preview, whichever report was shown.
            Close();
        }

        public void PrintReport(IReportSource source)
        {
            // A missing source or an unrendered document raises the library's exceptions before
            // any printing starts.
            if (source == null)
                throw ReportingExceptionBuilder.SourceIsNotDefined();
            if (source.Document == null)
                throw ReportingExceptionBuilder.DocumentIsEmpty();
            try
            {


                // Prints the rendered document through the library's print document. Exceptions
                // during printing are shown in a message box instead of being passed on.
                new ReportPrintDocument()
                {
                    Source = source
                }.Print();

            }

            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Report Sharp-Shooter", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
        }

        private void Form1_Load(object sender, System.EventArgs e)
        {

        }
        #endregion "Private Methoden"
        #region "veraltet"
        /// <summary>
        /// Befreiungs-Bericht
        /// </summary>
        /// <param name="Bef_Daten"></param>
        /// <param name="_preview"></param>
        public void Befreiung_drucken(Befreiung Bef_Daten, bool _drucken, bool _preview)
        {
            // Both flags are stored so that Befreiung_A4_RenderCompleted can choose among preview,
            // printing or neither.
            preview = _preview;
            drucken = _drucken;
            rpMan_Befreiung.DataSources.Clear();

            // The exemption templates read their data from "b_daten" in rpMan_Befreiung.
            rpMan_Befreiung.DataSources.Add("b_daten", Bef_Daten);
            Befreiung_A4.RenderCompleted += Befreiung_A4_RenderCompleted;
            Befreiung_A4.Prepare();



        }
        /// <summary>
        /// Anwesenheitsbericht Mittagsbetreuung
        /// </summary>
        /// <param name="anwliste"></param>
        /// <param name="_preview"></param>
        public void Anw_Liste_MIBE_drucken(List<MIBE_Anwesenheit> anwliste, bool _preview)
        {
            preview = _preview;
            reportManager1.DataSources.Clear();

            // The lunch-care attendance template binds to "Liste" in reportManager1.
            reportManager1.DataSources.Add("Liste", anwliste);
            AnwListe_MIBE.RenderCompleted += AnwListe_MIBE_RenderCompleted;
            AnwListe_MIBE.Prepare();
        }

        private void AnwListe_MIBE_RenderCompleted(object sender, EventArgs e)
        {
            IReportSource irp = sender as IReportSource;
            // Without preview the list is printed directly; in either case the form is closed
            // afterwards.
            if (!preview)
            {
                PrintReport(irp);
            }
            else
            {
                anzeigen(irp);
            }
            Close();
        }
        /// <summary>
        /// Buchungsliste Mittagsbetreuung
        /// </summary>
        /// <param name="Buchungen"></param>
        /// <param name="_preview"></param>
        public void Buchungs_Liste_MIBE_drucken(List<MIBE_Buchung> Buchungen, bool _preview)
        {
            preview = _preview;
            rpMan_alteBerichte.DataSources.Clear();


            // Booking list and invoices share the rptMIBE slot and differ only in the data name,
            // "Liste" here and "Rechnungen" below.
            rpMan_alteBerichte.DataSources.Add("Liste", Buchungen);
            rptMIBE.RenderCompleted += BuchungsListe_MIBE_RenderCompleted;
            rptMIBE.Prepare();
        }
        /// <summary>
        /// Rechnungen Mittagsbetreuung (über den Berichtsplatz der Buchungsliste)
        /// </summary>
        public void Rechnungen_MIBE_drucken(List<MIBE_Rechnung> Rechnungen, bool _preview)
        {
            preview = _preview;
            rpMan_alteBerichte.DataSources.Clear();
            rpMan_alteBerichte.DataSources.Add("Rechnungen", Rechnungen);
            rptMIBE.RenderCompleted += BuchungsListe_MIBE_RenderCompleted;
            rptMIBE.Prepare();
        }

        private void BuchungsListe_MIBE_RenderCompleted(object sender, EventArgs e)
        {
            IReportSource irp = sender as IReportSource;
            if (!preview)
            {
                PrintReport(irp);
            }
            else
            {
                anzeigen(irp);
            }
            Close();
        }
        /// <summary>
        /// Beurlaubungsbericht
        /// </summary>
        /// <param name="Beu_Daten"></param>
        /// <param name="_preview"></param>
        public void Beurlaubung_drucken(Beurlaubung Beu_Daten, bool _drucken, bool _preview)
        {
            preview = _preview;
            drucken = _drucken;
            rpMan_Befreiung.DataSources.Clear();
            // Leave notices use the same "b_daten" name as exemptions but render with the
            // Beurlaubung_A4 template.
            rpMan_Befreiung.DataSources.Add("b_daten", Beu_Daten);
            Beurlaubung_A4.RenderCompleted += Beurlaubung_A4_RenderCompleted;
            Beurlaubung_A4.Prepare();
        }

        private void Beurlaubung_A4_RenderCompleted(object sender, EventArgs e)
        {
            IReportSource irp = sender as IReportSource;
            // Three outcomes: preview shows the dialog; no preview with drucken prints; no preview
            // without drucken only closes the form.
            if (!preview)
            {
                if (drucken)
                {
                    this.PrintReport(irp);
                }


            }
            else
            {
                anzeigen(irp);
            }

            Close();
        }

        private void Befreiung_A4_RenderCompleted(object sender, EventArgs e)
        {
            IReportSource irp = sender as IReportSource;
            if (!preview)
            {
                if (drucken)
                {
                    this.PrintReport(irp);
                }


            }
            else
            {
                anzeigen(irp);
            }

            Close();
        }
        /// <summary>
        /// Tagesbericht
        /// </summary>
        /// <param name="TB_Nummer"></param>
        /// <param name="_taliste"></param>
        /// <param name="_saliste"></param>
        /// <param name="Datum"></param>
        public void Tagesbericht_anzeigen(int TB_Nummer, List<SABS2.Entities.Tagesabsenz> _taliste, List<SABS2.Entities.Sanzimmer> _saliste, DateTime Datum)
        {
            // Maps the report number to a template. For example, 3 selects tb_detail1 and 4
            // selects tb_detail2.
            ReportSlot isrs = slot_tagesbericht;
            switch (TB_Nummer)
            {
                case 1:
                    isrs = slot_tagesbericht;
                    break;
                case 2:
                    isrs = slot_tagesbericht2;
                    break;
                case 3:
                    isrs = tb_detail1;
                    break;
                case 4:
                    isrs = tb_detail2;
                    break;
                case 5:
                    isrs = slot_tagesbericht5;
                    break;
                case 6:
                    isrs = slot_tagesbericht6;
                    break;
                case 7:
                    isrs = slot_tagesbericht7;
                    break;
                // Any other number, such as 0 or 8, returns without rendering or changing any
                // state.
                default:
                    return;
            }
            isrs.RenderCompleted += new EventHandler(this.rs_RenderCompleted);
            isrs.GetReportParameter += new GetReportParameterEventHandler(this.rs_GetReportParameter);

            // Every daily template binds to the day absences as "TA" and the sick-room stays as
            // "san_tb".
            rpMan_alteBerichte.DataSources.Clear();
            this.rpMan_alteBerichte.DataSources.Add("TA", _taliste);
            this.rpMan_alteBerichte.DataSources.Add("san_tb", _saliste);
            // Set before Prepare because rs_GetReportParameter reads it while the report renders.
            tbDatum = Datum;
            isrs.Prepare();
        }

        private void rs_GetReportParameter(object sender, GetReportParameterEventArgs e)
        {
            // Each daily template must declare a parameter named "Datum" to receive the report
            // date.
            e.Parameters["Datum"].Value = tbDatum;
        }

        private void rs_RenderCompleted(object sender, EventArgs e)
        {
            IReportSource irp = sender as IReportSource;
            anzeigen(irp);
        }
        private void slot_rptMIBE_GetReportParameter(object sender, GetReportParameterEventArgs e)
        {

        }

        private void slot_rptMIBE_RenderCompleted(object sender, EventArgs e)
        {
            // Keeps the rendered source in rsrueck, shows it and closes the form.
            rsrueck = sender as PerpetuumSoft.Reporting.Components.IReportSource;
            anzeigen(rsrueck);

            Close();
        }
        #endregion "veraltet"
    }
}
