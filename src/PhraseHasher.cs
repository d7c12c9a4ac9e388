using System;
using System.Security.Cryptography;
using System.Text;

namespace IXVANOR.GL.Domain.Data
{
    public class PhraseHasher : IPhraseHasher
    {
        /// <summary>
        ///  Create a 16-byte random salt.
        /// </summary>
        /// <returns>Returns a stringified hex salt as string</returns>
        public string CreateSalt()
        {
            using (var RNG = new RNGCryptoServiceProvider())
            {
                // to store salt
                var salt = new byte[16];
                RNG.GetBytes(salt);

                return BytesToString(salt);
            }
        }
        /// <summary>
        ///  Create a SHA256 hash with a phrase and its salt.
        /// </summary>
        /// <returns>Returns a string hash</returns>
        public string CreateHash(string phrase, string salt)
        {
            // Padding always adds at least one '+': "abc" becomes "abc+", and "abcd" becomes
            // "abcd++++".
            var paddedPhrase = phrase.PadRight(phrase.Length + (4 - phrase.Length % 4), '+'); // pad the phrase to 4 char grid
            // join the padded phrase with the salt and take the bytes
            var concatBytes = Encoding.UTF8.GetBytes(paddedPhrase + salt); 

            using (SHA256 sha256 = new SHA256Managed())
            {
                // SHA-256 always yields 32 bytes, so the returned hash is 64 hex characters.
                var hash = sha256.ComputeHash(concatBytes);
                return BytesToString(hash);
            }
        }
        /// <summary>
        ///  Determine validity of a phrase, computed hash and salt.
        /// </summary>
        /// <returns>True if valid, false if not</returns>
        public bool IsValid(string phrase, string hash, string salt)
        {
            // create the hash from the phrase and salt
            var computedHash = CreateHash(phrase, salt);

            // The comparison is ordinal and case-sensitive, so a stored hash in lowercase hex
            // never matches.
            return computedHash.Equals(hash);
        }
        /// <summary>
        ///  Converts bytes to hex strings
        /// </summary>
        /// <returns>Returns a string equal to the hex byte stream</returns>
        private string BytesToString(byte[] bytes)
        {
            // BitConverter gives uppercase pairs like "0A-FF"; dropping the dashes leaves "0AFF",
            // two characters per byte.
            return BitConverter.ToString(bytes).Replace("-", string.Empty);
        }
    }
}
