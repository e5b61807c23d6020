/*
 * Round-trips data through the password-based Stufe1 envelope and checks that a wrong password
 * fails with a CryptographicException instead of returning data.
 */
using System.Collections.Generic;
using System.Security.Cryptography;
using privoRo.Global;
using Xunit;

namespace drateTro.Tests.privoRo
{
    public class MyEncryptionHelperTests
    {
        [Fact]
        public void EnvelopeOpensWithItsPassword()
        {
            var daten = new Dictionary<string, int> { { "Mandant", 4711 } };

            string envelope = MyEncryptionHelper.EncryptStufe1(daten, "geheim");

            // The envelope is text that starts with a version marker, and the dictionary comes
            // back with its value intact.
            Assert.StartsWith("v1:", envelope);
            Assert.Equal(4711, MyEncryptionHelper.DecryptStufe1<Dictionary<string, int>>(envelope, "geheim")["Mandant"]);
        }

        [Fact]
        public void WrongPasswordIsRefused()
        {
            string envelope = MyEncryptionHelper.EncryptStufe1("Mandantendaten", "geheim");

            Assert.ThrowsAny<CryptographicException>(() => MyEncryptionHelper.DecryptStufe1<string>(envelope, "falsch"));
        }
    }
}
