/*
 * Checks for newer program versions by downloading a small XML file and reading its
 * settings/version, settings/datum and settings/info nodes. updatesuche and update_vorhanden share
 * the same dotted-version comparison. The first shows the result and the release info to the user;
 * the second only returns it and yields false on any error. update_vorhanden_KlaZi_Demo instead
 * compares the online date with a locally stored copy of another XML file. All three set
 * process-wide ServicePointManager options before each download.
 */
using NLog;
using System;
using System.IO;
using System.Net;
using System.Windows.Forms;
using System.Xml;

namespace SABS2.Code.Updates
{
    public static class web_updatesuche
    {
        static NLog.Logger logger = LogManager.GetCurrentClassLogger();

        /// <summary>
        /// Any error, from a network failure to a missing XML node or a non-numeric version part,
        /// is caught, logged and shown in a message box instead of being thrown.
        /// </summary>
        public static void updatesuche(string installierteVersion)
        {
            try
            {
                // These settings apply to every later connection in the process, not just this
                // download, and they force TLS 1.2 as the only protocol.
                ServicePointManager.Expect100Continue = true;
                ServicePointManager.SecurityProtocol = SecurityProtocolType.Tls12;
                WebClient webClient = new WebClient();

                Stream s = webClient.OpenRead("https://updates.example/vers_sabs2.xml");

                XmlDocument xml = new XmlDocument();
                // With no resolver, the parser does not fetch external DTDs or entities referenced
                // by the downloaded file.
                xml.XmlResolver = null;
                xml.Load(s);
                s.Close();

                // SelectSingleNode returns null for a missing node, so the InnerText reads below
                // throw and end in the catch.
                XmlNode nVersion = xml.SelectSingleNode("//settings/version");
                XmlNode nDatum = xml.SelectSingleNode("//settings/datum");
                XmlNode nInfo = xml.SelectSingleNode("//settings/info");

                string aktuelleVersion = nVersion.InnerText;
                string aktuellesDatum = nDatum.InnerText;
                string aktuelleInfo = nInfo.InnerText;



                bool updateVorhanden = false;
                // Versions are split on dots and compared part by part as integers, so 1.10 counts
                // as newer than 1.9.
                string[] installierteVersionFragmente = installierteVersion.Split(new string[] { "." }, StringSplitOptions.None);
                string[] aktuelleVersionFragmente = aktuelleVersion.Split(new string[] { "." }, StringSplitOptions.None);

                string meldungText = "Es ist bereits die neueste Version installiert!";
                // 1-Versionsfragment neuer?
                for (int i = 0; i < installierteVersionFragmente.Length; i++)
                {
                    // The loop runs over the installed version's parts. An online version with
                    // fewer parts throws IndexOutOfRangeException, and extra online parts are
                    // ignored, so 2.3 installed against 2.3.1 online reports no update.
                    int iVersionFragmentInstalliert = int.Parse(installierteVersionFragmente[i]);
                    int iVersionFragmentAktuell = int.Parse(aktuelleVersionFragmente[i]);
                    // Example: installed 2.3.5 against online 2.4.1 leaves part 0 equal, sets the
                    // flag at part 1 and breaks at part 2 with the flag still set. Installed 2.4.1
                    // against 2.3.9 breaks at part 1 before anything was set.
                    if (iVersionFragmentAktuell > iVersionFragmentInstalliert)
                    {
                        updateVorhanden = true;
                    }
                    // Breaking as soon as the installed part is larger stops later parts from
                    // being compared; the flag is never reset once set.
                    if (iVersionFragmentInstalliert > iVersionFragmentAktuell)
                    {
                        break;  // Update ist nicht aktueller als Installiertes
                    }
                }

                if (updateVorhanden)
                {
                    meldungText = "Es steht ein Update zum Download bereit!";
                }

                // The message lists both versions and the online date and info text as read from
                // the file, whether or not an update was found.
                MessageBox.Show(meldungText + Environment.NewLine + Environment.NewLine + "Installierte Version: " + installierteVersion + Environment.NewLine + "Online verfügbare Version: " + aktuelleVersion + " vom " + aktuellesDatum + "\n\nInformationen: \n" + aktuelleInfo);
            }
            catch (Exception ex)
            {
                logger.Error("Fehler bei der Suche nach Updates:" + Environment.NewLine + ex.ToString());
                MessageBox.Show("Fehler bei der Suche nach Updates:" + Environment.NewLine + ex.ToString());
            }
        }

        /// <summary>
        /// Returns the comparison result without any UI. A false value can mean either up to date
        /// or a failed check, which only the log tells apart.
        /// </summary>
        public static bool update_vorhanden(string installierteVersion)
        {
            try
            {
                ServicePointManager.Expect100Continue = true;
                ServicePointManager.SecurityProtocol = SecurityProtocolType.Tls12;
                WebClient webClient = new WebClient();

                Stream s = webClient.OpenRead("http://updates.example/vers_sabs2.xml");

                XmlDocument xml = new XmlDocument();
                xml.XmlResolver = null;
                xml.Load(s);
                s.Close();

                XmlNode nVersion = xml.SelectSingleNode("//settings/version");
                XmlNode nDatum = xml.SelectSingleNode("//settings/datum");
                XmlNode nInfo = xml.SelectSingleNode("//settings/info");

                string aktuelleVersion = nVersion.InnerText;
                string aktuellesDatum = nDatum.InnerText;
                string aktuelleInfo = nInfo.InnerText;


                #region Versionssvergleich
                bool updateVorhanden = false;
                string[] installierteVersionFragmente = installierteVersion.Split(new string[] { "." }, StringSplitOptions.None);
                string[] aktuelleVersionFragmente = aktuelleVersion.Split(new string[] { "." }, StringSplitOptions.None);

                // 1-Versionsfragment neuer?
                for (int i = 0; i < installierteVersionFragmente.Length; i++)
                {
                    int iVersionFragmentInstalliert = int.Parse(installierteVersionFragmente[i]);
                    int iVersionFragmentAktuell = int.Parse(aktuelleVersionFragmente[i]);
                    if (iVersionFragmentAktuell > iVersionFragmentInstalliert)
                    {
                        updateVorhanden = true;
                    }
                    if (iVersionFragmentInstalliert > iVersionFragmentAktuell)
                    {
                        break;  // Update ist nicht aktueller als Installiertes
                    }
                }
                #endregion
                return updateVorhanden;
            }
            catch (Exception ex)
            {
                logger.Error("Fehler bei der Suche nach Updates:" + Environment.NewLine + ex.ToString());
                return false;
            }
        }

        /// <summary>
        /// Returns true when the online file is newer by date than the local copy or when no local
        /// copy exists; errors yield false.
        /// </summary>
        public static bool update_vorhanden_KlaZi_Demo()
        {
            try
            {
                ServicePointManager.Expect100Continue = true;
                ServicePointManager.SecurityProtocol = SecurityProtocolType.Tls12;
                WebClient webClient = new WebClient();
                Stream s = webClient.OpenRead("http://updates.example/vers_klazi.xml");
                XmlDocument xml = new XmlDocument();
                xml.XmlResolver = null;
                xml.Load(s);
                s.Close();
                XmlNode nVersion = xml.SelectSingleNode("//settings/version");
                XmlNode nDatum = xml.SelectSingleNode("//settings/datum");
                XmlNode nInfo = xml.SelectSingleNode("//settings/info");
                string aktuelleVersion = nVersion.InnerText;
                string aktuellesDatum = nDatum.InnerText;
                string aktuelleInfo = nInfo.InnerText;
           

                bool updateVorhanden = true;
                string LokalerKlaZiPfad = Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData) + @"\VELNELIA\vers_klazi.xml";
                if (File.Exists(LokalerKlaZiPfad))
                {

                    XmlDocument LOxml = new XmlDocument();
                    LOxml.Load(LokalerKlaZiPfad);
                    XmlNode LO_nVersion = LOxml.SelectSingleNode("//settings/version");
                    XmlNode LO_nDatum = LOxml.SelectSingleNode("//settings/datum");
                    XmlNode LO_nInfo = LOxml.SelectSingleNode("//settings/info");

                    string LO_aktuelleVersion = LO_nVersion.InnerText;
                    string LO_aktuellesDatum = LO_nDatum.InnerText;
                    string LO_aktuelleInfo = LO_nInfo.InnerText;



                    // Dates are parsed with the current culture and only their day parts are
                    // compared. An online file dated the same day as the local one means no
                    // update, and an unparsable date ends in the catch with false.
                    updateVorhanden = (DateTime.Parse(LO_aktuellesDatum).Date < DateTime.Parse(aktuellesDatum).Date);
                }


                return updateVorhanden;
            }
            catch (Exception ex)
            {
                logger.Error("Fehler bei der Suche nach Updates:" + Environment.NewLine + ex.ToString());
                return false;
            }
        }
    }
}
