/*
 * Logs a student's visit to the sick room: ab is when it began, bis when it ended, and Resultat is
 * the outcome. Datum is ab's date with the time cut off. ToString, Klasse and Schueler_VollerName
 * read through Schueler, so they throw if it is not loaded.
 */
using System;
using System.ComponentModel.DataAnnotations;

namespace SABS2.Entities
{
    public class Sanzimmer
    {
        [Key]
        public int San_id { get; set; }
        public virtual Schueler Schueler { get; set; }
        public int Erfasser_id { get; set; }
        public override string ToString()
        {
            return Schueler.Klasse.Klassenbezeichnung + " " + Schueler.VollerName +  " seit " + ab.ToShortTimeString();
        }


        public DateTime Datum { get { return this.ab.Date; } }

        /// <summary>
        /// Datum und Uhrzeit, wann der Schüler ins Sanzimmer gegangen ist
        /// </summary>
        public DateTime ab { get; set; }
        public DateTime bis { get; set; }

        /// <summary>
        /// 0 - im Sanzimmer
        /// 1 - zurück Unterricht
        /// 2 - befreit - Eltern
        /// 3 - befreit - RTW
        /// </summary>
        public SanResultat Resultat { get; set; }

        public string Klasse
        { get { return Schueler.Klasse.ToString(); } }

        public string Schueler_VollerName
        { get { return Schueler.VollerName; } }
    }

    public enum SanResultat
    {
        /// <summary>
        /// im_Sanzimmer is 0, the default, so a new record counts as still in the sick room until
        /// Resultat is set.
        /// </summary>
        im_Sanzimmer = 0,
        zurueck_Unterricht,
        Befreit_Eltern,
        Befreit_RTW
    }
}
