using MailBee.Security;
using System;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace SABS2.Entities
{
    /// <summary>
    /// Program settings; only nmpgserver raises PropertyChanged, the other properties change
    /// silently.
    /// </summary>
    public class Optionen : INotifyPropertyChanged
    {
        /// <summary>
        /// Set by the program (Program.Main writes 1), as db_anlegen made it: no identity.
        /// </summary>
        [Key]
        [DatabaseGenerated(DatabaseGeneratedOption.None)]
        public int OPtionkey { get; set; }

        /// <summary>
        /// für buntere Anzeigen
        /// </summary>
        public bool grosseSchrift { get; set; }

        /// <summary>
        /// nur die Klasse übermitteln
        /// </summary>
        public bool nur_Klasse { get; set; }




        #region pg
        /// <summary>
        /// Switches the transfer that uses the PostgreSQL connection settings below on or off.
        /// </summary>
        public bool nmtransfer { get; set; }
        private string _nmpgserver;
        /// <summary>
        /// z.B. localhost für PostgreSQL
        /// </summary>
        public string nmpgserver
        {
            get { return _nmpgserver; }
            set { _nmpgserver = value; OnPropertyChanged("nmpgserver"); }
        }

        /// <summary>
        /// z.B. 5432 für PostgreSQL
        /// </summary>
        public int nmpgport { get; set; }

        /// <summary>
        /// mit Vorgabe vom Postgres-Server
        /// </summary>
        public bool nmjet { get; set; }
        /// <summary>
        /// und mit dem Backslash für den Windowspfad!
        /// </summary>
        public string nmmdbpfad { get; set; }
        /// <summary>
        /// z.B. nordmeta (postgres)
        /// </summary>
        public string nmpgdb { get; set; }
        #endregion


        #region ESIS
        public bool ESIS_Enabled { get; set; }
        /// <summary>
        /// z.B. imap.gmail.com
        /// </summary>
        public string ESIS_IMAP_Server { get; set; }

        /// <summary>
        /// z.B. 993 oder eine andere Zahl falls imap anders konfiguriert ist
        /// </summary>
        public int ESIS_IMAP_Port { get; set; }

        /// <summary>
        /// z.B. xxx@gmail.com
        /// </summary>
        public string ESIS_IMAP_User { get; set; }

        /// <summary>
        /// Je nach Mailserver muss ein seperates PW vergeben werden (bei gmail lautet die Berechtigung "weniger sichere Apps" (oder so)
        /// </summary>
        public string ESIS_IMAP_PW { get; set; }

        /// <summary>
        /// Encryption mode handed to MailBee for the IMAP connection; it should agree with
        /// ESIS_IMAP_Port.
        /// </summary>
        public SecurityProtocol SSLMode { get; set; }
        #endregion

        #region DieSchulApp
        public bool DieSchulApp_Enabled { get; set; }
        public string DieSchulApp_Server { get; set; }

        /// <summary>
        /// Kept as plain text alongside the other settings in the same row.
        /// </summary>
        public string DieSchulApp_Token { get; set; }
        #endregion

        #region AbsenzErfassung - Standardzeiten
        /// <summary>
        /// Start times of periods 1 to 12; only the time of day is meaningful, the date part is
        /// carried along.
        /// </summary>
        public DateTime s1a { get; set; }
        public DateTime s2a { get; set; }
        public DateTime s3a { get; set; }
        public DateTime s4a { get; set; }
        public DateTime s5a { get; set; }
        public DateTime s6a { get; set; }
        public DateTime s7a { get; set; }
        public DateTime s8a { get; set; }

        public DateTime s9a { get; set; }
        public DateTime s10a { get; set; }
        public DateTime s11a { get; set; }
        public DateTime s12a { get; set; }

        /// <summary>
        /// End times matching s1a to s12a; each end should lie after its own start.
        /// </summary>
        public DateTime s1e { get; set; }
        public DateTime s2e { get; set; }
        public DateTime s3e { get; set; }
        public DateTime s4e { get; set; }
        public DateTime s5e { get; set; }
        public DateTime s6e { get; set; }
        public DateTime s7e { get; set; }
        public DateTime s8e { get; set; }

        public DateTime s9e { get; set; }
        public DateTime s10e { get; set; }
        public DateTime s11e { get; set; }
        public DateTime s12e { get; set; }

        /// <summary>
        /// When set, lessons are treated as double periods when recording absences.
        /// </summary>
        public bool Doppelstunden { get; set; }
        #endregion

        #region Unterrichtstage
        /// <summary>
        /// Weekday flags of the school days; a day whose flag is false is no school day (Program.istSchultag).
        /// </summary>
        public bool Montag { get; set; }
        public bool Dienstag { get; set; }
        public bool Mittwoch { get; set; }
        public bool Donnerstag { get; set; }
        public bool Freitag { get; set; }
        public bool Samstag { get; set; }
        public bool Sonntag { get; set; }
        #endregion

        #region Befreiung
        /// <summary>
        /// Marks whether the exemption form texts have been initialised with defaults.
        /// </summary>
        public bool bef_init { get; set; }
        public string Bef_Infotext { get; set; }
        public string Bef_Unterschriftenfeld1 { get; set; }
        public string Bef_Unterschriftenfeld2 { get; set; }
        public string Bef_Unterschriftenfeld3 { get; set; }
        public bool Bef_direkt_drucken { get; set; }
        public bool Bef_Zeit_uebernehmen { get; set; }

        #endregion

        #region Beurlaubung
        /// <summary>
        /// Marks whether the leave form texts have been initialised with defaults.
        /// </summary>
        public bool beu_init { get; set; }
        public string Beu_Infotext { get; set; }
        public string Beu_Unterschriftenfeld1 { get; set; }
        public string Beu_Unterschriftenfeld2 { get; set; }
        public string Beu_Unterschriftenfeld3 { get; set; }
        public bool Beu_direkt_drucken { get; set; }
        /// <summary>
        /// When set, a leave of absence counts as the SE absence type.
        /// </summary>
        public bool gilt_als_SE { get; set; }

        #endregion

        #region MIBE-Rechnung
        public string Absender { get; set; }
        public string Text_oben { get; set; }
        public string Text_unten { get; set; }
        #endregion
        public event PropertyChangedEventHandler PropertyChanged;

        protected void OnPropertyChanged(string name)
        {
            PropertyChangedEventHandler handler = PropertyChanged;
            if (handler != null)
            {
                handler(this, new PropertyChangedEventArgs(name));
            }
        }


        /// <summary>
        /// bis zu 1050 Zeichen
        /// </summary>
        public string Schuelerbericht_Infotext { get; set; }
    }
}
