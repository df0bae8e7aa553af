using System;
using System.Security.Cryptography;
using System.Text;

namespace com.cytatix.jalratra.api
{
    /// <summary>
    /// Encrypts passwords before they leave the client (GALRETRAApi.crying). The salt gives the
    /// AES key and IV, so the same text and salt always give the same Base64 text, and a server
    /// that knows the salt can decrypt it.
    /// </summary>
    public class Cryptor
    {
        public string OldEncrypt(string text, string salt)
        {
            if (text == null)
            {
                return null;
            }
            using (var aes = Create(salt))
            using (var encryptor = aes.CreateEncryptor())
            {
                byte[] plain = Encoding.UTF8.GetBytes(text);
                return Convert.ToBase64String(encryptor.TransformFinalBlock(plain, 0, plain.Length));
            }
        }

        public string OldDecrypt(string text, string salt)
        {
            if (text == null)
            {
                return null;
            }
            using (var aes = Create(salt))
            using (var decryptor = aes.CreateDecryptor())
            {
                byte[] cipher = Convert.FromBase64String(text);
                return Encoding.UTF8.GetString(decryptor.TransformFinalBlock(cipher, 0, cipher.Length));
            }
        }

        private static Aes Create(string salt)
        {
            byte[] seed = Encoding.UTF8.GetBytes(salt ?? "");
            var aes = Aes.Create();
            using (var sha = SHA256.Create())
            {
                aes.Key = sha.ComputeHash(seed);
            }
            using (var md5 = MD5.Create())
            {
                aes.IV = md5.ComputeHash(seed);
            }
            aes.Mode = CipherMode.CBC;
            aes.Padding = PaddingMode.PKCS7;
            return aes;
        }
    }
}
