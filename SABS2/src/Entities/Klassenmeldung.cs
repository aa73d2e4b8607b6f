/*
 * Entity recording a report for a class on a date, with the class referenced by its KlassenID
 * string and a flag for whether the report was created automatically.
 */
using System;
using System.ComponentModel.DataAnnotations;

namespace SABS2.Entities
{
    public class Klassenmeldung
    {

        public Klassenmeldung()
        {

        }

        public Klassenmeldung(String _KlassenID, DateTime _Datum, Boolean _Automatisch)
        {
            KlassenID = _KlassenID;
            Datum = _Datum;
            Automatisch = _Automatisch;
        }

        [Key]
        public int ID { get; set; }
        public String KlassenID { get; set; }
        public DateTime Datum { get; set; }
        public Boolean Automatisch { get; set; }

    }
}
