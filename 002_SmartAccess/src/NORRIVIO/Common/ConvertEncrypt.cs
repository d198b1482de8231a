/*
 * Thin static wrapper that passes strings unchanged to WinNest.EncryptData.Encryption for
 * encryption and decryption.
 */
using WinNest.EncryptData;
namespace NORRIVIO.Common
{
    public class ConvertEncrypt
    {
        public static string ConvertEncryptString(string PassString)
        {
            return Encryption.Encrypt(PassString);
        }
        public static string ConvertDecryptString(string PassString)
        {
            return Encryption.Decrypt(PassString);
        }
    }
}
