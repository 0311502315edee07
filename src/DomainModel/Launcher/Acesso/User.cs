/*
 * A launcher user, with the modules assigned to them and a check of a typed password against the
 * stored SHA-256 hash in hex.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Security.Cryptography;
using System.Text;

namespace DomainModel.Launcher.Acesso
{
    public class User
    {
        public virtual int Id { get; set; }
        public virtual string Matricula { get; set; }
        public virtual string Name { get; set; }

        /// <summary>
        /// SHA-256 of the password's UTF-8 text, in hexadecimal
        /// </summary>
        public virtual string PasswordHash { get; set; }

        /// <summary>
        /// The user's modules, active or not
        /// </summary>
        public virtual IList<App> Apps { get; set; } = new List<App>();

        public virtual bool CheckPassword(string password)
        {
            using (var sha = SHA256.Create())
            {
                // Each byte becomes two lowercase hex digits, so the hash text is always 64
                // characters; for example, byte 10 gives "0a".
                var hash = string.Concat(sha.ComputeHash(Encoding.UTF8.GetBytes(password)).Select(b => b.ToString("x2")));
                // Case is ignored, so a hash stored in uppercase hex still matches; a null
                // PasswordHash never matches.
                return string.Equals(hash, PasswordHash, StringComparison.OrdinalIgnoreCase);
            }
        }
    }
}
