/*
 * Records a follow-up inquiry about a student's absence at a point in time; Erfasser_id is a plain
 * number, not a navigation property.
 */
using System;
using System.ComponentModel.DataAnnotations;

namespace SABS2.Entities
{
    public class Nachforschung
    {
        [Key]
        public int NF_id { get; set; }
        
        public DateTime Zeitpunkt { get; set; }

        /// <summary>
        /// Absenz am
        /// </summary>
        public string Info { get; set; }

        public virtual Schueler Schueler { get; set; }

        public int Erfasser_id { get; set; }

    }
}
