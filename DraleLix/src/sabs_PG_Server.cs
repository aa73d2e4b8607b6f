/*
 * Holds five string settings that XmlSerializer maps to and from the XML elements named in each
 * attribute.
 */
using System.Data.SqlClient;
using System.Management;
using System.Security.AccessControl;
using System.Security.Cryptography;
using System.Security.Principal;
using System.Security.Permissions;
using System.Windows.Forms;
using System.Xml;
using System.Xml.Serialization;

namespace DraleLix
{
    public class sabs_PG_Server
    {
        /// <summary>
        /// The XML uses the element names given in these attributes, not the property names, so
        /// server and port are written as Server and Port.
        /// </summary>
        [System.Xml.Serialization.XmlElement("Server")]
        public string server { set; get; }
        [System.Xml.Serialization.XmlElement("Port")]
        public string port { set; get; }
        [System.Xml.Serialization.XmlElement("Datenbank")]
        public string Datenbank { set; get; }
        [System.Xml.Serialization.XmlElement("DBUser")]
        public string DBUser { set; get; }
        [System.Xml.Serialization.XmlElement("DBPasswort")]
        public string DBPasswort { set; get; }
        /// <summary>
        /// XmlSerializer needs a public parameterless constructor to create instances when reading.
        /// </summary>
        public sabs_PG_Server()
        {

        }

    }

}
