using System;
using System.Linq;
using MailBee.Security;
using SABS2.Entities;
using Xunit;

namespace SABS2.Tests
{
    /// <summary>
    /// The EF provider of the Devart replacement on the program's queries that no other test reaches. Its other queries
    /// run in the other tests: GetTagesliste (ReportTests), GetMibeSchueler (MibeTests), Get_/Add_/Remove_Klassenzugriff
    /// (AdminFormsTests, through the user management), absences saved with their pupil and lazy collections (SchemaTests).
    /// </summary>
    public class EfProviderTests : IClassFixture<TestDb>, IClassFixture<DovecotFixture>
    {
        readonly DovecotFixture dove;
        public EfProviderTests(DovecotFixture dove) { this.dove = dove; }

        [Fact]
        public void Krankmeldungen_abrufen_findet_den_Schueler_ohne_Gross_Klein_und_fuehrende_Null()
        {
            // The menu item's query: ToLower, Trim and "0" + on the mail's values, | and && on the pupil's class and names.
            Program.ctx.Schuelers.Add(new Schueler { ASV_id = "E1", Nachname = "Muster", Vorname = "Max", Geburtstag = new DateTime(2015, 1, 1), Klasse = new Klasse { KlassenID = "E05a", Klassenbezeichnung = "05a" } });
            Program.ctx.Schuelers.Add(new Schueler { ASV_id = "E2", Nachname = "Muster", Vorname = "Max", Geburtstag = new DateTime(2015, 1, 1), Klasse = new Klasse { KlassenID = "E5b", Klassenbezeichnung = "5b" } });
            var o = Program.Option;
            o.Montag = o.Dienstag = o.Mittwoch = o.Donnerstag = o.Freitag = o.ESIS_Enabled = true;
            o.ESIS_IMAP_Server = "127.0.0.1"; o.ESIS_IMAP_Port = dove.Port; o.ESIS_IMAP_User = "esis1"; o.ESIS_IMAP_PW = "geheim"; o.SSLMode = SecurityProtocol.None;
            Program.ctx.SaveChanges();
            Program.AngemeldeterUser = Program.ctx.Users.Single(u => u.Username == "admin");
            dove.Einlegen("esis1", "ESIS Krankmeldung", "Klasse: 5A\nName: MUSTER\nVorname: max\nKrank ab: 10.03.2025\nKrank bis: 11.03.2025\nMitteilung: Fieber");
            dove.Einlegen("esis1", "ESIS Krankmeldung", "Klasse: 7c\nName: Muster\nVorname: Max\nKrank ab: 10.03.2025\nKrank bis: 10.03.2025");

            using (var mf = new MainForm())
                Assert.Equal(new[] { "Von 2 Meldungen wurden 1 zugeordnet." }, Dialoge.Beantworten(() => Dialoge.Klick(mf, "krankmeldungenAbrufenToolStripMenuItem_Click")));
            using (var ctx = new PGSqlContext())
                Assert.Equal(new[] { "E1 10.03.2025 Fieber", "E1 11.03.2025 Fieber" }, ctx.Absenzen.Where(a => a.Info == "ESIS").OrderBy(a => a.datum_krank).ToList()
                    .Select(a => a.Schueler.ASV_id + " " + a.datum_krank.ToString("dd.MM.yyyy") + " " + a.Bemerkung));
        }
    }
}
