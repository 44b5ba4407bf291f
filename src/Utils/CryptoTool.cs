using System;
using System.Security.Cryptography;
using System.Text;

namespace ValneTec.Utils
{
    /// <summary>
    /// The settings store's encoding of the values RegEdit keeps in the registry. The text, behind
    /// a 4-byte check sum, is XOR-ed with a byte stream made from the key and stored as Base64
    /// after a short mark. Text that was not written by Encrypt with the same key, such as a value
    /// typed in by hand, does not decode: Decrypt then reports false through its out flag.
    /// </summary>
    public static class CryptoTool
    {
        private static readonly string Mark = "vt1:";
        /// <summary>
        /// Used when the caller passes an empty key, as RegEdit does.
        /// </summary>
        private static readonly string DefaultKey = "ValneTec.RegEdit";

        public static string Encrypt(string plainText, string key)
        {
            byte[] text = Encoding.UTF8.GetBytes(plainText ?? "");
            byte[] data = new byte[text.Length + 4];
            Array.Copy(CheckSum(text), data, 4);
            Array.Copy(text, 0, data, 4, text.Length);
            Xor(data, key);
            return Mark + Convert.ToBase64String(data);
        }

        /// <summary>
        /// Returns the decoded text with bSuccess true, or "" with bSuccess false when the value
        /// is null, lacks the mark, is not Base64 or fails the check sum.
        /// </summary>
        public static string Decrypt(string cipherText, out bool bSuccess, string key)
        {
            bSuccess = false;
            if (cipherText == null || !cipherText.StartsWith(Mark, StringComparison.Ordinal)) return "";

            byte[] data;
            try
            {
                data = Convert.FromBase64String(cipherText.Substring(Mark.Length));
            }
            catch (FormatException)
            {
                return "";
            }
            if (data.Length < 4) return "";

            Xor(data, key);
            byte[] text = new byte[data.Length - 4];
            Array.Copy(data, 4, text, 0, text.Length);
            byte[] sum = CheckSum(text);
            for (int i = 0; i < 4; i++)
            {
                if (sum[i] != data[i]) return "";
            }
            bSuccess = true;
            return Encoding.UTF8.GetString(text);
        }

        private static byte[] CheckSum(byte[] text)
        {
            using (SHA256 sha = SHA256.Create())
            {
                return sha.ComputeHash(text);
            }
        }

        /// <summary>
        /// XOR with the SHA-256 of the key, the block number mixed in so a repeated 32 bytes of
        /// text does not give a repeated 32 bytes of output.
        /// </summary>
        private static void Xor(byte[] data, string key)
        {
            if (string.IsNullOrEmpty(key)) key = DefaultKey;
            byte[] stream;
            using (SHA256 sha = SHA256.Create())
            {
                stream = sha.ComputeHash(Encoding.UTF8.GetBytes(key));
            }
            for (int i = 0; i < data.Length; i++)
            {
                data[i] ^= (byte)(stream[i % stream.Length] ^ (i / stream.Length));
            }
        }
    }
}
