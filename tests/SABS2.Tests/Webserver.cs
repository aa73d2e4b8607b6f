using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;

namespace SABS2.Tests
{
    /// <summary>
    /// Serves a temporary folder on 127.0.0.1 (HTTP 80, HTTPS 443) through webserver.py, and points
    /// the given host names at this machine in the hosts file, so that the program's own addresses
    /// reach it. The certificate is self-signed for the first host name: the test process accepts it,
    /// and Mono's user store trusts it while the server runs, for the program's other processes.
    /// </summary>
    public sealed class Webserver : IDisposable
    {
        public readonly string Ordner = Path.Combine(Path.GetTempPath(), "sabs_web_" + Guid.NewGuid().ToString("N"));
        readonly Process prozess;
        readonly string vertraut;

        public Webserver(params string[] hostnamen)
        {
            Directory.CreateDirectory(Ordner);
            string hosts = File.ReadAllText("/etc/hosts");
            foreach (string h in hostnamen.Where(h => !hosts.Contains(" " + h + "\n")))
                File.AppendAllText("/etc/hosts", "127.0.0.1 " + h + "\n");
            Starten("openssl", $"req -x509 -newkey rsa:2048 -nodes -days 1 -subj /CN={hostnamen[0]} -addext subjectAltName=DNS:{hostnamen[0]} -keyout {Ordner}/key.pem -out {Ordner}/cert.pem").WaitForExit();
            string trust = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), ".mono", "new-certs", "Trust");
            Directory.CreateDirectory(trust);
            vertraut = Path.Combine(trust, Starten("openssl", $"x509 -hash -noout -in {Ordner}/cert.pem").StandardOutput.ReadLine() + ".0");
            File.Copy(Path.Combine(Ordner, "cert.pem"), vertraut, true);
            prozess = Starten("python3", $"{AppDomain.CurrentDomain.BaseDirectory}/webserver.py {Ordner} 80 443 {Ordner}/cert.pem {Ordner}/key.pem");
            prozess.StandardOutput.ReadLine();
            ServicePointManager.ServerCertificateValidationCallback = (s, c, ch, e) => true;
        }

        static Process Starten(string datei, string argumente)
        {
            return Process.Start(new ProcessStartInfo(datei, argumente) { UseShellExecute = false, RedirectStandardOutput = true, RedirectStandardError = true });
        }

        public void Datei(string name, string inhalt) => File.WriteAllText(Path.Combine(Ordner, name), inhalt);

        public string Puts => File.Exists(Path.Combine(Ordner, "put.log")) ? File.ReadAllText(Path.Combine(Ordner, "put.log")) : "";

        public void Dispose()
        {
            prozess.Kill();
            prozess.WaitForExit();
            File.Delete(vertraut);
            Directory.Delete(Ordner, true);
        }
    }
}
