/*
 * Imports an ASV export file into the database on a background worker. The form collects the file
 * path, the password and the delete option. The worker reads the file, refreshes subjects when
 * chk_Faecher is checked, then teachers, and then, for each school, the school row, courses,
 * Unterrichte, classes and pupils. It finally removes pupils, classes, teachers, course bookings
 * and orphan rows that the export no longer backs. A dummy teacher is made sure of first, so any
 * course, Unterricht or class whose teacher cannot be resolved falls back to it. Status text and
 * percentages travel through ReportProgress to the window thread, and the completion handler shows
 * the error, logs a cancellation, or shows the result text that lists skipped records.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using SABS2.Entities;
using System.Data.Entity;
using System.Data.Entity.Validation;
using ASV_NV_Export;
using System.Xml.Serialization;
using System.Xml;

namespace SABS2
{
    public partial class FRM_Importdatei_waehlen : Form
    {
        /// <summary>
        /// Static NLog logger for the class. Every step of the import writes its status text here
        /// as well as to the progress label, so the log holds the whole trace of a run.
        /// </summary>
        private static NLog.Logger logger = NLog.LogManager.GetCurrentClassLogger();
        /// <summary>
        /// Context handed in by the caller; the import loops read and write through it. A few
        /// steps, such as the school count, the Kurs deletion and the clean-up at the end, go
        /// through Program.ctx instead.
        /// </summary>
        PGSqlContext ctx;
 

        /// <summary>
        /// Stores the context before InitializeComponent, so the handlers wired up there can use it
        /// as soon as any event fires.
        /// </summary>
        public FRM_Importdatei_waehlen(PGSqlContext _ctx)
        {
            ctx = _ctx;
            InitializeComponent();
        }

        /// <summary>
        /// btn_cancel is also the form's CancelButton, so pressing Escape ends up here as well.
        /// </summary>
        private void btn_cancel_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// Drops every pending change from the context after a failed save.
        /// </summary>
        private void aenderungen_verwerfen()
        {
            // Takes a snapshot with ToList before changing any state, because detaching entries
            // would otherwise alter the sequence being read. Added entries simply disappear, while
            // modified and deleted ones stop being tracked. The next SaveChanges therefore sends
            // none of them, though the in-memory objects keep their edited values.
            foreach (var entry in ctx.ChangeTracker.Entries().Where(en => en.State != EntityState.Unchanged && en.State != EntityState.Detached).ToList())
                entry.State = EntityState.Detached;
        }

        private void btn_import_Click(object sender, EventArgs e)
        {
            // Starts only when both a file path and a password were entered. Neither is checked
            // further here, so a wrong path or a wrong password only shows up later as a read
            // error inside the worker.
            if (txt_datei.Text != string.Empty && txt_pw.Text != string.Empty)
            {
                logger.Info("ASV Import gestartet - Version:" + Application.ProductVersion);
                label4.Visible = true;
                backgroundWorker1.WorkerSupportsCancellation = true;
                // The delete-old-pupils choice travels as the worker argument and is read back as
                // (bool)e.Argument once the pupils are imported. By contrast, txt_datei, txt_pw
                // and chk_Faecher are read straight from the controls inside the worker.
                backgroundWorker1.RunWorkerAsync(chk_Delete.Checked);
            }
            else
                MessageBox.Show("Bitte erst Datei auswählen und Passwort eingeben!");
        }

        /// <summary>
        /// A cancelled dialog clears the path, so the import button refuses to start until a file
        /// is chosen again.
        /// </summary>
        private void btn_datei_Click(object sender, EventArgs e)
        {
            if (openFileDialog1.ShowDialog() == DialogResult.OK)
                txt_datei.Text = openFileDialog1.FileName;
            else
                txt_datei.Text = string.Empty;
        }

        /// <summary>
        /// Runs on the worker thread and does the whole import in one pass; any exception that
        /// escapes reaches RunWorkerCompleted as e.Error. infotext is reused as the status line for
        /// every ReportProgress call. fehler collects the teachers and pupils skipped for a missing
        /// ASV id. progress keeps the last computed percentage so later steps can report it without
        /// recomputing.
        /// </summary>
        private void backgroundWorker1_DoWork(object sender, DoWorkEventArgs e)
        {
            logger.Info("Import BGW start");
            string infotext = "Start";
            List<string> fehler = new List<string>();
            int progress = 0;

            try
            {
                //*** erst sicherstellen, dass der Dummylehrer da ist!
                try
                {
                    // Single throws when no teacher has the dummy id, and also when several do;
                    // either way the catch adds a new teacher named NN NN. Later steps look this
                    // teacher up by the same id as the fallback for a missing course leader,
                    // Unterricht teacher or class teacher.
                    ctx.Lehrers.Single(l => l.ASV_Id == "xxxxxxxxxxxx");
                }
                catch
                {
                    Lehrer dummy_lehrer = new Lehrer();
                    dummy_lehrer.ASV_Id = "xxxxxxxxxxxx";
                    dummy_lehrer.Nachname = "NN";
                    dummy_lehrer.Vorname = "NN";
                    ctx.Lehrers.Add(dummy_lehrer);
                }
                // Saved at once so the dummy row exists before the first lookup that may fall back
                // to it.
                ctx.SaveChanges();

                asv_export asv_exp = new asv_export();
                try
                {
                    // Reads and decodes the export with the entered password. Any failure,
                    // including a wrong path or password, lands in the catch below, which logs,
                    // shows the exception text and returns without setting a result.
                    asv_exp = ASVImport.ASVImport.datei_einlesen(txt_datei.Text, txt_pw.Text);
                    // Only the export_format value notenverwaltung is accepted. On any other value
                    // the worker returns normally with no e.Result, so RunWorkerCompleted shows no
                    // final message.
                    if (asv_exp.export_format != "notenverwaltung")
                    {
                        MessageBox.Show("Die gewählte Datei hat das falsche Format!\n\n" +
                            "Sie müssen in der ASV die Schnittstelle \"Export für eine Notenverwaltung\" verwenden.\n\n" +
                            "Der Import wird abgebrochen");
                        return;
                    }
                    
                }
                catch (Exception ex)
                {
                    logger.Info("Datei einlesen");
                    logger.Error(ex.ToString());
                    MessageBox.Show("Fehler beim Einlesen:\n\n" + ex.ToString());
                    return;
                }

                //ist die Exportdatei vollständig?
                int sabs2_schulen = Program.ctx.Schulen.Count();
                var export_schulen = asv_exp.schulen.ToList().Count;

                // Aborts when the database holds more schools than the export carries, for example
                // two stored schools and one exported; an export with as many or more schools goes
                // ahead. Setting e.Cancel makes RunWorkerCompleted see Cancelled, and it only logs
                // that.
                if (sabs2_schulen > export_schulen)
                {
                    MessageBox.Show("Vorsicht! Sie haben in Ihrer Datenbank mehrere Schulen, die Exportdatei enthält aber nicht alle Schulen. Bitte wählen Sie beim Export aus der ASV immer alle verwalteten Schulen! Der Import wird nicht durchgeführt", "Vorsicht!", MessageBoxButtons.OK);
                    this.backgroundWorker1.CancelAsync();
                    e.Cancel = true;
                    return;
                }

                

                //** Gesamtzahl bestimmen für genauere Statusanzeige
                var result = asv_exp.lehrkraftdaten_nicht_schulbezogen_liste.Join(asv_exp.schulen[0].lehrkraefte, 
                    t => t.xml_id, 
                    x => x.lehrkraftdaten_nicht_schulbezogen_id, 
                    (t,x) => new
                        { 
                            amtsbezeichnung = t.amtsbezeichnung, 
                            familienname = t.familienname,
                            rufname = t.rufname,
                            lokales_differenzierungsmerkmal = t.lokales_differenzierungsmerkmal,
                            xml_id = x.xml_id,
                            lehrkraftdaten_nicht_schulbezogen_id = x.lehrkraftdaten_nicht_schulbezogen_id,
                            geschlecht = t.geschlecht,
                            namenskuerzel = x.namenskuerzel
                        }
                );
                //bei mehreren Schulen

                
                bool erster = true;
                // Denominator for the progress bar: the teacher entries of every school plus every
                // pupil in every class group. For example, 60 teachers and 840 pupils give 900.
                int gesamtzahl = 0;
                foreach (asv_exportSchule s in asv_exp.schulen)
                {
                    // Joins the non-school-specific teacher records with this school's teacher
                    // entries on xml_id = lehrkraftdaten_nicht_schulbezogen_id. Each row pairs a
                    // person's names and ASV id (lokales_differenzierungsmerkmal) with the
                    // school-specific xml_id and Kuerzel. A school entry without a matching person
                    // drops out, and a person teaching at two schools yields one row per school.
                    var result2 = asv_exp.lehrkraftdaten_nicht_schulbezogen_liste.Join(s.lehrkraefte,
                                t => t.xml_id,
                                x => x.lehrkraftdaten_nicht_schulbezogen_id,
                               (t, x) => new
                               {
                                   amtsbezeichnung = t.amtsbezeichnung,
                                   familienname = t.familienname,
                                   rufname = t.rufname,
                                   lokales_differenzierungsmerkmal = t.lokales_differenzierungsmerkmal,
                                   xml_id = x.xml_id,
                                   lehrkraftdaten_nicht_schulbezogen_id = x.lehrkraftdaten_nicht_schulbezogen_id,
                                   geschlecht = t.geschlecht,
                                   namenskuerzel = x.namenskuerzel
                               }
                            );

                    // The first school replaces the join built against schulen[0], which only
                    // fixed the anonymous type of result; later schools are appended, so result
                    // ends as the concatenation over all schools. It remains a lazy query and is
                    // rebuilt from the export arrays each time it is counted, looped over or
                    // joined below.
                    if (erster)
                    {
                        result = result2;
                        erster = false;
                    }
                    else
                        result = result.Concat(result2);
                    //alle Lehrer + Schüler
                    gesamtzahl = gesamtzahl + s.lehrkraefte.Count();
                    foreach (asv_exportSchuleKlasse klasse in s.klassen)
                    {
                        foreach (asv_exportSchuleKlasseKlassengruppe kg in klasse.klassengruppen)
                        {
                            gesamtzahl = gesamtzahl + kg.schuelerliste.Count();
                        }
                    }

                    //** Fächerliste importieren
                    if(chk_Faecher.Checked)
                    {
                        // Runs inside the counting loop, once per school, and only when
                        // chk_Faecher is checked. An exception here is logged and the import
                        // carries on with whatever subjects were already saved.
                        try
                        {

                            infotext = "Fächer werden importiert";
                            logger.Info(infotext);

                            //zunächst die Unterrichtsklassen löschen
                            if (s == asv_exp.schulen[0])
                            {
                                // Runs only for the first school, so later schools add their
                                // subjects to the list instead of wiping it. The link tables
                                // UnterrichtKlasses and UnterrichtSchuelers are emptied first,
                                // then Unterrichts, then Faches.
                                ctx.Database.ExecuteSqlCommand("delete FROM velnelia_sabs2.\"UnterrichtKlasses\"");
                                ctx.Database.ExecuteSqlCommand("delete FROM velnelia_sabs2.\"UnterrichtSchuelers\"");
                                ctx.Database.ExecuteSqlCommand("delete FROM velnelia_sabs2.\"Unterrichts\"");
                                ctx.Database.ExecuteSqlCommand("delete FROM velnelia_sabs2.\"Faches\"");
                            }
                            ctx.SaveChanges();
                            foreach (var f in s.faecher)
                            {
                                // A subject whose kurzform already exists is skipped. The same
                                // short form in two schools is therefore stored once, with the ID
                                // taken from the first school that had it.
                                if (!ctx.Faecher.Any(k => k.Fachname == f.kurzform))
                                {
                                    Fach fach = new Fach();
                                    fach.Fachname = f.kurzform;
                                    // The Fach ID is the ASV xml_id parsed as an int. The
                                    // Unterricht import later finds a subject by comparing Fach.ID
                                    // as text with that xml_id, so the two must stay in step. A
                                    // non-numeric xml_id throws and ends the subject step for this
                                    // school.
                                    fach.ID = int.Parse(f.xml_id);
                                    ctx.Faecher.Add(fach);
                                }
                            }
                            ctx.SaveChanges();
                        }
                        catch (Exception ex)
                        {
                            logger.Error("Fehler beim Import der Fächer: " + ex.ToString());
                            if (ex.InnerException != null)
                                logger.Error(ex.InnerException.ToString());
                        }
                    }
                }

                // count runs across teachers and pupils together, so the percentage climbs through
                // both phases against gesamtzahl.
                int count = 0; //Anzahl der bearbeiteten Lehrer + Schüler
                //** erst alle Lehrer aus asv_exp übertragen
                logger.Info("Import Lehrer start");

                // Enumerates the joined query once just to count it; the foreach below enumerates
                // it a second time.
                int count1 = result.Count();
                infotext = count1.ToString() + " Lehrer werden importiert";
                logger.Info(infotext);
                foreach (var r in result)
                {
                    // A teacher without an ASV id cannot be matched to a Lehrer row. It is logged,
                    // listed in fehler for the final message and skipped without raising count.
                    if (r.lokales_differenzierungsmerkmal == null | r.lokales_differenzierungsmerkmal == "")
                    {
                        logger.Info("Übersprungen weil ASV-ID fehlt: " + Environment.NewLine + r.amtsbezeichnung + ", " + r.familienname + ", " + r.rufname + ", " + r.namenskuerzel + Environment.NewLine);
                        fehler.Add("Übersprungen weil ASV-ID fehlt: " + r.amtsbezeichnung + ", " + r.familienname + ", " + r.rufname + ", " + r.namenskuerzel);
                        continue;
                    }

                    logger.Info(r.amtsbezeichnung+ ", " + r.familienname + ", " + r.rufname + ", " + r.namenskuerzel + ", "+ r.geschlecht + ", " + r.lehrkraftdaten_nicht_schulbezogen_id + ", " + r.lokales_differenzierungsmerkmal + ", " + r.xml_id);
                    try
                    {
                        Lehrer lehrer = new Lehrer();
                        int anzahl = 0;
                        // A failing count query leaves anzahl at 0, so a new teacher is created
                        // below; the null set here is replaced on that path.
                        try
                        {
                            anzahl = ctx.Lehrers.Count(s => s.ASV_Id == r.lokales_differenzierungsmerkmal);
                        }
                        catch(Exception e1)
                        {
                            anzahl = 0;
                            lehrer = null;
                        }

                        // Exactly one match is updated in place, and no match creates a new Lehrer
                        // keyed by the ASV id. With two or more matches, lehrer remains the
                        // unattached object made above, so the refreshed values below are not
                        // saved for that id.
                        if (anzahl == 1)
                            lehrer = ctx.Lehrers.Single(s => s.ASV_Id == r.lokales_differenzierungsmerkmal);
                        if (anzahl == 0)
                        {
                            lehrer = new Lehrer();
                            lehrer.ASV_Id = r.lokales_differenzierungsmerkmal;
                            ctx.Lehrers.Add(lehrer);
                        }


                        //die Daten immer auffrischen
                        lehrer.Nachname = r.familienname ?? "NN";
                        // Names and Kuerzel are rewritten on every import, with NN where the
                        // export has none. XML_Id is the school-specific id, so for a teacher at
                        // several schools it ends as the id from the last school in the export.
                        lehrer.Vorname = r.rufname ?? "NN";
                        lehrer.XML_Id = r.xml_id;
                        lehrer.Kuerzel = r.namenskuerzel ?? "NN";

                        infotext = String.Format("Lehrer werden importiert ({0}, {1})", lehrer.Nachname, lehrer.Vorname);
                        logger.Info(infotext);
                        count++;

                        // Rounded share of teachers and pupils processed so far; for example, 45
                        // of 900 gives 5.0 and reports 5.
                        progress = (int)Math.Round(((double)count / gesamtzahl * 100),0);
                        this.backgroundWorker1.ReportProgress(progress, infotext);

                        
                    }
                    catch (Exception ex)
                    {
                        logger.Fatal("Importfehler: " + ex.ToString());
                        this.backgroundWorker1.ReportProgress(progress, "Importfehler: " + ex.ToString());
                    }
                    // Each teacher is saved on its own, so one bad record costs only itself. A
                    // failed save is logged and reported, and its pending changes are detached
                    // before the next teacher.
                    try
                    {
                        ctx.SaveChanges();
                    }
                    catch (Exception ex)
                    {
                        logger.Fatal("Importfehler beim Speichern: " + ex.ToString());
                        aenderungen_verwerfen();
                        this.backgroundWorker1.ReportProgress(progress, "Importfehler beim Speichern: " + ex.ToString());
                    }


                }

                infotext = "Lehrer fertig importiert";
                logger.Info(infotext);
                this.backgroundWorker1.ReportProgress(progress, infotext);
                //*** vorhandene Kurse + Kursschüler löschen (wegen mehrfachem Anlegen)
                string sql = "delete   FROM   \"velnelia_sabs2\".\"KursSchuelers\" ";
                // KursSchuelers link rows are deleted before the Kurs rows they point to. Courses
                // are then rebuilt from scratch for every school, which is why the Kursstunden
                // clean-up at the end compares names against the new Kurs set.
                Program.ctx.Database.ExecuteSqlCommand(sql);
                sql = "delete   FROM   \"velnelia_sabs2\".\"Kurs\" ";
                Program.ctx.Database.ExecuteSqlCommand(sql);

                //*** dann die Schüler übertragen
                infotext = "Es werden " + asv_exp.schulen.Count().ToString() + " Schulen importiert";
                logger.Info(infotext);
                foreach (asv_exportSchule s in asv_exp.schulen)
                {
                    infotext = String.Format("Die Schule '{0}' wird importiert", s.amtliche_bezeichnung1);
                    logger.Info(infotext);
                    // This new object is only used when the lookup below fails; otherwise it is
                    // replaced by the tracked row.
                    Schule schule = new Schule();
                    try
                    {
                        // Looks the school up by its number and refreshes its name and school
                        // type. When no row matches, Single throws and the catch inserts a new
                        // school with the same values. A non-numeric schulnummer throws again
                        // inside the catch, which ends the whole import.
                        int schulnummer = int.Parse(s.schulnummer);
                        schule = ctx.Schulen.Single(sch => sch.Schulnummer == schulnummer);
                        //auch bei schon vorhandenen Schulen die akutellen Daten schreiben
                        schule.Schulname = s.amtliche_bezeichnung1;
                        schule.Schulart = s.schulart;
                        ctx.SaveChanges();
                    }
                    catch (Exception e1)
                    {
                        schule.Schulnummer = int.Parse(s.schulnummer);
                        schule.Schulname = s.amtliche_bezeichnung1;
                        schule.Schulart = s.schulart;
                        ctx.Schulen.Add(schule);
                        ctx.SaveChanges();
                    }

                    
                    
                    
                    //Oberstufenkurse
                    infotext = "Oberstufenkurse werden importiert";
                    logger.Info(infotext);
                    this.backgroundWorker1.ReportProgress(progress, infotext);
                    try
                    {
                        // Elements with unterrichtsart "02" become Kurs rows, and all others
                        // become Unterricht rows in the next block, so each element goes to at
                        // most one of the two tables. An exception leaves the loop, skips this
                        // school's remaining courses and is only logged.
                        foreach (var ue in s.unterrichtselemente.Where(u => u.unterrichtsart == "02").ToList())
                        {
                                Kurs neuerKurs = new Kurs();
                                neuerKurs.Kursbezeichung = ue.bezeichnung;
                            
                                try
                                {
                                    // Resolves the teacher in three hops. The element's
                                    // lehrkraft_id is a school-specific teacher xml_id; that entry
                                    // names the non-school-specific record; and that record's
                                    // lokales_differenzierungsmerkmal is the Lehrer ASV id. Any
                                    // hop with no match or several matches throws, and the catch
                                    // only logs, leaving Kursleiter unset.
                                    var lsid = s.lehrkraefte.Single(l => l.xml_id == ue.lehrkraft_id).lehrkraftdaten_nicht_schulbezogen_id;
                                    var lasvid = asv_exp.lehrkraftdaten_nicht_schulbezogen_liste.Single(l => l.xml_id == lsid).lokales_differenzierungsmerkmal;
                                    neuerKurs.Kursleiter = ctx.Lehrers.Single(l => l.ASV_Id == lasvid);
                                }
                                catch (Exception ex) {
                                    logger.Error("Kursleiter nicht gefunden" + Environment.NewLine + ex.ToString());
                                }

                                // Falls back to the dummy teacher, so every stored course has a
                                // leader and the ToString call below has an object to work on.
                                if (neuerKurs.Kursleiter == null)
                                {
                                    neuerKurs.Kursleiter = Program.ctx.Lehrers.Single(l => l.ASV_Id == "xxxxxxxxxxxx");
                                }
                                // The ASV xml_id is kept so pupils' course choices can be matched
                                // to this Kurs later.
                                neuerKurs.xmlid = ue.xml_id;

                                infotext = neuerKurs.Kursbezeichung + " " + neuerKurs.Kursleiter.ToString() + " wird importiert";
                                logger.Info(infotext);
                                this.backgroundWorker1.ReportProgress(progress, infotext);
                                ctx.Kurse.Add(neuerKurs);
                                ctx.SaveChanges();
                        }
                        infotext = "Oberstufenkurse fertig importiert";
                        logger.Info(infotext);
                        this.backgroundWorker1.ReportProgress(progress, infotext);
                    }
                    catch (Exception ex)
                    {
                        logger.Error("Fehler beim Import der Oberstufenkurse"+Environment.NewLine+ex.ToString());
                    }




                    //Unterrichte
                    infotext = "Unterrichte werden importiert";
                    logger.Info(infotext);
                    this.backgroundWorker1.ReportProgress(progress, infotext);
                    try
                    {
                        // Covers every element not stored as a course. Each one is saved on its
                        // own; an exception ends the loop for this school and is only logged.
                        foreach (var ue in s.unterrichtselemente.Where(u => u.unterrichtsart != "02").ToList())
                        {
                            //jetzt auch Sek1
                                Unterricht neuerU = new Unterricht();
                            
                                try
                                {
                                    // Same three-hop teacher lookup as for courses, followed by
                                    // the same fallback to the dummy teacher.
                                    String lsid = s.lehrkraefte.Single(l => l.xml_id == ue.lehrkraft_id).lehrkraftdaten_nicht_schulbezogen_id;
                                    String lasvid = asv_exp.lehrkraftdaten_nicht_schulbezogen_liste.Single(l => l.xml_id == lsid).lokales_differenzierungsmerkmal;
                                    neuerU.Lehrkraft = ctx.Lehrers.Single(l => l.ASV_Id == lasvid);
                                }
                                catch (Exception ex)
                                {
                                    logger.Error("Lehrkraft nicht gefunden" + Environment.NewLine + ex.ToString());
                                }

                                if (neuerU.Lehrkraft == null)
                                {
                                    neuerU.Lehrkraft = Program.ctx.Lehrers.Single(l => l.ASV_Id == "xxxxxxxxxxxx");
                                }
                                try
                                {
                                    String fid = ue.fach_id;
                                    ASV_NV_Export.asv_exportSchuleFach asv_Fach = s.faecher.Single(f => f.xml_id == fid);
                                    // Finds the export subject for fach_id, then the Fach whose ID
                                    // as text equals that subject's xml_id; this works because
                                    // Fach IDs were set from those xml_ids. A subject skipped for
                                    // an already-existing short form carries another school's id,
                                    // so its elements find no Fach here and keep it unset after a
                                    // logged error.
                                    neuerU.Fach = ctx.Faecher.Single(f => f.ID.ToString() == asv_Fach.xml_id);
                                }
                                catch (Exception ex)
                                {
                                    logger.Error("Fach nicht gefunden" + Environment.NewLine + ex.ToString());
                                }
                                neuerU.xmlid = ue.xml_id;
                                neuerU.Bezeichnung = ue.bezeichnung;
                                // in_matrix must be text that Boolean.Parse accepts, such as true
                                // or false. Anything else throws and ends the Unterricht loop for
                                // this school.
                                neuerU.inMatrix = Boolean.Parse(ue.in_matrix);
                                // stunden is read as hundredths and rounded to whole hours by
                                // Convert.ToInt32, which rounds halves to even: 300 gives 3, 350
                                // gives 4 and 250 gives 2.
                                neuerU.Stunden = Convert.ToInt32(((double.Parse(ue.stunden))/100));

                                int czahl = 0;
                                // A value that does not parse leaves czahl at 0 and is therefore
                                // labelled as case 0. The numeric key is stored next to the short
                                // label, and codes missing from the switch get ???.
                                int.TryParse(ue.unterrichtsart, out czahl);
                                neuerU.Unterrichtsart_Key = czahl;
                                switch (czahl)
                                {
                                    case 0:
                                        neuerU.Unterrichtsart = "Pflichtunt";
                                        break;
                                    case 1:
                                        neuerU.Unterrichtsart = "Wahlpflichtunt";
                                        break;
                                    case 2:
                                        neuerU.Unterrichtsart = "Qualif.phase";
                                        break;
                                    case 10:
                                        neuerU.Unterrichtsart = "Wahlunt";
                                        break;
                                    case 12:
                                        neuerU.Unterrichtsart = "Pluskurse";
                                        break;
                                    case 20:
                                        neuerU.Unterrichtsart = "Förderunt";
                                        break;
                                    case 30:
                                        neuerU.Unterrichtsart = "AG";
                                        break;
                                    case 31:
                                        neuerU.Unterrichtsart = "AG GS";
                                        break;
                                    case 32:
                                        neuerU.Unterrichtsart = "AG MS";
                                        break;
                                    case 41:
                                        neuerU.Unterrichtsart = "Fö/Son GS";
                                        break;
                                    case 42:
                                        neuerU.Unterrichtsart = "Fö/Son MS";
                                        break;
                                    case 50:
                                        neuerU.Unterrichtsart = "Ergänzunt";
                                        break;
                                    default:
                                        neuerU.Unterrichtsart = "???";
                                        break;
                                }
                               
                                

                                infotext = ue.bezeichnung + " " + neuerU.Lehrkraft.ToString() + " wird importiert";
                                logger.Info(infotext);
                                this.backgroundWorker1.ReportProgress(progress, infotext);
                                ctx.Unterrichte.Add(neuerU);
                                ctx.SaveChanges();
                        }
                        infotext = "Unterrichte fertig importiert";
                        logger.Info(infotext);
                        this.backgroundWorker1.ReportProgress(progress, infotext);
                    }
                    catch (Exception ex) 
                    {
                        logger.Error("Fehler beim Import der Unterrichte" + Environment.NewLine + ex.ToString());
                    }


                    
                    infotext = "Klassen werden importiert";
                    logger.Info(infotext);
                    this.backgroundWorker1.ReportProgress(progress, infotext);
                    //ich muss auf jeden Fall alle Klassenlehrer einlesen, sonst finde ich sie beim Import der Schüler nicht!
                    foreach (asv_exportSchuleKlasse k in s.klassen)
                    {
                        
                        // Gives every class a leadership entry of art K before the GroupJoin
                        // below, whose key selector calls First on that art and would throw
                        // without one. If no entry is K, the first one is promoted; a class
                        // without any entries gets a single K entry carrying the dummy id.
                        if (k.klassenleitungen != null)
                        {
                            if (!k.klassenleitungen.Any(k1 => k1.klassenleitung_art == "K"))
                            {
                                k.klassenleitungen[0].klassenleitung_art = "K";
                            }
                        }
                        else
                        {
                            logger.Debug(String.Format("Klasse {0} hat keinen Klassenleiter.", k.klassenname));
                            
                            try
                            {
                                List<asv_exportSchuleKlasseKlassenleitung> l = new List<asv_exportSchuleKlasseKlassenleitung>();
                                asv_exportSchuleKlasseKlassenleitung kl = new asv_exportSchuleKlasseKlassenleitung();
                                kl.klassenleitung_art = "K";
                                kl.lehrkraft_id = "xxxxxxxxxxxx";
                                l.Add(kl);
                                k.klassenleitungen = l.ToArray();
                            }
                            catch (Exception ex)
                            {
                                logger.Error("Fehler beim setzen eines Default-Klassenleiters" + Environment.NewLine + ex.ToString());
                                throw ex;
                            }
                            
                        }
                    }
                    // Left-joins each class to the teacher rows by matching the K leader's
                    // lehrkraft_id against the school-specific xml_id, then flattens to one row
                    // per match carrying the leader's ASV id. A class with no matching teacher,
                    // including one given the dummy entry above, gets the dummy ASV id through
                    // DefaultIfEmpty. If the id matches several rows, the class comes out once per
                    // row.
                    var IKlassen = s.klassen.GroupJoin(result,
                        k => k.klassenleitungen.First(i => i.klassenleitung_art == "K").lehrkraft_id, // Kriterium aus Klasse
                        x => x.xml_id,      // Kriterium aus klassenlehrer
                        (k, temp) => new { k, output = temp.DefaultIfEmpty() }) //k ist die rohe Klasse, temp die Klassenlehrer
                        .SelectMany(
                        k => k.output,
                        (a, output) => new { klassenname = a.k.klassenname, lokales_differenzierungsmerkmal = output==null ? "xxxxxxxxxxxx" : output.lokales_differenzierungsmerkmal, klassengruppen = a.k.klassengruppen, klassenart = a.k.klassenart }

                    );

                    if (IKlassen == null)
                    {
                        logger.Error("IKlassen ist null");
                        MessageBox.Show("IKlassen ist null");
                    }


                    // Each class is matched within this school by its name; an existing row is
                    // updated, otherwise a new one is added.
                    foreach (var klasse in IKlassen)
                    {
                        infotext = String.Format("Klasse {0} wird importiert",klasse.klassenname);
                        logger.Info(infotext);
                        SABS2.Entities.Klasse neueKlasse = new SABS2.Entities.Klasse();

                        try
                        {
                            // Single throws both when no class has this name and when several do.
                            // For an existing class, First throws when it has no class groups.
                            // Each of these cases falls into the catch.
                            neueKlasse = schule.Klassen.Single(k => k.Klassenbezeichnung == klasse.klassenname);
                            
                            neueKlasse.Jahrgangsstufe = klasse.klassengruppen.First().jahrgangsstufe;
                        }
                        catch (Exception ex)
                        {
                            neueKlasse.Klassenbezeichnung = klasse.klassenname;
                            // A new class gets its KlassenID from the school number and class name
                            // run together; for example, 0815 and 7b give 08157b. It is hidden
                            // only when klassenart is 84.
                            neueKlasse.KlassenID = s.schulnummer.ToString() + klasse.klassenname;
                            neueKlasse.Schule = schule;
                            neueKlasse.Jahrgangsstufe = klasse.klassengruppen.First().jahrgangsstufe;
                            if (klasse.klassenart == "84")
                                neueKlasse.Ausblenden = true;
                            else
                                neueKlasse.Ausblenden = false;
                            ctx.Klassen.Add(neueKlasse);
                        }

                        // Klassenart is written for new and existing classes alike, while
                        // Ausblenden is only set when a class is created, so a manual change to it
                        // on an existing class survives the import.
                        neueKlasse.Klassenart = klasse.klassenart;

                        Lehrer neueKlasse_Klassenleiter;
                        try
                        {
                            // Looks the leader up by the ASV id from the join. With no match or
                            // several matches the dummy teacher is used instead, so the class
                            // always gets a leader.
                            neueKlasse_Klassenleiter = ctx.Lehrers.Single(l => l.ASV_Id == klasse.lokales_differenzierungsmerkmal);
                            neueKlasse.Klassenleiter = neueKlasse_Klassenleiter;
                        }
                        catch(Exception ex)
                        {
                            neueKlasse_Klassenleiter = ctx.Lehrers.First(l => l.ASV_Id == "xxxxxxxxxxxx");
                            neueKlasse.Klassenleiter = neueKlasse_Klassenleiter;
                        }
                        try
                        {
                            neueKlasse.Klassenbezeichnung = klasse.klassenname;
                            infotext = "Schüler importieren: Klasse " + neueKlasse.Klassenbezeichnung;

                            // Saves the class before its pupils. Validation errors are shown one
                            // message box each and the import continues, while any other save
                            // error ends it.
                            ctx.SaveChanges();
                        }
                        catch (DbEntityValidationException dbEx)
                        {
                            foreach (var validationErrors in dbEx.EntityValidationErrors)
                            {
                                foreach (var validationError in validationErrors.ValidationErrors)
                                {
                                    MessageBox.Show(string.Format("Property: {0} Error: {1}",
                                                                    validationError.PropertyName,
                                                                    validationError.ErrorMessage));
                                }
                            }
                        }
                        catch (Exception ex)
                        {
                            throw;
                        }
                    
                        try
                        {
                            // Every pupil of every group of this class lands in the same Klasse.
                            // An exception anywhere in this block is logged and rethrown, which
                            // ends the whole import.
                            foreach (asv_exportSchuleKlasseKlassengruppe kg in klasse.klassengruppen)
                            {
                                foreach (asv_exportSchuleKlasseKlassengruppeSchuelerin schuelerin in kg.schuelerliste)
                                {
                                    // Pupils without an ASV id are listed in fehler and skipped,
                                    // and they do not count toward progress.
                                    if (schuelerin.lokales_differenzierungsmerkmal == null | schuelerin.lokales_differenzierungsmerkmal == "")
                                    {
                                        logger.Info("Übersprungen weil ASV-ID fehlt: " + Environment.NewLine + schuelerin.familienname + ", " + schuelerin.rufname + ", " + klasse.klassenname + Environment.NewLine);
                                        fehler.Add("Übersprungen weil ASV-ID fehlt: " + Environment.NewLine + schuelerin.familienname + ", " + schuelerin.rufname + ", " + klasse.klassenname);
                                        continue;
                                    }
                                    SABS2.Entities.Schueler neuerSchueler = new SABS2.Entities.Schueler();
                                    try
                                    {
                                        // An existing pupil keeps its row, has its addresses and
                                        // contacts emptied so they can be rebuilt from the export,
                                        // and moves to this class. A pupil not found by ASV id, or
                                        // found more than once, goes to the catch, and a new
                                        // Schueler is added.
                                        neuerSchueler = ctx.Schuelers.Single(sch => sch.ASV_id == schuelerin.lokales_differenzierungsmerkmal);

                                        neuerSchueler.Adressen.Clear();
                                        neuerSchueler.Kontakte.Clear();
                                        neuerSchueler.Klasse = neueKlasse;
                                    }
                                    catch (Exception ex)
                                    {
                                        neuerSchueler = new SABS2.Entities.Schueler();
                                        neuerSchueler.Klasse = neueKlasse;

                                        neuerSchueler.ASV_id = schuelerin.lokales_differenzierungsmerkmal;
                                        ctx.Schuelers.Add(neuerSchueler);
                                    }

                                    DateTime austrittsdatum;
                                    // A missing or unreadable leaving date clears Austrittsdatum,
                                    // so a pupil whose leaving date was removed in ASV loses it
                                    // here as well.
                                    if(DateTime.TryParse(schuelerin.austrittsdatum, out austrittsdatum))
                                    {
                                        neuerSchueler.Austrittsdatum = austrittsdatum;
                                    }
                                    else
                                    {
                                        neuerSchueler.Austrittsdatum = null;
                                    }
                                    

                                    neuerSchueler.Nachname = schuelerin.familienname;
                                    neuerSchueler.Vorname = schuelerin.rufname;
                                    // TryParse overwrites this starting value even when it fails,
                                    // so an unreadable birth date is stored as DateTime.MinValue
                                    // rather than 1 January 1900; both branches store the same
                                    // variable.
                                    DateTime geburtstag = new DateTime(1900,1,1);
                                    if (DateTime.TryParse(schuelerin.geburtsdatum, out geburtstag))
                                    {
                                        neuerSchueler.Geburtstag = geburtstag;
                                    }
                                    else
                                    {
                                        neuerSchueler.Geburtstag = geburtstag;
                                    }
                                    
                                    

                                    //immer herstellen
                                    if (neuerSchueler.Adressen == null)
                                        neuerSchueler.Adressen = new List<Adresse>();
                                    if (neuerSchueler.Kontakte == null)
                                        neuerSchueler.Kontakte = new List<Kommunikation>();

                                    // Saves the pupil with name, dates and class before any
                                    // address or contact is attached. From here on the pupil
                                    // exists in the database even if a later step for it fails.
                                    ctx.SaveChanges();

                                    //Schüleranschrift aus ASV_Export auslesen - ohne Anschrift würden sonst beim Druck immer Fehlermeldungen auftreten
                                    if (schuelerin.schueleranschriften != null)
                                    {
                                        // Only entries with a person, or entries with
                                        // anschrift_wessen 3, become addresses. Wessen 3 is
                                        // labelled Schüler, while 2 and 1 get EB2 or EB1 with the
                                        // person's name. Because 1 passes the filter only when a
                                        // person is present, the name lookup for 1 always has a
                                        // person to read.
                                        foreach (asv_exportSchuleKlasseKlassengruppeSchuelerinSchueleranschrift sa in schuelerin.schueleranschriften)
                                        {
                                            //nur tatsächlich vorhandene Anschriften eintragen
                                            if (sa.person != null || sa.anschrift_wessen == "3")
                                            {
                                                Adresse a = new Adresse();

                                                //Bool Hauptansprechpartner = Null oder leer => dann false
                                                if (sa.hauptansprechpartner != null)
                                                {
                                                    // Convert.ToBoolean throws on a value it cannot
                                                    // read. There is no local catch, so such a value
                                                    // ends the import through the catch around this
                                                    // class's pupils.
                                                    a.Hauptansprechpartner = Convert.ToBoolean(sa.hauptansprechpartner);
                                                }
                                                else
                                                {
                                                    a.Hauptansprechpartner = false;
                                                }

                                                //Anfpassung verschiedener Verteiler
                                                if (sa.anschrift_wessen == "3")
                                                {
                                                    a.gilt_fuer = "Schüler";
                                                }

                                                if (sa.anschrift_wessen == "2" && sa.person != null)
                                                {
                                                    a.gilt_fuer = "EB2: " + sa.person.familienname + " " + sa.person.vornamen;

                                                    try
                                                    {
                                                        // The distribution flag and the street sit in try
                                                        // blocks because sa.anschrift may be null; a null
                                                        // anschrift gives false and an empty street.
                                                        a.im_Verteiler = Convert.ToBoolean(sa.anschrift.im_verteiler_schriftverkehr);
                                                    }
                                                    catch (Exception ex)
                                                    {
                                                        a.im_Verteiler = false;
                                                    }

                                                    try
                                                    { 
                                                        // Null parts concatenate as empty text; for example,
                                                        // a street with no number gives the street name
                                                        // followed by a single space.
                                                        a.Strasse = sa.anschrift.strasse + " " + sa.anschrift.nummer;
                                                    }
                                                    catch (Exception ex)
                                                    {
                                                        a.Strasse = "";
                                                    }

                                                }

                                                if (sa.anschrift_wessen == "1")
                                                {
                                                    a.gilt_fuer = "EB1: " + sa.person.familienname + " " + sa.person.vornamen; ;

                                                    try
                                                    {
                                                        a.im_Verteiler = Convert.ToBoolean(sa.anschrift.im_verteiler_schriftverkehr);
                                                    }
                                                    catch (Exception ex)
                                                    {
                                                        a.im_Verteiler = false;
                                                    }
                                                }

                                                // Place, postcode and street come from the address
                                                // itself for every label. For 2 this writes the same
                                                // street again, and an entry without anschrift keeps
                                                // these fields empty.
                                                if (sa.anschrift != null)
                                                {
                                                    a.Ort = sa.anschrift.ortsbezeichnung;
                                                    a.PLZ = sa.anschrift.postleitzahl;
                                                    try
                                                    {
                                                        a.Strasse = sa.anschrift.strasse + " " + sa.anschrift.nummer;
                                                    }
                                                    catch (Exception ex)
                                                    {
                                                        a.Strasse = "";
                                                    }
                                                }

                                                try
                                                {
                                                    neuerSchueler.Adressen.Add(a);
                                                }
                                                catch (Exception ex)
                                                {
                                                    throw;
                                                }

                                                //nur stattfinden, wenn bei der Anschrift auch Kommunikation vorhanden ist
                                                if (sa.kommunikationsdaten != null)
                                                {
                                                    // Each communication entry of this address becomes a
                                                    // contact. gilt_fuer keeps the raw anschrift_wessen
                                                    // code rather than the EB or Schüler label, and the
                                                    // person's name prefixes the remark when a person is
                                                    // present.
                                                    foreach (asv_exportSchuleKlasseKlassengruppeSchuelerinSchueleranschriftKommunikation k in sa.kommunikationsdaten)
                                                    {
                                                        Kommunikation kontakt = new Kommunikation();
                                                        kontakt.Art = k.typ;
                                                        if (sa.person != null)
                                                            kontakt.Bemerkung = sa.person.familienname + " " + sa.person.vornamen + " - " + k.bemerkung;
                                                        kontakt.gilt_fuer = sa.anschrift_wessen;
                                                        kontakt.Inhalt = k.nummer_adresse;
                                                        neuerSchueler.Kontakte.Add(kontakt);

                                                    }
                                                }
                                            }
                                        }
                                    }

                                    if (schuelerin.ansprechpartnerliste != null)
                                    {
                                        foreach (asv_exportSchuleKlasseKlassengruppeSchuelerinAnsprechpartner an in schuelerin.ansprechpartnerliste)
                                        {
                                            if (an.kommunikation != null)
                                            {
                                                // A contact person adds one contact when it carries
                                                // communication data, with the name placed before
                                                // the remark and no gilt_fuer set.
                                                Kommunikation kontakt = new Kommunikation();
                                                kontakt.Art = an.kommunikation.typ;
                                                kontakt.Bemerkung = an.name + ": " + an.kommunikation.bemerkung;
                                                kontakt.Inhalt = an.kommunikation.nummer_adresse;
                                                neuerSchueler.Kontakte.Add(kontakt);
                                            }
                                        }
                                    }

                                    // Saves the addresses and contacts rebuilt for this pupil.
                                    ctx.SaveChanges();

                                    count++;
                                    progress = (int)Math.Round(((double)count / (gesamtzahl) * 100),0);
                                    // Capped at 90 because the deletion and clean-up steps after
                                    // the pupils report 93, 96, 98 and 100; for example, 890 of
                                    // 900 would give 99 and is shown as 90.
                                    if (progress > 90) // da noch der Rest passiert bis 100%
                                    {
                                        progress = 90;
                                    }

                                    // Course assignment runs only for schulart 04, and only for
                                    // pupils whose jahrgangsstufe begins with a number above 10.
                                    // Errors inside are logged or shown, and the pupil's import
                                    // goes on.
                                    if (s.schulart == "04")
                                    {
                                        infotext = "Schüler der Oberstufe werden den Kursen zugeordnet";
                                        this.backgroundWorker1.ReportProgress(progress, infotext);
                                        logger.Info(infotext);
                                        try
                                        {
                                            // Remove(2) keeps the first two characters, so a level
                                            // starting with 11 or 12 parses to 11 or 12 and
                                            // passes, while one starting with 10 does not. Text
                                            // that does not begin with two digits throws into the
                                            // logging catch below.
                                            if (int.Parse(kg.jahrgangsstufe.Remove(2)) > 10)
                                            {
                                                if (schuelerin.besuchte_faecher != null)
                                                {
                                                    foreach (asv_exportSchuleKlasseKlassengruppeSchuelerinBesuchtes_fach bf in schuelerin.besuchte_faecher)
                                                    {
                                                        //nur mit Kurswahlen
                                                        if (bf.unterrichtselemente != null)
                                                        {
                                                            //NUR WENN ES EINEN UNTERRICHT GIBT
                                                            foreach (XmlNode[] ue in bf.unterrichtselemente)
                                                            {
                                                                // Each entry of bf.unterrichtselemente is an array
                                                                // of XML nodes, and the first node's Value is taken
                                                                // as the xml_id of a teaching element.
                                                                if (ue != null && ue.Length > 0)
                                                                {
                                                                    try
                                                                    {
                                                                        // The id must name exactly one element of this
                                                                        // school and exactly one Kurs with that xmlid. When
                                                                        // several Kurs rows share it, a message box says so
                                                                        // and nothing is linked.
                                                                        if (s.unterrichtselemente.Count(u => u.xml_id == ue[0].Value) == 1)
                                                                        {
                                                                            string bezeichnung = s.unterrichtselemente.Single(u => u.xml_id == ue[0].Value).bezeichnung;
                                                                            String xml = s.unterrichtselemente.Single(u => u.xml_id == ue[0].Value).xml_id;

                                                                            if (ctx.Kurse.Count(k => k.xmlid == xml) == 1)
                                                                            {
                                                                                SABS2.Entities.Kurs kurs = ctx.Kurse.First(k => k.xmlid == xml);

                                                                                if (neuerSchueler.BelegteKurse == null)
                                                                                    neuerSchueler.BelegteKurse = new List<Kurs>();


                                                                                neuerSchueler.BelegteKurse.Add(kurs);
                                                                                ctx.SaveChanges();
                                                                            }
                                                                            if (ctx.Kurse.Count(k => k.xmlid == xml) > 1)
                                                                            {
                                                                                MessageBox.Show("mehrere");
                                                                            }
                                                                        }

                                                                    }
                                                                    catch (Exception ex_k)
                                                                    {

                                                                        MessageBox.Show("Fehler Kurse:" + Environment.NewLine + ex_k.ToString());
                                                                    }
                                                                }
                                                            }
                                                        }
                                                    }
                                                }
                                            }
                                        }
                                        catch (Exception ex)
                                        {
                                            logger.Error("Fehler beim Zuordnen der Schüler zu den Kursen" + Environment.NewLine + ex.ToString());
                                        }
                                    }


                                    // Runs for every school with a non-empty schulart, so
                                    // upper-level pupils of schulart 04 pass through both blocks.
                                    // An element id that belongs to a course finds no Unterricht
                                    // here, because courses were stored only as Kurs.
                                    if (s.schulart != "")
                                    {
                                        infotext = "Schüler werden den Unterrichten zugeordnet";
                                        this.backgroundWorker1.ReportProgress(progress, infotext);
                                        logger.Info(infotext);
                                        try
                                        {
                                            if (schuelerin.besuchte_faecher != null)
                                            {
                                                foreach (asv_exportSchuleKlasseKlassengruppeSchuelerinBesuchtes_fach bf in schuelerin.besuchte_faecher)
                                                {
                                                    //nur mit Kurswahlen
                                                    if (bf.unterrichtselemente != null)
                                                    {
                                                        //NUR WENN ES EINEN UNTERRICHT GIBT
                                                        foreach (XmlNode[] ue in bf.unterrichtselemente)
                                                        {
                                                            if (ue != null && ue.Length > 0)
                                                            {
                                                                try
                                                                {
                                                                    if (s.unterrichtselemente.Count(u => u.xml_id == ue[0].Value) == 1)
                                                                    {
                                                                        string bezeichnung = s.unterrichtselemente.Single(u => u.xml_id == ue[0].Value).bezeichnung;
                                                                        String xml = s.unterrichtselemente.Single(u => u.xml_id == ue[0].Value).xml_id;

                                                                        if(ctx.Unterrichte.Count(k => k.xmlid == xml) == 1)
                                                                        {
                                                                            SABS2.Entities.Unterricht unterricht = ctx.Unterrichte.First(k => k.xmlid == xml);

                                                                            if (neuerSchueler.Unterrichte == null)
                                                                                neuerSchueler.Unterrichte = new List<Unterricht>();

                                                                            neuerSchueler.Unterrichte.Add(unterricht);
                                                                            if (neuerSchueler.Klasse.Unterrichte == null)
                                                                                neuerSchueler.Klasse.Unterrichte = new List<Unterricht>();
                                                                            // The pupil is linked to the Unterricht, and the
                                                                            // class gets it too unless it already has that
                                                                            // Unterricht_ID; a class of 25 pupils attending the
                                                                            // same Unterricht therefore links it once.
                                                                            if (neuerSchueler.Klasse.Unterrichte!=null && !neuerSchueler.Klasse.Unterrichte.Any(u => u.Unterricht_ID == unterricht.Unterricht_ID))
                                                                            {
                                                                                neuerSchueler.Klasse.Unterrichte.Add(unterricht);
                                                                            }
                                                                            ctx.SaveChanges();
                                                                        }
                                                                        if (ctx.Unterrichte.Count(k => k.xmlid == xml) > 1)
                                                                        {
                                                                            MessageBox.Show("mehrere");
                                                                        }
                                                                    }

                                                                }
                                                                catch (Exception ex_k)
                                                                {

                                                                    MessageBox.Show("Fehler Unterrichte:" + Environment.NewLine + ex_k.ToString());
                                                                }
                                                            }
                                                        }
                                                    }
                                                }
                                            }
                                        }
                                        catch (Exception ex)
                                        {
                                            logger.Error("Fehler beim Zuordnen der Schüler zu den Unterrichten" + Environment.NewLine + ex.ToString());
                                        }
                                    }

                                }
                            }
                        }
                        catch (Exception ex)
                        {
                            // Any error while importing this class's pupils is logged and
                            // rethrown, so the outer catch passes it on and the import stops with
                            // e.Error.
                            logger.Error(ex.ToString());
                            throw ex;
                        }
                    }
                }


                try
                {
                    // Final save of anything still pending from the school loop.
                    ctx.SaveChanges();
                }
                catch (DbEntityValidationException dbEx)
                {
                    // Each validation error wraps the previous exception, starting from dbEx. With
                    // two errors, the outer message is the second error, its inner exception is
                    // the first, and the innermost is dbEx. RunWorkerCompleted shows only the
                    // outer message.
                    Exception raise = dbEx;
                    foreach (var validationErrors in dbEx.EntityValidationErrors)
                    {
                        foreach (var validationError in validationErrors.ValidationErrors)
                        {
                            string message = string.Format("{0}:{1}",
                                validationErrors.Entry.Entity.ToString(),
                                validationError.ErrorMessage);
                            // raise a new exception nesting
                            // the current instance as InnerException
                            logger.Error(message);
                            raise = new InvalidOperationException(message, raise);
                        }

                    }
                    logger.Error("ASV Import mit Fehler(n) abgebrochen- Version:" + Application.ProductVersion);
                    throw raise;
                }

                //Schüler löschen
                if ((bool)e.Argument)
                {

                    // Runs only when chk_Delete was ticked at start. Every stored pupil whose ASV
                    // id appears in no class group of any school in the export is deleted.
                    infotext = "alte Schüler löschen (kann sehr lange dauern)";
                    logger.Info(infotext);
                    this.backgroundWorker1.ReportProgress(93, infotext);
                    // For each stored pupil the whole export is scanned, so 1,000 stored and 1,000
                    // exported pupils mean about a million comparisons.
                    foreach (Schueler s in ctx.Schuelers)
                    {
                        bool zulöschen = true;

                        try
                        {
                            foreach (asv_exportSchule s2 in asv_exp.schulen)
                            {
                                foreach (asv_exportSchuleKlasse k2 in s2.klassen)
                                {
                                    foreach (asv_exportSchuleKlasseKlassengruppe knt in k2.klassengruppen)
                                    {
                                        foreach (asv_exportSchuleKlasseKlassengruppeSchuelerin ssh in knt.schuelerliste)
                                        {
                                            if (ssh.lokales_differenzierungsmerkmal == s.ASV_id)
                                            {
                                                zulöschen = false;
                                            }

                                        }
                                    }
                                }
                            }
                        }
                        catch (Exception ex)
                        {
                            throw;
                        }
                        
                        if (zulöschen)
                        {
                            infotext = s.VollerName + " wird gelöscht";
                            logger.Info(infotext);
                            this.backgroundWorker1.ReportProgress(progress, infotext);

                            try
                            {
                                // Dependent collections are cleared and research entries removed,
                                // then saved in their own step, so those changes are written
                                // before the pupil row itself is removed.
                                s.Adressen.Clear();
                                s.Absenzen_des_Schuelers.Clear();
                                s.Attestpflicht.Clear();
                                s.Kontakte.Clear();
                                s.MIBE_Buchungen_des_Schuelers.Clear();
                                s.Sanzimmeraufenthalte_des_Schuelers.Clear();
                                s.Verspaetungen_des_Schuelers.Clear();
                                s.InterneAbwesenheiten.Clear();

                                s.BelegteKurse.Clear();
                                var nachf = ctx.Nachforschungen.Where(n => n.Schueler.ASV_id == s.ASV_id);
                                
                                if (nachf != null && nachf.Count() > 0)
                                    ctx.Nachforschungen.RemoveRange(nachf);
                            }
                            catch(Exception ex)
                            {
                                logger.Error("Fehler beim Schüler löschen: "+s.ToString()+Environment.NewLine+ex.ToString());
                            }

                            try
                            {
                                ctx.SaveChanges();
                            }
                            catch(Exception ex)
                            {
                                throw ex;
                            }
                            try
                            {
                                // If removing the pupil fails, the error is logged and pending
                                // changes are detached, so the next pupil's save does not carry
                                // this one's.
                                ctx.Schuelers.Remove(s);
                                ctx.SaveChanges();
                            }
                            catch(Exception ex)
                            {
                                logger.Error("Fehler beim Schüler löschen: " + s.ToString() + Environment.NewLine + ex.ToString());
                                aenderungen_verwerfen();
                            }
                        }
                    }
                }


                Program.context_erneuern();
                //**** jetzt noch Klassen löschen, die nicht mehr vorkommen
                infotext = "auf leere Klassen prüfen";
                logger.Info(infotext);
                this.backgroundWorker1.ReportProgress(96, infotext);
                // Classes with no pupils left are collected into a list first, so removing them
                // does not alter the query being read. This catches classes that no longer appear
                // in the export as well as classes emptied by the pupil deletion.
                var Klassen_leer = ctx.Klassen.Where(k => k.SchuelerinKlasse.Count == 0).ToList();
                if (Klassen_leer.Count != 0)
                {
                    int anzahl1 = Klassen_leer.Count;
                    infotext = anzahl1.ToString() + " Klasse(n) werden gelöscht";
                    logger.Info(infotext);
                    this.backgroundWorker1.ReportProgress(progress, infotext);
                    foreach (SABS2.Entities.Klasse item in Klassen_leer)
                    {
                        
                            try
                            {
                                // Access rights are matched by class id, so only rights for this
                                // class are removed.
                                var zugriffsrecht = ctx.Zugriffsrecht.Where(z => z.Klasse.KlassenID == item.KlassenID);
                                if (zugriffsrecht != null && zugriffsrecht.Count() > 0)
                                    ctx.Zugriffsrecht.RemoveRange(zugriffsrecht);
                                ctx.Klassen.Remove(item);
                            }
                            catch (Exception ex)
                            {
                                logger.Error("Fehler beim Klassen löschen: " + item.ToString()+Environment.NewLine + ex.ToString());
                            }
                        
                    }
                    try
                    {
                        // One save covers all class removals; a failure is only logged, and the
                        // import goes on to the teachers.
                        ctx.SaveChanges();
                    }
                    catch (Exception ex)
                    {
                        logger.Error("Fehler beim Klassen löschen: " + Klassen_leer.ToString()+Environment.NewLine + ex.ToString());
                    }


                }
                //*** jetzt noch Lehrer löschen, die nicht mehr vorhanden sind
                infotext = "alte Lehrer werden gelöscht";
                logger.Info(infotext);
                this.backgroundWorker1.ReportProgress(98, infotext);
                foreach (SABS2.Entities.Lehrer l in ctx.Lehrers)
                {
                    // A teacher is deleted when no non-school-specific record in the export
                    // carries its ASV id; the dummy teacher is always kept.
                    if (!asv_exp.lehrkraftdaten_nicht_schulbezogen_liste.Any(t => t.lokales_differenzierungsmerkmal == l.ASV_Id) && l.ASV_Id != "xxxxxxxxxxxx")
                    {
                        //ggf.zuerst die User löschen, sonst gibt es Probleme
                        if (ctx.Users.Any(u => u.Lehrer.ASV_Id == l.ASV_Id))
                        {
                            // Single expects exactly one user for the teacher, since Any has just
                            // shown at least one. The user's access rights and the messages it
                            // sent are removed before the user itself.
                            SABS2.Entities.User us = ctx.Users.Single(u => u.Lehrer.ASV_Id == l.ASV_Id);
                            var zugriffsrecht = ctx.Zugriffsrecht.Where(z => z.User.User_id == us.User_id).ToList();
                            ctx.Zugriffsrecht.RemoveRange(zugriffsrecht);
                            var nachrichten = ctx.Nachrichten.Where(na => na.Absender.User_id == us.User_id);
                            ctx.Nachrichten.RemoveRange(nachrichten);
                            ctx.Users.Remove(us);
                        }
                        
                        infotext = l.VollerName + " wird gelöscht";
                        logger.Info(infotext);
                        this.backgroundWorker1.ReportProgress(progress, infotext);
                        ctx.Lehrers.Remove(l);

                    }
                }

                // All teacher and user removals are saved together, and only when something
                // actually changed.
                if (ctx.ChangeTracker.HasChanges())
                {
                    try
                    {
                        ctx.SaveChanges();
                    }
                    catch (Exception ex)
                    {

                        throw ex;
                    }
                }

                //Aufräumen nicht mehr vorhandener Kursvorbelegungen
                infotext = "DB Aufräumen";
                logger.Info(infotext);
                this.backgroundWorker1.ReportProgress(98, infotext);
                try
                {
                    foreach (Kursstunden k in Program.ctx.Kursstunden)
                    {
                        // Kursstunden entries whose Kursbezeichung no longer names any Kurs are
                        // removed. Since courses were rebuilt in this run, a course renamed in ASV
                        // loses its entries.
                        if (!Program.ctx.Kurse.Any(k2 => k2.Kursbezeichung == k.Kursbezeichung))
                        {
                            Program.ctx.Kursstunden.Remove(k);
                        }
                    }
                    Program.ctx.SaveChanges();
                }
                catch (Exception ex)
                {
                    logger.Error("Fehler beim aufräumen der Kurs-Vorbelegungen:" + Environment.NewLine + ex.ToString());
                }
                //Programm.ctx.DB aufräumen
                try
                {
                    // Deletes rows whose Schueler_ASV_id is empty in nine tables, removing
                    // children whose pupil was deleted or unlinked above.
                    string sql1 = "delete   FROM   \"velnelia_sabs2\".\"InternAbwesends\" where \"Schueler_ASV_id\" IS NULL";
                    Program.ctx.Database.ExecuteSqlCommand(sql1);
                    sql1 = "delete   FROM   \"velnelia_sabs2\".\"Attestpflichts\" where \"Schueler_ASV_id\" IS NULL";
                    Program.ctx.Database.ExecuteSqlCommand(sql1);
                    sql1 = "delete   FROM   \"velnelia_sabs2\".\"Absenzs\" where \"Schueler_ASV_id\" IS NULL";
                    Program.ctx.Database.ExecuteSqlCommand(sql1);
                    sql1 = "delete   FROM   \"velnelia_sabs2\".\"Adresses\" where \"Schueler_ASV_id\" IS NULL";
                    Program.ctx.Database.ExecuteSqlCommand(sql1);
                    sql1 = "delete   FROM   \"velnelia_sabs2\".\"Kommunikations\" where \"Schueler_ASV_id\" IS NULL";
                    Program.ctx.Database.ExecuteSqlCommand(sql1);
                    sql1 = "delete   FROM   \"velnelia_sabs2\".\"MIBE_Buchung\" where \"Schueler_ASV_id\" IS NULL";
                    Program.ctx.Database.ExecuteSqlCommand(sql1);
                    sql1 = "delete   FROM   \"velnelia_sabs2\".\"Nachforschungs\" where \"Schueler_ASV_id\" IS NULL";
                    Program.ctx.Database.ExecuteSqlCommand(sql1);
                    sql1 = "delete   FROM   \"velnelia_sabs2\".\"Sanzimmers\" where \"Schueler_ASV_id\" IS NULL";
                    Program.ctx.Database.ExecuteSqlCommand(sql1);
                    sql1 = "delete   FROM   \"velnelia_sabs2\".\"Verspaetungs\" where \"Schueler_ASV_id\" IS NULL";
                    Program.ctx.Database.ExecuteSqlCommand(sql1);

                    //ggf. Schulen rauswerfen die nicht mehr vorhanden sind
                    foreach (Schule schule in ctx.Schulen)
                    {
                        // A school without classes is removed. An error anywhere in this clean-up
                        // is only logged, and the import still reports completion.
                        if (schule.Klassen.Count == 0)
                        {
                            ctx.Schulen.Remove(schule);
                        }
                    }
                    ctx.SaveChanges();

                }
                catch (Exception ex)
                {
                    
                    infotext="Fehler beim Aufräumen";
                    logger.Error(infotext + ex.ToString());
                }


                infotext = "Import abgeschlossen";
                logger.Info(infotext);
                this.backgroundWorker1.ReportProgress(100, infotext);
                logger.Info("ASV Import erfolgreich beendet - Version:" + Application.ProductVersion);
                string auflistung = string.Empty;
                // The result text gets a list of skipped records only when fehler is not empty;
                // for example, two skipped pupils add a heading and two lines.
                if (fehler != null && fehler.Count>0)
                {
                    auflistung = string.Join(Environment.NewLine, fehler.ToArray());
                    auflistung = Environment.NewLine + Environment.NewLine +
                        "Folgende Daten konnten nicht importiert werden:" + Environment.NewLine + auflistung;
                }
                // RunWorkerCompleted shows this on the window thread. It lists every skipped
                // teacher and pupil.
                e.Result = "Import abgeschlossen" + auflistung;
            }
            catch (Exception ex)
            {
                // Rethrows so the error reaches RunWorkerCompleted as e.Error.
                throw ex;
            }
        }

        /// <summary>
        /// Runs on the window thread. Every ReportProgress call in this form passes a status
        /// string, which becomes the red label's text, together with a percentage for the bar.
        /// </summary>
        private void backgroundWorker1_ProgressChanged(object sender, ProgressChangedEventArgs e)
        {
            label4.Text = e.UserState.ToString();
            progressBar1.Value = e.ProgressPercentage;
        }

        /// <summary>
        /// Shows the error message when the worker threw, only logs a cancellation, and shows the
        /// result text after a full run. Early returns in the worker leave Result null, so nothing
        /// is shown in that case.
        /// </summary>
        private void backgroundWorker1_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            if (e.Error != null)
            {
                logger.Error("Fehler beim Import:" + Environment.NewLine + e.Error.ToString());
                MessageBox.Show(e.Error.Message);
            }
            else if (e.Cancelled)
            {
                logger.Error("Cancel beim Import:");
            }
            else if (e.Result != null)
                MessageBox.Show((string)e.Result);
        }

        private void chk_Faecher_CheckedChanged(object sender, EventArgs e)
        {

        }

    }
}
