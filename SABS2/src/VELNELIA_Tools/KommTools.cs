using System.Diagnostics;

namespace VELNELIA_Tools
{
    /// <summary>
    /// Hands an e-mail address or a phone number to the system: the program registered for
    /// mailto: or tel: opens it. Nothing is sent or dialled here.
    /// </summary>
    public static class KommTools
    {
        public static void MailTo(string adresse)
        {
            Process.Start("mailto:" + adresse.Trim());
        }

        /// <summary>
        /// Blanks are dropped, as dialer programs expect the number in one piece.
        /// </summary>
        public static void Wahlhilfe_waehlen(string nummer)
        {
            Process.Start("tel:" + nummer.Replace(" ", ""));
        }
    }
}
