/*
 * Overwrites a byte array in place with values from System.Random, and turns long and int values
 * into byte arrays in reversed BitConverter order, meant as big-endian.
 */
using System;

namespace OtpNet
{
    internal class KeyUtilities
    {
        internal static void Destroy(byte[] sensitiveData)
        {
            // An empty array is accepted and left as it is.
            if (sensitiveData == null)
                throw new ArgumentNullException(nameof(sensitiveData));

            Random random = new Random();
            random.NextBytes(sensitiveData);
        }

        internal static byte[] GetBigEndianBytes(long input)
        {
            var data = BitConverter.GetBytes(input);
            Array.Reverse(data);
            return data;
        }
        internal static byte[] GetBigEndianBytes(int input)
        {
            var data = BitConverter.GetBytes(input);
            Array.Reverse(data);
            return data;
        }      
    }    
}
