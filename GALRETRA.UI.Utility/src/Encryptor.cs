using System;
using System.Security.Cryptography;
using System.Text;

namespace GALRETRA.UI.Utility
{
    /// <summary>
    /// Symmetric encryption of text with a secret key: AES-256 in CBC mode, the key being the
    /// SHA-256 of the secret and the IV its MD5; the result is Base64.
    /// </summary>
    public class Encryptor
    {
        private readonly byte[] key;
        private readonly byte[] iv;

        public Encryptor(string secret)
        {
            var bytes = Encoding.UTF8.GetBytes(secret);
            using (var sha256 = SHA256.Create())
            using (var md5 = MD5.Create())
            {
                key = sha256.ComputeHash(bytes);
                iv = md5.ComputeHash(bytes);
            }
        }

        public string Encrypt(string text)
        {
            using (var aes = Aes.Create())
            using (var encryptor = aes.CreateEncryptor(key, iv))
            {
                var data = Encoding.UTF8.GetBytes(text);
                return Convert.ToBase64String(encryptor.TransformFinalBlock(data, 0, data.Length));
            }
        }
    }
}
