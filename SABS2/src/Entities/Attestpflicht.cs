/*
 * Entity storing a Schueler's start date ab and optional end date bis; ToString renders the range
 * as short dates.
 */
using System;
using System.ComponentModel.DataAnnotations;

namespace SABS2.Entities
{
    public class Attestpflicht
    {
        [Key]
        public int attest_id { get; set; }
        public DateTime ab { get; set; }
        public DateTime? bis { get; set; }
        public virtual Schueler Schueler { get; set; }
        
        public override string ToString()
        {
            // A null bis prints "???" as the end, so an open range still shows its start.
            if (bis.HasValue)
                return ab.ToShortDateString() + " - " + bis.Value.ToShortDateString();
            else
                return ab.ToShortDateString() + " - ???";
        }
    }
}
