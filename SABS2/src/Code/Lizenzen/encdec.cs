/*
 * Encrypts and decrypts strings with a password. The public methods derive a 32-byte key and a
 * 16-byte IV from the password through PasswordDeriveBytes. The private overloads then run
 * Rijndael over the bytes through a CryptoStream. Text is encoded as UTF-16 before encryption and
 * the cipher bytes are returned as Base64, so Decrypt expects exactly what Encrypt produced with
 * the same password.
 */
using System;
using System.Linq;
using System.Text;
using System.Security.Cryptography;
using System.IO;

namespace SABS2.Code.Lizenzen
{
    static class EncDec
    {
        static private byte[] Encrypt(byte[] clearText, byte[] Key, byte[] IV)
        {
            // https://msdn.microsoft.com/de-de/library/system.security.cryptography.rijndael(v=vs.110).aspx
            MemoryStream ms = new MemoryStream();
            Rijndael alg = Rijndael.Create();
            alg.Key = Key;
            alg.IV = IV;
            CryptoStream cs = new CryptoStream(ms,
            alg.CreateEncryptor(), CryptoStreamMode.Write);
            cs.Write(clearText, 0, clearText.Length);
            // Closing the stream flushes the final padded block into ms; reading ms before this
            // would lose that block.
            cs.Close();
            byte[] encryptedData = ms.ToArray();
            return encryptedData;
        }

        static public string Encrypt(string clearText, string Password)
        {
            byte[] clearBytes = Encoding.Unicode.GetBytes(clearText);
            PasswordDeriveBytes pdb = new PasswordDeriveBytes(Password,
            new byte[] { 0x00, 0x00, 0x00, 0x00, 0x00, 0x00,
0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00 });
            // The key is requested before the IV; Decrypt must draw them in the same order from an
            // identically seeded generator to get matching values.
            byte[] encryptedData = Encrypt(clearBytes,
            pdb.GetBytes(32), pdb.GetBytes(16));
            return Convert.ToBase64String(encryptedData);
        } 

        static private byte[] Decrypt(byte[] cipherData, byte[] Key, byte[] IV)
        {
            MemoryStream ms = new MemoryStream();
            Rijndael alg = Rijndael.Create();
            alg.Key = Key;
            alg.IV = IV;
            CryptoStream cs = new CryptoStream(ms,
            alg.CreateDecryptor(), CryptoStreamMode.Write);
            cs.Write(cipherData, 0, cipherData.Length);
            // Close checks the padding, so a wrong password or damaged input usually throws here.
            cs.Close();
            byte[] decryptedData = ms.ToArray();
            return decryptedData;
        }
    
        static public string Decrypt(string cipherText, string Password)
        {
            // Input that is not valid Base64 throws FormatException before any decryption starts.
            byte[] cipherBytes = Convert.FromBase64String(cipherText);
            PasswordDeriveBytes pdb = new PasswordDeriveBytes(Password,
            new byte[] { 0x00, 0x00, 0x00, 0x00, 0x00, 0x00,
0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00 });
            byte[] decryptedData = Decrypt(cipherBytes,
            pdb.GetBytes(32), pdb.GetBytes(16));
            return Encoding.Unicode.GetString(decryptedData);
        }
    
    }
}
