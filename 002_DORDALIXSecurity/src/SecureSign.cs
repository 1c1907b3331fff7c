using System;
using System.Security.Cryptography;
using System.Linq;

namespace DORDALIX.Security
{
    public static class SecureSign
    {
        private static (byte[] Salt, byte[] Hashpass) GetHash(string pass, byte[] salt = null)
        {
            byte[] Salt;
            if (salt == null)
            {
                Salt = new byte[8];
                using RNGCryptoServiceProvider rng = new ();
                    rng.GetBytes(Salt);
            }
            else
            {
                Salt = salt;
            }
            Rfc2898DeriveBytes Password = new (pass, Salt);
            Password.Reset();
            return (Salt, Password.GetBytes(256));
        }
        public static bool Decrypt(byte[] salt, byte[] hash, string pass)
        {
            return GetHash(pass, salt).Hashpass.SequenceEqual(hash);
        }
        public static (byte[] Salt, byte[] Hashpass) Encrypt(string pass) => GetHash(pass, null);
    }
}
