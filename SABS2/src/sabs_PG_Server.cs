/*
 * Holds the connection settings for a PostgreSQL server as strings: host, port, database, user and
 * password. The XmlElement names map each one to an element for reading or writing with
 * XmlSerializer.
 */
namespace SABS2
{
    using System.Windows.Forms;
    using System.Data.OleDb;
    using System.Data.Entity;
    using System.Xml.Serialization;
    using System.Data.SqlClient;
    using Entities;

    using Devart.Data.PostgreSql;



    public class sabs_PG_Server
    {
        [XmlElement("Server")]
        public string server { get; set; }

        [XmlElement("Port")]
        public string port { get; set; }

        [XmlElement("Datenbank")]
        public string Datenbank { get; set; }

        [XmlElement("DBUser")]
        public string DBUser { get; set; }

        [XmlElement("DBPasswort")]
        public string DBPasswort { get; set; }
    }

}
