/*
 * Checks Encryption and Decryption by their returned strings: the exact ciphertext for a short
 * input, a round trip with a password longer than its key, and the error messages for bad input or
 * a changed ciphertext.
 */
using Xunit;

namespace Alef_Protocol
{
    // One class only: the library keeps its state in static fields, so its calls must not run in parallel.
    public class SecurityTests
    {
        /// <summary>
        /// Failures come back as these return values rather than as exceptions, so the tests
        /// compare strings.
        /// </summary>
        private const string EncryptionError = "Your password or key is incorrect\nCheck the input of the language";
        private const string DecryptionError = "Invalid Your Ciphertext or Key";

        [Fact]
        public void EncryptionPin_WritesHeadSymbolsAndRandomTail()
        {
            // "H" 407 with "a" 446 gives (407 + 446) * 2 + 'a' = 1803; "i" 463 with "b" 447 gives 1918.
            string Ciphertext = Encryption.EncryptionPin("Hi", "ab");

            Assert.Equal("\u00B4\u00B3\u1274\u12A1\u127F\u14D3", Ciphertext.Substring(0, Ciphertext.Length - 3));
            // The tail is random, so only its allowed values are checked.
            Assert.Contains(Ciphertext.Substring(Ciphertext.Length - 3), new[] { "0.2", "0.6" });
        }

        [Fact]
        public void DecryptionPin_GivesBackPasswordLongerThanKey()
        {
            string Ciphertext = Encryption.EncryptionPin("Hello World!", "Secret");

            // Two head symbols per password character plus a three-character tail fits "Hi" too: 2
            // * 2 + 3 = 2 + 7.
            Assert.Equal("Hello World!".Length + 7, Ciphertext.Length);
            Assert.Equal("Hello World!", Decryption.DecryptionPin(Ciphertext, "Secret"));
        }

        [Fact]
        public void EncryptionPin_RejectsCharacterOutsideTableAndEmptyInput()
        {
            // A tab or "é" is not in the table, so either input is rejected.
            Assert.Equal(EncryptionError, Encryption.EncryptionPin("a\tb", "Secret"));
            Assert.Equal(EncryptionError, Encryption.EncryptionPin("abcd", "Caf\u00E9"));
            Assert.Equal(EncryptionError, Encryption.EncryptionPin("", "Secret"));
            Assert.Equal(EncryptionError, Encryption.EncryptionPin("Hello", ""));
        }

        [Fact]
        public void DecryptionPin_RejectsWrongKeyAndMangledCiphertext()
        {
            string Ciphertext = Encryption.EncryptionPin("Hello World!", "Secret");

            Assert.Equal(DecryptionError, Decryption.DecryptionPin(Ciphertext, "Secreu"));
            // Swaps the sixth character for "A".
            Assert.Equal(DecryptionError, Decryption.DecryptionPin(Ciphertext.Substring(0, 5) + "A" + Ciphertext.Substring(6), "Secret"));
        }
    }
}
