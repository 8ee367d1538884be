/*
 * Encrypts and decrypts strings with Rijndael in CBC mode with PKCS7 padding. The 256-bit key is
 * derived from a passphrase with PasswordDeriveBytes, and the same IV bytes serve both directions.
 * Encrypt returns Base64 text, which is the input Decrypt expects, and decryption only works with
 * the same passphrase.
 */
using System.IO;
using System.Security.Cryptography;
using System.Text;

namespace Analytics_Excel_Add_In.Model
{
    class Encryption
    {
        /// <summary>
        /// Both methods share this field, so text encrypted here decrypts only with these same IV
        /// bytes.
        /// </summary>
        private static readonly byte[] initVectorBytes = Encoding.ASCII.GetBytes("IV_PLACEHOLDER16");
        private const int keysize = 256;

        public static string Encrypt(string plainText, string passPhrase)
        {
            byte[] plainTextBytes = Encoding.UTF8.GetBytes(plainText);
            // A null salt makes the key depend only on the passphrase, so Decrypt can derive the
            // identical key from the same passphrase.
            using (var derivedPass = new PasswordDeriveBytes(passPhrase, null))
            {
                // keysize / 8 gives 32 bytes, a 256-bit key.
                byte[] keyBytes = derivedPass.GetBytes(keysize / 8);
                using (var symmetricKey = new RijndaelManaged())
                {
                    symmetricKey.Padding = PaddingMode.PKCS7;
                    symmetricKey.Mode = CipherMode.CBC;
                    using (ICryptoTransform encryptor = symmetricKey.CreateEncryptor(keyBytes, initVectorBytes))
                    {
                        using (var memoryStream = new MemoryStream())
                        {
                            using (var cryptoStream = new CryptoStream(memoryStream, encryptor, CryptoStreamMode.Write))
                            {
                                cryptoStream.Write(plainTextBytes, 0, plainTextBytes.Length);
                                // FlushFinalBlock writes the padded last block; reading
                                // memoryStream before this step would leave that block out.
                                cryptoStream.FlushFinalBlock();
                                byte[] cipherTextBytes = memoryStream.ToArray();
                                return System.Convert.ToBase64String(cipherTextBytes);
                            }
                        }
                    }
                }
            }
        }

        public static string Decrypt(string cipherText, string passPhrase)
        {
            // Input that is not valid Base64 makes this throw a FormatException.
            byte[] cipherTextBytes = System.Convert.FromBase64String(cipherText);
            using (var derivedPass = new PasswordDeriveBytes(passPhrase, null))
            {
                byte[] keyBytes = derivedPass.GetBytes(keysize / 8);
                using (var symmetricKey = new RijndaelManaged())
                {
                    symmetricKey.Padding = PaddingMode.PKCS7;
                    symmetricKey.Mode = CipherMode.CBC;
                    using (ICryptoTransform decryptor = symmetricKey.CreateDecryptor(keyBytes, initVectorBytes))
                    {
                        using (var memoryStream = new MemoryStream(cipherTextBytes))
                        {
                            using (var cryptoStream = new CryptoStream(memoryStream, decryptor, CryptoStreamMode.Read))
                            {
                                // Padded plaintext is never longer than its ciphertext, so this
                                // buffer is large enough; decryptedByteCount then limits the
                                // decode to the bytes actually read.
                                byte[] plainTextBytes = new byte[cipherTextBytes.Length];
                                int decryptedByteCount = cryptoStream.Read(plainTextBytes, 0, plainTextBytes.Length);
                                return Encoding.UTF8.GetString(plainTextBytes, 0, decryptedByteCount);
                            }
                        }
                    }
                }
            }
        }
    }
}
