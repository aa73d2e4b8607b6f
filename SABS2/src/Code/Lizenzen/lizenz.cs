/*
 * Two read-only holders for license data: values are fixed in the constructor and exposed only
 * through getters. lizenz_Rohansicht additionally carries a product text.
 */
using System;

namespace SABS2.Code.Lizenzen
{
    public class lizenz
    {
        private string schulname;
        /// <summary>
        /// Nullable, so callers reading Ablaufdatum must handle a missing value.
        /// </summary>
        private DateTime? ablaufdatum;
        private bool vollversion;
        private bool lizenzok;

        public string Schulname
        {
            get { return schulname; }
        }
        public DateTime? Ablaufdatum
        {
            get { return ablaufdatum; }
        }
        public bool Vollversion
        {
            get { return vollversion; }
        }
        public bool Lizenzok
        {
            get { return lizenzok; }
        }
        /// <summary>
        /// Arguments are stored unchecked; null names and dates are kept as given.
        /// </summary>
        public lizenz(string _Schulname, DateTime? _Ablaufdatum, bool _Vollversion, bool _Lizenzok)
        {
            schulname = _Schulname;
            ablaufdatum = _Ablaufdatum;
            vollversion = _Vollversion;
            lizenzok = _Lizenzok;


        }
    }

    public class lizenz_Rohansicht
    {
        private string schulname;
        private DateTime? ablaufdatum;
        private bool vollversion;
        private bool lizenzok;
        private string produkttext;

        public string Schulname
        {
            get { return schulname; }
        }
        public DateTime? Ablaufdatum
        {
            get { return ablaufdatum; }
        }
        public bool Vollversion
        {
            get { return vollversion; }
        }
        public bool Lizenzok
        {
            get { return lizenzok; }
        }
        public string Proddukttext
        {
            get { return produkttext; }
        }
        /// <summary>
        /// Stores the product text that Proddukttext returns; the arguments are not validated.
        /// </summary>
        public lizenz_Rohansicht(string _Schulname, DateTime? _Ablaufdatum, bool _Vollversion, string _produkttext)
        {
            schulname = _Schulname;
            ablaufdatum = _Ablaufdatum;
            vollversion = _Vollversion;
            produkttext = _produkttext;


        }
    }
}
