/*
 * Models bookings for lunch and after-school care. A MIBE_Buchung states, for each weekday, which
 * service a student booked between ab and bis, and gebucht tells whether anything is booked on a
 * given date. MIBE_Anwesenheit and MIBE_Rechnung are flat rows of text and numbers for attendance
 * lists and invoices.
 */
using System;
using System.ComponentModel.DataAnnotations;

namespace SABS2.Entities
{
    public enum Buchungsart
    {
        /// <summary>
        /// keine is the first member and so has value 0; a new booking therefore has every weekday
        /// set to keine until its Art is assigned.
        /// </summary>
        keine,
        Betreuung,
        Essen,
        Betreuung_und_Essen
    }
    public class MIBE_Buchung
    {
        [Key]
        public int MIBE_Bu_ID { get; set; }
        public Schueler Schueler { get; set; }

        public DateTime ab { get; set; }
        public DateTime bis { get; set; }
        public Buchungsart Mo_Art { get; set; }
        public Buchungsart Di_Art { get; set; }
        public Buchungsart Mi_Art { get; set; }
        public Buchungsart Do_Art { get; set; }
        public Buchungsart Fr_Art { get; set; }
        public Buchungsart Sa_Art { get; set; }
        public Buchungsart So_Art { get; set; }

        /// <summary>
        /// Picks the Art field that matches Datum's weekday and returns true unless it is keine.
        /// For example, a Wednesday with Mi_Art Essen gives true, and with Mi_Art keine gives
        /// false. Only the weekday is used; ab and bis are not consulted.
        /// </summary>
        public bool gebucht(DateTime Datum)
        {
            bool gebucht = false;
            if (Datum.DayOfWeek == DayOfWeek.Monday && Mo_Art != Buchungsart.keine)
                gebucht = true;
            else if (Datum.DayOfWeek == DayOfWeek.Tuesday && Di_Art != Buchungsart.keine)
                gebucht = true;
            else if (Datum.DayOfWeek == DayOfWeek.Wednesday && Mi_Art != Buchungsart.keine)
                gebucht = true;
            else if (Datum.DayOfWeek == DayOfWeek.Thursday && Do_Art != Buchungsart.keine)
                gebucht = true;
            else if (Datum.DayOfWeek == DayOfWeek.Friday && Fr_Art != Buchungsart.keine)
                gebucht = true;
            else if (Datum.DayOfWeek == DayOfWeek.Saturday && Sa_Art != Buchungsart.keine)
                gebucht = true;
            else if (Datum.DayOfWeek == DayOfWeek.Sunday && So_Art != Buchungsart.keine)
                gebucht = true;

            return gebucht;
        }

        /// <summary>
        /// 0 … Essen
        /// 1 … Beteuung
        /// 2… BEte+Essen
        /// </summary>
        public int Gruppe { get; set; }

        /// <summary>
        /// Reads straight through Schueler, so a booking loaded without its Schueler throws a
        /// NullReferenceException here, and the same holds for SName.
        /// </summary>
        public string SKlasse
        {
            get { return Schueler.Klasse_Anzeige; }
        }

        public string SName
        {
            get { return Schueler.VollerName; }
        }
    }

    /// <summary>
    /// Holds only text, including Datum and abgemeldet, so any formatting has to happen before the
    /// row is filled.
    /// </summary>
    public class MIBE_Anwesenheit
    {
        /// <summary>
        /// Klasse des Schülers
        /// </summary>
        public string Klasse { get; set; }
        public string Name { get; set; }
        public string Gruppe { get; set; }
        public string abgemeldet { get; set; }
        public string Datum { get; set; }
    }

    /// <summary>
    /// Flat row of one monthly invoice for lunch and after-school care; Absender and the texts
    /// come from Optionen.
    /// </summary>
    public class MIBE_Rechnung
    {
        public string Absender { get; set; }
        public string Text_oben { get; set; }
        public string Monat { get; set; }
        public string Klasse { get; set; }
        public string Name { get; set; }
        public int Essenstage { get; set; }
        public int Betreuungstage { get; set; }
        public decimal Betrag { get; set; }
        public string Text_unten { get; set; }
    }
}
