/*
 * Lists the hash algorithms that HMAC computation can select: SHA-1, SHA-256 and SHA-512.
 */
namespace OtpNet
{
    public enum OtpHashMode
    {
        Sha1,
        Sha256,
        Sha512
    }
}
