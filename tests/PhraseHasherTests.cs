using Xunit;

namespace IXVANOR.GL.Domain.Data.Tests
{
    public class PhraseHasherTests
    {
        private readonly PhraseHasher hasher = new PhraseHasher();

        /// <summary>
        ///  Storing: a known SHA-256 answer and a fresh 16-byte hex salt.
        /// </summary>
        [Fact]
        public void Store()
        {
            Assert.Equal("C45C9DF0A7BF76B373DE780D1F69613AE1A30C97CF81065FB2919B1D040CBB4D",
                hasher.CreateHash("abcd", "00112233445566778899AABBCCDDEEFF"));
            var salt = hasher.CreateSalt();
            Assert.Matches("^[0-9A-F]{32}$", salt);
            Assert.NotEqual(salt, hasher.CreateSalt());
        }

        /// <summary>
        ///  Checking: only the same phrase with the same salt is valid.
        /// </summary>
        [Fact]
        public void Check()
        {
            var salt = hasher.CreateSalt();
            var hash = hasher.CreateHash("open sesame", salt);
            Assert.True(hasher.IsValid("open sesame", hash, salt));
            Assert.False(hasher.IsValid("open sesame!", hash, salt));
            Assert.False(hasher.IsValid("open sesame", hash, hasher.CreateSalt()));
        }
    }
}
