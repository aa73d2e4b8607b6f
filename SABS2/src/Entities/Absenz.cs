using NLog;
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.Linq;
using System.Text.RegularExpressions;

namespace SABS2.Entities
{
    public class Absenz
    {
        /// <summary>
        /// Eindeutige ID der Absenz
        /// </summary>
       [Key]
        public int Absenz_id { get; set; }

        /// <summary>
        /// Beginn der Absenz
        /// </summary>
        public DateTime datum_krank { get; set; }

        /// <summary>
        /// Ende der Absenz
        /// </summary>
        public DateTime datum_bis { get; set; }

        /// <summary>
        /// Ein Enum, welches die Art der Absenz angibt
        /// </summary>
        [Required]
        public Absenzenart Art { get; set; }

        public String Bemerkung { get; set; }

        /// <summary>
        /// Enthält die Hashtags aus dem Bemerkungsfeld in einer Liste
        /// </summary>
        public List<String> Hashtags { get
            {
                List<String> HashtagsListe = new List<string>(); 
                try
                {
                    if (this.Bemerkung != null)
                    {
                        // A hashtag is "#" followed by one or more word characters, so "#ATW12 ok
                        // #" gives only "#ATW12".
                        Regex regex = new Regex(@"#\w+");
                        foreach (var item in regex.Matches(this.Bemerkung))
                        {
                            HashtagsListe.Add(item.ToString());
                        }
                    }
                    
                }
                catch(Exception ex)
                {
                    // Errors are only logged; the caller then gets the tags found so far or an
                    // empty list.
                    logger.Error(ex.ToString());
                }
                return HashtagsListe;
            }
        }
        /// <summary>
        /// Sagt aus, ob der Schüler an diesem Tag intern abwesend eingetragen ist
        /// </summary>
        public Boolean internAbwesend { get { return this.Schueler.InterneAbwesenheiten.Any(a => a.Tag == this.datum_krank.Date); } }

        /// <summary>
        /// Sagt aus, ob der Schüler an diesem Tag eine Attestpflicht hat.
        /// </summary>
        public Boolean hatAttestpflicht { get { return this.Schueler.hat_Attestpflicht(this.datum_krank.Date); } }

        /// <summary>
        /// Der Schüler, der diese Absenz betrifft
        /// </summary>
        public virtual Schueler Schueler { get; set; }

        /// <summary>
        /// Gibt je Unterrichtsstunde an, ob die Absenz diese Stunde betrifft
        /// </summary>
        public Boolean s1 { get; set; }
        /// <summary>
        /// s1 to s12 mark lessons one to twelve, in this order, for Stundenstring.
        /// </summary>
        public Boolean s2 { get; set; }
        public Boolean s3 { get; set; }
        public Boolean s4 { get; set; }
        public Boolean s5 { get; set; }
        public Boolean s6 { get; set; }
        public Boolean s7 { get; set; }
        public Boolean s8 { get; set; }
        public Boolean s9 { get; set; }
        public Boolean s10 { get; set; }
        public Boolean s11 { get; set; }
        public Boolean s12 { get; set; }

        /// <summary>
        /// Datum der letzten Infoänderung
        /// </summary>
        public DateTime DatumInfo { get; set; }
        /// <summary>
        /// Benutzer ID der letzten Benutzers an dieser Abwesenheit
        /// </summary>
        public Int32 Bearbeitet_durch_id { get; set; }

        /// <summary>
        /// Zusatzinformationen wie zB. ATW-Nr.
        /// Aufpassen wegen Unicode
        /// </summary>
        public String Info { get; set; }

        /// <summary>
        /// Der Zeitpunkt ab wann der Schüler vom Unterricht befreit ist
        /// </summary>
        public DateTime befreit_Ab { get; set; }
        /// <summary>
        /// Gibt eine Unterrichtstermin an, auf den sich diese Abwesenheit bezieht. Wird in der entsprechenden Zeile verwendet
        /// </summary>
        public virtual Kurstermin Kurstermin { get; set; }


        /// <summary>
        /// Throws if no pupil is assigned.
        /// </summary>
        public String Schuelername_mit_Klasse { get { return this.Schueler.VollerName_mit_Klasse; } }
         
        /// <summary>
        /// Lists the marked lessons ascending, e.g. s2, s3 and s7 give "2, 3, 7"; none marked gives
        /// an empty string.
        /// </summary>
        public String Stundenstring
        {
            get
            {
                var StundenListe = new List<int>();
                if (s1)
                {
                    StundenListe.Add(1);
                }
                if (s2)
                {
                    StundenListe.Add(2);
                }
                if (s3)
                {
                    StundenListe.Add(3);
                }
                if (s4)
                {
                    StundenListe.Add(4);
                }
                if (s5)
                {
                    StundenListe.Add(5);
                }
                if (s6)
                {
                    StundenListe.Add(6);
                }
                if (s7)
                {
                    StundenListe.Add(7);
                }
                if (s8)
                {
                    StundenListe.Add(8);
                }
                if (s9)
                {
                    StundenListe.Add(9);
                }
                if (s10)
                {
                    StundenListe.Add(10);
                }
                if (s11)
                {
                    StundenListe.Add(11);
                }
                if (s12)
                {
                    StundenListe.Add(12);
                }

                return String.Join(", ", StundenListe);
               
            }
        }

        /// <summary>
        /// One shared logger for all instances, used by Hashtags.
        /// </summary>
        private static Logger logger = LogManager.GetCurrentClassLogger();

      
    }
}
