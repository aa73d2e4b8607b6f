using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using PerpetuumSoft.Reporting.View;
using SABS2.Entities;
using Xunit;

namespace SABS2.Tests
{
    /// <summary>
    /// Reports through frm_Berichte. The report engine is the stand-in in stubs/PerpetuumSoft.Reporting: its preview
    /// shows the report's name, parameters and data sources with their rows as text, which the tests read.
    /// </summary>
    public class ReportTests : IClassFixture<TestDb>
    {
        /// <summary>Runs a report request; returns the text of each preview it opened. Each preview is closed again.</summary>
        static List<string> Vorschauen(Action aktion)
        {
            var texte = new List<string>();
            var vorschauen = new List<Form>();
            Dialoge.Beantworten(aktion, f =>
            {
                if (f is PreviewForm) { vorschauen.Add(f); texte.Add(f.Controls.OfType<TextBox>().Single().Text); }
                return false;
            });
            Assert.All(vorschauen, f => Assert.True(f.IsDisposed));
            return texte;
        }

        /// <summary>A class of three: Amsel excused on tag, Berg unexcused the day after, Cetin in the sick room on tag.
        /// Each test takes its own day, so that the day lists hold only its class.</summary>
        static Klasse Klasse_anlegen(DateTime tag)
        {
            string id = Guid.NewGuid().ToString("N").Substring(0, 8);
            // Made through Create(), as proxies like the ones the program reads, so that their lists load on demand.
            var kl = Program.ctx.Klassen.Create();
            kl.KlassenID = id; kl.Klassenbezeichnung = "R" + id.Substring(0, 3); kl.Jahrgangsstufe = "7";
            Func<string, string, Schueler> schueler = (n, v) =>
            {
                var s = Program.ctx.Schuelers.Create();
                s.ASV_id = id + n; s.Nachname = n; s.Vorname = v; s.Geburtstag = new DateTime(2025, 5, 1); s.Klasse = kl;
                return s;
            };
            Schueler amsel = schueler("Amsel", "Anna"), berg = schueler("Berg", "Ben"), cetin = schueler("Cetin", "Cem");
            Program.ctx.Klassen.Add(kl);
            Program.ctx.Schuelers.AddRange(new[] { amsel, berg, cetin });
            Program.ctx.Absenzen.Add(new Absenz { Schueler = amsel, datum_krank = tag, datum_bis = tag, DatumInfo = tag, Art = Absenzenart.Attest, s1 = true, s2 = true });
            Program.ctx.Absenzen.Add(new Absenz { Schueler = berg, datum_krank = tag.AddDays(1), datum_bis = tag.AddDays(1), DatumInfo = tag, Art = Absenzenart.fehlt, s3 = true });
            Program.ctx.Sanzimmer.Add(new Sanzimmer { Schueler = cetin, ab = tag.AddHours(9), bis = tag.AddHours(10) });
            Program.ctx.SaveChanges();
            return kl;
        }

        static string Zeile(string text, string enthaelt) => text.Split('\n').Single(z => z.Contains(enthaelt));

        [Fact]
        public void Tagesbericht_zeigt_die_Absenzen_und_Sanzimmerbesuche_des_Tages()
        {
            DateTime tag = new DateTime(2037, 3, 9);
            Klasse kl = Klasse_anlegen(tag);
            // As the menu item "Tagesbericht 1" does.
            var texte = Vorschauen(() => new frm_Berichte().Tagesbericht_anzeigen(1, Program.ctx.GetTagesliste(tag), Program.ctx.GetSanTagesliste(tag), tag));

            string text = Assert.Single(texte);
            Assert.StartsWith("--- Seite 1 von 1 ---" + Environment.NewLine + "Tagesbericht" + Environment.NewLine + "Parameter Datum = " + tag, text);
            Assert.Contains("Datenquelle TA (1 Zeilen):", text);
            Assert.Contains("Klasse=" + kl.Klassenbezeichnung, Zeile(text, "VollerName=Amsel Anna"));
            Assert.DoesNotContain("Berg Ben", text);
            Assert.Contains("Datenquelle san_tb (1 Zeilen):", text);
            Assert.Contains("Schueler_VollerName=Cetin Cem", text);
            // The other numbers pick other layouts; an unknown one shows nothing.
            Assert.Empty(Vorschauen(() => { using (var f = new frm_Berichte()) f.Tagesbericht_anzeigen(8, new List<Tagesabsenz>(), new List<Sanzimmer>(), tag); }));
        }

        [Fact]
        public void Klassenbericht_nur_fehlende_Entschuldigungen_und_Zeitraum()
        {
            DateTime tag = new DateTime(2037, 4, 6);
            Klasse kl = Klasse_anlegen(tag);
            string text = Assert.Single(Vorschauen(() => new frm_Berichte().KLassenbericht(kl, true, null, null)));
            Assert.Contains("Klassenbericht" + Environment.NewLine + "Parameter Art = nur Schüler mit fehlenden Entschuldigungen", text);
            Assert.Contains("Datenquelle Absenzen (1 Zeilen):", text);
            Assert.Contains("VollerName=Berg Ben", Zeile(text, "OK=;"));
            Assert.Contains("Datenquelle Schueler (3 Zeilen):", text);

            // A range picks the days inside it, excused or not.
            text = Assert.Single(Vorschauen(() => new frm_Berichte().KLassenbericht(kl, false, tag, tag)));
            Assert.Contains("Parameter Art = " + Environment.NewLine, text);
            Assert.Contains("Datenquelle Absenzen (1 Zeilen):", text);
            Assert.Contains("VollerName=Amsel Anna", Zeile(text, "OK=X;"));

            // Several classes: one preview, one page per class, no range means every day.
            text = Assert.Single(Vorschauen(() => new frm_Berichte().mehrere_Klassenberichte(new List<Klasse> { kl, kl }, false, null, null)));
            Assert.Contains("--- Seite 2 von 2 ---", text);
            Assert.Equal(2, text.Split('\n').Count(z => z.StartsWith("Datenquelle Absenzen (2 Zeilen):")));
        }

        [Fact]
        public void Schuelerbericht_zeigt_die_Tage_des_Schuelers_aus_der_Vorlage_beim_Programm()
        {
            Klasse kl = Klasse_anlegen(new DateTime(2037, 5, 4));
            Schueler amsel = kl.SchuelerinKlasse.Single(s => s.Nachname == "Amsel");
            string text = Assert.Single(Vorschauen(() => new frm_Berichte().Schuelerbericht_anzeigen_Ergebnis(amsel)));
            // The layout file comes from Resources\ beside the program.
            Assert.Contains("Schuelerbericht_Ergebnis" + Environment.NewLine + "Datenquelle Schueler:", text);
            Assert.Contains("Nachname=Amsel; Vorname=Anna;", text);
            Assert.Contains("Datenquelle Tagesliste (1 Zeilen):", text);
            Assert.Contains("OK=X;", text);

            // One page per pupil, by surname, with the info text as parameter.
            text = Assert.Single(Vorschauen(() => new frm_Berichte().mehrere_Schuelerberichte(kl, false, "Bitte unterschreiben")));
            var namen = Regex.Matches(text, "; Nachname=(\\w+);").Cast<Match>().Select(m => m.Groups[1].Value);
            Assert.Equal(new[] { "Amsel", "Berg", "Cetin" }, namen);
            Assert.Equal(3, text.Split('\n').Count(z => z.StartsWith("Parameter Infotext = Bitte unterschreiben")));
        }
    }
}
