/*
 * Computes an HMAC over data using the hash algorithm that mode selects.
 */
namespace OtpNet
{
    public interface IKeyProvider
    {
        byte[] ComputeHmac(OtpHashMode mode, byte[] data);
    }
}
