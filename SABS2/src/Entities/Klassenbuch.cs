/*
 * Models a class register: each Klassenbuch row records one lesson of a class by date and period.
 * Subject, teacher and the entering user are kept as text, and each row owns the Hausaufgabe rows
 * that point back to it through UStunde. Year, ISO week and a joined homework string are computed
 * on read. The Display attributes set the column order in generated views and hide the ID and link
 * fields.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Globalization;
using System.Linq;

namespace SABS2.Entities
{
    public class Klassenbuch
    {
        [Key, Display(AutoGenerateField = false)]
        public int ID { get; set; }

        /// <summary>
        /// Calendar year of Datum, which can differ from the year that owns the ISO week: a Monday
        /// in late December can show this year together with KW 1.
        /// </summary>
        [NotMapped, Display(Order = 0)]
        public int Jahr
        {
            get
            {
                int jahr = 0;
                jahr = Datum.Year;

                return jahr;
            }
        }
        [NotMapped, Display(Order = 1, Name = "KW")]
        public int Kalenderwoche
        {
            get
            {
                int Kalenderwoche = 0;
                Kalenderwoche = GetIso8601WeekOfYear(Datum);

                return Kalenderwoche;
            }
        }
        /// <summary>
        /// Moves Monday to Wednesday three days ahead, onto Thursday to Saturday of the same week.
        /// GetWeekOfYear with FirstFourDayWeek matches ISO 8601 for Thursday to Sunday, but it can
        /// return 53 for early-week days of a week that ISO counts as week 1. For example, the
        /// Monday before a Thursday 1 January moves onto that Thursday and returns 1.
        /// </summary>
        public static int GetIso8601WeekOfYear(DateTime time)
        {
            Calendar cal = CultureInfo.InvariantCulture.Calendar;
            DayOfWeek day = cal.GetDayOfWeek(time);
            if (day >= DayOfWeek.Monday && day <= DayOfWeek.Wednesday)
            {
                time = time.AddDays(3);
            }
            return cal.GetWeekOfYear(time, CalendarWeekRule.FirstFourDayWeek, DayOfWeek.Monday);
        }


        [Display(Order = 2), DataType(DataType.Date)]
        public DateTime Datum { get; set; }
        [Display(Order = 3)]
        public int Stunde { get; set; }

        [Display(AutoGenerateField = false)]
        public virtual Klasse Klasse { get; set; }

        /// <summary>
        /// Not mapped: subject and teacher are stored only as text in Fachname, LehrerAsvId and
        /// LehrerName, so Fach and Lehrer stay null after loading unless code sets them.
        /// </summary>
        [NotMapped, Display(AutoGenerateField = false)]
        public virtual Fach Fach { get; set; }
        [Display(Order = 4)]
        public string Fachname { get; set; }

        [NotMapped, Display(AutoGenerateField = false)]
        public virtual Lehrer Lehrer { get; set; }

        [Display(AutoGenerateField = false)]
        public string LehrerAsvId { get; set; }

        [Display(Order = 5)]
        public string LehrerName { get; set; }

        [Display(AutoGenerateField = false)]
        public string UBezeichnung { get; set; }

        [Display(Order = 7)]
        public string Thema { get; set; }

        public virtual List<Hausaufgabe> Hausaufgaben { get; set; }

        [Display(Order = 6)]
        public DateTime erfasst { get; set; }

        [NotMapped, Display(AutoGenerateField = false)]
        public virtual User erfasst_durch { get; set; }

        /// <summary>
        /// Joins each homework's ToString, which is its Text, with a comma and space, so Lesen and
        /// Rechnen give Lesen, Rechnen; a null list gives an empty string.
        /// </summary>
        [Display(Order = 8)]
        public string Hausaufgabe
        {
            get
            {
                string text = string.Empty;
                if (Hausaufgaben != null)
                {
                    text = string.Join(", ", Hausaufgaben);
                } 
                return text;
            }
        }

        [Display(AutoGenerateField = false)]
        public string erfasst_durch_Username { get; set; }
    }
    public class Hausaufgabe
    {
        [Key, Display(AutoGenerateField = false)]
        public int ID { get; set; }

        [Display(AutoGenerateField = false)]
        public virtual Klassenbuch UStunde { get; set; }

        public string Text { get; set; }
        [Display(AutoGenerateField = false)]
        public DateTime erfasst { get; set; }
        [Display(AutoGenerateField = false)]
        public virtual User erfasst_durch { get; set; }
        /// <summary>
        /// für ISP relevant
        /// </summary>
        [Display(AutoGenerateField = false)]
        public DateTime? erledigen_bis { get; set; }

        /// <summary>
        /// Returns Text, so the string.Join in Klassenbuch.Hausaufgabe lists the plain homework
        /// texts.
        /// </summary>
        public override string ToString()
        {
            return Text;
        }
    }
}
