/*
 * Holds the printable data of an exemption (Befreiung) and of a leave of absence (Beurlaubung) for
 * one student: reason, start time, info text, three signature fields, school name and bottom text.
 * Beurlaubung also lists the lessons it covers as Beu_Stunden rows, one per day. Its text fields
 * carry the same names as fields in Optionen.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;

namespace SABS2.Entities
{
    public class Befreiung  //Vorgangsnummer durch Schulname/Schüler_id/datum beschrieben
    {
        public Schueler Schueler { get; set; }
        public string Grund { get; set; }
        public DateTime ab { get; set; }
        public string Bef_Infotext { get; set; }
        public string Bef_Unterschriftenfeld1 { get; set; }
        public string Bef_Unterschriftenfeld2 { get; set; }
        public string Bef_Unterschriftenfeld3 { get; set; }
        public string Schulname { get; set; }
        public string Text_unten { get; set; }
    }

    /// <summary>
    /// One day covered by a leave; s01 to s12 flag which of periods 1 to 12 on Tag are affected,
    /// and a day with every flag false marks no lesson.
    /// </summary>
    public class Beu_Stunden
    {
        public DateTime Tag { get; set; }
        public bool s01 { get; set; }
        public bool s02 { get; set; }
        public bool s03 { get; set; }
        public bool s04 { get; set; }
        public bool s05 { get; set; }
        public bool s06 { get; set; }
        public bool s07 { get; set; }
        public bool s08 { get; set; }
        public bool s09 { get; set; }
        public bool s10 { get; set; }
        public bool s11 { get; set; }
        public bool s12 { get; set; }
    }

    public class Beurlaubung //Vorgangsnummer durch Schulname/Schüler_id/datum beschrieben
    {
        /// <summary>
        /// Starts with an empty list so callers can add Beu_Stunden rows without first checking for
        /// null.
        /// </summary>
        public Beurlaubung()
        {
            betroffene_Stunden = new List<Beu_Stunden>();
        }
        public Schueler Schueler { get; set; }
        public string Grund { get; set; }
        public DateTime ab { get; set; }
        public string Beu_Infotext { get; set; }
        public string Beu_Unterschriftenfeld1 { get; set; }
        public string Beu_Unterschriftenfeld2 { get; set; }
        public string Beu_Unterschriftenfeld3 { get; set; }
        public string Schulname { get; set; }
        public string Text_unten { get; set; }

        public List<Beu_Stunden> betroffene_Stunden { get; set; }

    }
}
