/*
 * A message with an optional target class, a fuerSek flag, sender, the user who completed it, a
 * completion flag and two timestamps.
 */
using System;
using System.ComponentModel.DataAnnotations;

namespace SABS2.Entities
{
    public class Nachrichten
    {
        [Key]
        public int ID { get; set; }
        
        public string Nachricht{get; set;}
        public virtual Klasse Zielklasse { get; set; }
        public bool fuerSek { get; set; }
        public virtual User Absender { get; set; }
        public virtual User Erledigt_durch { get; set; }
        public bool erledigt { get; set; }
        public DateTime Zeit_Erfasst { get; set; }
        /// <summary>
        /// Not nullable, so an open message still holds a value: DateTime.MinValue unless it is
        /// set.
        /// </summary>
        public DateTime Zeit_Erledigt { get; set; }

        public string fuerKlasse
        {
            get
            {
                if (Zielklasse != null) return Zielklasse.Klassenbezeichnung;
                return string.Empty;
            }
        }

        public override string ToString()
        {
            return Nachricht;
        }
    }
}
