/*
 * Records a student's late arrival in minutes, with whether a reason was given, a remark and the
 * time. ToString gives the student's name with class followed by, for Minuten 10, " - 10min.".
 */
using System;
using System.ComponentModel.DataAnnotations;

namespace SABS2.Entities
{
    public class Verspaetung
    {
        [Key]
        public int Spaet_id { get; set; }
        public virtual Schueler  Schueler { get; set; }
        public int Erfasser_id { get; set; }
        public int Minuten { get; set; }
        public bool MitGrund { get; set; }
        public string Bemerkung { get; set; }
        public DateTime Zeitpunkt { get; set; }
        public override string ToString()
        {
            return Schueler.VollerName_mit_Klasse + " - " + Minuten+"min.";
        }
    }
}
