/*
 * Contract for generating a salt and hashing a phrase with it.
 */
namespace IXVANOR.GL.Domain.Data
{
    public interface IPhraseHasher
    {
        string CreateSalt();
        string CreateHash(string phrase, string salt);
    }
}
