/*
 * Shows the library on a small model. It prints each analyzed property of Customer with its type
 * and attribute names, round-trips a non-ASCII string through Crypting, then hashes a password
 * with SecureSign and checks the right and a wrong guess.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.Linq;
using DORDALIX.Base.Modules;
using DORDALIX.Security;

namespace Example
{
    public class Customer
    {
        [Required]
        public string Name { get; set; }
        public int Age { get; set; }
    }

    public static class Program
    {
        public static void Main()
        {
            foreach (var property in new ModuleAnalyzer().Analyze(typeof(Customer)).Values)
            {
                // Attributes holds Types, so Name gives the class name: Name prints as "Name:
                // String [RequiredAttribute]" and Age as "Age: Int32 []".
                var attributes = string.Join(", ", property.Attributes.Select(x => x.Name));
                Console.WriteLine($"{property.Name}: {property.PropertyType.Name} [{attributes}]");
            }

            var encrypted = Crypting.Encrypt("Héllo, wörld");
            Console.WriteLine($"Encrypted: {encrypted}");
            Console.WriteLine($"Decrypted: {Crypting.Decrypt(encrypted)}");

            var (salt, hash) = SecureSign.Encrypt("p@ssw0rd");
            Console.WriteLine($"Right password: {SecureSign.Decrypt(salt, hash, "p@ssw0rd")}");
            Console.WriteLine($"Wrong password: {SecureSign.Decrypt(salt, hash, "guess")}");
        }
    }
}
