// Replacement for the Gnostice PDFOne library, which no registry serves: the passwords a document
// was opened with and is saved with.
using System;
using System.Collections.Generic;
using System.Security.Cryptography;
using System.Text;
using PdfSharp.Pdf;

namespace Gnostice.PDFOne
{
    public class PDFSecurity
    {
        public bool Enabled = false;
        public string UserPassword;
        public string OwnerPassword;
        /// <summary>
        /// The file whose encryption Save keeps when the user password is unknown (revisions 5 and
        /// 6), and, in encryptedFiles, that file for each unprotected copy made from such a document.
        /// </summary>
        internal string encryptedFile;
        internal static Dictionary<string, string> encryptedFiles = new Dictionary<string, string>();

        private static readonly byte[] passwordPadding = {
            0x28, 0xBF, 0x4E, 0x5E, 0x4E, 0x75, 0x8A, 0x41, 0x64, 0x00, 0x4E, 0x56, 0xFF, 0xFA, 0x01, 0x08,
            0x2E, 0x2E, 0x00, 0xB6, 0xD0, 0x68, 0x3E, 0x80, 0x2F, 0x0C, 0xA9, 0xFE, 0x64, 0x53, 0x69, 0x7A };

        /// <summary>
        /// The standard security handler (revisions 2 to 4) keeps the padded user password in /O,
        /// encrypted with RC4 under a key made from the owner password; this reverses that step.
        /// Revisions 5 and 6 keep no such copy and give null.
        /// </summary>
        internal static string recoverUserPassword(PdfDictionary.DictionaryElements encryption, string ownerPassword)
        {
            int revision = encryption.GetInteger("/R");
            if (revision < 2 || revision > 4) return null;
            int keyLength = revision == 2 ? 5 : encryption.GetInteger("/Length") / 8;
            if (keyLength <= 0) keyLength = 5;

            MD5 md5 = MD5.Create();
            byte[] hash = md5.ComputeHash(padPassword(ownerPassword));
            if (revision >= 3)
            {
                for (int i = 0; i < 50; i++) hash = md5.ComputeHash(hash);
            }
            byte[] key = new byte[keyLength];
            Array.Copy(hash, key, keyLength);

            byte[] value = Encoding.GetEncoding(28591).GetBytes(encryption.GetString("/O"));
            if (revision == 2)
            {
                value = rc4(key, value);
            }
            else
            {
                for (int round = 19; round >= 0; round--)
                {
                    byte[] roundKey = new byte[keyLength];
                    for (int i = 0; i < keyLength; i++) roundKey[i] = (byte)(key[i] ^ round);
                    value = rc4(roundKey, value);
                }
            }
            // The password ends where the padding starts.
            for (int length = 0; length <= 32; length++)
            {
                bool padded = true;
                for (int i = length; i < 32 && padded; i++) padded = value[i] == passwordPadding[i - length];
                if (padded) return Encoding.GetEncoding(28591).GetString(value, 0, length);
            }
            return null;
        }

        private static byte[] padPassword(string password)
        {
            byte[] bytes = Encoding.GetEncoding(28591).GetBytes(password);
            byte[] padded = new byte[32];
            int length = Math.Min(bytes.Length, 32);
            Array.Copy(bytes, padded, length);
            Array.Copy(passwordPadding, 0, padded, length, 32 - length);
            return padded;
        }

        private static byte[] rc4(byte[] key, byte[] data)
        {
            byte[] state = new byte[256];
            for (int i = 0; i < 256; i++) state[i] = (byte)i;
            for (int i = 0, j = 0; i < 256; i++)
            {
                j = (j + state[i] + key[i % key.Length]) & 0xFF;
                byte swap = state[i]; state[i] = state[j]; state[j] = swap;
            }
            byte[] result = new byte[data.Length];
            for (int n = 0, i = 0, j = 0; n < data.Length; n++)
            {
                i = (i + 1) & 0xFF;
                j = (j + state[i]) & 0xFF;
                byte swap = state[i]; state[i] = state[j]; state[j] = swap;
                result[n] = (byte)(data[n] ^ state[(state[i] + state[j]) & 0xFF]);
            }
            return result;
        }
    }
}
