using System;

namespace IXVANOR.GL.Domain.Data.Example
{
    public class Program
    {
        /// <summary>
        ///  Hash the first argument with a new salt, then check the second against it.
        /// </summary>
        public static void Main(string[] args)
        {
            var hasher = new PhraseHasher();
            var salt = hasher.CreateSalt();
            var hash = hasher.CreateHash(args[0], salt);
            Console.WriteLine(salt);
            Console.WriteLine(hash);
            Console.WriteLine(hasher.IsValid(args[1], hash, salt));
        }
    }
}
