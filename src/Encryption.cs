/*
 * Encrypts a password with a key. Each password character's table code is combined with the
 * cycling key's table code and the key character's numeric value, then mapped to a symbol from
 * Library.StaticUtf8. The resulting symbol string is wrapped with a head and a tail. Work and
 * result live in static fields shared with Functions, so each call resets them first, and any
 * exception yields an error message instead.
 */
namespace Alef_Protocol
{
    public class Encryption
    {
        private static int _Pass;
        private static char _Key;
        private static int Pass
        {
            get
            {
                return _Pass;
            }
            set
            {
                _Pass = value;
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

        public static string EncryptionPin(string Password, string INKey)
        {
            try
            {
                Variable.EncryptionVariable.EncryptedPassword = "";
                Variable.EncryptionVariable.ArrayCodes = new int[Password.Length];
                Library.OutputStaticKey = new int[INKey.Length];

                int iCounter = 0;
                int PassCode = 0;
                Functions.EncryptionFunctions function = new Functions.EncryptionFunctions();
                Variable.EncryptionVariable._Password = Password;
                Functions.KeyChar(INKey);
                // Reads the _Password set just above and fills ArrayCodes, which must already be
                // sized to the password.
                Functions.PublicFunction.CharToCodeConvertor();



                for (int i = 0; i < Password.Length; i++)
                {
                    // Example: password code 3, key code 5 and key character 'a' (97) give (3 + 5)
                    // * 2 = 16, and EncryptChar then looks up 16 + 97 = 113.
                    PassCode = (Variable.EncryptionVariable.ArrayCodes[i] + Library.OutputStaticKey[iCounter]) * 2;
                    Pass = PassCode;
                    Key = INKey[iCounter];
                    function.EncryptChar(PassCode, iCounter, Key);
                    iCounter++;
                    // The key repeats, so a 2-character key serves password positions 0, 1, 0, 1
                    // and so on.
                    if (iCounter == INKey.Length) iCounter = 0;
                }
                Functions.EncryptionFunctions.AddHeadAndTail(Variable.EncryptionVariable.EncryptedPassword);
            }
            catch
            {
                Variable.EncryptionVariable.EncryptedPassword = "Your password or key is incorrect\nCheck the input of the language";
            }
            return Variable.EncryptionVariable.EncryptedPassword;
        } 

        ~Encryption()
        {
        }
    }
}
