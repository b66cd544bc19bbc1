// Stand-in for Mqsysutils40.CMqStringManipulation, the maker's string helper, which can't be had
// here. Only the reversible pair the parts call: AES from the framework, Base64 text out.
using System;
using System.Security.Cryptography;
using System.Text;

namespace Mqsysutils40
{
    public class CMqStringManipulation
    {
        #region "   Declarations    "
        private const string PASSPHRASE = "Mqsysutils40.CMqStringManipulation";
        private static readonly byte[] SALT = Encoding.ASCII.GetBytes("MqStringSalt");
        #endregion

        #region "   Methods    "
        /// <summary>
        /// Encrypts the text and returns it as Base64; MqDecrypt gives the text back.
        /// </summary>
        public string MqEncrypt(ref string strText)
        {
            using (Aes aes = CreateCipher())
            using (ICryptoTransform encryptor = aes.CreateEncryptor())
            {
                byte[] arrPlain = Encoding.UTF8.GetBytes(strText ?? "");
                return Convert.ToBase64String(encryptor.TransformFinalBlock(arrPlain, 0, arrPlain.Length));
            }
        }

        /// <summary>
        /// Decrypts text made by MqEncrypt.
        /// </summary>
        public string MqDecrypt(ref string strCipher)
        {
            using (Aes aes = CreateCipher())
            using (ICryptoTransform decryptor = aes.CreateDecryptor())
            {
                byte[] arrCipher = Convert.FromBase64String(strCipher ?? "");
                return Encoding.UTF8.GetString(decryptor.TransformFinalBlock(arrCipher, 0, arrCipher.Length));
            }
        }

        private static Aes CreateCipher()
        {
            Aes aes = Aes.Create();
            using (Rfc2898DeriveBytes keyBytes = new Rfc2898DeriveBytes(PASSPHRASE, SALT, 1000))
            {
                aes.Key = keyBytes.GetBytes(32);
                aes.IV = keyBytes.GetBytes(16);
            }
            return aes;
        }
        #endregion
    }
}
