/*
 * Encrypts the first argument with the second as key, prints the ciphertext, then prints it
 * decrypted.
 */
using System;

namespace Alef_Protocol
{
    class Program
    {
        static void Main(string[] args)
        {
            string Ciphertext = Encryption.EncryptionPin(args[0], args[1]);
            Console.WriteLine(Ciphertext);
            Console.WriteLine(Decryption.DecryptionPin(Ciphertext, args[1]));
        }
    }
}
