/*
 * An application login with a password hash, admin and other flags, an optional linked teacher and
 * a list of Zugriffsrecht entries. Lehrername and AnzahlKurse fall back to an empty string and 0
 * when no teacher is linked.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;

namespace SABS2.Entities
{
    public class User
    {
        [Key]
        public int User_id { get; set; }
        public string Username { get; set; }
        public string PWHash { get; set; }
        public bool IsAdmin { get; set; }
        public bool IsSek { get; set; }
        public bool PWmustChange { get; set; }



        public virtual Lehrer Lehrer { get; set; }

        public string Lehrername { get { 
                string x = string.Empty;
                if (Lehrer != null) x = Lehrer.VollerName;
                return x; } 
        }


        public virtual List<Zugriffsrecht> Zugriffsrechte { get; set; }

        /// <summary>
        /// Throws if Zugriffsrechte is null, since this class never initializes the list.
        /// </summary>
        public int Anzahl_Zugriffsrechte { get { return Zugriffsrechte.Count; } }

        public int AnzahlKurse { get {
                int i = 0;
                // Any exception from Lehrer.AnzahlKurse is swallowed; i is still 0 then, so 0 is
                // returned.
                try
                {
                    if (Lehrer != null)
                        i = Lehrer.AnzahlKurse;
                    return i;
                }
                catch (Exception)
                {
                    
                }
                return i;
                } 
        }

        public override string ToString()
        {
            return Username;
        }

    }
}
