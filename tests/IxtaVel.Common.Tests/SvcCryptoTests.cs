/*
 * Checks that SLAESEncryptDecrypt.Encrypt with a key gives text unlike the input, and that Decrypt
 * with the same key gives the input back.
 */
using System.Text;
using IxtaVel.Common;
using Xunit;

namespace IxtaVel.Common.Tests
{
    public class SvcCryptoTests
    {
        [Fact]
        public void EncryptThenDecryptGivesTheTextBack()
        {
            string cipher = SLAESEncryptDecrypt.Encrypt(Encoding.UTF8.GetBytes("Order 42 | NSE"), "secret-key");

            Assert.NotEqual("Order 42 | NSE", cipher);
            Assert.Equal("Order 42 | NSE", SLAESEncryptDecrypt.Decrypt(cipher, "secret-key"));
        }
    }
}
