/*
 * Declares static state shared by every MainForm instance: a logger and a string-to-bool
 * dictionary.
 */
using Devart.Data.PostgreSql;
using System.Collections.Generic;
using System.IO.Compression;
using System.Drawing.Printing;
using System.Resources;
using System.Windows.Forms;
using NLog;
namespace SABS2
{
    /// <summary>
    /// Mainform of the Application
    /// </summary>
    public partial class MainForm : Form
    {
        #region Variables
        /// <summary>
        /// GetCurrentClassLogger names this logger after MainForm.
        /// </summary>
        private static readonly Logger logger = LogManager.GetCurrentClassLogger();
        /// <summary>
        /// Starts empty, and its entries are shared across all MainForm instances.
        /// </summary>
        private static Dictionary<string, bool> Klassen_mit_Fehlenden_heute = new Dictionary<string, bool>();
        #endregion Variables

    }
}
