/*
 * Holds one absence report: a student's surname, first name and class, two dates for the span, the
 * date of the report, a place, a mail text, the reporter and the message, all as plain get/set
 * properties. Only Mitteiler does more than pass a field through, since its text depends on the
 * numeric Mitteilerart code. ToString joins class and names for display in lists.
 */
using System;
using System.Windows.Forms;
using System.Data.OleDb;
using System.Data.SqlClient;

namespace SABS2.ESIS
{
    public class esisabsenz
    {
        string schname;
        string schvorname;
        string schklasse;
        DateTime krankab;
        DateTime krankbis;
        DateTime datummeldung;
        string ort;
        string esismail;
        string mitteiler;
        string mitteilung;
        /// <summary>
        /// Selects what Mitteiler returns: 0 and 1 give fixed words, and every other value gives
        /// the stored mitteiler text.
        /// </summary>
        int mitteilerart;

        public override string ToString()
        {
            // Joins the fields with single spaces, and a null field becomes empty text; for
            // example class "5b" with names "A" and "B" gives "5b A B".
            return this.schklasse + " " + this.schname + " " + this.schvorname;
        }



        public string Schname
        {
            get { return schname; }
            set { schname = value; }
        }

        public string Schvorname
        {
            get { return schvorname; }
            set { schvorname = value; }
        }

        public string Schklasse
        {
            get { return schklasse; }
            set { schklasse = value; }
        }

        public DateTime Krankab
        {
            get { return krankab; }
            set { krankab = value; }
        }

        public DateTime Krankbis
        {
            get { return krankbis; }
            set { krankbis = value; }
        }

        public DateTime Datummeldung
        {
            get { return datummeldung; }
            set { datummeldung = value; }
        }

        public string Ort
        {
            get { return ort; }
            set { ort = value; }
        }

        public string Esismail
        {
            get { return esismail; }
            set { esismail = value; }
        }

        public string Mitteiler
        {
            // Getter and setter differ. Set always stores into mitteiler, but get returns that
            // text only when mitteilerart is neither 0 nor 1. With code 0 a stored name is ignored
            // and "Mutter" comes back.
            get
            {
                string erg = "";
                switch (mitteilerart)
                {
                    case 0:
                        erg = "Mutter";
                        break;
                    case 1:
                        erg = "Vater";
                        break;
                    // Case 2 and default both return the stored text, so 2 behaves like any
                    // unlisted code, negatives included.
                    case 2:
                        erg = mitteiler;
                        break;
                    default:
                        erg = mitteiler;
                        break;
                }
                return erg;
            }
            set { mitteiler = value; }
        }

        public string Mitteilung
        {
            get { return mitteilung; }
            set { mitteilung = value; }
        }

        public int Mitteilerart
        {
            get { return mitteilerart; }
            set { mitteilerart = value; }
        }

    }

}
