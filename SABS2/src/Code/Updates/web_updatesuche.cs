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

        public static void updatesuche(string installierteVersion)
        {
            try
            {
                ServicePointManager.Expect100Continue = true;
                ServicePointManager.SecurityProtocol = SecurityProtocolType.Tls12;
                WebClient webClient = new WebClient();

                Stream s = webClient.OpenRead("https://updates.example/vers_sabs2.xml");

                XmlDocument html = new XmlDocument();
                html.XmlResolver = null;
                html.Load(s);
                s.Close();

                XmlNode nVersion2019_2 = html.SelectSingleNode("//settings/version");
                XmlNode nDatum2019_2 = html.SelectSingleNode("//settings/datum");
                XmlNode nInfo2019_2 = html.SelectSingleNode("//settings/info");

                string aktuelleVersion = nVersion2019_2.InnerText;
                string aktuellesDatum = nDatum2019_2.InnerText;
                string aktuelleInfo = nInfo2019_2.InnerText;

                string installierteVersion2019_2 = installierteVersion;


                bool updateVorhanden = false;
                string[] installierteVersionFragmente = installierteVersion2019_2.Split(new string[] { "." }, StringSplitOptions.None);
                string[] aktuelleVersionFragmente = aktuelleVersion.Split(new string[] { "." }, StringSplitOptions.None);

                string meldungText = "Es ist bereits die neueste Version installiert!";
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

                if (updateVorhanden)
                {
                    meldungText = "Es steht ein Update zum Download bereit!";
                }

                MessageBox.Show(meldungText + Environment.NewLine + Environment.NewLine + "Installierte Version: " + installierteVersion + Environment.NewLine + "Online verfügbare Version: " + aktuelleVersion + " vom " + aktuellesDatum + "\n\nInformationen: \n" + aktuelleInfo);
            }
            catch (Exception ex)
            {
                logger.Error("Fehler bei der Suche nach Updates:" + Environment.NewLine + ex.ToString());
                MessageBox.Show("Fehler bei der Suche nach Updates:" + Environment.NewLine + ex.ToString());
            }
        }

        public static bool update_vorhanden(string installierteVersion)
        {
            try
            {
                ServicePointManager.Expect100Continue = true;
                ServicePointManager.SecurityProtocol = SecurityProtocolType.Tls12;
                WebClient webClient = new WebClient();

                Stream s = webClient.OpenRead("http://updates.example/vers_sabs2.xml");

                XmlDocument html = new XmlDocument();
                html.XmlResolver = null;
                html.Load(s);
                s.Close();

                XmlNode nVersion2019_2 = html.SelectSingleNode("//settings/version");
                XmlNode nDatum2019_2 = html.SelectSingleNode("//settings/datum");
                XmlNode nInfo2019_2 = html.SelectSingleNode("//settings/info");

                string aktuelleVersion = nVersion2019_2.InnerText;
                string aktuellesDatum = nDatum2019_2.InnerText;
                string aktuelleInfo = nInfo2019_2.InnerText;

                string installierteVersion2019_2 = installierteVersion;

                #region Versionssvergleich
                bool updateVorhanden = false;
                string[] installierteVersionFragmente = installierteVersion2019_2.Split(new string[] { "." }, StringSplitOptions.None);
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
                if (updateVorhanden)
                {
                    return true;
                }
                #endregion
                return false;
            }
            catch (Exception ex)
            {
                logger.Error("Fehler bei der Suche nach Updates:" + Environment.NewLine + ex.ToString());
                return false;
            }
        }

        public static bool update_vorhanden_KlaZi_Demo()
        {
            try
            {
                ServicePointManager.Expect100Continue = true;
                ServicePointManager.SecurityProtocol = SecurityProtocolType.Tls12;
                WebClient webClient = new WebClient();
                Stream s = webClient.OpenRead("http://updates.example/vers_klazi.xml");
                XmlDocument html = new XmlDocument();
                html.XmlResolver = null;
                html.Load(s);
                s.Close();
                XmlNode nVersion2019_2 = html.SelectSingleNode("//settings/version");
                XmlNode nDatum2019_2 = html.SelectSingleNode("//settings/datum");
                XmlNode nInfo2019_2 = html.SelectSingleNode("//settings/info");
                string aktuelleVersion = nVersion2019_2.InnerText;
                string aktuellesDatum = nDatum2019_2.InnerText;
                string aktuelleInfo = nInfo2019_2.InnerText;
           

                bool updateVorhanden = true;
                string LokalerKlaZiPfad = Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData) + @"\VELNELIA\vers_klazi.xml";
                if (File.Exists(LokalerKlaZiPfad))
                {

                    XmlDocument LOhtml = new XmlDocument();
                    LOhtml.Load(LokalerKlaZiPfad);
                    XmlNode LO_nVersion2019_2 = LOhtml.SelectSingleNode("//settings/version");
                    XmlNode LO_nDatum2019_2 = LOhtml.SelectSingleNode("//settings/datum");
                    XmlNode LO_nInfo2019_2 = LOhtml.SelectSingleNode("//settings/info");

                    string LO_aktuelleVersion = LO_nVersion2019_2.InnerText;
                    string LO_aktuellesDatum = LO_nDatum2019_2.InnerText;
                    string LO_aktuelleInfo = LO_nInfo2019_2.InnerText;



                    updateVorhanden = (DateTime.Parse(LO_aktuellesDatum).Date < DateTime.Parse(aktuellesDatum).Date);
                }


                if (updateVorhanden)
                {
                    return true;
                }  
                return false;
            }
            catch (Exception ex)
            {
                logger.Error("Fehler bei der Suche nach Updates:" + Environment.NewLine + ex.ToString());
                return false;
            }
        }
    }
}
