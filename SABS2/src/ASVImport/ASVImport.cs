using System.IO;
using System.Linq;
using System.Xml.Serialization;
using ASV_NV_Export;
using Ionic.Zip;

namespace SABS2.ASVImport
{
    public static class ASVImport
    {
        /// <summary>
        /// Opens the password-protected ZIP of the ASV export and returns the XML file in it.
        /// A wrong password throws Ionic.Zip.BadPasswordException.
        /// </summary>
        public static asv_export datei_einlesen(string datei, string passwort)
        {
            using (ZipFile zip = ZipFile.Read(datei))
            {
                ZipEntry eintrag = zip.Entries.First(z => z.FileName.EndsWith(".xml", System.StringComparison.OrdinalIgnoreCase));
                using (Stream xml = eintrag.OpenReader(passwort))
                {
                    return (asv_export)new XmlSerializer(typeof(asv_export)).Deserialize(xml);
                }
            }
        }
    }
}
