/*
 * Static fields shared by Encryption, Decryption and Functions, holding inputs, intermediate codes
 * and results between calls.
 */
namespace Alef_Protocol
{
    class Variable
    {
        ~Variable()
        {
        }
        public class EncryptionVariable
        {
            public static string _Password = "";
            public static char _char = '\0';
            public static int StaticCode = 0;
            public static int ComputingEnCode = 0;
            public static string _NTC = "";
            /// <summary>
            /// Sized by EncryptionPin to the password length and filled by CharToCodeConvertor.
            /// </summary>
            public static int[] ArrayCodes;
            private static string _EncryptedPassword;
            public static string EncryptedPassword
            {
                get => _EncryptedPassword;
                set => _EncryptedPassword = value;
            }
        }
        public class DecryptionVariable
        {
            /// <summary>
            /// Its length bounds both decryption loops.
            /// </summary>
            public static string _PINCode = "";
            /// <summary>
            /// Indexed by ciphertext position, so the head slots 0 to 3 stay zero.
            /// </summary>
            public static int[] ArrayCodeStaticChar;
            private static string _DecryptedPassword;
            public static string DecryptedPassword
            {
                get => _DecryptedPassword;
                set => _DecryptedPassword = value;
            }
        }
    }
}
