/*
 * Encrypts bytes with AES into a Base64 string and turns such a string back into UTF-8 text. The
 * key and IV come only from the password, so both methods must set sizes and draw the key before
 * the IV in the same order for their values to match.
 */
using System;
using System.Text;
using System.Windows;
using System.Security.Cryptography;
using System.IO;

namespace IxtaVel.Common
{
    public static class SLAESEncryptDecrypt
    {
        public static string Encrypt(byte[] binput, string password)
        {
            byte[] salt_bytes = System.Text.Encoding.UTF8.GetBytes(password);
            string output = string.Empty;
            using (AesManaged aes = new AesManaged())
            {
                // The salt is the password's own UTF-8 bytes, so the same bytes and password
                // always give the same output. Rfc2898DeriveBytes rejects salts under 8 bytes, so
                // shorter passwords throw.
                Rfc2898DeriveBytes rfc2898db = new Rfc2898DeriveBytes(password, salt_bytes);
                // The first legal ranges give a 128-bit block and a 256-bit key, so 32 key bytes
                // and then 16 IV bytes are drawn.
                aes.BlockSize = aes.LegalBlockSizes[0].MaxSize;
                aes.KeySize = aes.LegalKeySizes[0].MaxSize;
                aes.Key = rfc2898db.GetBytes(aes.KeySize / 8);
                aes.IV = rfc2898db.GetBytes(aes.BlockSize / 8);
                using (ICryptoTransform encryptor = aes.CreateEncryptor())
                {
                    using (MemoryStream ms = new MemoryStream())
                    {
                        using (CryptoStream cs = new CryptoStream(ms, encryptor, CryptoStreamMode.Write))
                        {
                            cs.Write(binput, 0, binput.Length);
                            cs.Flush();
                            // Closing writes the final padded block, so ToArray must come after
                            // it.
                            cs.Close();
                            output = Convert.ToBase64String(ms.ToArray());
                        }
                    }
                }
            }
            return output;
        }
        public static string Decrypt(string input, string password)
        {
            byte[] output = null;
            // Throws FormatException if input is not valid Base64.
            byte[] encryptedData = Convert.FromBase64String(input);
            byte[] salt_bytes = System.Text.Encoding.UTF8.GetBytes(password);
            string output2 = string.Empty;
            using (AesManaged aes = new AesManaged())
            {
                Rfc2898DeriveBytes rfc2898db = new Rfc2898DeriveBytes(password, salt_bytes);
                aes.BlockSize = aes.LegalBlockSizes[0].MaxSize;
                aes.KeySize = aes.LegalKeySizes[0].MaxSize;
                aes.Key = rfc2898db.GetBytes(aes.KeySize / 8);
                aes.IV = rfc2898db.GetBytes(aes.BlockSize / 8);
                using (ICryptoTransform decryptor = aes.CreateDecryptor())
                {
                    using (MemoryStream ms = new MemoryStream())
                    {
                        CryptoStream cs = new CryptoStream(ms, decryptor, CryptoStreamMode.Write);
                        cs.Write(encryptedData, 0, encryptedData.Length);
                        cs.Flush();
                        // A wrong password usually fails here on the padding check with a
                        // CryptographicException.
                        cs.Close();
                        output = ms.ToArray();
                        // Round-trips only when Encrypt was given UTF-8 text bytes.
                        output2 = Encoding.UTF8.GetString(output, 0, output.Length);
                    }
                }
            }
            return output2;
        }
    }
}
