using System;
using System.ComponentModel.DataAnnotations;

namespace SABS2.Entities
{
    /// <summary>
    /// One day on which a pupil is marked as internally absent; Absenz.internAbwesend compares Tag
    /// with its start date.
    /// </summary>
    public class InternAbwesend
    {
        /// <summary>
        /// ID des Internabwesenheit Eintrages
        /// </summary>
        [Key]
        public int ID { get; set; }
        /// <summary>
        /// Der betroffene Schüler
        /// </summary>
        public Schueler Schueler { get; set; }
        /// <summary>
        ///  Datum der Internabwesenheit
        /// </summary>
        public DateTime Tag { get; set; }
    }
}
