/*
 * For each of a student's absences that belong to a course appointment, this looks up the
 * student's daily absence record for that appointment's date. It collects the status text of each
 * lesson listed for the appointment and reduces those texts to one code. It returns one row per
 * absence: long date, course name, raw lesson text and that code.
 */
using SABS2.Entities;
using System;
using System.Collections.Generic;
using System.Linq;

namespace SABS2.Code
{
    public static class Kursabsenzen
    {
        public static List<string[]> Get_Kursabsenzen_Schueler(Schueler Schueler)
        {
           
            List<string[]> AbsenzenListe = new List<string[]>();

            // Sorting by datum_krank happens before the filter, so the rows come out in that
            // order, and absences without a Kurstermin are skipped.
            foreach (var Absenz in Schueler.Absenzen_des_Schuelers.OrderBy(a => a.datum_krank).ToList().Where(a => a.Kurstermin != null).ToList())
            {
                // Single throws if that day's list has no record, or more than one, for this
                // student's ASV_id.
                Tagesabsenz Tabs = Program.ctx.GetTagesliste(Absenz.Kurstermin.Datum.Date).Single(t => t.Schueler.ASV_id == Absenz.Schueler.ASV_id);

                // Die Stunden des Termins, durch Komma oder Leerzeichen getrennt: "3,4", "10 11"
                List<string> KurstermineStunden = Absenz.Kurstermin.Stunden.Split(new[] { ',', ' ' }, StringSplitOptions.RemoveEmptyEntries).ToList();
                string Entschuldigung;
                // Welcher Kurstermin? erst den 1. nachsehen, dann den 2., etc
                List<string> StundenErgebnis = new List<string>();
                // Tokens outside "1" to "12", such as "13" or "3-4", add nothing. A repeated token
                // adds its lesson twice.
                foreach (string Stunde in KurstermineStunden)
                {
                    switch (Stunde)
                    {
                        case "1":
                            StundenErgebnis.Add(Tabs.s1.Klartext);
                            break;
                        case "2":
                            StundenErgebnis.Add(Tabs.s2.Klartext);
                            break;
                        case "3":
                            StundenErgebnis.Add(Tabs.s3.Klartext);
                            break;
                        case "4":
                            StundenErgebnis.Add(Tabs.s4.Klartext);
                            break;
                        case "5":
                            StundenErgebnis.Add(Tabs.s5.Klartext);
                            break;
                        case "6":
                            StundenErgebnis.Add(Tabs.s6.Klartext);
                            break;
                        case "7":
                            StundenErgebnis.Add(Tabs.s7.Klartext);
                            break;
                        case "8":
                            StundenErgebnis.Add(Tabs.s8.Klartext);
                            break;
                        case "9":
                            StundenErgebnis.Add(Tabs.s9.Klartext);
                            break;
                        case "10":
                            StundenErgebnis.Add(Tabs.s10.Klartext);
                            break;
                        case "11":
                            StundenErgebnis.Add(Tabs.s11.Klartext);
                            break;
                        case "12":
                            StundenErgebnis.Add(Tabs.s12.Klartext);
                            break;
                    }
                }

                // Priority is F, then E, then S. For example, "3,4" with texts "E" and "F" gives
                // "F". If no token matched, or no text is one of these letters, the code is "?".
                if (StundenErgebnis.Contains("F"))
                {
                    Entschuldigung = "F";
                }
                else if (StundenErgebnis.Contains("E"))
                {
                    Entschuldigung = "E";
                }
                else if (StundenErgebnis.Contains("S"))
                {
                    Entschuldigung = "S";
                }
                else
                {
                    Entschuldigung = "?";
                }

                // The third column keeps the unsplit Stunden string exactly as stored.
                AbsenzenListe.Add(new string[] { Absenz.Kurstermin.Datum.ToLongDateString(), Absenz.Kurstermin.Kursbezeichnung, Absenz.Kurstermin.Stunden, Entschuldigung});

            }
            return AbsenzenListe;
        }
    }
}
