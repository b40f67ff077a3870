using System;
using System.IO;
using System.Security.Cryptography;
using System.Text;

namespace IxraFen.Security
{
    /// <summary>
    /// 解密設定檔中的加密字串 (如資料庫密碼)
    /// </summary>
    public static class StringCipher
    {
        private const int SaltSize = 16;
        private const int IVSize = 16;
        private const int KeySize = 32;
        private const int Iterations = 1000;

        /// <summary>
        /// pCipherText is Base64 of a 16-byte salt, a 16-byte IV and the AES-256-CBC (PKCS7)
        /// cipher of the UTF-8 text. The key is PBKDF2 (HMAC-SHA1, 1000 rounds) of pPassPhrase with
        /// that salt. A wrong pass phrase or damaged text throws CryptographicException or
        /// FormatException.
        /// </summary>
        public static string Decrypt(string pCipherText, string pPassPhrase)
        {
            byte[] _All = Convert.FromBase64String(pCipherText);
            if (_All.Length <= SaltSize + IVSize)
                throw new FormatException("cipher text too short");

            byte[] _Salt = new byte[SaltSize];
            byte[] _IV = new byte[IVSize];
            Buffer.BlockCopy(_All, 0, _Salt, 0, SaltSize);
            Buffer.BlockCopy(_All, SaltSize, _IV, 0, IVSize);

            using (Rfc2898DeriveBytes _Derive = new Rfc2898DeriveBytes(pPassPhrase, _Salt, Iterations))
            using (Aes _Aes = Aes.Create())
            {
                _Aes.Mode = CipherMode.CBC;
                _Aes.Padding = PaddingMode.PKCS7;
                _Aes.Key = _Derive.GetBytes(KeySize);
                _Aes.IV = _IV;

                using (ICryptoTransform _Decryptor = _Aes.CreateDecryptor())
                using (MemoryStream _Stream = new MemoryStream(_All, SaltSize + IVSize, _All.Length - SaltSize - IVSize))
                using (CryptoStream _CryptoStream = new CryptoStream(_Stream, _Decryptor, CryptoStreamMode.Read))
                using (StreamReader _Reader = new StreamReader(_CryptoStream, Encoding.UTF8))
                {
                    return _Reader.ReadToEnd();
                }
            }
        }
    }
}
