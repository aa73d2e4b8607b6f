/*
 * Reads encrypted license key files from the program folder and turns them into license records
 * and yes/no decisions for the main program, the course module and updates. Every key file goes
 * through the same decode: the file is read as Unicode text, decrypted with EncDec.Decrypt,
 * trimmed of a fixed prefix and suffix, and split on '$'. In the resulting fields, index 0 holds
 * the product text, index 1 the school name and index 3 an expiry date or "forever". keyfile_lesen
 * produces the main license; the course and update checks read Program.GlobalData.Lizenz, so that
 * must be set before they run. Update_Version_Zulaessig scans all *.mgs files, derives the highest
 * licensed update year and writes its results into Program.GlobalData.
 */
using SABS2.Code.Lizenzen;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;

namespace SABS2.Code.Lizenzen
{
    /// <summary>
    /// All members are static; the only state they share is the logger and the fields of
    /// Program.GlobalData that the methods read and write.
    /// </summary>
    public class lizenzdaten
    {
        private static NLog.Logger logger = NLog.LogManager.GetCurrentClassLogger();
        /// <summary>
        /// Builds the main license from absenzenkey.mgs in progpfad and shows a message box for a
        /// missing file, a wrong-product file, a running demo or an expired demo. A missing file
        /// yields the record "Unlizenziert" with no expiry date and both flags false.
        /// </summary>
        public static lizenz keyfile_lesen(string progpfad)
        {
            lizenz keyfileDaten;
            string keyFile = progpfad + "\\absenzenkey.mgs";
            if (!File.Exists(keyFile))
            {
                System.Windows.Forms.MessageBox.Show("Kein Lizenzfile gefunden!");
                keyfileDaten = new lizenz( "Unlizenziert", null,false,false);
            }
            else if (File.Exists(keyFile))
            {
                StreamReader sr = new StreamReader(keyFile, System.Text.Encoding.Unicode);
                string Lizenzfile = sr.ReadToEnd();
                int Zeichenzahl = Lizenzfile.Length;
                string line =  EncDec.Decrypt(Lizenzfile, "<LIZENZ_SCHLUESSEL>");
                // For decrypted text of length L this keeps index 716 up to, but not including,
                // index L - 1374. For example, L = 3000 keeps indices 716..1625, which is 910
                // characters. Text shorter than 2090 characters makes Substring throw, and nothing
                // in this method catches it.
                line = line.Substring(716, line.Length - 717 - 1373);// viele Sonderzeichen + Zeit + Datum werden gelöscht 
                // Fewer than four fields makes Parameter[3] throw IndexOutOfRangeException.
                String[] Parameter = line.Split('$');
                sr.Dispose();
                // If the field is "forever" or cannot be parsed, TryParse leaves ablaufdatum at
                // DateTime.MinValue, so the date comparison below is false. In that case only the
                // "forever" clause can make the license valid.
                DateTime.TryParse(Parameter[3], out DateTime ablaufdatum);
                DateTime ablaufDatum = ablaufdatum.Date;
                // The license is valid when the product text is exactly the main product name and
                // either the expiry date is today or later or the field is "forever". A file for
                // any other product is never valid, even with "forever".
                bool lizenzOK = ((ablaufDatum >= DateTime.Now.Date) && (Parameter[0] == "MG-Absenzenverwaltung2")) || (Parameter[3] == "forever" && Parameter[0] == "MG-Absenzenverwaltung2");
                bool vollversion = (Parameter[3] == "forever");
                // A file for the older product only triggers this warning; processing continues
                // and the record is built with Lizenzok false.
                if (Parameter[0] == "MG-Absenzenverwaltung") {MessageBox.Show("Sie verwenden die Lizenzdatei für die Absenzenverwaltung 1.0! Bitte kopieren Sie die richtige Lizenzdatei ins Programmverzeichnis!"); }
                keyfileDaten = new lizenz(Parameter[1], ablaufdatum, vollversion, lizenzOK);
                // A "forever" record shows no message here whatever its Lizenzok value; only dated
                // records report their state. Ablaufdatum was just set from ablaufdatum, so .Value
                // has a value.
                if (!keyfileDaten.Vollversion && keyfileDaten.Lizenzok)
                {
                    MessageBox.Show("Demoversion gültig bis: " + keyfileDaten.Ablaufdatum.Value.Date.ToLongDateString() + Environment.NewLine + "Lizenz für: " + keyfileDaten.Schulname);
                }
                else if (!keyfileDaten.Vollversion && !keyfileDaten.Lizenzok)
                {
                    MessageBox.Show("Die Demoversion ist abgelaufen!" + Environment.NewLine + "Auf der Seite www.vertrieb.example können Sie die Vollversion bestellen." + Environment.NewLine + "Demoversion Ablaufdatum: "  + keyfileDaten.Ablaufdatum.Value.Date.ToLongDateString() + Environment.NewLine + "Lizenz für: " + keyfileDaten.Schulname);
                }
            }
            else
            {
                MessageBox.Show("Fehler beim Lesen der Lizenzdaten");
                keyfileDaten = new lizenz("Unlizenziert", null, false, false);
            }
            return keyfileDaten;
        }
        /// <summary>
        /// Decides whether the course module may be used and sets
        /// Program.GlobalData.KursverwaltungDemoText when it is granted as a trial. With a non-full
        /// main license the module is always granted up to the main license's expiry date.
        /// Ablaufdatum must then have a value, because .Value on a null date throws.
        /// </summary>
        public static bool keyfile_Kursverwaltung_lesen(string progpfad)
        {
            if (!Program.GlobalData.Lizenz.Vollversion)
            {
                Program.GlobalData.KursverwaltungDemoText = "Sie können das Modul zur Kursverwaltung für die Oberstufe kostenlos bis einschließlich " + Program.GlobalData.Lizenz.Ablaufdatum.Value.ToShortDateString() + " testen";
                return true;
            }
            lizenz keyfileDaten;
            string keyFile = progpfad + "\\kursmodulkey.mgs";
            // Without the module key file, access is granted only before the hard-coded cutoff
            // date; after it the method returns false.
            if (!File.Exists(keyFile))
            {
                if (DateTime.Now.Date < new DateTime(2016, 10, 01))
                {
                    Program.GlobalData.KursverwaltungDemoText = "Sie können das Modul zur Kursverwaltung für die Oberstufe kostenlos bis einschließlich 30.09.2016 testen";
                    return true;
                }
                else { return false; }
                
            }
            else if (File.Exists(keyFile))
            {
                StreamReader sr = new StreamReader(keyFile, System.Text.Encoding.Unicode);
                string Lizenzfile = sr.ReadToEnd();
                int Zeichenzahl = Lizenzfile.Length;
                string line = EncDec.Decrypt(Lizenzfile, "<LIZENZ_SCHLUESSEL>");
                line = line.Substring(716, line.Length - 717 - 1373);// viele Sonderzeichen + Zeit + Datum werden gelöscht 
                String[] Parameter = line.Split('$');
                sr.Dispose();
                DateTime.TryParse(Parameter[3], out DateTime ablaufdatum);
                // Uses the same rule as the main license but against the module product name, so
                // the module file's own expiry decides.
                bool lizenzOK = ((ablaufdatum.Date >= DateTime.Now.Date) && (Parameter[0] == "SABS2-Kursmodul")) || (Parameter[3] == "forever" && Parameter[0] == "SABS2-Kursmodul");
                bool vollversion = (Parameter[3] == "forever");
                keyfileDaten = new lizenz(Parameter[1], ablaufdatum, vollversion, lizenzOK);
                // The school name must equal the main license's exactly, using case-sensitive
                // string ==. A mismatch shows a warning and falls back to the same hard-coded
                // cutoff as a missing file.
                if (keyfileDaten.Schulname == Program.GlobalData.Lizenz.Schulname)
                {
                    // A full module license grants access without touching the demo text. A valid
                    // dated one grants access and sets the text to its own expiry date. An expired
                    // or wrong-product one refuses.
                    if (keyfileDaten.Vollversion)
                    {
                        return true;
                    }
                    else if (!keyfileDaten.Vollversion && keyfileDaten.Lizenzok)
                    {
                        Program.GlobalData.KursverwaltungDemoText = "Sie können das Modul zur Kursverwaltung für die Oberstufe kostenlos bis einschließlich " + ablaufdatum.ToShortDateString() + " testen";
                        return true;
                    }
                    else if (!keyfileDaten.Vollversion && !keyfileDaten.Lizenzok)
                    {
                        return false;
                    }
                    return false;
                }
                else
                {
                    MessageBox.Show("Die Lizenzdatei für das Modul Kursabsenzen passt nicht zur Lizenzdatei fürs Hauptprogramm!");
                    if (DateTime.Now.Date < new DateTime(2016, 10, 01))
                    {
                        Program.GlobalData.KursverwaltungDemoText = "Sie können das Modul zur Kursverwaltung für die Oberstufe kostenlos bis einschließlich 30.09.2016 testen";
                        return true;
                    }
                    else { return false; }
                }
            }
            else
            {
                return false;
            }
        }
        /// <summary>
        /// Decides whether updates may be downloaded and sets Program.GlobalData.UpdatesText in the
        /// trial cases. A non-full main license always allows updates during its trial. Otherwise
        /// it mirrors keyfile_Kursverwaltung_lesen, but reads abs_upd_key.mgs and expects a product
        /// text starting with the update prefix.
        /// </summary>
        public static bool keyfile_update_lesen(string progpfad)
        {
            if (!Program.GlobalData.Lizenz.Vollversion)
            {
                Program.GlobalData.UpdatesText = "Sie können im Testzeitraum alle Updates herunterladen und installieren.";
                return true;
            }
            lizenz keyfileDaten;
            string keyFile = progpfad + "\\abs_upd_key.mgs";
            if (!File.Exists(keyFile))
            {
                if (DateTime.Now.Date < new DateTime(2017, 08, 01))
                {
                    Program.GlobalData.UpdatesText = "Sie können noch bis einschließlich 31.07.2017 Updates beziehen. Für alle Updates die ab dem 01.08.2017 veröffentlicht werden benötigen Sie ine Updatelizenz.";
                    return true;
                }
                else { return false; }

            }
            else if (File.Exists(keyFile))
            {
                StreamReader sr = new StreamReader(keyFile, System.Text.Encoding.Unicode);
                string Lizenzfile = sr.ReadToEnd();
                int Zeichenzahl = Lizenzfile.Length;
                string line = EncDec.Decrypt(Lizenzfile, "<LIZENZ_SCHLUESSEL>");
                line = line.Substring(716, line.Length - 717 - 1373);// viele Sonderzeichen + Zeit + Datum werden gelöscht 
                String[] Parameter = line.Split('$');
                sr.Dispose();
                DateTime.TryParse(Parameter[3], out DateTime ablaufdatum);
                // Only the first 12 characters are compared, so any suffix after the prefix is
                // accepted. A product text shorter than 12 characters makes Substring throw.
                bool lizenzOK = ((ablaufdatum.Date >= DateTime.Now.Date) && (Parameter[0].Substring(0,12) == "SABS2-Update")) || (Parameter[3] == "forever" && Parameter[0].Substring(0, 12) == "SABS2-Update");
                bool vollversion = (Parameter[3] == "forever");
                // A product text such as "SABS2-Update-2019" yields 2019 from the four characters
                // at index 13. The value is stored before the school and validity checks, so even
                // a rejected file sets Update_Version_Max. Non-digit characters there make
                // int.Parse throw FormatException.
                Program.GlobalData.Update_Version_Max = int.Parse(Parameter[0].Substring(13, 4));
                keyfileDaten = new lizenz(Parameter[1], ablaufdatum, vollversion, lizenzOK);
                if (keyfileDaten.Schulname == Program.GlobalData.Lizenz.Schulname)
                {
                    if (keyfileDaten.Vollversion)
                    {
                        return true;
                    }
                    else if (!keyfileDaten.Vollversion && keyfileDaten.Lizenzok)
                    {
                        Program.GlobalData.UpdatesText = "Sie können im Testzeitraum alle Updates herunterladen und installieren.";
                        return true;
                    }
                    else if (!keyfileDaten.Vollversion && !keyfileDaten.Lizenzok)
                    {
                        return false;
                    }
                    return false;
                }
                else
                {
                    // On a school mismatch the method returns true only before the hard-coded
                    // cutoff, and it does not set UpdatesText.
                    MessageBox.Show("Die Lizenzdatei für Updates passt nicht zur Lizenzdatei fürs Hauptprogramm!");
                    if (DateTime.Now.Date < new DateTime(2016, 10, 01))
                    {
                        return true;
                    }
                    else
                    { return false; }
                }
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// Decodes one key file given by full path, with no product, school or date validation, and
        /// returns the raw fields including the product text. Any failure in reading, decrypting,
        /// trimming or indexing propagates to the caller.
        /// </summary>
        public static lizenz_Rohansicht keyfile_alle_lesen(string keyfile)
        {

            StreamReader sr = new StreamReader(keyfile, System.Text.Encoding.Unicode);
            string Lizenzfile = sr.ReadToEnd();
            int Zeichenzahl = Lizenzfile.Length;
            string line = EncDec.Decrypt(Lizenzfile, "<LIZENZ_SCHLUESSEL>");
            line = line.Substring(716, line.Length - 717 - 1373);// viele Sonderzeichen + Zeit + Datum werden gelöscht 
            String[] Parameter = line.Split('$');
            sr.Dispose();
            DateTime.TryParse(Parameter[3], out DateTime ablaufdatum);
            bool vollversion = (Parameter[3] == "forever");
            return new lizenz_Rohansicht(Parameter[1], ablaufdatum, vollversion, Parameter[0]);
        }
        /// <summary>
        /// Returns the paths of all *.mgs files directly in progpfad; Directory.GetFiles searches
        /// only the top directory by default. A failure is logged as fatal, shown to the user and
        /// rethrown, so callers still get the exception.
        /// </summary>
        public static List<string> GetLizenzfiles(string progpfad)
        {

            List<string> FileList = new List<string>();
            try
            { return Directory.GetFiles(progpfad, "*.mgs").ToList(); }
            catch (Exception ex)
            {
                logger.Fatal(ex.ToString());
                MessageBox.Show(ex.ToString());
                throw;
            }
        }
        /// <summary>
        /// Decodes each path in list order into a raw license. A single file that cannot be decoded
        /// throws out of the loop, so no partial list is returned.
        /// </summary>
        public static List<lizenz_Rohansicht> GetListLizenzen(List<string> Fileliste)
        {
            List<lizenz_Rohansicht> Rohlizenzen = new List<lizenz_Rohansicht>();
            foreach (string s in Fileliste)
            {
                var Rohlizenz = keyfile_alle_lesen(s);
                Rohlizenzen.Add(Rohlizenz);
            }
            return Rohlizenzen;
        }
        /// <summary>
        /// Decides whether the installed version year Versionsjahr may run under the update
        /// licenses in the program folder. It stores the highest licensed update year in
        /// Program.GlobalData.Update_Version_Max and sets Program.GlobalData.Updatelizenz in the
        /// allowing branches. The files come from Program.GlobalData.Progpfad, not from a
        /// parameter.
        /// </summary>
        public static bool Update_Version_Zulaessig(int Versionsjahr)
        {
            bool updateinstall = false;
            var liste = GetListLizenzen(GetLizenzfiles(Program.GlobalData.Progpfad));
            // Licenses of other schools are dropped only when exactly one main-product license
            // exists. With none or several, update licenses of every school count.
            if (liste.Count(l => l.Proddukttext == "MG-Absenzenverwaltung2") == 1)
            {
                string Schule_Main = liste.Single(l => l.Proddukttext == "MG-Absenzenverwaltung2").Schulname;
                liste.RemoveAll(l => l.Schulname!= Schule_Main );
            }
            
            List<int> Jahreszahlen = new List<int>();

            foreach (var l in liste)
            {
                try
                {
                    // Substring(0, 13) throws for product texts shorter than 13 characters. The
                    // catch logs that and skips the entry, as it also does when the year part is
                    // not a number.
                    if (l.Proddukttext.Substring(0, 13) == "SABS2-Update-")
                    {
                        Jahreszahlen.Add(Int32.Parse(l.Proddukttext.Substring(13, 4)));
                    }
                }catch(Exception ex)
                {
                    logger.Info("Lizenzliste: " + Environment.NewLine + ex.ToString());
                }
            }

            int Letzte_zulässige_Version = 0;
            try
            {
                // Max on an empty list throws InvalidOperationException. The catch keeps 0, which
                // the branches below treat as having no update license.
                Letzte_zulässige_Version = Jahreszahlen.Max();
            }
            catch (Exception ex)
            {
                logger.Debug(ex.ToString());
            }
            Program.GlobalData.Update_Version_Max = Letzte_zulässige_Version;
            // Branch order matters: the two zero cases come first, then a licensed year below the
            // installed version year refuses. For example, a maximum of 2019 with Versionsjahr
            // 2020 reaches the third branch and returns false.
            if (Letzte_zulässige_Version == 0 && Versionsjahr > 2017)
            {
                MessageBox.Show(string.Format("Für diese Version fehlt Ihnen die Updatelizenz.\n" +
                "Sie können Sie auf www.vertrieb.example erwerben.\n " +
                "Sollten Sie bereits eine Update-Lizenz besitzen, dann stellen Sie sicher, dass diese auch im Programmordner liegt.\n " +
                "Falls Sie Das Programm erst im laufenden Schuljahr erworben haben, dann wenden Sie sich an bestellung@vertrieb.example um kostenlos die passende Update-Lizenz  zu erhalten."
                , Letzte_zulässige_Version.ToString(),(Letzte_zulässige_Version+1).ToString()));
                updateinstall = false;
            }
            else if(Letzte_zulässige_Version == 0 && Versionsjahr <= 2017)
            {
                MessageBox.Show(string.Format("Sie erhalten nur noch bis zum 31.07.2017 Updates.\n" +
                "Um auch noch ab dem 01.08.2017 Updates zu erhalten müssen Sie auf www.vertrieb.example die Update-Lizenz für das kommende Schuljahr erwerben.\n" +
                " Sollten Sie bereits eine Update-Lizenz besitzen, dann stellen Sie sicher, dass diese auch im Programmordner liegt.\n" + 
                " Falls Sie Das Programm erst im laufenden Schuljahr erworben haben, dann wenden Sie sich an bestellung@vertrieb.example um kostenlos die passende Update-Lizenz zu erhalten."
                  , Letzte_zulässige_Version.ToString(), (Letzte_zulässige_Version + 1).ToString()));
                Program.GlobalData.Updatelizenz = true;
                updateinstall = true;
            }
            else if (Letzte_zulässige_Version < Versionsjahr)
            {
                MessageBox.Show(string.Format("Die installierte Version ist neuer als Ihre Updatelizenz!\n" +
                "Um weiterhin Updates zu erhalten müssen Sie auf www.vertrieb.example eine aktuelle Update-Lizenz erwerben. " +
                "Alternativ können Sie wieder eine ältere Version installieren."
                  , Letzte_zulässige_Version.ToString(), (Letzte_zulässige_Version + 1).ToString()));
                updateinstall = false;
            }
            else if(DateTime.Now.Date >= new DateTime(Letzte_zulässige_Version, 08, 01) && Versionsjahr < 2018) 
            {
                if (DateTime.Now.Date <= new DateTime(Letzte_zulässige_Version, 10, 01))
                {
                    MessageBox.Show(string.Format("Sie erhalten seit dem 01.08.2017 keine Updates mehr.\n" +
                    "Um auch weiterhin Updates zu erhalten müssen Sie auf www.vertrieb.example die Update-Lizenz für das Schuljahr {0}/{1} erwerben. \n" + 
                    " Sollten Sie bereits eine Update-Lizenz besitzen, dann stellen Sie sicher, dass diese auch im Programmordner liegt.\n" + 
                    " Falls Sie das Programm erst im laufenden Schuljahr erworben haben, dann wenden Sie sich an bestellung@vertrieb.example um kostenlos die passende Update-Lizenz zu erhalten."
                  , Letzte_zulässige_Version.ToString(), (Letzte_zulässige_Version + 1).ToString()));
                }
                Program.GlobalData.Updatelizenz = false;
                updateinstall = true;
            }
            else
            {
                // The warning window runs from the May date up to the August date of the licensed
                // year. For example, a maximum of 2019 with Versionsjahr 2019 and today inside the
                // window shows the warning, sets Updatelizenz true and returns true. Outside the
                // window it falls to the final else, which returns true without a message.
                if ((DateTime.Now.Date >= new DateTime(Letzte_zulässige_Version, 05, 01)) && (DateTime.Now.Date < new DateTime(Letzte_zulässige_Version, 08, 01)) && Versionsjahr <= Letzte_zulässige_Version)
                {
                    if (DateTime.Now.Date < new DateTime(Letzte_zulässige_Version, 08, 01))
                    { MessageBox.Show(string.Format("Sie erhalten nur noch bis zum 31.07.{0} Updates.\n\n" +
                        "Um auch noch ab dem 01.08.{1} Updates zu erhalten müssen Sie auf www.vertrieb.example die Update-Lizenz für das kommende Schuljahr erwerben.\n \n"
                      + "Sollten Sie bereits eine Update-Lizenz besitzen, dann stellen Sie sicher, dass diese auch im Programmordner liegt.\n \n" 
                      + "Falls Sie das Programm erst im laufenden Schuljahr erworben haben, dann wenden Sie sich an bestellung@vertrieb.example um kostenlos die passende Update-Lizenz zu erhalten."
                      , Letzte_zulässige_Version.ToString()
                      , Letzte_zulässige_Version.ToString())
                      , "!! WICHTIGER HINWEIS !!", MessageBoxButtons.OK, MessageBoxIcon.Warning); }
                    Program.GlobalData.Updatelizenz = true;
                    updateinstall = true;
                }
                else if ((DateTime.Now.Date >= new DateTime(Letzte_zulässige_Version, 08, 01) && Letzte_zulässige_Version < Versionsjahr))
                {
                    MessageBox.Show(string.Format("Sie erhalten seit dem 01.08.{0} keine Updates mehr. " +
                    "Die installierte Version ist neuer als Ihre Updatelizenz!\n" +
                    "Um weiterhin Updates zu erhalten müssen Sie auf www.vertrieb.example die Update-Lizenz für das Schuljahr {0}/{1} erwerben. " +
                    "Alternativ können Sie wieder eine ältere Version installieren"
                      , Letzte_zulässige_Version.ToString(), (Letzte_zulässige_Version + 1).ToString()));
                    updateinstall = false;
                }
                else
                {
                    Program.GlobalData.Updatelizenz = true;
                    updateinstall = true;
                }
            }
            // False comes only from the refusing branches, and those leave Updatelizenz unchanged.
            return updateinstall;
        }


    }
}
