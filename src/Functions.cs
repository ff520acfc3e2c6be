/*
 * Holds the lookup and arithmetic steps behind Encryption and Decryption, working on static fields
 * of Library and Variable rather than return values. Library.StaticChar maps characters to numeric
 * codes, and Library.StaticUtf8 maps numbers to output symbols. Encryption goes from character to
 * code to number to symbol, and decryption runs the same chain in reverse. KeyChar must run first
 * in both directions, since both read the key codes it writes.
 */
using System;

namespace Alef_Protocol
{
    class Functions
    {
        /// <summary>
        /// Scans every row and keeps the last match in Library.OutputStaticCode; with no match the
        /// previous value stays.
        /// </summary>
        public static void StaticCodeCompiler(char Chars)
        {

            for (int i = 0; i < Library.StaticChar.GetLength(0); i++)
            {

                if (Chars.ToString() == Library.StaticChar[i, 0])
                {
                    Library.OutputStaticCode = Library.StaticChar[i, 1].ToString();
                }
            }

        }
        /// <summary>
        /// Writes each key character's code into Library.OutputStaticKey at the same index, which
        /// the caller must size to the key length first. A character absent from the table leaves
        /// its slot at zero.
        /// </summary>
        public static void KeyChar(string Key)
        {

            for (int i = 0; i < Key.Length; i++)
            {

                for (int j = 0; j < Library.StaticChar.GetLength(0); j++)
                {
                    for (int k = 0; k < Library.StaticChar.GetLength(1); k++)
                    {
                        if (Key[i].ToString() == Library.StaticChar[j, 0])
                        {


                            Library.OutputStaticKey[i] = Convert.ToInt32(Library.StaticChar[j, 1]);
                            // This exits only the column loop; the row scan continues.
                            break;
                        }

                    }
                }
            }
        }
        ~Functions()
        {
        }
        public class PublicFunction
        {
            public static void CharToCodeConvertor()
            {
                for (int i = 0; i < Variable.EncryptionVariable._Password.Length; i++)
                {
                    Variable.EncryptionVariable._char = Variable.EncryptionVariable._Password[i];
                    Functions.StaticCodeCompiler(Variable.EncryptionVariable._char);
                    // The code is cleared after each character, so an unmatched later character
                    // makes Convert.ToInt32 throw FormatException, which EncryptionPin catches.
                    Variable.EncryptionVariable.ArrayCodes[i] = Convert.ToInt32(Library.OutputStaticCode);
                    Library.OutputStaticCode = "";
                }
            }
        }
        public class EncryptionFunctions
        {
            /// <summary>
            /// Looks up the first symbol's number a, for example 1500, and builds the head from the
            /// characters 150 and 149 plus the symbols for 1495 and 1505 (N when out of range). It
            /// then appends the body and, at random, 0.2 or 0.6 as the tail, which decryption
            /// skips.
            /// </summary>
            public static void AddHeadAndTail(string PINCode)
            {
                int a = 0;

                for (int i = 0; i < Library.StaticUtf8.GetLength(0); i++)
                {
                    // An empty PINCode throws here, so an empty password ends in EncryptionPin's
                    // error message.
                    if (PINCode[0].ToString() == Library.StaticUtf8[i, 1])
                    {
                        a = Convert.ToInt32(Library.StaticUtf8[i, 0]);
                        break;
                    }
                }
                int b = a - 5;
                int c = a / 10;
                int d = (a / 10) - 1;
                int e = a + 5;
                Variable.EncryptionVariable.EncryptedPassword = Convert.ToChar(c).ToString() + Convert.ToChar(d).ToString();
                if (b > 1232 && b <= 2050)
                {
                    for (int i = 0; i < Library.StaticUtf8.GetLength(0); i++)
                    {
                        if (b.ToString() == Library.StaticUtf8[i, 0])
                        {
                            Variable.EncryptionVariable.EncryptedPassword += Library.StaticUtf8[i, 1];
                            break;
                        }
                    }
                }
                else
                {
                    Variable.EncryptionVariable.EncryptedPassword += "N";
                }
                if (e > 1233 && e <= 2050)
                {
                    for (int i = 0; i < Library.StaticUtf8.GetLength(0); i++)
                    {
                        if (e.ToString() == Library.StaticUtf8[i, 0])
                        {
                            Variable.EncryptionVariable.EncryptedPassword += Library.StaticUtf8[i, 1];
                            break;
                        }
                    }
                }
                else
                {
                    Variable.EncryptionVariable.EncryptedPassword += "N";
                }
                Random Rand = new Random();

                if (Rand.Next(0, 2) == 0) PINCode += "0.2";
                else PINCode += "0.6";

                Variable.EncryptionVariable.EncryptedPassword += PINCode;
            }
            public string PassBack = "";
            public void EncryptChar(int PassCode, int IndexChar, char AsciiKey)
            {
                // Adds the key character's UTF-16 value on top of the doubled code; DecryptCode
                // removes it first.
                int Code = PassCode + Convert.ToInt32(AsciiKey);

                FindSymbol(Code);
                Variable.EncryptionVariable.EncryptedPassword += PassBack;
            }
            protected void FindSymbol(int Code)
            {
                PassBack = "";

                for (int i = 0; i < Library.StaticUtf8.GetLength(0); i++)
                {

                    if (Code.ToString() == Library.StaticUtf8[i, 0])
                    {
                        PassBack = Library.StaticUtf8[i, 1];
                    }
                }
                // A number with no symbol aborts the whole encryption through EncryptionPin's
                // catch.
                if (PassBack == "") throw new FormatException();
            }
        }
        public class DecryptionFunction
        {
            /// <summary>
            /// Decodes each body character at ciphertext index i into ArrayCodeStaticChar[i],
            /// starting after the four head characters and stopping after index Length-3. The key
            /// position advances only when a character has a StaticUtf8 row, which keeps it in step
            /// with encryption.
            /// </summary>
            protected void PINCodeToNumber(string Chars, string Key)
            {
                int iCounter = 0;

                for (int i = 4; i < Variable.DecryptionVariable._PINCode.Length; i++)
                {
                    for (int j = 0; j < Library.StaticUtf8.GetLength(0); j++)
                    {
                        if (Chars[i].ToString() == Library.StaticUtf8[j, 1])
                        {

                            int SymbolNumber = Convert.ToInt32(Library.StaticUtf8[j, 0]);

                            DecryptCode(SymbolNumber, Key[iCounter], iCounter);
                            Variable.DecryptionVariable.ArrayCodeStaticChar[i] = _CharCode;

                            iCounter++;
                            if (iCounter == Key.Length) iCounter = 0;

                            break;
                        }
                    }
                    if (i == Variable.DecryptionVariable._PINCode.Length - 3) break;

                }
            }
            /// <summary>
            /// Carries DecryptCode's result back to PINCodeToNumber; being static, it is shared by
            /// all instances.
            /// </summary>
            protected static int _CharCode = 0;
            protected void DecryptCode(int SymbolNumber, char Key, int index)
            {
                int Keynumber = Convert.ToInt32(Key);

                // Reverses encryption step by step: 113 - 97 = 16, then 16 / 2 = 8, then 8 - key
                // code 5 = 3.
                _CharCode = SymbolNumber - Keynumber;
                _CharCode = _CharCode / 2;                            
                _CharCode -= Library.OutputStaticKey[index];
            }
            /// <summary>
            /// Needs OutputStaticKey filled and _PINCode set before the call, and appends the
            /// character for each decoded code, skipping codes with no row.
            /// </summary>
            public void ArrayToCharConvertor(string Code, string Key)
            {
                PINCodeToNumber(Code, Key);

                for (int i = 4; i < Variable.DecryptionVariable._PINCode.Length; i++)
                {
                    for (int j = 0; j < Library.StaticChar.GetLength(0); j++)
                    {
                        if (Variable.DecryptionVariable.ArrayCodeStaticChar[i].ToString() == Library.StaticChar[j, 1])
                        {
                            Variable.DecryptionVariable.DecryptedPassword += Library.StaticChar[j, 0];
                            break;
                        }
                    }
                    if (i == Variable.DecryptionVariable._PINCode.Length - 3) break;
                }
            }
        }
    }
}
