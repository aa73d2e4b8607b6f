using System;
using System.IO;
using System.Linq;
using System.Security.Cryptography;
using System.Text;

namespace VELNELIA_Tools
{
    /// <summary>
    /// Encrypts a text with a passphrase, as the settings files keep the database password.
    /// Rijndael with a 256-bit key derived from the passphrase (PBKDF2, 1000 rounds) and a random
    /// salt and IV of 32 bytes each, which lead the Base64 result. Compiled into both the main
    /// program and the setup program, so each reads what the other writes.
    /// </summary>
    public static class StringCipher
    {
        private const int Keysize = 256;
        private const int DerivationIterations = 1000;

        public static string Encrypt(string plainText, string passPhrase)
        {
            byte[] saltStringBytes = Zufallsbytes();
            byte[] ivStringBytes = Zufallsbytes();
            byte[] plainTextBytes = Encoding.UTF8.GetBytes(plainText);
            using (RijndaelManaged symmetricKey = Schluessel(passPhrase, saltStringBytes))
            using (MemoryStream memoryStream = new MemoryStream())
            {
                using (CryptoStream cryptoStream = new CryptoStream(memoryStream, symmetricKey.CreateEncryptor(symmetricKey.Key, ivStringBytes), CryptoStreamMode.Write))
                {
                    cryptoStream.Write(plainTextBytes, 0, plainTextBytes.Length);
                }
                return Convert.ToBase64String(saltStringBytes.Concat(ivStringBytes).Concat(memoryStream.ToArray()).ToArray());
            }
        }

        public static string Decrypt(string cipherText, string passPhrase)
        {
            byte[] cipherTextBytesWithSaltAndIv = Convert.FromBase64String(cipherText);
            byte[] saltStringBytes = cipherTextBytesWithSaltAndIv.Take(Keysize / 8).ToArray();
            byte[] ivStringBytes = cipherTextBytesWithSaltAndIv.Skip(Keysize / 8).Take(Keysize / 8).ToArray();
            byte[] cipherTextBytes = cipherTextBytesWithSaltAndIv.Skip(Keysize / 8 * 2).ToArray();
            using (RijndaelManaged symmetricKey = Schluessel(passPhrase, saltStringBytes))
            using (CryptoStream cryptoStream = new CryptoStream(new MemoryStream(cipherTextBytes), symmetricKey.CreateDecryptor(symmetricKey.Key, ivStringBytes), CryptoStreamMode.Read))
            using (StreamReader reader = new StreamReader(cryptoStream, Encoding.UTF8))
            {
                return reader.ReadToEnd();
            }
        }

        private static RijndaelManaged Schluessel(string passPhrase, byte[] salt)
        {
            using (Rfc2898DeriveBytes password = new Rfc2898DeriveBytes(passPhrase, salt, DerivationIterations))
            {
                return new RijndaelManaged { BlockSize = 256, Mode = CipherMode.CBC, Padding = PaddingMode.PKCS7, Key = password.GetBytes(Keysize / 8) };
            }
        }

        private static byte[] Zufallsbytes()
        {
            byte[] randomBytes = new byte[Keysize / 8];
            using (RNGCryptoServiceProvider rngCsp = new RNGCryptoServiceProvider())
            {
                rngCsp.GetBytes(randomBytes);
            }
            return randomBytes;
        }
    }
}
