using SABS2.Entities;
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace SABS2.Entities
{
    public class Lehrer
    {
        public String Nachname { get; set; }

        public String Vorname { get; set; }

        /// <summary>
        /// Das Lehrerkürzel
        /// </summary>
        public String Kuerzel { get; set; }

        /// <summary>
        /// Eindeutiger Kürzel der von der ASV vergeben wird
        /// </summary>
        [Key]
        [DatabaseGenerated(DatabaseGeneratedOption.None)]
        public String ASV_Id { get; set; }

        /// <summary>
        /// Eindeutiger Kürzel der von der SABS2 vergeben wird
        /// </summary>
        public String XML_Id { get; set; }

        public DateTime Geburtstag { get; set; }
        /// <summary>
        /// Same parts as ToString but without the comma, e.g. "Muster Max (MU)"; a null part
        /// becomes empty text.
        /// </summary>
        public String VollerName { get { return Nachname + " " + Vorname + " ("+Kuerzel+")"; } }


        /// <summary>
        /// Die von dem Lehrer unterrichteten Kurse
        /// </summary>
        public virtual ICollection<Kurs> UnterrichteteKurse { get; set; }

        /// <summary>
        /// Gibt die Anzahl der Kurse an, die von diesem Lehrer unterrichtet werden
        /// </summary>
        public Int32 AnzahlKurse
        {
            // Yields 0 instead of failing when the course collection is null or cannot be read,
            // since every exception is swallowed here.
            get
            {
                Int32 a = 0;
                try
                {
                    a = this.UnterrichteteKurse.Count;
                }
                catch (Exception)
                {

                }

                return a;
            }
        }

        public override string ToString()
        {
            return Nachname + ", " + Vorname + " (" + Kuerzel +")"; 
        }

    }
}
