/*
 * Entity for one contact entry: content, kind, remark and the party it applies to, all as free
 * text, keyed by a generated int.
 */
using SABS2.Entities;
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace SABS2.Entities
{
    public class Kommunikation
    {
        [Key]
        public int Kommunikation_id { get; set; }

        public String Inhalt { get; set; }

        public String Art { get; set; }

        public String Bemerkung { get; set; }

        public String gilt_fuer { get; set; }
    }
}
