/*
 * Turns a ciphertext made by Encryption.EncryptionPin back into the password by passing it and the
 * key to Functions.DecryptionFunction. Results travel through shared static fields in Variable and
 * Library rather than return values. Any exception, or a result of the wrong length, yields a
 * fixed error message instead of a password.
 */
namespace Alef_Protocol
{
    public class Decryption
    {
        private static int _Code;
        private static char _Key;
        private static int Code
        {
            get
            {
                return _Code;
            }
            set
            {
                _Code = value;
            }
        }
        private static char Key
        {
            get
            {
                return _Key;
            }
            set
            {
                _Key = value;
            }
        }
        public static string DecryptionPin(string Ciphertext, string INKey)
        {
            try
            {
                Variable.DecryptionVariable.DecryptedPassword = "";
                // Sized to the full ciphertext, since decoding stores each code at its ciphertext
                // index.
                Variable.DecryptionVariable.ArrayCodeStaticChar = new int[Ciphertext.Length];
                Library.OutputStaticKey = new int[INKey.Length];

                Variable.DecryptionVariable._PINCode = Ciphertext;
                Functions.DecryptionFunction function = new Functions.DecryptionFunction();
                // Key codes must be in Library.OutputStaticKey before decoding, because
                // DecryptCode subtracts them.
                Functions.KeyChar(INKey);
                function.ArrayToCharConvertor(Ciphertext, INKey);
                // Four head and three tail characters wrap the body, so a 12-character ciphertext
                // must decode to 5 characters.
                if (Variable.DecryptionVariable.DecryptedPassword.Length != Ciphertext.Length - 7)
                {
                    Variable.DecryptionVariable.DecryptedPassword = "Invalid Your Ciphertext or Key";
                }
            }
            catch
            {
                Variable.DecryptionVariable.DecryptedPassword = "Invalid Your Ciphertext or Key";
            }
            return Variable.DecryptionVariable.DecryptedPassword;
        }
        ~Decryption()
        {
        }
    }
}
