// Replacement for the EasyCrypto library, written for this project: only the call the setup program
// makes. AES-256 in CBC mode; the key comes from the password through PBKDF2 (SHA-1, 10000 rounds)
// with a random salt. The result is Base64 of salt (16 bytes), IV (16 bytes) and cipher text.
using System;
using System.IO;
using System.Security.Cryptography;
using System.Text;

namespace EasyCrypto
{
    public static class AesEncryption
    {
        public static string EncryptWithPassword(string plainText, string password)
        {
            byte[] salt = new byte[16];
            using (var rng = RandomNumberGenerator.Create()) rng.GetBytes(salt);
            using (var kdf = new Rfc2898DeriveBytes(password, salt, 10000))
            using (var aes = Aes.Create())
            {
                aes.Key = kdf.GetBytes(32);
                aes.GenerateIV();
                using (var ms = new MemoryStream())
                {
                    ms.Write(salt, 0, salt.Length);
                    ms.Write(aes.IV, 0, aes.IV.Length);
                    using (var cs = new CryptoStream(ms, aes.CreateEncryptor(), CryptoStreamMode.Write))
                    {
                        byte[] data = Encoding.UTF8.GetBytes(plainText);
                        cs.Write(data, 0, data.Length);
                    }
                    return Convert.ToBase64String(ms.ToArray());
                }
            }
        }
    }
}
