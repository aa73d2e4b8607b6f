/*
 * Tests the ASV import end to end. String templates build an ASV export XML, Zip packs it into a
 * password-protected ZIP in the temp folder, and Importieren runs FRM_Importdatei_waehlen's worker
 * handlers on the test thread, returning the texts the import showed. After renewing Program.ctx,
 * each test compares schools, classes, teachers, subjects, courses, lessons, pupils, addresses and
 * contacts with what the XML contains. AsvImportTests shares one TestDb for a first and a
 * reconciling second import, a two-school export and a wrong password. AsvImportHauptfensterTests
 * uses its own TestDb to watch the main window's day rows during an import that deletes old
 * pupils.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Ionic.Zip;
using SABS2.Entities;
using Xunit;

namespace SABS2.Tests
{
    /// <summary>Admin › ASV-Import: FRM_Importdatei_waehlen reads the password-protected ZIP of the ASV export.</summary>
    public class AsvImportTests : IClassFixture<TestDb>
    {
        // A pupil: ASV id, surname, first name, street, contact, the lesson elements of the chosen subject.
        internal static string Schuelerin(string asv, string name, string vorname, string strasse, string telefon, string ue) => $@"
<schuelerin><lokales_differenzierungsmerkmal>{asv}</lokales_differenzierungsmerkmal><familienname>{name}</familienname><rufname>{vorname}</rufname><geburtsdatum>2008-03-01</geburtsdatum>
 <schueleranschriften>
  <schueleranschrift><hauptansprechpartner>true</hauptansprechpartner><anschrift_wessen>3</anschrift_wessen>
   <anschrift><strasse>{strasse}</strasse><nummer>1</nummer><postleitzahl>90403</postleitzahl><ortsbezeichnung>Nürnberg</ortsbezeichnung></anschrift>
   <kommunikationsdaten><kommunikation><typ>01</typ><nummer_adresse>{telefon}</nummer_adresse></kommunikation></kommunikationsdaten></schueleranschrift>
  <schueleranschrift><anschrift_wessen>1</anschrift_wessen><anschrift><strasse>Elternweg</strasse><nummer>2</nummer><postleitzahl>90403</postleitzahl><ortsbezeichnung>Nürnberg</ortsbezeichnung><im_verteiler_schriftverkehr>true</im_verteiler_schriftverkehr></anschrift>
   <person><familienname>{name}</familienname><vornamen>Eva</vornamen></person></schueleranschrift>
 </schueleranschriften>
 <ansprechpartnerliste><ansprechpartner><name>Oma</name><kommunikation><typ>02</typ><nummer_adresse>0911-{asv}</nummer_adresse></kommunikation></ansprechpartner></ansprechpartnerliste>
 <besuchte_faecher><besuchtes_fach><fach_id>21</fach_id><unterrichtselemente><unterrichtselement_id>{ue}</unterrichtselement_id></unterrichtselemente></besuchtes_fach></besuchte_faecher>
</schuelerin>";

        /// <summary>
        /// One class with a single class leadership and a single group: lehrkraft is the xml_id of
        /// the leading teacher, and schueler is the concatenated Schuelerin elements placed in that
        /// group's list.
        /// </summary>
        internal static string Klasse(string name, string jgst, string lehrkraft, string art, string schueler) => $@"
<klasse><klassenname>{name}</klassenname><klassenart>00</klassenart>
 <klassenleitungen><klassenleitung><lehrkraft_id>{lehrkraft}</lehrkraft_id><klassenleitung_art>{art}</klassenleitung_art></klassenleitung></klassenleitungen>
 <klassengruppen><klassengruppe><jahrgangsstufe>{jgst}</jahrgangsstufe><schuelerliste>{schueler}</schuelerliste></klassengruppe></klassengruppen></klasse>";

        /// <summary>
        /// A Gymnasium (04) with the classes Q11 and 5a, two teachers, the subject M, the course 1m1 and the lesson 5a M.
        /// The grade key begins with the grade: the import links courses for grades above 10 read from its first two characters.
        /// </summary>
        internal static string Export(string maier, string klassen) => $@"<?xml version=""1.0"" encoding=""utf-8""?>
<asv_export xmlns=""http://www.asv.bayern.de/import"" export_format=""notenverwaltung"">
<schulen><schule><schulnummer>1234</schulnummer><schulart>04</schulart><amtliche_bezeichnung1>Testgymnasium</amtliche_bezeichnung1>
 <klassen>{klassen}</klassen>
 <lehrkraefte><lehrkraft><xml_id>11</xml_id><lehrkraftdaten_nicht_schulbezogen_id>1</lehrkraftdaten_nicht_schulbezogen_id><namenskuerzel>HU</namenskuerzel></lehrkraft>
  <lehrkraft><xml_id>12</xml_id><lehrkraftdaten_nicht_schulbezogen_id>2</lehrkraftdaten_nicht_schulbezogen_id><namenskuerzel>MA</namenskuerzel></lehrkraft></lehrkraefte>
 <unterrichtselemente>
  <unterrichtselement><xml_id>31</xml_id><unterrichtsart>02</unterrichtsart><bezeichnung>1m1</bezeichnung><lehrkraft_id>11</lehrkraft_id><fach_id>21</fach_id><in_matrix>true</in_matrix><stunden>300</stunden></unterrichtselement>
  <unterrichtselement><xml_id>32</xml_id><unterrichtsart>00</unterrichtsart><bezeichnung>5a M</bezeichnung><lehrkraft_id>12</lehrkraft_id><fach_id>21</fach_id><in_matrix>true</in_matrix><stunden>400</stunden></unterrichtselement>
 </unterrichtselemente>
 <faecher><fach><xml_id>21</xml_id><kurzform>M</kurzform></fach></faecher>
</schule></schulen>
<lehrkraftdaten_nicht_schulbezogen_liste>
 <lehrkraftdaten_nicht_schulbezogen><xml_id>1</xml_id><lokales_differenzierungsmerkmal>L-HU</lokales_differenzierungsmerkmal><familienname>Huber</familienname><rufname>Hans</rufname></lehrkraftdaten_nicht_schulbezogen>
 <lehrkraftdaten_nicht_schulbezogen><xml_id>2</xml_id><lokales_differenzierungsmerkmal>L-MA</lokales_differenzierungsmerkmal><familienname>{maier}</familienname><rufname>Maria</rufname></lehrkraftdaten_nicht_schulbezogen>
</lehrkraftdaten_nicht_schulbezogen_liste>
</asv_export>";

        /// <summary>
        /// Writes the XML as entry export.xml into a new ZIP whose name carries a 32-digit hex
        /// Guid, so no two calls share a file. Password is set before AddEntry, so DotNetZip
        /// encrypts the entry with asv-geheim, the password the tests hand back as correct. The
        /// caller owns the file; Importieren deletes it.
        /// </summary>
        internal static string Zip(string xml)
        {
            string datei = Path.Combine(Path.GetTempPath(), "asv_" + Guid.NewGuid().ToString("N") + ".zip");
            using (var zip = new ZipFile { Password = "asv-geheim" })
            {
                zip.AddEntry("export.xml", xml);
                zip.Save(datei);
            }
            return datei;
        }

        /// <summary>Runs the import as btn_import_Click starts it, with the worker's DoWork and RunWorkerCompleted on this thread.</summary>
        internal static List<string> Importieren(string datei, string passwort, bool loeschen, FRM_Importdatei_waehlen form = null)
        {
            // A form passed in belongs to the caller (the dialog opened from the main menu) and is
            // not disposed here; otherwise a new one is built on Program.ctx.
            var f = form ?? new FRM_Importdatei_waehlen(Program.ctx);
            Dialoge.Feld<TextBox>(f, "txt_datei").Text = datei;
            Dialoge.Feld<TextBox>(f, "txt_pw").Text = passwort;
            Dialoge.Feld<CheckBox>(f, "chk_Delete").Checked = loeschen;
            // The worker argument is the Delete check box's state, read back from the control
            // after setting it.
            var args = new DoWorkEventArgs(Dialoge.Feld<CheckBox>(f, "chk_Delete").Checked);
            // Both handlers are non-public instance methods, so they are looked up by reflection;
            // a renamed handler yields null and fails at Invoke.
            Func<string, MethodInfo> m = n => f.GetType().GetMethod(n, BindingFlags.NonPublic | BindingFlags.Instance);
            var texte = Dialoge.Beantworten(() =>
            {
                Exception fehler = null;
                // Invoke wraps an exception thrown inside DoWork in a TargetInvocationException;
                // its InnerException is passed on as the Error of RunWorkerCompleted, as
                // BackgroundWorker does, so the form's error path runs.
                try { m("backgroundWorker1_DoWork").Invoke(f, new object[] { f, args }); }
                catch (TargetInvocationException ex) { fehler = ex.InnerException; }
                // Result and Cancel come from the same DoWorkEventArgs that DoWork filled, so the
                // completion handler sees what the worker set.
                m("backgroundWorker1_RunWorkerCompleted").Invoke(f, new object[] { f, new RunWorkerCompletedEventArgs(args.Result, fehler, args.Cancel) });
            });
            // The ZIP is deleted once both handlers have run, and only a form created here is
            // disposed.
            File.Delete(datei);
            if (form == null) f.Dispose();
            return texte;
        }

        [Fact]
        public void Import_legt_an_und_gleicht_beim_zweiten_Import_ab()
        {
            // Anna and Ben of Q11 attend lesson element 31, the course 1m1; Cem of 5a attends 32,
            // the lesson 5a M.
            string q11 = Schuelerin("S-A", "Adler", "Anna", "Hauptstr.", "0911-1", "31") + Schuelerin("S-B", "Berg", "Ben", "Bergweg", "0911-2", "31");
            string a5 = Schuelerin("S-C", "Cetin", "Cem", "Ringstr.", "0911-3", "32");
            // Q11 uses grade key 11_G with teacher 11 (Huber) as leader; 5a uses 05_G with teacher
            // 12 (Maier).
            string datei = Zip(Export("Maier", Klasse("Q11", "11_G", "11", "K", q11) + Klasse("5a", "05_G", "12", "S", a5)));
            // Deletion is off for the first import, and the single text Import abgeschlossen marks
            // success.
            Assert.Equal(new[] { "Import abgeschlossen" }, Importieren(datei, "asv-geheim", false));

            // Renewing the context makes the checks read the database instead of entities loaded
            // before or during the import.
            Program.context_erneuern();
            var ctx = Program.ctx;
            var schule = ctx.Schulen.Single();
            Assert.Equal(new object[] { 1234, "Testgymnasium", "04" }, new object[] { schule.Schulnummer, schule.Schulname, schule.Schulart });
            // Both leadership kinds, K for Q11 and S for 5a, are expected to set the class leader.
            Assert.Equal(new[] { "5a:Maier", "Q11:Huber" }, ctx.Klassen.OrderBy(k => k.Klassenbezeichnung).ToList().Select(k => k.Klassenbezeichnung + ":" + k.Klassenleiter.Nachname));
            Assert.Equal(new[] { "L-HU:HU", "L-MA:MA", "xxxxxxxxxxxx:" }, ctx.Lehrers.OrderBy(l => l.ASV_Id).ToList().Select(l => l.ASV_Id + ":" + l.Kuerzel));
            Assert.Equal("M", ctx.Faecher.Single(f => f.ID == 21).Fachname);
            var kurs = ctx.Kurse.Single();
            // Grade 11 turns element 31 into a Kurs with Huber as leader and xmlid 31, holding the
            // two Q11 pupils.
            Assert.Equal(new object[] { "1m1", "Huber", "31" }, new object[] { kurs.Kursbezeichung, kurs.Kursleiter.Nachname, kurs.xmlid });
            Assert.Equal(new[] { "S-A", "S-B" }, kurs.SchuelerinKurs.Select(s => s.ASV_id).OrderBy(x => x));
            var u = ctx.Unterrichte.Single();
            // Element 32 becomes an Unterricht: stunden 400 is expected as 4 hours and
            // unterrichtsart 00 as Pflichtunt, with Cem as its only pupil and 5a as its only
            // class.
            Assert.Equal(new object[] { "Maier", "M", 4, "Pflichtunt", "S-C", "5a" }, new object[] { u.Lehrkraft.Nachname, u.Fach.Fachname, u.Stunden, u.Unterrichtsart, u.SchuelerinUnterricht.Single().ASV_id, u.Klassen.Single().Klassenbezeichnung });
            Assert.Equal(new[] { "S-A:Q11", "S-B:Q11", "S-C:5a" }, ctx.Schuelers.OrderBy(s => s.ASV_id).ToList().Select(s => s.ASV_id + ":" + s.Klasse.Klassenbezeichnung));
            var anna = ctx.Schuelers.Single(s => s.ASV_id == "S-A");
            Assert.Equal(new DateTime(2008, 3, 1), anna.Geburtstag);
            // Anna's own address (anschrift_wessen 3) is expected as Schüler and off the mailing
            // list; the parent's address (1) is expected as EB1 with the person's name and on the
            // list.
            Assert.Equal(new[] { "EB1: Adler Eva|Elternweg 2|True", "Schüler|Hauptstr. 1|False" }, anna.Adressen.Select(a => a.gilt_fuer + "|" + a.Strasse + "|" + a.im_Verteiler).OrderBy(x => x));
            // The typ 01 phone of the address carries anschrift_wessen 3 as gilt_fuer; the typ 02
            // number of the contact person carries none.
            Assert.Equal(new[] { "01:0911-1:3", "02:0911-S-A:" }, anna.Kontakte.Select(k => k.Art + ":" + k.Inhalt + ":" + k.gilt_fuer).OrderBy(x => x));

            // Second export: Ben has left, Anna moved house, Maria Maier married, "alte Schüler löschen" is on.
            q11 = Schuelerin("S-A", "Adler", "Anna", "Neue Str.", "0911-9", "31");
            // Only the second teacher's surname and Q11's pupils change; 5a and Cem are sent
            // unchanged.
            datei = Zip(Export("Maier-Neu", Klasse("Q11", "11_G", "11", "K", q11) + Klasse("5a", "05_G", "12", "S", a5)));
            Program.context_erneuern(); // the import ends on a fresh Program.ctx; the checks above loaded subject 21 into this one
            // This time deletion is on, so Ben, who is missing from the export, is expected to be
            // removed.
            Assert.Equal(new[] { "Import abgeschlossen" }, Importieren(datei, "asv-geheim", true));

            Program.context_erneuern();
            ctx = Program.ctx;
            Assert.Equal(new[] { "S-A", "S-C" }, ctx.Schuelers.Select(s => s.ASV_id).OrderBy(x => x));
            anna = ctx.Schuelers.Single(s => s.ASV_id == "S-A");
            // Anna's old street is replaced, not kept beside the new one.
            Assert.Equal(new[] { "Elternweg 2", "Neue Str. 1" }, anna.Adressen.Select(a => a.Strasse).OrderBy(x => x));
            Assert.Equal(new[] { "0911-9", "0911-S-A" }, anna.Kontakte.Select(k => k.Inhalt).OrderBy(x => x));
            // Four addresses remain, two of Anna and two of Cem; Ben's and Anna's old ones are
            // gone.
            Assert.Equal(4, ctx.Anschriften.Count());
            // Teacher L-MA is matched by ASV_Id and renamed, with no second row created.
            Assert.Equal("Maier-Neu", ctx.Lehrers.Single(l => l.ASV_Id == "L-MA").Nachname);
            // The course now lists only Anna.
            Assert.Equal(new[] { "S-A" }, ctx.Kurse.Single().SchuelerinKurs.Select(s => s.ASV_id));
        }

        [Fact]
        public void Import_zweier_Schulen_behaelt_die_Faecher_der_ersten()
        {
            // A second school, number 5678 and kind 02, with no classes, teachers or lessons and
            // one subject (22, D).
            string zweite = "<schule><schulnummer>5678</schulnummer><schulart>02</schulart><amtliche_bezeichnung1>Zweite Schule</amtliche_bezeichnung1>" +
                "<klassen></klassen><lehrkraefte></lehrkraefte><unterrichtselemente></unterrichtselemente><faecher><fach><xml_id>22</xml_id><kurzform>D</kurzform></fach></faecher></schule>";
            string a5 = Schuelerin("S-C", "Cetin", "Cem", "Ringstr.", "0911-3", "32");
            // Replace inserts it before the closing schulen tag, so both schools sit in one
            // export.
            string datei = Zip(Export("Maier", Klasse("5a", "05_G", "12", "S", a5)).Replace("</schule></schulen>", "</schule>" + zweite + "</schulen>"));
            Assert.Equal(new[] { "Import abgeschlossen" }, Importieren(datei, "asv-geheim", false));

            Program.context_erneuern();
            // The subjects of both schools are kept side by side, and the first school's lesson
            // still points to M.
            Assert.Equal(new[] { "D", "M" }, Program.ctx.Faecher.Select(f => f.Fachname).OrderBy(x => x));
            Assert.Equal("M", Program.ctx.Unterrichte.Single().Fach.Fachname);
            // The other tests of this database export the first school alone.
            Program.ctx.Schulen.Remove(Program.ctx.Schulen.Single(s => s.Schulnummer == 5678));
            Program.ctx.SaveChanges();
        }

        [Fact]
        public void Falsches_Passwort_importiert_nichts()
        {
            // A single pupil, S-X, who must not appear when the password is wrong.
            string datei = Zip(Export("Maier", Klasse("Q11", "11_G", "11", "K", Schuelerin("S-X", "Xaver", "Xen", "Xweg", "0911-0", "31"))));
            int schueler = Program.ctx.Schuelers.Count(), lehrer = Program.ctx.Lehrers.Count(l => l.ASV_Id != "xxxxxxxxxxxx");
            // Deletion is on, so even a partly run import could remove pupils; equal counts
            // afterwards rule that out.
            var texte = Importieren(datei, "falsch", true);
            // The only text is the read error, and it names DotNetZip's BadPasswordException.
            Assert.StartsWith("Fehler beim Einlesen:", Assert.Single(texte));
            Assert.Contains("BadPasswordException", texte[0]);
            Program.context_erneuern();
            Assert.Equal(schueler, Program.ctx.Schuelers.Count());
            Assert.Equal(lehrer, Program.ctx.Lehrers.Count(l => l.ASV_Id != "xxxxxxxxxxxx"));
            Assert.False(Program.ctx.Schuelers.Any(s => s.ASV_id == "S-X"));
        }
    }

    /// <summary>
    /// Runs without the class fixture: the test creates its own TestDb and disposes it through the
    /// using block.
    /// </summary>
    public class AsvImportHauptfensterTests
    {
        [Fact]
        public void Import_mit_alte_Schueler_loeschen_laesst_die_Tageszeilen_des_Hauptfensters_lesbar()
        {
            using (var db = new TestDb())
            {
                Program.TriggerRecipient = Start.Alerter();
                Start.Admin();
                // Fischer of 8c has an absence today, so the day grid holds a row for a pupil that
                // the export does not contain.
                var alt = Start.Klasse("8c", null, "Fischer");
                var fischer = alt.SchuelerinKlasse.Single();
                fischer.Absenzen_des_Schuelers.Add(Start.Abs(Start.Heute, Absenzenart.fehlt));
                Program.ctx.SaveChanges();
                string datei = AsvImportTests.Zip(AsvImportTests.Export("Maier", AsvImportTests.Klasse("5a", "05_G", "12", "S", AsvImportTests.Schuelerin("S-C", "Cetin", "Cem", "Ringstr.", "0911-3", "32"))));
                // The main form is opened for Start.Heute, and its absences are loaded into
                // bs_absenzen before the import.
                using (var mf = Start.Hauptform(Start.Heute))
                {
                    Start.Aufruf(mf, "ABsenzen_erneuern");
                    var tag = Dialoge.Feld<BindingSource>(mf, "bs_absenzen");
                    List<string> klassen = null;
                    // The import runs inside the dialog opened from the menu, with that form
                    // passed to Importieren and deletion on, so Fischer is deleted while the main
                    // window is still open.
                    Dialoge.Beantworten(() => Dialoge.Klick(mf, "aSVImportToolStripMenuItem_Click"), f =>
                    {
                        AsvImportTests.Importieren(datei, "asv-geheim", true, (FRM_Importdatei_waehlen)f);
                        // The day grid repaints behind the dialog: its rows' values as painting reads them.
                        klassen = tag.Cast<Tagesabsenz>().Select(t => t.Klasse + " " + t.Schueler.Nachname).ToList();
                        return false;
                    });
                    // The form's PgSqlAlerter is stopped before the assertions and before the form
                    // is disposed.
                    Dialoge.Feld<Devart.Data.PostgreSql.PgSqlAlerter>(mf, "recipient").Stop();
                    // The rows read during the import still gave the class and surname of the
                    // deleted pupil; afterwards the binding source is empty and Fischer is gone
                    // from the database.
                    Assert.Equal(new[] { "8c Fischer" }, klassen);
                    Assert.Empty(tag);
                    Assert.False(Program.ctx.Schuelers.Any(x => x.ASV_id == fischer.ASV_id));
                }
            }
        }
    }
}
