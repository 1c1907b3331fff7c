/*
 * Hashes and checks passwords with PBKDF2. Encrypt makes a fresh random 16-byte salt and returns
 * it with the hash. Decrypt derives again with the stored salt and compares the result.
 */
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
                Salt = new byte[16];
                using RNGCryptoServiceProvider rng = new ();
                rng.GetBytes(Salt);
            }
            else
            {
                Salt = salt;
            }
            // An 8-byte salt comes from an earlier SHA-1, 1000-iteration hash, which still verifies.
            using Rfc2898DeriveBytes pbkdf2 = Salt.Length == 8
                ? new (pass, Salt)
                : new (pass, Salt, 210000, HashAlgorithmName.SHA512);
            pbkdf2.Reset();
            // Callers must keep both values, because only the same salt reproduces these 256
            // bytes.
            return (Salt, pbkdf2.GetBytes(256));
        }
        public static bool Decrypt(byte[] salt, byte[] hash, string pass)
        {
            // The check fails if the stored hash is not exactly 256 bytes, or if any byte differs.
            return GetHash(pass, salt).Hashpass.SequenceEqual(hash);
        }
        public static (byte[] Salt, byte[] Hashpass) Encrypt(string pass) => GetHash(pass, null);
    }
}
