/*
 * Describes course and lesson assignments. A Kurs has a leading teacher, its students and dated
 * Kurstermin sessions, and each session collects Absenz records. An Unterricht ties one subject
 * and one teacher to one or more classes and to its students. Kursstunden is a flat row with no
 * navigation links, tied to a course only by its name text, that holds weekday and period flags.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.Linq;

namespace SABS2.Entities
{
    public class Kurs
    {
        [Key]
        public int Kurs_ID { get; set; }

        public virtual Lehrer Kursleiter { get; set; }

        public string Kursbezeichung { get; set; }

        public string xmlid { get; set; }


        public virtual ICollection<Schueler> SchuelerinKurs { get; set; }
        public override string ToString()
        {
            return Kursbezeichung;
        }

        public virtual ICollection<Kurstermin> Kurstermine { get; set; }

    }

    public class Unterricht
    {
        [Key]
        public int Unterricht_ID { get; set; }

        public string Bezeichnung { get; set; }


        public virtual Lehrer Lehrkraft { get; set; } //erster in Liste


        public virtual ICollection<Klasse> Klassen { get; set; } // alle, die im Unterricht sind


        public virtual Fach Fach { get; set; }


        /// <summary>
        /// wird für die Durchführung des api2 Tools benötigt
        /// </summary>
        public string xmlid { get; set; }


        /// <summary>
        /// keine Puffer-Tabelle - wird hier abgebildet
        /// </summary>
        public virtual ICollection<Schueler> SchuelerinUnterricht { get; set; }
        public bool inMatrix { get; set; }
        public int Stunden { get; set; }
        public int Unterrichtsart_Key { get; set; }
        public string Unterrichtsart { get; set; }

        /// <summary>
        /// Joins the class names with commas and appends the subject, e.g. classes 5a and 5b with
        /// Mathematik give 5a,5b - Mathematik. If Klassen, a class's Klassenbezeichnung or Fach is
        /// null, the exception is swallowed and the placeholder text is returned instead.
        /// </summary>
        public override string ToString()
        {
            string x = "Fehler: Daten fehlen";
            try
            {
                x = string.Join(",", Klassen.Select(p => p.Klassenbezeichnung.ToString()).ToArray()) + " - " + Fach.Fachname;
            }
            catch (Exception)
            {
            }
            return x;
        }
    }

    /// <summary>
    /// um mal bei der Kurser Importierung nur die Stunden anzuschauen
    /// </summary>
    public class Kursstunden
    {
        [Key]
        public int Kursstunden_ID { get; set; }
        public string Kursbezeichung { get; set; }

        /// <summary>
        /// s1 to s12 flag the periods, 1 to 12, in which the course meets on this weekday.
        /// </summary>
        public DayOfWeek Wochentag { get; set; }
        public bool s1 { get; set; }
        public bool s2 { get; set; }
        public bool s3 { get; set; }
        public bool s4 { get; set; }
        public bool s5 { get; set; }
        public bool s6 { get; set; }
        public bool s7 { get; set; }
        public bool s8 { get; set; }
        public bool s9 { get; set; }
        public bool s10 { get; set; }
        public bool s11 { get; set; }
        public bool s12 { get; set; }
    }

    /// <summary>
    /// One dated session of a course; Stunden holds the periods as text, separated by commas or
    /// spaces ("3,4", "10 11"), not as a number.
    /// </summary>
    public class Kurstermin
    {
        [Key]
        public int Kurstermin_ID { get; set; }
        public string Kursbezeichnung { get; set; }
        public DateTime Datum { get; set; }
        public string Stunden { get; set; }

        public virtual ICollection<Absenz> Absenzen { get; set; }

        public override string ToString()
        {
            return Kursbezeichnung + " - " + Datum.ToLongDateString();
        }

        /// <summary>
        /// Returns the same text as ToString, exposed as a property for bindings; the date part
        /// uses the current culture's long date format.
        /// </summary>
        public string Anzeige
        {
            get
            {
                return Kursbezeichnung + " - " + Datum.ToLongDateString();
            }
        }



    }
}
