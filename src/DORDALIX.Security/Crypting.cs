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
                int offset = RandomNumberGenerator.GetInt32(170, 751);
                buff += (char)offset;
                foreach (char symbol in message)
                {
                    foreach (char digit in ((int)symbol).ToString())
                    {
                        int.TryParse(digit.ToString(), out var value);
                        buff += (char)(value + offset);
                    }
                    buff += (char)(offset + 10);
                }
            }
            return buff;
        }
        public static string Decrypt(string message)
        {
            string buff = "";
            if (message != null && message.Length > 0)
            {
                int offset = message[0];
                var codes = message.Substring(1, message.Length - 1).Split((char)(offset + 10));
                foreach (var code in codes)
                {
                    int symbol = 0;
                    foreach (var digit in code)
                    {
                        symbol = 10 * symbol + (digit - offset);
                    }
                    if (symbol != 0)
                    {
                        buff += (char)symbol;
                    }
                }
            }
            return buff;
        }
    }
}
