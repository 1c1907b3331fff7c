/*
 * Reversibly encodes a string as the decimal code of each character, written as digit characters
 * shifted by a random base t; t is stored as the first character, so Decrypt needs no key.
 */
using System;
using System.Security.Cryptography;

namespace DORDALIX.Security
{
    public class Crypting
    {
        public static string Encrypt(string message)
        {
            string buff = "";
            if (message != null)
            {
                // Digits take codes t to t+9 and the separator takes t+10, so splitting on the
                // separator can never cut a digit.
                int t = RandomNumberGenerator.GetInt32(170, 751);
                buff += (char)t;
                foreach (char i in message)
                {
                    foreach (char j in ((int)i).ToString())
                    {
                        int.TryParse(j.ToString(), out var f);
                        // With t = 200, 'A' (code 65) becomes chars 206 and 205, followed by
                        // separator 210.
                        buff += (char)(f + t);
                    }
                    buff += (char)(t + 10);
                }
            }
            return buff;
        }
        public static string Decrypt(string message)
        {
            string buff = "";
            if (message != null && message.Length > 0)
            {
                int t = (int)message[0];
                var ar = message.Substring(1, message.Length - 1).Split((char)(t + 10));
                foreach (var s in ar)
                {
                    int b = 0;
                    foreach (var i in s)
                    {
                        // Undoes the shift and rebuilds the number digit by digit, so 206 and 205
                        // with t = 200 give 6 and then 65.
                        b = 10 * b + (i - t);
                    }
                    // The empty segment after the final separator yields zero and adds nothing.
                    if (b != 0)
                    {
                        buff += ((char)b).ToString();
                    }
                }
            }
            return buff;
        }
    }
}
