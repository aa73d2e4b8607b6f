/*
 * A subject row whose ID comes from the program, not from the database, because the key is
 * declared as not generated.
 */
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace SABS2.Entities
{
    public class Fach
    {
        [Key, DatabaseGenerated(DatabaseGeneratedOption.None)]
        public int ID { get; set; }

        /// <summary>
        /// lange Bez
        /// </summary>
        public string Fachname { get; set; }
    }
}
