using System;
using System.Security.Cryptography;

namespace Analytics_Excel_Add_In
{
    /// <summary>
    /// This class is for OBRIREX Analytics Serial generation
    /// </summary>
    public static class SerialGenerator
    {
        /// <summary>
        /// Generate serial in this format : XXX-XXX-XXX
        /// </summary>
        /// <returns></returns>
        public static string RandomString()
        {
            string chars = "ABCDEFGHJKLMNPQRSTUVWXYZ123456789";
            int length = 11;
            int position = 4; // Every 4th position (starting count from '1') holds the separator character
            char charToInsert = '-';

            char[] stringChars = new char[length];
            using (var random = new RNGCryptoServiceProvider())
            {
                byte[] buffer = new byte[4];

                for (int i = 0; i < length; i++)
                {
                    // Indices 3 and 7 hold separators, giving XXX-XXX-XXX with nine random
                    // characters.
                    if ((i + 1) % position == 0)
                    {
                        stringChars[i] = charToInsert;
                    }
                    else
                    {
                        random.GetBytes(buffer);
                        // Four random bytes taken modulo 33 pick each character.
                        stringChars[i] = chars[(int)(BitConverter.ToUInt32(buffer, 0) % (uint)chars.Length)];
                    }
                }
            }

            return new String(stringChars);
        }
    }
}
