using System.Security.Cryptography;

namespace Syteto.PocketAgency.Http.Providers
{
    /// <summary>
    /// SHA-256 digest of the request signature.
    /// </summary>
    public class ProcessHelper
    {
        private readonly SHA256 _sha256 = SHA256.Create();

        public byte[] Hash
        {
            get { return _sha256.Hash; }
        }

        public byte[] TransformFinalBlock(byte[] inputBuffer, int inputOffset, int inputCount)
        {
            return _sha256.TransformFinalBlock(inputBuffer, inputOffset, inputCount);
        }
    }
}
