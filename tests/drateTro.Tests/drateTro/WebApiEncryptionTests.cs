/*
 * Encrypts payloads with PayloadCryptography, writes the envelopes to text and reads them back
 * with EnvelopeV1.Read. This is done once with a password and salt and once with a key and a
 * request id. Read returns a general envelope type, or InvalidEnvelope for text it cannot parse,
 * so the tests cast to EnvelopeV1. One test builds a response directly with AesGcm and checks that
 * DecryptPayload reads it.
 */
using System;
using System.Security.Cryptography;
using System.Text;
using drateTro.WebApi;
using Newtonsoft.Json;
using Xunit;

namespace drateTro.Tests.drateTro
{
    /// <summary>
    /// The request and response encryption of WebApiBase, as the client and the server use it.
    /// </summary>
    public class WebApiEncryptionTests
    {
        /// <summary>
        /// The properties are public and settable because the payload is serialized as JSON.
        /// </summary>
        public class Payload
        {
            public string Text { get; set; }
            public int Zahl { get; set; }
        }

        private static readonly byte[] Passwort = Encoding.UTF8.GetBytes("passwort");
        private static readonly byte[] Salt = Encoding.UTF8.GetBytes("salt-salt");

        [Fact]
        public void EnvelopeV1RoundTripsThroughItsText()
        {
            var envelope = PayloadCryptography.EncryptPayload(new Payload { Text = "Lohn", Zahl = 7 }, Passwort, Salt);

            var gelesen = EnvelopeV1.Read(envelope.ToString());

            var payload = PayloadCryptography.DecryptPayload<Payload>((EnvelopeV1)gelesen, Passwort, Salt);
            Assert.Equal("Lohn", payload.Text);
            Assert.Equal(7, payload.Zahl);
        }

        [Fact]
        public void TamperedEnvelopeIsRefused()
        {
            string text = PayloadCryptography.EncryptPayload(new Payload { Text = "Lohn" }, Passwort, Salt).ToString();
            string[] teile = text.Split(':');
            // The text is colon-separated, with the Base64 ciphertext at index 3. Flipping one bit
            // there must make the authenticated decryption fail.
            byte[] ciphertext = Convert.FromBase64String(teile[3]);
            ciphertext[0] ^= 1;
            teile[3] = Convert.ToBase64String(ciphertext);

            var gelesen = (EnvelopeV1)EnvelopeV1.Read(string.Join(":", teile));

            Assert.ThrowsAny<CryptographicException>(() => PayloadCryptography.DecryptPayload<Payload>(gelesen, Passwort, Salt));
        }

        [Fact]
        public void TextWithoutVersionOrFieldsIsInvalid()
        {
            // A version other than v1, or one field too few, gives InvalidEnvelope instead of an
            // exception.
            Assert.IsType<InvalidEnvelope>(EnvelopeV1.Read("v2:AAAA:AAAA:AAAA"));
            Assert.IsType<InvalidEnvelope>(EnvelopeV1.Read("v1:AAAA:AAAA"));
        }

        [Fact]
        public void RequestCannotBeReadAsResponse()
        {
            var id = Guid.NewGuid();
            byte[] key = RandomNumberGenerator.GetBytes(32);

            var request = PayloadCryptography.EncryptPayload(new Payload { Text = "Anfrage" }, key, id);

            // The request is sealed for the request direction, so decrypting it as a response with
            // the same key and id throws.
            Assert.ThrowsAny<CryptographicException>(() => PayloadCryptography.DecryptPayload<Payload>(request, key, id));
        }

        [Fact]
        public void ResponseSealedByServerIsRead()
        {
            var id = Guid.NewGuid();
            byte[] key = RandomNumberGenerator.GetBytes(32);
            // The server seals its answer with the "res" label: "v1|" + id bytes + "|aesgcm|aad||res".
            byte[] aad = Concat(Encoding.UTF8.GetBytes("v1|"), id.ToByteArray(), Encoding.UTF8.GetBytes("|aesgcm|aad||res"));
            // The plaintext is the JSON text in UTF-16, which DecryptPayload reads back below.
            byte[] plain = Encoding.Unicode.GetBytes(JsonConvert.SerializeObject(new Payload { Text = "Antwort", Zahl = 3 }));
            // AES-GCM uses a 12-byte nonce here and a 16-byte tag, matching the tag size passed to
            // the constructor.
            byte[] nonce = RandomNumberGenerator.GetBytes(12);
            byte[] tag = new byte[16];
            byte[] cipher = new byte[plain.Length];
            using (var aes = new AesGcm(key, 16))
            {
                aes.Encrypt(nonce, plain, cipher, tag, aad);
            }

            // The envelope carries the AAD along with nonce, tag and ciphertext, and
            // DecryptPayload with the same key and id reads it.
            var envelope = EnvelopeV1.Read(EnvelopeV1.Create(nonce, tag, cipher, aad).ToString());
            var payload = PayloadCryptography.DecryptPayload<Payload>(envelope, key, id);

            Assert.Equal("Antwort", payload.Text);
            Assert.Equal(3, payload.Zahl);
        }

        /// <summary>
        /// Joins byte arrays in order; it is used to build the AAD.
        /// </summary>
        private static byte[] Concat(params byte[][] teile)
        {
            var ergebnis = new System.Collections.Generic.List<byte>();
            foreach (var teil in teile)
            {
                ergebnis.AddRange(teil);
            }
            return ergebnis.ToArray();
        }
    }
}
