/*
 * Pairs one User with one Klasse as a single access entry.
 */
using System.ComponentModel.DataAnnotations;

namespace SABS2.Entities
{
    public class Zugriffsrecht
    {
        [Key]
        public int Zugriff_id { get; set; }// db_autoincrement

        public Klasse Klasse { get; set; }


        public virtual User User { get; set; }


    }
}
