using System;
using System.Linq;
using System.Text;
using System.IO;
using System.Security.Cryptography;

namespace MISC
{
    /// <summary>
    /// Encrypt and Decrypt are a pair: UTF-8, then TripleDES, then Base64, reversible only with the
    /// same password.
    /// </summary>
    public class Krypto
    {
        public static string Encrypt(string plainMessage, string password)
        {
            try
            {
                TripleDESCryptoServiceProvider cryptoProvider = new TripleDESCryptoServiceProvider();

                // set the IV property to 8 bytes of 0
                cryptoProvider.IV = new byte[8];

                // Generate a Key specific to above TripleDES implementation from the password, and assign it
                PasswordDeriveBytes pdb = new PasswordDeriveBytes(password, new byte[0]);
                // The 128-bit result is a 16-byte two-key TripleDES key, and Decrypt must derive
                // it the same way.
                cryptoProvider.Key = pdb.CryptDeriveKey("RC2", "MD5", 128, new byte[8]);

                // Save to memory
                MemoryStream memoryStream = new MemoryStream(plainMessage.Length * 2);
                CryptoStream cryptoStream = new CryptoStream(memoryStream, cryptoProvider.CreateEncryptor(), CryptoStreamMode.Write);

                // Write and convert string data into buffer and clean up streams
                byte[] plainMessageBuffer = Encoding.UTF8.GetBytes(plainMessage);
                cryptoStream.Write(plainMessageBuffer, 0, plainMessageBuffer.Length);
                // This writes the padded last block, so it must come before reading. Output rounds
                // up to 8 bytes: 5 UTF-8 bytes become 8 bytes, which is 12 Base64 characters.
                cryptoStream.FlushFinalBlock();

                // Convert encrypted text into buffer
                byte[] encryptedMessage = new byte[memoryStream.Length];
                memoryStream.Position = 0;
                memoryStream.Read(encryptedMessage, 0, (int)memoryStream.Length);
                // Closing the CryptoStream also closes memoryStream, so it must come after the
                // read.
                cryptoStream.Close();

                // Return encrypted string
                return Convert.ToBase64String(encryptedMessage);
            }
            catch (CryptographicException)
            {
                // Only cryptographic errors map to "", and a null message throws.
                return "";
            }
        }

        public static string Decrypt(string encryptedBase64, string password)
        {
            try
            {
                TripleDESCryptoServiceProvider cryptoProvider = new TripleDESCryptoServiceProvider();

                // set the IV property to 8 bytes of 0
                cryptoProvider.IV = new byte[8];

                // Generate a Key specific to above TripleDES implementation from the password, and assign it
                PasswordDeriveBytes pdb = new PasswordDeriveBytes(password, new byte[0]);
                cryptoProvider.Key = pdb.CryptDeriveKey("RC2", "MD5", 128, new byte[8]);

                // Convert encrypted text into buffer
                byte[] encryptedMessage = Convert.FromBase64String(encryptedBase64);

                // Save to memory
                MemoryStream memoryStream = new MemoryStream(encryptedBase64.Length);
                CryptoStream cryptoStream = new CryptoStream(memoryStream, cryptoProvider.CreateDecryptor(), CryptoStreamMode.Write);

                // Write and convert string data into buffer and clean up streams
                cryptoStream.Write(encryptedMessage, 0, encryptedMessage.Length);
                cryptoStream.FlushFinalBlock();
                byte[] plainMessageBuffer = new byte[memoryStream.Length];
                memoryStream.Position = 0;
                memoryStream.Read(plainMessageBuffer, 0, (int)memoryStream.Length);
                cryptoStream.Close();

                // Return decrypted string
                return Encoding.UTF8.GetString(plainMessageBuffer);
            }
            catch (CryptographicException)
            {
                // A wrong password usually fails the padding check and returns "", the same result
                // as decrypting an encrypted "". Malformed Base64 throws instead.
                return "";
            }
        }
    }
}
