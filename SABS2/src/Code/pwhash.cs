/*
 * Hashes a password with SHA-512 over its Encoding.Default bytes and returns the 64-byte digest as
 * 128 lowercase hex characters without separators.
 */
using System.Security.Cryptography;
using System.Text;

namespace SABS2.Code
{
    public static class pwhash
    {
        public static string getpwhash(string pw)
        {
            SHA512Managed sh;
            byte[] rData;

            sh = new SHA512Managed();
            byte[] msgbytes = Encoding.Default.GetBytes(pw);
            rData = sh.ComputeHash(msgbytes);
            return System.BitConverter.ToString(rData).Replace("-", "").ToLower();
        }
    }
}
