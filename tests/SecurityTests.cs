/*
 * Checks that Crypting round-trips text and maps null or empty to an empty string, and that
 * SecureSign verifies only the matching password.
 */
using System.Security.Cryptography;
using DORDALIX.Security;
using Xunit;

namespace DORDALIX.Tests
{
    public class SecurityTests
    {
        [Fact]
        public void CryptingRoundTripsNonAsciiMessage()
        {
            var message = "Grüße, мир! 😀";
            var encrypted = Crypting.Encrypt(message);

            Assert.NotEqual(message, encrypted);
            Assert.Equal(message, Crypting.Decrypt(encrypted));
        }

        [Fact]
        public void CryptingGivesEmptyForNullOrEmptyInput()
        {
            Assert.Equal("", Crypting.Encrypt(null));
            Assert.Equal("", Crypting.Decrypt(null));
            Assert.Equal("", Crypting.Decrypt(""));
            Assert.Equal("", Crypting.Decrypt(Crypting.Encrypt("")));
        }

        [Fact]
        public void SecureSignAcceptsOnlyTheRightPassword()
        {
            var (salt, hash) = SecureSign.Encrypt("s3cret");

            Assert.True(SecureSign.Decrypt(salt, hash, "s3cret"));
            Assert.False(SecureSign.Decrypt(salt, hash, "s3cret!"));
            // The salt is 16 bytes, and the hash differs from PBKDF2-SHA1 with 1000 iterations and
            // 256 bytes over that salt, so Encrypt derives it another way.
            Assert.Equal(16, salt.Length);
            Assert.NotEqual(Rfc2898DeriveBytes.Pbkdf2("s3cret", salt, 1000, HashAlgorithmName.SHA1, 256), hash);
            // A hash built that way over an 8-byte salt must still verify, so Decrypt accepts this
            // derivation too.
            var oldSalt = new byte[8];
            var oldHash = Rfc2898DeriveBytes.Pbkdf2("s3cret", oldSalt, 1000, HashAlgorithmName.SHA1, 256);
            Assert.True(SecureSign.Decrypt(oldSalt, oldHash, "s3cret"));
        }
    }
}
