/*
 * Creates one random Base64 nonce when an instance is built and returns that same value from every
 * GetNonce call; the default 32 bytes give a 44-character string.
 */
using System.Security.Cryptography;

namespace VELTADEX.PortalCondomino.Helpers
{
    public class NonceProvider
    {
        readonly string _nonce;

        public NonceProvider(int nonceByteAmount = 32)
        {
           
            var nonceBytes = new byte[nonceByteAmount];
            using (var rng = RandomNumberGenerator.Create())
            {
                rng.GetBytes(nonceBytes);
            }
            _nonce = Convert.ToBase64String(nonceBytes);
            
        }

        public string GetNonce() => _nonce;
    }
}
