/*
 * Holds a school class entity and a per-day count of its sick pupils. Klasse links to its teacher,
 * pupils, school and messages through virtual navigation properties and derives display strings
 * from them. Its KlassenTagesStatistik property returns day objects whose sick count is worked out
 * only when Kranke is read. Getters that reach through Klassenleiter, Schule, SchuelerinKlasse or
 * Nachrichten_alle need those loaded.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Linq;

namespace SABS2.Entities
{
    /// <summary>
    /// Not stored by Entity Framework; Klasse builds these on demand for display.
    /// </summary>
    [NotMapped]
    public class KlassenTagesStatistik
    {
        public KlassenTagesStatistik() { }
        public KlassenTagesStatistik(Klasse _Klasse, DateTime _Datum)
        {
            this.Klasse = _Klasse;
            this.Datum = _Datum;
        }

        public Klasse Klasse { get; set; }

        /// <summary>
        /// Kept without time of day, so values on the same calendar day compare equal in Kranke.
        /// </summary>
        private DateTime datum;
        public DateTime Datum {
            get
            {
                return datum.Date;
            }
            set
            {
                datum = value.Date;
            }
        }

        /// <summary>
        /// Counts each pupil at most once: chK becomes 1 if the pupil has any Tagesabsenz on Datum,
        /// so a pupil with three entries that day adds 1. Returns 0 when there is no class or no
        /// pupil collection.
        /// </summary>
        public int Kranke { 
        
            get
        {
                if (this.Klasse == null) return 0;
                if (this.Klasse.SchuelerinKlasse == null ) return 0;
                int AnzahlKranker = 0;
                foreach (Schueler s in this.Klasse.SchuelerinKlasse)
                {
                    int chK = 0;
                    var Abs = s._GetListTagesabsenzen.Where(t => t.Datum.Date == Datum.Date);
                    if (Abs.Count() > 0)
                    {
                        foreach (Tagesabsenz a in Abs)
                        {
                            chK = 1;
                        }
                    }
                    
                    AnzahlKranker += chK;
                }
                return AnzahlKranker;
            }
    }
    }

    public class Klasse
    {
        /// <summary>
        /// ID der Klasse.
        /// Jede Klasse ist einzigartig und hat eine eigene ID.
        /// Generieren im ASV
        /// </summary>
        [Key]
        [DatabaseGenerated(DatabaseGeneratedOption.None)]
        public String KlassenID { get; set; }

        public String Klassenbezeichnung { get; set; }

        public String KLassenbeschreibung { get; set; }

        public String Zusatzinfo { get; set; }

        public String Jahrgangsstufe { get; set; }

        public String Klassenart { get; set; }

        public Boolean Ausblenden { get; set; }


        public virtual ICollection<Unterricht> Unterrichte { get; set; }

        /// <summary>
        /// Counts messages not marked erledigt, using a freshly filtered list on each read.
        /// </summary>
        public Int32 Anzahl_Nachrichten { get { return this.Nachrichten_offen.Count(); } }

        [NotMapped]
        public List<KlassenTagesStatistik> KlassenTagesStatistik
        {
            
            get
            {
                List<KlassenTagesStatistik> stats = new List<KlassenTagesStatistik>();
                try
                {
                    
                    // i runs from -1 to 14 and the date is today minus i, giving 16 days, newest
                    // first: i = -1 is tomorrow and i = 14 is fourteen days ago.
                    for (int i = -1; i < 15; i++)
                    {
                       
                        stats.Add(new KlassenTagesStatistik(this, DateTime.Now.Date.AddDays(-i)));
                    }                   
                }
                catch (Exception ex)
                {
                System.Console.WriteLine(ex.ToString());
                }

                return stats;
            }
        }

        public String Anzahl_Nachrichten_Anzeigen
        { get {
                if (Anzahl_Nachrichten > 0)
                {
                    // For example, three open messages give " [3 N.]", with a leading space so it
                    // can follow the teacher part in ToString.
                    return " [" + this.Nachrichten_offen.Count().ToString() + " N.]";
                }
                else
                {
                    return String.Empty;
                }
            } 
        }

        public Boolean gemeldet
        {
            get
            {
              
                // True if any pupil has a fehlt absence starting today. datum_krank must equal
                // today's date at midnight, so a stored time of day does not match.
                return this.SchuelerinKlasse.Any(sk => sk.Absenzen_des_Schuelers.Any(a => a.Art == Absenzenart.fehlt && a.datum_krank == DateTime.Now.Date));
            }
        }


        public override String ToString()
        {
            // Gives the class name, the teacher's surname and first initial, then the message
            // suffix, e.g. "5a (Surname A.) [2 N.]". Klassenleiter must be loaded and Vorname
            // non-empty.
            return String.Format("{0} ({1} {2}.){3}", this.Klassenbezeichnung, this.Klassenleiter.Nachname,this.Klassenleiter.Vorname.Substring(0,1), this.Anzahl_Nachrichten_Anzeigen);
        
        }

        public virtual Lehrer Klassenleiter { get; set; }

        public virtual ICollection<Schueler> SchuelerinKlasse { get; set; }

        public virtual Schule Schule { get; set; }

        public String Schulart { get { return this.Schule.Schulart; } }

        public String Klasse_mit_KL
        {
            get
            {
                return String.Format("{0} ({1} {2}.)", this.Klassenbezeichnung, this.Klassenleiter.Nachname, this.Klassenleiter.Vorname.Substring(0, 1));
            }
        }

        public virtual List<Nachrichten> Nachrichten_alle { get; set; }

        [NotMapped]
        public List<Nachrichten> Nachrichten_offen { get { return this.Nachrichten_alle.Where(n => n.erledigt == false).ToList(); } }
    
    }
}
