using System;
using System.IO;
using System.Security.Cryptography;
using System.Text;

namespace WinNest.EncryptData
{
    /// <summary>
    /// Encrypts the stored connection string and licence fields: AES with a key derived from the
    /// program's pass phrase, written as base64 with the random IV in front.
    /// </summary>
    public static class Encryption
    {
        private static readonly byte[] Key = new Rfc2898DeriveBytes("WinNest.EncryptData", Encoding.UTF8.GetBytes("LotusBilling"), 1000).GetBytes(32);

        public static string Encrypt(string PlainText)
        {
            using (Aes aes = Aes.Create())
            {
                aes.Key = Key;
                aes.GenerateIV();
                byte[] plain = Encoding.UTF8.GetBytes(PlainText ?? "");
                using (MemoryStream ms = new MemoryStream())
                {
                    ms.Write(aes.IV, 0, aes.IV.Length);
                    using (CryptoStream cs = new CryptoStream(ms, aes.CreateEncryptor(), CryptoStreamMode.Write))
                        cs.Write(plain, 0, plain.Length);
                    return Convert.ToBase64String(ms.ToArray());
                }
            }
        }

        /// <summary>
        /// Throws when the text is not something Encrypt produced with this key.
        /// </summary>
        public static string Decrypt(string CipherText)
        {
            byte[] data = Convert.FromBase64String(CipherText ?? "");
            using (Aes aes = Aes.Create())
            {
                aes.Key = Key;
                byte[] iv = new byte[16];
                Array.Copy(data, iv, 16);
                aes.IV = iv;
                using (MemoryStream ms = new MemoryStream())
                {
                    using (CryptoStream cs = new CryptoStream(ms, aes.CreateDecryptor(), CryptoStreamMode.Write))
                        cs.Write(data, 16, data.Length - 16);
                    return Encoding.UTF8.GetString(ms.ToArray());
                }
            }
        }
    }
}
