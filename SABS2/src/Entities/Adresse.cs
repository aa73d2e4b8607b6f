/*
 * Entity for a postal address: street, postcode, town, the party it applies to, and flags for main
 * contact and mailing list, keyed by an int that Entity Framework generates by convention.
 */
using SABS2.Entities;
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace SABS2.Entities
{
    public class Adresse
    {
        /// <summary>
        /// The generated Id von der SABS
        /// </summary>
        [Key]
        public int adresse_id { get; set; }
        public String Strasse { get; set; }

       
        /// <summary>
        /// Held as text, so leading zeros in postcodes are kept.
        /// </summary>
        public String PLZ { get; set; }


       
        public String Ort { get; set; }

        public String gilt_fuer { get; set; }
        public Boolean Hauptansprechpartner { get; set; }

        public Boolean im_Verteiler { get; set; }
    }
}
