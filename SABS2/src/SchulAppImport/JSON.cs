/*
 * Fetches sick reports from a web service as JSON and marks single reports closed. GetKranke sends
 * a GET with the token in the Authorization header and deserialises the reply into RootObject
 * items, whose nested classes mirror the JSON property names. StatusClose appends a report's id to
 * a base URL and PUTs a closed status. Both catch every exception, log it and show it, then return
 * an empty list or an empty string.
 */
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using NLog;
using System;
using System.Collections.Generic;
using System.Net;
using System.Windows.Forms;

namespace SABS2.SchulAppImport
{
    public class MainCourse
    {
        public string name { get; set; }
        public string externalId { get; set; }
    }

    public class SickUser
    {
        public int id { get; set; }
        public string displayname { get; set; }
        public MainCourse mainCourse { get; set; }
    }

    public class Reporter
    {
        public string displayname { get; set; }
    }

    public class RootObject
    {
        public int id { get; set; }
        /// <summary>
        /// These three are read as JSON integers; a non-numeric value or one outside the Int32
        /// range fails deserialisation, which GetKranke catches.
        /// </summary>
        public int createdAt { get; set; }
        public SickUser sickUser { get; set; }
        public Reporter reporter { get; set; }
        public int sickFromDate { get; set; }
        public int sickTillDate { get; set; }
        /// <summary>
        /// Typed as Object, so a string, number, null or nested JSON value all deserialise without
        /// error.
        /// </summary>
        public Object note { get; set; }
        public string status { get; set; }

        public override string ToString()
        {
            // Needs both sickUser and sickUser.mainCourse to be set; if either is null, a
            // NullReferenceException results.
            return sickUser.mainCourse.name + " " + sickUser.displayname;
        }
    }

    public static class Methoden
    {
        private static Logger logger = LogManager.GetCurrentClassLogger();

        /// <summary>
        /// Get-Request für Kranke
        /// </summary>
        /// <param name="accessToken">gibt den erstellten Token in der SchulApp vor um verbindung herzustellen</param>
        /// <param name="url">gibt die Url vor für die SchulApp um verbindung herzustellen</param>
        /// <returns>gibt eine Liste von RootObject-Objekten zurück</returns>

        public static List<RootObject> GetKranke(string accessToken, string url)
        {
            List<RootObject> ret_Value = new List<RootObject>();
            try
            {
                using (WebClient client = new WebClient())
                {
                    // The token becomes the whole header value with no scheme prefix added, so the
                    // caller must supply any prefix.
                    client.Headers.Add("Authorization", accessToken);
                    client.UseDefaultCredentials = false;
                    // Blocks until the reply is complete. HTTP error statuses and network failures
                    // raise a WebException, which is caught below.
                    String JSONresult = client.DownloadString(url);
                    Console.Write(JSONresult);
                    // On any failure ret_Value stays the empty list created at the start.
                    ret_Value = JsonConvert.DeserializeObject<List<RootObject>>(JSONresult);
                }
            }
            catch (Exception ex)
            {
                logger.Error("SchulApp - Krankmeldungen abrufen:" + Environment.NewLine + ex.ToString());
                MessageBox.Show("Fehler bei SchulApp - Krankmeldungen abrufen:" + Environment.NewLine + ex.ToString());
            }
            return ret_Value;
        }

        public static string StatusClose(string accessToken, string url, RootObject ro)
        {
            string result = "";
                // Adds no separator, so a base "x/" with id 42 gives "x/42". It runs before the
                // try, so a null ro throws to the caller instead of being logged.
                url += ro.id.ToString();
            try
            {
                using (WebClient client = new WebClient())
                {
                    client.Headers.Add("Authorization", accessToken);
                    client.UseDefaultCredentials = false;

                    // The body is a fixed JSON text. The result is the response body, or empty
                    // text when the request failed.
                    result = client.UploadString(url, "PUT", "{\"status\":\"closed\"}");
                }
            }
            catch (Exception ex)
            {
                logger.Error("SchulApp - Krankmeldung schließen:" + Environment.NewLine + ex.ToString());
                MessageBox.Show("Fehler bei SchulApp - Krankmeldung schließen.:" + Environment.NewLine + ex.ToString());
            }

            return result;
        }
    }
}
