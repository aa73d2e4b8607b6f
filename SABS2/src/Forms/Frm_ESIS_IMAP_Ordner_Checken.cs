using System;
using System.Linq;
using System.Windows.Forms;
using MailKit;
using MailKit.Net.Imap;
using NLog;
using SABS2.ESIS;

namespace SABS2.Forms
{
    /// <summary>
    /// Zeigt zum Prüfen die Ordner des ESIS-Postfachs (Optionen ESIS_IMAP_*) und die Mails des
    /// gewählten Ordners, ohne etwas zu ändern.
    /// </summary>
    public partial class Frm_ESIS_IMAP_Ordner_Checken : Form
    {
        static Logger logger = LogManager.GetCurrentClassLogger();
        ImapClient client;

        public Frm_ESIS_IMAP_Ordner_Checken()
        {
            InitializeComponent();
        }

        private void Frm_ESIS_IMAP_Ordner_Checken_Load(object sender, EventArgs e)
        {
            try
            {
                client = esis_import.verbinden(Program.Option.ESIS_IMAP_Server, Program.Option.ESIS_IMAP_User, Program.Option.ESIS_IMAP_PW, Program.Option.ESIS_IMAP_Port, Program.Option.SSLMode);
                foreach (IMailFolder ordner in client.GetFolders(client.PersonalNamespaces[0]))
                    lb_ordner.Items.Add(ordner.FullName);
                lb_ordner.SelectedItem = client.Inbox.FullName;
            }
            catch (Exception ex)
            {
                logger.Error(ex.ToString());
                MessageBox.Show("ESIS-Postfach nicht erreichbar:" + Environment.NewLine + ex.Message);
            }
        }

        private void lb_ordner_SelectedIndexChanged(object sender, EventArgs e)
        {
            lv_mails.Items.Clear();
            IMailFolder ordner = client.GetFolder((string)lb_ordner.SelectedItem);
            ordner.Open(FolderAccess.ReadOnly);
            foreach (IMessageSummary m in ordner.Fetch(0, -1, MessageSummaryItems.Envelope | MessageSummaryItems.Flags))
                lv_mails.Items.Add(new ListViewItem(new[] { m.Envelope.Date?.LocalDateTime.ToString("g") ?? "", string.Join(", ", m.Envelope.From.Mailboxes.Select(a => a.Address)), m.Envelope.Subject ?? "", m.Flags.Value.HasFlag(MessageFlags.Seen) ? "ja" : "nein" }));
        }

        private void Frm_ESIS_IMAP_Ordner_Checken_FormClosed(object sender, FormClosedEventArgs e)
        {
            client?.Dispose();
        }
    }
}
