using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using MailKit;
using MailKit.Net.Imap;
using MailKit.Search;
using MailKit.Security;
using MailBee.Security;
using MimeKit;

namespace SABS2.ESIS
{
    /// <summary>
    /// Holt die ESIS-Krankmeldungen aus dem IMAP-Postfach. Eine ESIS-Mail trägt im Text je Zeile
    /// "Feld: Wert": Klasse, Name, Vorname, Krank ab, Krank bis (dd.MM.yyyy, optional HH:mm), Ort,
    /// Mitteiler (Mutter, Vater oder freier Text) und zuletzt Mitteilung (bis zum Ende des Textes).
    /// </summary>
    public class esis_import
    {
        /// <summary>Verbindet und meldet an; eine abgewiesene Anmeldung wirft AuthenticationException.</summary>
        internal static ImapClient verbinden(string server, string user, string pw, int port, SecurityProtocol ssl)
        {
            var client = new ImapClient();
            try
            {
                client.Connect(server, port, ssl == SecurityProtocol.None ? SecureSocketOptions.None
                    : ssl == SecurityProtocol.SslOnConnect ? SecureSocketOptions.SslOnConnect
                    : ssl == SecurityProtocol.StartTls ? SecureSocketOptions.StartTls : SecureSocketOptions.Auto);
                client.Authenticate(user, pw);
                return client;
            }
            catch
            {
                client.Dispose();
                throw;
            }
        }

        /// <summary>
        /// Liest die ungelesenen ESIS-Mails des Posteingangs und markiert sie als gelesen, damit sie
        /// nur einmal gebucht werden. Mails ohne Klasse, Name, Vorname, Krank ab und Krank bis
        /// bleiben ungelesen liegen.
        /// </summary>
        public List<esisabsenz> absenzenherunterladenimap(string server, string user, string pw, int port, SecurityProtocol ssl)
        {
            var erg = new List<esisabsenz>();
            using (ImapClient client = verbinden(server, user, pw, port, ssl))
            {
                client.Inbox.Open(FolderAccess.ReadWrite);
                foreach (UniqueId uid in client.Inbox.Search(SearchQuery.NotSeen))
                {
                    esisabsenz abs = lesen(client.Inbox.GetMessage(uid));
                    if (abs == null) continue;
                    erg.Add(abs);
                    client.Inbox.AddFlags(uid, MessageFlags.Seen, true);
                }
                client.Disconnect(true);
            }
            return erg;
        }

        static esisabsenz lesen(MimeMessage mail)
        {
            var felder = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
            string[] zeilen = (mail.TextBody ?? "").Replace("\r", "").Split('\n');
            for (int i = 0; i < zeilen.Length; i++)
            {
                int p = zeilen[i].IndexOf(':');
                if (p < 0) continue;
                string feld = zeilen[i].Substring(0, p).Trim();
                if (feld.Equals("Mitteilung", StringComparison.OrdinalIgnoreCase))
                {
                    felder[feld] = (zeilen[i].Substring(p + 1) + "\n" + string.Join("\n", zeilen, i + 1, zeilen.Length - i - 1)).Trim();
                    break;
                }
                felder[feld] = zeilen[i].Substring(p + 1).Trim();
            }
            foreach (string f in new[] { "Klasse", "Name", "Vorname", "Krank ab", "Krank bis" })
                if (!felder.ContainsKey(f)) return null;

            var de = new CultureInfo("de-DE");
            string wert;
            var abs = new esisabsenz
            {
                Schklasse = felder["Klasse"],
                Schname = felder["Name"],
                Schvorname = felder["Vorname"],
                Krankab = DateTime.Parse(felder["Krank ab"], de),
                Krankbis = DateTime.Parse(felder["Krank bis"], de),
                Datummeldung = mail.Date.LocalDateTime,
                Ort = felder.TryGetValue("Ort", out wert) ? wert : "",
                Esismail = mail.From.Mailboxes.Select(m => m.Address).FirstOrDefault() ?? "",
                Mitteilung = felder.TryGetValue("Mitteilung", out wert) ? wert : "",
                Mitteiler = felder.TryGetValue("Mitteiler", out wert) ? wert : "",
            };
            abs.Mitteilerart = abs.Mitteiler == "Mutter" ? 0 : abs.Mitteiler == "Vater" ? 1 : 2;
            return abs;
        }
    }
}
