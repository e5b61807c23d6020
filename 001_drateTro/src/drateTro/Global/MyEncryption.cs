/*
 * Encrypts and decrypts text or bytes with Rijndael, using a key and IV derived from a password.
 * The public methods derive a 32-byte key and a 16-byte IV with PasswordDeriveBytes and a fixed
 * salt, then pass them to the private byte-array overloads. The string variants add UTF-16
 * encoding and Base64 on top.
 */
using System;
using System.IO;
using System.Linq;
using System.Security.Cryptography;
using System.Text;

namespace drateTro.Global
{
    // https://msdn.microsoft.com/de-de/library/ms995355.aspx
    public class MyEncryption
    {
        private static Byte[] EncryptString(Byte[] clearText, Byte[] Key, Byte[] IV)
        {
            MemoryStream ms = new MemoryStream();
            Rijndael Obj = Rijndael.Create();
            Obj.Key = Key;
            Obj.IV = IV;
            CryptoStream encStream = new CryptoStream(ms, Obj.CreateEncryptor(), CryptoStreamMode.Write);
            encStream.Write(clearText, 0, clearText.Length);
            // Closing the CryptoStream writes the final padded block; reading ms before this point
            // would miss that block.
            encStream.Close();
            return ms.ToArray();
        }
        public static String EncryptString(String clearText, String Password)
        {
            // Text is encoded as UTF-16 (Encoding.Unicode), so DecryptString must decode it the
            // same way.
            return Convert.ToBase64String(EncryptBytes(System.Text.Encoding.Unicode.GetBytes(clearText), Password));
        }
        public static Byte[] EncryptBytes(Byte[] clearBytes, String Password)
        {
            PasswordDeriveBytes pdb = new PasswordDeriveBytes(Password, Encoding.ASCII.GetBytes("<ENCRYPTION_SALT>"));
            // Key and IV come from consecutive reads of the same derived stream, so they differ.
            // With the fixed salt, one password always gives the same pair, and decryption must
            // read them in the same order: 32 bytes, then 16.
            return EncryptString(clearBytes, pdb.GetBytes(32), pdb.GetBytes(16));
        }

        private static Byte[] DecryptString(Byte[] cipherData, Byte[] Key, Byte[] IV)
        {
            MemoryStream ms = new MemoryStream();
            Rijndael Obj = Rijndael.Create();
            Obj.Key = Key;
            Obj.IV = IV;
            CryptoStream encStream = new CryptoStream(ms, Obj.CreateDecryptor(), CryptoStreamMode.Write);
            encStream.Write(cipherData, 0, cipherData.Length);
            // With a wrong password or damaged data, the padding check usually fails here with a
            // CryptographicException.
            encStream.Close();
            return ms.ToArray();
        }
        public static String DecryptString(String cipherText, String Password)
        {
            var bytes = DecryptBytes(System.Convert.FromBase64String(cipherText), Password);
            return System.Text.Encoding.Unicode.GetString(bytes);
        }
        public static Byte[] DecryptBytes(Byte[] cipherBytes, String Password)
        {
            PasswordDeriveBytes pdb = new PasswordDeriveBytes(Password, Encoding.ASCII.GetBytes("<ENCRYPTION_SALT>"));
            return DecryptString(cipherBytes, pdb.GetBytes(32), pdb.GetBytes(16));
        }
    }
}
