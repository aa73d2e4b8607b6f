using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Drawing;
using System.Linq;

namespace SABS2.Entities
{
    /// <summary>
    /// Ein Schüler aus dem ASV-Import; die Tagesabsenzen werden aus den Absenzen berechnet und
    /// nicht gespeichert.
    /// </summary>
    public class Schueler
    {
        /// <summary>
        /// Eindeutige ID, die von der ASV vergeben wird
        /// </summary>
        [Key]
        [DatabaseGenerated(DatabaseGeneratedOption.None)]
        public String ASV_id { get; set; }

        public String Nachname { get; set; }

        public String Vorname { get; set; }

        public DateTime Geburtstag { get; set; }

        /// <summary>
        /// Leer, solange der Schüler die Schule besucht
        /// </summary>
        public DateTime? Austrittsdatum { get; set; }

        public String Bemerkung { get; set; }

        public virtual Klasse Klasse { get; set; }

        public virtual ICollection<Absenz> Absenzen_des_Schuelers { get; set; }
        public virtual ICollection<Adresse> Adressen { get; set; }
        public virtual ICollection<Kommunikation> Kontakte { get; set; }
        public virtual ICollection<Attestpflicht> Attestpflicht { get; set; }
        public virtual ICollection<MIBE_Buchung> MIBE_Buchungen_des_Schuelers { get; set; }
        public virtual ICollection<Sanzimmer> Sanzimmeraufenthalte_des_Schuelers { get; set; }
        public virtual ICollection<Verspaetung> Verspaetungen_des_Schuelers { get; set; }
        public virtual ICollection<InternAbwesend> InterneAbwesenheiten { get; set; }
        public virtual ICollection<Nachforschung> Nachforschungen { get; set; }
        public virtual ICollection<Kurs> BelegteKurse { get; set; }
        public virtual ICollection<Unterricht> Unterrichte { get; set; }

        /// <summary>
        /// Wie beim Lehrer ohne Komma, z.B. "Muster Max"
        /// </summary>
        public String VollerName { get { return Nachname + " " + Vorname; } }

        /// <summary>
        /// z.B. "Muster Max (5a)"; wirft, wenn keine Klasse zugeordnet ist.
        /// </summary>
        public String VollerName_mit_Klasse { get { return VollerName + " (" + Klasse.Klassenbezeichnung + ")"; } }

        public String Klasse_Anzeige { get { return Klasse.Klassenbezeichnung; } }

        /// <summary>
        /// Alter in vollen Jahren am heutigen Tag
        /// </summary>
        public int Alter
        {
            get
            {
                DateTime heute = DateTime.Now.Date;
                int alter = heute.Year - Geburtstag.Year;
                if (Geburtstag.Date > heute.AddYears(-alter)) alter--;
                return alter;
            }
        }

        /// <summary>
        /// Labelfarbe "aus Klasse": blau für ausgetretene Schüler (wie in der Schülerliste des
        /// Lehrerzimmers, 1.1.1 gilt als kein Austritt), sonst schwarz.
        /// </summary>
        public Color Textfarbe
        {
            get
            {
                if (Austrittsdatum != null && Austrittsdatum.Value.Date < DateTime.Now.Date && Austrittsdatum.Value.Date != DateTime.MinValue)
                    return Color.Blue;
                return Color.Black;
            }
        }

        public bool Bemerkung_Vorhanden { get { return !String.IsNullOrWhiteSpace(Bemerkung); } }

        /// <summary>
        /// Attestpflicht am heutigen Tag
        /// </summary>
        public bool hat_Attestpflicht()
        {
            return hat_Attestpflicht(DateTime.Now.Date);
        }

        /// <summary>
        /// Eine Attestpflicht gilt von ab bis bis einschließlich; ohne bis gilt sie weiter.
        /// </summary>
        public bool hat_Attestpflicht(DateTime Datum)
        {
            return Attestpflicht.Any(a => a.ab.Date <= Datum.Date && (a.bis == null || a.bis.Value.Date >= Datum.Date));
        }

        public List<Absenz> GetAbsenzenEinesTages(DateTime Datum)
        {
            return Absenzen_des_Schuelers.Where(a => a.datum_krank.Date == Datum.Date).ToList();
        }

        /// <summary>
        /// Alle Absenzen des Tages; InternAbwesend wie bei Absenz.internAbwesend.
        /// </summary>
        public Tagesabsenz GetTagesabsenz(DateTime Datum)
        {
            return new Tagesabsenz
            {
                Schueler = this,
                Absenzen = GetAbsenzenEinesTages(Datum),
                InternAbwesend = InterneAbwesenheiten.Any(i => i.Tag == Datum.Date)
            };
        }

        /// <summary>
        /// Eine Tagesabsenz je Tag mit Absenzen, nach Datum sortiert
        /// </summary>
        public List<Tagesabsenz> GetListTagesabsenzen()
        {
            return Absenzen_des_Schuelers.Select(a => a.datum_krank.Date).Distinct().OrderBy(d => d).Select(d => GetTagesabsenz(d)).ToList();
        }

        /// <summary>
        /// Wie GetListTagesabsenzen(); NotMapped, weil EF auch Listen ohne set abbilden würde.
        /// </summary>
        [NotMapped]
        public List<Tagesabsenz> _GetListTagesabsenzen { get { return GetListTagesabsenzen(); } }

        /// <summary>
        /// Fehltage je Monat, Index 0 = Januar: Tage mit Absenzen ohne interne Abwesenheit.
        /// </summary>
        public int[] Fehltage()
        {
            int[] fehltage = new int[12];
            foreach (Tagesabsenz t in GetListTagesabsenzen().Where(t => !t.InternAbwesend))
            {
                fehltage[t.Datum.Month - 1]++;
            }
            return fehltage;
        }

        /// <summary>
        /// Gruppe der Buchung, die an diesem Tag gilt und gebucht ist; sonst leer.
        /// </summary>
        public string Mibe_Gruppe(DateTime Datum)
        {
            MIBE_Buchung b = MIBE_Buchungen_des_Schuelers.FirstOrDefault(m => m.ab.Date <= Datum.Date && m.bis.Date >= Datum.Date && m.gebucht(Datum));
            return b == null ? String.Empty : b.Gruppe.ToString();
        }

        /// <summary>
        /// false, wenn sich die Zeiträume (ab bis bis einschließlich) zweier Buchungen überschneiden
        /// </summary>
        public bool MIBE_Buchungen_Ohne_Ueberschneidung()
        {
            var l = MIBE_Buchungen_des_Schuelers.ToList();
            return !l.Any(a => l.Any(b => b != a && a.ab.Date <= b.bis.Date && b.ab.Date <= a.bis.Date));
        }

        /// <summary>
        /// z.B. "Muster, Max" für die Schülerlisten
        /// </summary>
        public override string ToString()
        {
            return Nachname + ", " + Vorname;
        }
    }
}
