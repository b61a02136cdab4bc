using System;
using System.IO;
using System.Text;
using System.Security.Cryptography;

namespace ralmeVio.Web.Core {
    public class Encryptor {
        static string pwd = "ENCRYPTION_PASSWORD_PLACEHOLDER";

        // Specify a salt which is a series of bytes added to the
        // clear text to foil attempts to break the encryption.
        // You must supply the same salt for encryption and
        // decryption operations to work.
        static byte[] salt = Encoding.UTF8.GetBytes("ENCRYPTION_SALT_PLACEHOLDER");

        // Decrypt a previously encrypted string.
        public static string Decrypt(string cipherText) {
            // Decode the Base64 string.
            byte[] cipherData = Convert.FromBase64String(cipherText);
            // Get the key for decryption.
            Rfc2898DeriveBytes derivedBytes = new Rfc2898DeriveBytes(pwd, salt);
            byte[] clearData = Decrypt(cipherData, derivedBytes.GetBytes(32), derivedBytes.GetBytes(16));
            return Encoding.Unicode.GetString(clearData);
        }

        // Encrypt a string.
        public static string Encrypt(string clearText) {
            byte[] clearData = System.Text.Encoding.Unicode.GetBytes(clearText);

            Rfc2898DeriveBytes derivedBytes = new Rfc2898DeriveBytes(pwd, salt);
            return Convert.ToBase64String(Encrypt(clearData, derivedBytes.GetBytes(32), derivedBytes.GetBytes(16)));
        }

        // Decrypt a byte array into a byte array using a key and an IV.
        private static byte[] Decrypt(byte[] cipherData, byte[] key, byte[] iv) {
            // Create a MemoryStream to accept the decrypted bytes.
            using (MemoryStream ms = new MemoryStream()) {

                // Create a symmetric algorithm.
                using (Rijndael alg = Rijndael.Create()) {

                    // Set key and IV.
                    alg.Key = key;
                    alg.IV = iv;

                    // Create CryptoStream and wrap it around the MemoryStream.
                    using (CryptoStream cryptoStream = new CryptoStream(ms, alg.CreateDecryptor(), CryptoStreamMode.Write)) {

                        // Write the encrypted data to the Cryptostream to decrypt it.
                        cryptoStream.Write(cipherData, 0, cipherData.Length);

                        // Flush the last block.
                        cryptoStream.FlushFinalBlock();

                        // Return the decrypted MemoryStream as an array of bytes.
                        return ms.ToArray();
                    }
                }
            }
        }

        // Encrypt a byte array into a byte array using a key and an IV.
        private static byte[] Encrypt(byte[] clearData, byte[] key, byte[] iv) {
            // Create a MemoryStream that is going to accept the encrypted bytes.
            using (MemoryStream ms = new MemoryStream()) {

                // Create a symmetric algorithm.
                using (Rijndael alg = Rijndael.Create()) {

                    // Set key and IV.
                    alg.Key = key;
                    alg.IV = iv;

                    // Create CryptoStream and wrap it around the MemoryStream.
                    using (CryptoStream cryptoStream = new CryptoStream(ms, alg.CreateEncryptor(), CryptoStreamMode.Write)) {

                        // Write the encrypted data to the Cryptostream. This encrypts it.
                        cryptoStream.Write(clearData, 0, clearData.Length);

                        // Flush the last block.
                        cryptoStream.FlushFinalBlock();

                        // Return the encrypted MemoryStream as an array of bytes.
                        return ms.ToArray();
                    }
                }
            }
        }
    }
}
