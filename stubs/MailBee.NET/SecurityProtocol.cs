// Replacement for MailBee.NET (MailBee.Security), written for this project: only the enum the
// options keep for the ESIS mailbox (Optionen.SSLMode); the mailbox itself is read with MailKit.
namespace MailBee.Security
{
    /// <summary>Encryption of the mailbox connection.</summary>
    public enum SecurityProtocol
    {
        /// <summary>Chosen from the port: 993 encrypts from the start, else STARTTLS if offered.</summary>
        Auto,
        None,
        /// <summary>Encrypted from the start (IMAPS, port 993).</summary>
        SslOnConnect,
        /// <summary>Plain connection switched over with STARTTLS.</summary>
        StartTls
    }
}
