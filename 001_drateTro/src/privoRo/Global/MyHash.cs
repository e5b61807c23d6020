/*
 * Extension returning the 32-byte SHA-256 digest of a byte array.
 */
using System.Security.Cryptography;

namespace privoRo.Global
{
  public static class MyHash
  {
    public static byte[] Hash256(this byte[] source)            // Erzeuegen von SHA256 hash
    {
      return SHA256.Create().ComputeHash(source);
    }
  }

}
