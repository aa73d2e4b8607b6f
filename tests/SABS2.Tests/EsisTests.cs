/*
 * Tests the ESIS sick-note import against a real dovecot IMAP server, which DovecotFixture starts
 * once per test class on a loopback port with users esis1 to esis4, all with password geheim. Each
 * test puts mails into its own user's inbox with Einlegen, so tests sharing the fixture don't see
 * one another's mails. The mails are then read through esis_import directly, through MainForm's
 * menu handler, or through the folder-check form. TestDb, also a class fixture, supplies the
 * database for the tests that book absences.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using MailBee.Security;
using MailKit;
using MailKit.Net.Imap;
using MimeKit;
using SABS2.ESIS;
using SABS2.Entities;
using Xunit;

namespace SABS2.Tests
{
    /// <summary>Debian's dovecot (package dovecot-imapd) on a free loopback port, with a passwd-file and its own temp dir.</summary>
    public class DovecotFixture : IDisposable
    {
        public readonly int Port;
        readonly string dir, conf;

        public DovecotFixture()
        {
            // Binding to port 0 makes the OS pick a free port; the listener is stopped at once so
            // that dovecot can take the port.
            var l = new TcpListener(IPAddress.Loopback, 0); l.Start(); Port = ((IPEndPoint)l.LocalEndpoint).Port; l.Stop();
            dir = Path.Combine(Path.GetTempPath(), "sabs_dovecot_" + Guid.NewGuid().ToString("N").Substring(0, 8));
            Directory.CreateDirectory(Path.Combine(dir, "home"));
            // The userdb runs every mail user as nobody:nogroup, and dovecot creates each user's
            // Maildir under home/%u, so that folder must belong to them.
            Process.Start("chown", "nobody:nogroup " + Path.Combine(dir, "home")).WaitForExit();
            File.WriteAllText(Path.Combine(dir, "passwd"), "esis1:{PLAIN}geheim\nesis2:{PLAIN}geheim\nesis3:{PLAIN}geheim\nesis4:{PLAIN}geheim\n");
            conf = Path.Combine(dir, "dovecot.conf");
            // Base, state and log dirs sit in the temp dir so that the instance stays out of the
            // system paths; plaintext login without SSL lets clients connect on plain IMAP, and
            // port 0 turns the imaps listener off.
            File.WriteAllText(conf, $@"base_dir = {dir}/run
state_dir = {dir}/state
log_path = {dir}/log
protocols = imap
listen = 127.0.0.1
ssl = no
disable_plaintext_auth = no
first_valid_uid = 1
passdb {{
  driver = passwd-file
  args = scheme=PLAIN {dir}/passwd
}}
userdb {{
  driver = static
  args = uid=nobody gid=nogroup home={dir}/home/%u
}}
mail_location = maildir:~/Maildir
service imap-login {{
  inet_listener imap {{
    port = {Port}
  }}
  inet_listener imaps {{
    port = 0
  }}
}}
");
            // dovecot starts its master in the background, so WaitForExit returns once it is
            // started; exit code 0 shows that it accepted the config.
            var p = Process.Start("/usr/sbin/dovecot", "-c " + conf); p.WaitForExit();
            Assert.Equal(0, p.ExitCode);
        }

        /// <summary>Puts a mail into the user's inbox over IMAP.</summary>
        public void Einlegen(string user, string betreff, string text)
        {
            // A fixed Date with a +1 hour offset; EsisTests compares Datummeldung with this moment
            // in local time.
            var m = new MimeMessage { Subject = betreff, Date = new DateTimeOffset(2025, 3, 10, 7, 15, 0, TimeSpan.FromHours(1)) };
            m.From.Add(new MailboxAddress("Eltern Muster", "mutter@example.org"));
            m.To.Add(new MailboxAddress("Schule", "esis@schule.example"));
            m.Body = new TextPart("plain") { Text = text };
            // Append sets no flags, so the mail arrives unseen and the import treats it as new.
            using (var c = new ImapClient()) { c.Connect("127.0.0.1", Port, MailKit.Security.SecureSocketOptions.None); c.Authenticate(user, "geheim"); c.Inbox.Append(m); c.Disconnect(true); }
        }

        public void Dispose()
        {
            // Stopping with the same config reaches this instance through its own base_dir; errors
            // from deleting the folder are ignored so that disposal does not throw.
            Process.Start("/usr/sbin/dovecot", "-c " + conf + " stop").WaitForExit();
            try { Directory.Delete(dir, true); } catch (IOException) { }
        }
    }

    public class EsisTests : IClassFixture<DovecotFixture>, IClassFixture<TestDb>
    {
        /// <summary>
        /// Krank ab carries a time, and Mitteilung runs over two lines; the first test expects both
        /// lines in Mitteilung.
        /// </summary>
        const string EsisMail = "Krankmeldung über ESIS\nKlasse: 5a\nName: Muster\nVorname: Max\nKrank ab: 10.03.2025 07:31\nKrank bis: 11.03.2025\nOrt: Musterstadt\nMitteiler: Mutter\nMitteilung: Max hat Fieber.\nEs liegt eine meldepflichtige Krankheit vor.";
        readonly DovecotFixture dove;
        public EsisTests(DovecotFixture dove) { this.dove = dove; }

        [Fact]
        public void Esis_mail_is_read_once_and_other_mail_stays_unread()
        {
            dove.Einlegen("esis1", "ESIS Krankmeldung", EsisMail);
            dove.Einlegen("esis1", "Newsletter", "Hallo Schule");

            var liste = new esis_import().absenzenherunterladenimap("127.0.0.1", "esis1", "geheim", dove.Port, SecurityProtocol.None);
            // Only the ESIS mail comes back; the newsletter, with another subject, is skipped.
            var a = Assert.Single(liste);
            Assert.Equal("5a Muster Max", a.ToString());
            Assert.Equal(new DateTime(2025, 3, 10, 7, 31, 0), a.Krankab);
            Assert.Equal(new DateTime(2025, 3, 11), a.Krankbis);
            // Datummeldung is the mail's Date header converted to local time.
            Assert.Equal(new DateTimeOffset(2025, 3, 10, 7, 15, 0, TimeSpan.FromHours(1)).LocalDateTime, a.Datummeldung);
            Assert.Equal("Musterstadt", a.Ort);
            Assert.Equal("mutter@example.org", a.Esismail);
            Assert.Equal(0, a.Mitteilerart);
            Assert.Equal("Max hat Fieber.\nEs liegt eine meldepflichtige Krankheit vor.", a.Mitteilung);

            // Read mails are not fetched again; the newsletter is left unread.
            Assert.Empty(new esis_import().absenzenherunterladenimap("127.0.0.1", "esis1", "geheim", dove.Port, SecurityProtocol.None));
            // Opening read-only lets the search run without changing any flags.
            using (var c = esis_import.verbinden("127.0.0.1", "esis1", "geheim", dove.Port, SecurityProtocol.Auto))
            {
                c.Inbox.Open(FolderAccess.ReadOnly);
                // The one unseen mail left is the newsletter; the import marked the ESIS mail as
                // read.
                Assert.Single(c.Inbox.Search(MailKit.Search.SearchQuery.NotSeen));
            }
        }

        [Fact]
        public void Krankmeldungen_abrufen_bucht_den_letzten_Tag_auch_bei_Krank_ab_mit_Uhrzeit()
        {
            Program.ctx.Schuelers.Add(new Schueler { ASV_id = "E4", Nachname = "Muster", Vorname = "Max", Geburtstag = new DateTime(2015, 1, 1), Klasse = new Klasse { KlassenID = "E5a", Klassenbezeichnung = "5a" } });
            Program.ctx.SaveChanges();
            Program.Option = Program.ctx.Optionen.First();
            Start.Admin();
            var o = Program.Option;
            o.ESIS_Enabled = true; o.ESIS_IMAP_Server = "127.0.0.1"; o.ESIS_IMAP_Port = dove.Port; o.ESIS_IMAP_User = "esis4"; o.ESIS_IMAP_PW = "geheim"; o.SSLMode = SecurityProtocol.None;
            // Krank ab is Monday 15.12.2025 at 10:00 and Krank bis is Wednesday; the expected
            // counts below show how the first day is cut by the time.
            dove.Einlegen("esis4", "ESIS Krankmeldung", "Klasse: 5a\nName: Muster\nVorname: Max\nKrank ab: 15.12.2025 10:00\nKrank bis: 17.12.2025\nMitteilung: Fieber");
            // The handler's message boxes are answered and ignored; the absences are checked in a
            // new context, so they must have been saved.
            using (var mf = new MainForm())
                Dialoge.Beantworten(() => Dialoge.Klick(mf, "krankmeldungenAbrufenToolStripMenuItem_Click"));
            // Monday from the lesson of 10:00 (the third) on, Tuesday and the last day whole.
            using (var ctx = new PGSqlContext())
                Assert.Equal(new[] { "15.12. 10", "16.12. 12", "17.12. 12" }, ctx.Absenzen.Where(a => a.Info == "ESIS").OrderBy(a => a.datum_krank).ToList()
                    .Select(a => a.datum_krank.ToString("dd.MM. ") + Start.St(a).Count(s => s)));
        }

        [Fact]
        public void Refused_login_throws_and_leaves_the_mail_unread()
        {
            dove.Einlegen("esis2", "ESIS Krankmeldung", EsisMail);
            // A wrong password throws before any mail is touched; the correct login that follows
            // still finds the mail unread.
            Assert.Throws<MailKit.Security.AuthenticationException>(() => new esis_import().absenzenherunterladenimap("127.0.0.1", "esis2", "falsch", dove.Port, SecurityProtocol.None));
            Assert.Single(new esis_import().absenzenherunterladenimap("127.0.0.1", "esis2", "geheim", dove.Port, SecurityProtocol.None));
        }

        [Fact]
        public void Ordner_Checken_shows_folders_and_mails()
        {
            dove.Einlegen("esis3", "ESIS Krankmeldung", EsisMail);
            // Program.Option is replaced by a new, unsaved Optionen that holds only the IMAP
            // settings the form reads.
            Program.Option = new Entities.Optionen { ESIS_IMAP_Server = "127.0.0.1", ESIS_IMAP_User = "esis3", ESIS_IMAP_PW = "geheim", ESIS_IMAP_Port = dove.Port, SSLMode = SecurityProtocol.None };
            using (var f = new Forms.Frm_ESIS_IMAP_Ordner_Checken())
            {
                // Both lists are checked right after Show, so the form fills them when it is
                // shown.
                f.Show();
                var ordner = f.Controls.OfType<System.Windows.Forms.ListBox>().Single();
                var mails = f.Controls.OfType<System.Windows.Forms.ListView>().Single();
                Assert.Equal("INBOX", ordner.SelectedItem);
                // SubItems[2] of the mail row holds the subject.
                Assert.Equal("ESIS Krankmeldung", mails.Items.Cast<System.Windows.Forms.ListViewItem>().Single().SubItems[2].Text);
                f.Close();
            }
        }
    }
}
