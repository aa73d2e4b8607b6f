/*
 * Entity keyed by nmdb_id storing, per Schulnummer, a JetDB string, PG settings and flags.
 */
using System.ComponentModel.DataAnnotations;

namespace SABS2.Entities
{
    public class NM_Datenbanken
    {
        [Key]
        public int nmdb_id { get; set; }
        public string Schulnummer { get; set; }

        public bool PG { get; set; }
        public string JetDB { get; set; }
        public string PGServer { get; set; }

        /// <summary>
        /// The port is stored as text, so nothing here checks its range.
        /// </summary>
        public string PGPort { get; set; }
        public string PGDB { get; set; }

        public bool aktiv { get; set; }
    }
}
