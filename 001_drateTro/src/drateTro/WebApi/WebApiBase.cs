/*
 * Client calls to the web API go through here. Each WebApi class fills session fields into a
 * request and hands it to WebApiBase, which serializes it to JSON, posts it on a fresh HttpClient
 * and parses the reply. When a reply fails to decode, the typed helpers return a new, empty
 * result. Besides plain JSON there are three encrypted paths: one through MyEncryptionHelper with
 * a fixed key, one decrypted with dongle-supplied password and salt, and one sealed both ways with
 * per-session HMAC-derived keys. Encrypted payloads travel as EnvelopeV1 strings.
 */
using drateTro.Session;
using drateTro.TelerikExtensions;
using privoRo.Session;
using Newtonsoft.Json;
using System;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Text;
using System.Threading.Tasks;
using drateTro.Global;
using drateTro.GlobalPages;
using privoRo.Extras;
using privoRo.Global;

namespace drateTro.WebApi
{
    /// <summary>
    /// Common base for parsed or created envelopes. The protected constructor allows instances only
    /// through derived types, and callers tell the outcomes apart with type tests such as is
    /// InvalidEnvelope.
    /// </summary>
    public abstract class DataEnvelope
    {
        protected DataEnvelope() { }
    }

    /// <summary>
    /// Carries no data. Read and Create return it instead of an envelope when the input lacks the
    /// required parts.
    /// </summary>
    public sealed class InvalidEnvelope : DataEnvelope
    {
        public InvalidEnvelope()
        {
        }
    }

    /// <summary>
    /// Holds the parts of one AES-GCM result. The constructor is private, so instances come only
    /// from Read or Create, which set the private setters through object initializers.
    /// </summary>
    public sealed class EnvelopeV1 : DataEnvelope
    {
        private EnvelopeV1()
        {
        }

        /// <summary>
        /// Fixed tag written as the first colon-separated field; Read accepts only strings starting
        /// with v1:.
        /// </summary>
        public string Version => "v1";

        public byte[] Nonce { get; private set; }
        public byte[] Tag { get; private set; }
        public byte[] Ciphertext { get; private set; }
        /// <summary>
        /// Additional authenticated data. Read and the password-based encrypt path store an empty
        /// array when there is none, and ToString then leaves it out.
        /// </summary>
        public byte[] AAD { get; private set; }

        /// <summary>
        /// Writes v1:nonce:tag:ciphertext with an optional fifth AAD field, each part Base64.
        /// Base64 has no colon, so Read can split on ':' again. Example: a 12-byte nonce gives 16
        /// characters, a 16-byte tag 24 and a 3-byte ciphertext 4, joined after v1: by colons. Any
        /// empty required part gives an empty string.
        /// </summary>
        public override string ToString()
        {
            if (string.IsNullOrEmpty(Version) || Nonce.Length == 0 || Tag.Length == 0 || Ciphertext.Length == 0)
            {
                return string.Empty;
            }

            var nonce = Convert.ToBase64String(Nonce);
            var tag = Convert.ToBase64String(Tag);
            var ciphertext = Convert.ToBase64String(Ciphertext);

            // An empty AAD leaves out the fifth field, and Read later restores it as an empty
            // array.
            if (AAD.Length != 0)
            {
                var aad = Convert.ToBase64String(AAD);
                return $"{Version}:{nonce}:{tag}:{ciphertext}:{aad}";
            }
            else
            {
                return $"{Version}:{nonce}:{tag}:{ciphertext}";
            }
        }

        /// <summary>
        /// Parses the ToString format. A missing v1: prefix or fewer than four fields gives an
        /// InvalidEnvelope. Exactly four fields means no AAD; with five or more, only the fifth is
        /// taken as AAD and any further fields are ignored. Malformed Base64 makes
        /// Convert.FromBase64String throw FormatException, which the callers in WebApiBase catch.
        /// Unlike Create, empty fields are not rejected here.
        /// </summary>
        public static DataEnvelope Read(string envelope)
        {
            if (string.IsNullOrEmpty(envelope))
            {
                return new InvalidEnvelope();
            }

            if (!envelope.StartsWith("v1:"))
            {
                return new InvalidEnvelope();
            }

            string[] parts = envelope.Split(':');

            if (parts.Length < 4)
            {
                return new InvalidEnvelope();
            }

            // Example: "v1:AAAA:BBBB:CCCC" splits into four parts, so AAD becomes an empty array
            // rather than null, and the AAD.Length checks in ToString and the decrypt calls still
            // work.
            if (parts.Length == 4)
            {
                var nonce = Convert.FromBase64String(parts[1]);
                var tag = Convert.FromBase64String(parts[2]);
                var ciphertext = Convert.FromBase64String(parts[3]);

                return new EnvelopeV1
                {
                    Nonce = nonce,
                    Tag = tag,
                    Ciphertext = ciphertext,
                    AAD = [],
                };
            }
            else
            {
                var nonce = Convert.FromBase64String(parts[1]);
                var tag = Convert.FromBase64String(parts[2]);
                var ciphertext = Convert.FromBase64String(parts[3]);
                var aad = Convert.FromBase64String(parts[4]);

                return new EnvelopeV1
                {
                    Nonce = nonce,
                    Tag = tag,
                    Ciphertext = ciphertext,
                    AAD = aad
                };
            }
        }

        /// <summary>
        /// Constructs a new envelope containing the provided nonce, tag, cipher text and AAD.
        /// </summary>
        /// <param name="nonce">A nonce for the operation.</param>
        /// <param name="tag">An authentication tag for the operation.</param>
        /// <param name="cipherText">The cipher text to store.</param>
        /// <param name="aad">Additional Authenticated Data</param>
        /// <returns>Constructed envelope.</returns>
        public static DataEnvelope Create(byte[] nonce, byte[] tag, byte[] cipherText, byte[] aad)
        {
            // Rejects an empty nonce, tag or cipher text by returning an InvalidEnvelope. The
            // arrays are stored as given, without copying, and aad may be empty.
            if (nonce.Length == 0 || tag.Length == 0 || cipherText.Length == 0)
            {
                return new InvalidEnvelope();
            }

            return new EnvelopeV1
            {
                Nonce = nonce,
                Tag = tag,
                Ciphertext = cipherText,
                AAD = aad
            };
        }
    }

    /// <summary>
    /// Hilfsklasse fuer die Session-basierte Verschluesselung.
    /// Leitet aus dem 32-Byte Master-Key session-spezifische Richtungskeys ab:
    ///   req = HMAC-SHA256(key, "v1|{id}|aesgcm" + "|key|c2s")
    ///   res = HMAC-SHA256(key, "v1|{id}|aesgcm" + "|key|s2c")
    /// </summary>
    internal static class KeyDerivation
    {
        /// <summary>
        /// The context uses the id's default text form, 36 characters with hyphens, so it is 46
        /// UTF-8 bytes; each direction appends 8 more before the HMAC. Both results are 32 bytes,
        /// the key size AES-256-GCM needs in EncryptAesGcm and DecryptAesGcm. The same master key
        /// and id always give the same pair.
        /// </summary>
        internal static (byte[] ReqKey, byte[] ResKey) DeriveDirectionalKeys(byte[] masterKey, Guid encryptionId)
        {
            var context = System.Text.Encoding.UTF8.GetBytes($"v1|{encryptionId}|aesgcm");
            var reqKey = DeriveOne(masterKey, context, "c2s");
            var resKey = DeriveOne(masterKey, context, "s2c");
            return (reqKey, resKey);
        }

        private static byte[] DeriveOne(byte[] masterKey, byte[] context, string direction)
        {
            var directionLabel = System.Text.Encoding.UTF8.GetBytes("|key|" + direction);
            using var hmac = new System.Security.Cryptography.HMACSHA256(masterKey);
            // The HMAC input is the context followed directly by the label, with no separator or
            // length prefix; for c2s that is 46 + 8 = 54 bytes.
            var input = new byte[context.Length + directionLabel.Length];
            System.Buffer.BlockCopy(context, 0, input, 0, context.Length);
            System.Buffer.BlockCopy(directionLabel, 0, input, context.Length, directionLabel.Length);
            return hmac.ComputeHash(input);
        }
    }

    /// <summary>
    /// Serializes payloads to UTF-16 JSON and seals them with AES-GCM, using a 12-byte random nonce
    /// and a 16-byte tag, in one of two modes. One mode stretches a key from password and salt with
    /// PBKDF2-SHA256. The other takes a caller-supplied key plus a direction-labelled AAD bound to
    /// the encryption id. Encryption and decryption of a pair must use the same mode and inputs.
    /// </summary>
    public static class PayloadCryptography
    {
        /// <summary>
        /// PBKDF2 iteration count shared by password-based encryption and decryption, so data
        /// sealed under one count cannot be opened with another.
        /// </summary>
        private const int Iterations = 100_000;
        /// <summary>
        /// A 32-byte derived key selects AES-256.
        /// </summary>
        private const int KeySize = 32;
        /// <summary>
        /// 12 bytes is the standard AES-GCM nonce length.
        /// </summary>
        private const int NonceSize = 12;

        public static DataEnvelope EncryptPayload<T>(T payload, byte[] password, byte[] salt)
        {
            byte[] payloadJson = SerializeAndConvertPayload(payload);

            return EncryptAesGcm(payloadJson, password, salt);
        }

        public static DataEnvelope EncryptPayload<T>(T payload, byte[] key, Guid encryptionId)
        {
            byte[] payloadJson = SerializeAndConvertPayload(payload);
            return EncryptAesGcm(payloadJson, key, encryptionId);
        }

        /// <summary>
        /// Reverses the password mode. The same PBKDF2 inputs rebuild the key, the envelope's own
        /// AAD is checked, and the plaintext is read as UTF-16 to match SerializeAndConvertPayload.
        /// </summary>
        public static T DecryptPayload<T>(EnvelopeV1 envelope, byte[] password, byte[] salt)
        {
            var payloadJson = DecryptWithAesGcm256(envelope, password, salt);
            return JsonConvert.DeserializeObject<T>(System.Text.Encoding.Unicode.GetString(payloadJson));
        }

        /// <summary>
        /// Takes the base type so Read's result can be passed straight in, and throws
        /// InvalidOperationException for anything but EnvelopeV1. The reply is checked against the
        /// "res" AAD, so it must be sealed with the same key, id and label, otherwise
        /// AesGcm.Decrypt throws.
        /// </summary>
        public static T DecryptPayload<T>(DataEnvelope envelope, byte[] key, Guid encryptionId)
        {
            if (envelope is not EnvelopeV1 envelopeV1)
                throw new System.InvalidOperationException("Unsupported envelope version");

            var payloadJson = DecryptAesGcm(envelopeV1, key, encryptionId);
            return JsonConvert.DeserializeObject<T>(System.Text.Encoding.Unicode.GetString(payloadJson));
        }

        /// <summary>
        /// Password mode: a 32-byte key is derived from password and salt on every call, AES-GCM
        /// runs without AAD, and the envelope records an empty AAD so decryption also passes none.
        /// </summary>
        private static DataEnvelope EncryptAesGcm(byte[] plainText,
                                                  byte[] password,
                                                  byte[] salt)
        {
            // generate nonce for AES GCM operation.
            // A nonce should always be randomly generated for each normal
            // encryption operation and never used more than once. This kind of
            // operation is called an AEAD operation. See NonceSize constant
            byte[] nonce = new byte[NonceSize];
            {
                // The inner block disposes the generator right after the nonce is filled. A fresh
                // random nonce is drawn on every call.
                using var rng = System.Security.Cryptography.RandomNumberGenerator.Create();
                rng.GetBytes(nonce);
            }

            // tag size must be 16 for AES GCM
            byte[] tag = new byte[16];

            // GCM output has the same length as its input, so the cipher text buffer is sized to
            // the plain text.
            byte[] cipherText = new byte[plainText.Length];
            byte[] key = new byte[KeySize];

            {
                // generate a key from the password and salt first.
                using var keyGenerator = new System.Security.Cryptography.Rfc2898DeriveBytes(
                    password,
                    salt,
                    Iterations,
                    System.Security.Cryptography.HashAlgorithmName.SHA256);
                // Each call runs 100,000 SHA-256 iterations here, which makes every password-based
                // encrypt or decrypt deliberately costly.
                key = keyGenerator.GetBytes(KeySize);

                // The algorithm class used below disposes the object implicitly
                using var aesGcm = new System.Security.Cryptography.AesGcm(key, tag.Length);
                // A null associatedData means no AAD, which matches the empty AAD array that
                // DecryptWithAesGcm256 later passes from the envelope.
                aesGcm.Encrypt(nonce, plainText, cipherText, tag, associatedData: null);
            }
            // Create returns InvalidEnvelope for an empty cipher text. Serialized JSON is at least
            // "null", 8 bytes in UTF-16, so that does not happen here.
            return EnvelopeV1.Create(nonce, tag, cipherText, []);
        }

        /// <summary>
        /// Key mode: the key is used as given, which from KeyDerivation is the 32-byte request key.
        /// The AAD binds the cipher text to the encryption id and the "req" direction, and it is
        /// also stored as the envelope's fifth field.
        /// </summary>
        private static DataEnvelope EncryptAesGcm(
            byte[] plainText,
            byte[] key,
            System.Guid encryptionId)
        {
            // generate nonce for AES GCM operation.
            byte[] nonce = new byte[NonceSize];
            {
                using var rng = System.Security.Cryptography.RandomNumberGenerator.Create();
                rng.GetBytes(nonce);
            }

            // tag size must be 16 for AES GCM
            byte[] tag = new byte[16];

            byte[] cipherText = new byte[plainText.Length];
            // Outgoing data always carries the "req" label while DecryptAesGcm expects "res", so
            // the two directions cannot be swapped under the same key and id.
            byte[] aad = BuildDirectionalAad(encryptionId, "req");

            {
                // The algorithm class used below disposes the object implicitly
                using var aesGcm = new System.Security.Cryptography.AesGcm(key, tag.Length);
                aesGcm.Encrypt(nonce, plainText, cipherText, tag, aad);
            }

            return EnvelopeV1.Create(nonce, tag, cipherText, aad);
        }

        /// <summary>
        /// Rebuilds the PBKDF2 key from password and salt and authenticates with the AAD carried in
        /// the envelope. A wrong password or salt, or any altered field, makes Decrypt throw, and
        /// the finally disposes the AesGcm either way.
        /// </summary>
        private static byte[] DecryptWithAesGcm256(EnvelopeV1 envelope,
                                                   byte[] password,
                                                   byte[] salt)
        {
            byte[] plainText = new byte[envelope.Ciphertext.Length];
            byte[] key = new byte[KeySize];

            {
                // generate a key from the password and salt first.
                using var keyGenerator = new System.Security.Cryptography.Rfc2898DeriveBytes(
                    password,
                    salt,
                    Iterations,
                    System.Security.Cryptography.HashAlgorithmName.SHA256);
                key = keyGenerator.GetBytes(KeySize);
            }
            // The algorithm class used below disposes the object implicitly
            var aesGcm = new System.Security.Cryptography.AesGcm(key, envelope.Tag.Length);
            try
            {
                // Decrypt checks the tag before writing output; on a mismatch it throws and
                // plainText is never returned.
                aesGcm.Decrypt(envelope.Nonce, envelope.Ciphertext, envelope.Tag, plainText, envelope.AAD);
                return plainText;
            }
            finally
            {
                aesGcm?.Dispose();
            }
        }

        /// <summary>
        /// Unlike the password mode, the AAD is rebuilt from the id instead of being taken from the
        /// envelope, so any AAD field in the received string plays no part.
        /// </summary>
        private static byte[] DecryptAesGcm(EnvelopeV1 envelope,
                                                byte[] key,
                                                Guid encryptionId)
        {
            var aad = BuildDirectionalAad(encryptionId, "res");
            byte[] plainText = new byte[envelope.Ciphertext.Length];

            {
                using var aesGcm = new System.Security.Cryptography.AesGcm(key, envelope.Tag.Length);

                aesGcm.Decrypt(envelope.Nonce, envelope.Ciphertext, envelope.Tag, plainText, aad);
                return plainText;
            }
        }

        /// <summary>
        /// Null members are left out of the JSON, while default values such as 0 or false are kept.
        /// Encoding.Unicode is UTF-16 little-endian with two bytes per character, so {} becomes 4
        /// bytes and a 4-byte cipher text. Both DecryptPayload overloads decode with the same
        /// encoding, so the encoding must change in all three places together.
        /// </summary>
        private static byte[] SerializeAndConvertPayload<T>(T payload)
        {
            var settings = new JsonSerializerSettings
            {
                NullValueHandling = NullValueHandling.Ignore,
                DefaultValueHandling = DefaultValueHandling.Include
            };

            var payloadJson = JsonConvert.SerializeObject(payload, settings);
            return System.Text.Encoding.Unicode.GetBytes(payloadJson);
        }

        /// <summary>
        /// Builds v1|, then the 16 raw Guid bytes, |, aesgcm|aad|, |, then the direction. With
        /// "req" that is 3 + 16 + 1 + 11 + 1 + 3 = 35 bytes: the id starts at 3, pipes sit at 19
        /// and 31 (so bytes 30 and 31 read ||), and the direction starts at 32. Here the id is
        /// binary, while KeyDerivation uses its text form, and whoever decrypts must build
        /// identical bytes.
        /// </summary>
        private static byte[] BuildDirectionalAad(Guid encryptionId, string direction)
        {
            var encryptionIdBytes = encryptionId.ToByteArray();
            var directionBytes = System.Text.Encoding.UTF8.GetBytes(direction);
            var prefixBytes = System.Text.Encoding.UTF8.GetBytes("v1|");
            var suffixBytes = System.Text.Encoding.UTF8.GetBytes("aesgcm|aad|");
            byte[] aad = new byte[prefixBytes.Length + encryptionIdBytes.Length + 1 + suffixBytes.Length + 1 + directionBytes.Length];

            System.Buffer.BlockCopy(prefixBytes, 0, aad, 0, prefixBytes.Length);
            System.Buffer.BlockCopy(encryptionIdBytes, 0, aad, prefixBytes.Length, encryptionIdBytes.Length);
            aad[prefixBytes.Length + encryptionIdBytes.Length] = (byte)'|';
            System.Buffer.BlockCopy(suffixBytes, 0, aad, prefixBytes.Length + encryptionIdBytes.Length + 1, suffixBytes.Length);
            aad[prefixBytes.Length + encryptionIdBytes.Length + 1 + suffixBytes.Length] = (byte)'|';
            System.Buffer.BlockCopy(directionBytes, 0, aad, prefixBytes.Length + encryptionIdBytes.Length + 1 + suffixBytes.Length + 1, directionBytes.Length);
            return aad;
        }
    }

    /// <summary>
    /// Posts an Ablage command to Ablage/Execute. The request is created when null and always
    /// receives the current session id and the command; the current mandant is filled in when
    /// MandantLfdNr is 0. A missing reply or one flagged IsInvalidSessionId calls
    /// CloseOnSessionExpired(true), and the result is returned anyway.
    /// </summary>
    public class WebApiAblage : WebApiBase
    {
        public static privoRo.Ablage.AblageResult Execute(privoRo.Ablage.AblageRequest.eCommand cmd, privoRo.Ablage.AblageRequest param = null)
        {
            if (param == null)
                param = new privoRo.Ablage.AblageRequest();

            param.SessionId = MySession.SessionId;
            if (param.MandantLfdNr == 0)
                param.MandantLfdNr = MySession.AktMandant.MandantLfdNr;
            param.Command = cmd;

            var result = RequestPost<privoRo.Ablage.AblageResult>("Ablage/Execute", param);
            if (result == null || result.IsInvalidSessionId)
            {
                MySession.CloseOnSessionExpired(true);
            }
            return result;
        }

    }

    /// <summary>
    /// Shared transport for the WebApi classes. Every call builds and disposes its own HttpClient,
    /// waits synchronously for the response, and turns an unsuccessful status into an empty body,
    /// which the typed helpers then fail to decode into a result.
    /// </summary>
    public class WebApiBase
    {
        /// <summary>
        /// Key passed to MyEncryptionHelper both to encrypt requests and to decrypt replies on the
        /// Stufe1 path, and to encrypt the request on the Meldavia path.
        /// </summary>
        private const string Stufe1Key = "<STUFE1_KEY_PLACEHOLDER>";

        /// <summary>
        /// Sends data as JSON and parses the body as T. If the body is empty or does not parse, the
        /// result is a new T from its parameterless constructor.
        /// </summary>
        protected static T RequestPost<T>(string url, SessionRequest data)
        {
            var jsonData = JsonConvert.SerializeObject(data);
            var result = RequestPost(url, jsonData)?.Result;
            if (result == null)
            {
                return Activator.CreateInstance<T>();
            }
            try
            {
                return JsonConvert.DeserializeObject<T>(result);
            }
            catch (Exception)
            {
                return Activator.CreateInstance<T>();
            }
        }

        /// <summary>
        /// The request is transformed by MyEncryptionHelper.EncryptStufe1 with Stufe1Key and that
        /// value is sent as JSON. The reply must be a JSON string that DecryptStufe1 turns back
        /// into T with the same key, and any decoding failure gives a new T.
        /// </summary>
        protected static T RequestPostEncryptedStufe1<T>(string url, SessionRequest data)
        {
            var dataEnc = MyEncryptionHelper.EncryptStufe1<SessionRequest>(data, Stufe1Key);
            var jsonData = JsonConvert.SerializeObject(dataEnc);
            var result = RequestPost(url, jsonData)?.Result;
            if (result == null)
            {
                return Activator.CreateInstance<T>();
            }
            try
            {
                var resultEnc = JsonConvert.DeserializeObject<string>(result);
                return MyEncryptionHelper.DecryptStufe1<T>(resultEnc, Stufe1Key);
            }
            catch (Exception)
            {
                return Activator.CreateInstance<T>();
            }
        }

        /// <summary>
        /// Request encoding is the same as on the Stufe1 path, but the reply is a SessionResultEnc.
        /// Its password and salt are decrypted through MyMeldaviaDongle and then drive the password
        /// mode of PayloadCryptography on the JsonEncrypted envelope. An unreadable envelope or any
        /// exception gives an empty SessionResult.
        /// </summary>
        protected static SessionResult RequestPostEncryptedMeldavia(string url, SessionRequest data)
        {
            var dataEnc = MyEncryptionHelper.EncryptStufe1<SessionRequest>(data, Stufe1Key);
            var jsonData = JsonConvert.SerializeObject(dataEnc);
            var result = RequestPost(url, jsonData)?.Result;
            if (result == null)
            {
                return new SessionResult();
            }
            try
            {
                var resultEnc = JsonConvert.DeserializeObject<SessionResultEnc>(result);
                var passwordBytes = MyMeldaviaDongle.Instance.DecryptRSABytes(resultEnc.PasswordEncrypted);
                var saltBytes = MyMeldaviaDongle.Instance.DecryptRSABytes(resultEnc.SaltEncrypted);
                var envelope = EnvelopeV1.Read(resultEnc.JsonEncrypted);
                // Read returns InvalidEnvelope for a missing prefix or too few fields, so the cast
                // below only ever sees an EnvelopeV1.
                if (envelope is InvalidEnvelope)
                {
                    return new SessionResult();
                }
                var resultDec = PayloadCryptography.DecryptPayload<SessionResult>((EnvelopeV1)envelope, passwordBytes, saltBytes);
                return resultDec;
            }
            catch (Exception)
            {
                return new SessionResult();
            }
        }

        /// <summary>
        /// The LohnRequest is sealed with the request key and "req" AAD, then sent along with the
        /// Session-Encryption-Id header. The reply must be a JSON string holding a v1 envelope
        /// sealed with the response key and "res" AAD. Anything that fails to parse or authenticate
        /// gives an empty LohnResult.
        /// </summary>
        protected static privoRo.Lohn.LohnResult RequestPostEncryptedSymmetrisch(string url, privoRo.Lohn.LohnRequest data, Guid encryptionId, byte[] key)
        {
            var (reqKey, resKey) = KeyDerivation.DeriveDirectionalKeys(key, encryptionId);

            var envelope = PayloadCryptography.EncryptPayload(data, reqKey, encryptionId);

            // The envelope string is serialized once more, so the body is a quoted JSON string
            // such as "v1:...:...:...:...", not a JSON object.
            var jsonData = JsonConvert.SerializeObject(envelope.ToString());
            var result = RequestPost(url, jsonData, encryptionId)?.Result;
            if (result == null)
            {
                return new privoRo.Lohn.LohnResult();
            }
            try
            {
                var resultEnvelope = EnvelopeV1.Read(JsonConvert.DeserializeObject<string>(result));
                if (resultEnvelope is InvalidEnvelope)
                {
                    return new privoRo.Lohn.LohnResult();
                }
                return PayloadCryptography.DecryptPayload<privoRo.Lohn.LohnResult>(resultEnvelope, resKey, encryptionId);
            }
            catch (Exception)
            {
                return new privoRo.Lohn.LohnResult();
            }
        }

        /// <summary>
        /// Unlike the protected overloads, the send itself sits inside the try. Network errors and
        /// unparsable replies therefore both show a translated error dialog naming the url before a
        /// new T is returned.
        /// </summary>
        public static T RequestPost<T>(string url, object data)
        {
            var jsonData = JsonConvert.SerializeObject(data);
            try
            {
                var result = RequestPost(url, jsonData)?.Result;
                return JsonConvert.DeserializeObject<T>(result);
            }
            catch (Exception ex)
            {
                DlgException.Fehler(Global.MyGlobal.GetTranslation("Global-WebVerbindungsfehler") + " " + url + ".", ex);
                return Activator.CreateInstance<T>();
            }
        }

        /// <summary>
        /// PostAsync is waited on synchronously and only the body read is awaited. A non-success
        /// status returns an empty string and drops the body already read; the client is disposed
        /// when the using ends.
        /// </summary>
        private static async Task<string> RequestPost(string url, string parameter)
        {
            var content = new StringContent(parameter,
                                            Encoding.UTF8,
                                            "application/json");

            using (var client = CreateClient())
            {
                HttpResponseMessage response = client.PostAsync(url, content).Result;
                string result = await response.Content.ReadAsStringAsync();

                if (!response.IsSuccessStatusCode)
                {
                    return "";
                }

                return result;
            }
        }

        /// <summary>
        /// Same as the overload above, plus a Session-Encryption-Id header that carries the id in
        /// its default text form.
        /// </summary>
        private static async Task<string> RequestPost(string url, string parameter, Guid encryptionId)
        {
            var content = new StringContent(parameter,
                                            Encoding.UTF8,
                                            "application/json");

            using (var client = CreateClient())
            {
                client.DefaultRequestHeaders.Add("Session-Encryption-Id", encryptionId.ToString());
                HttpResponseMessage response = client.PostAsync(url, content).Result;
                string result = await response.Content.ReadAsStringAsync();

                if (!response.IsSuccessStatusCode)
                {
                    return "";
                }
                return result;
            }
        }

        /// <summary>
        /// A new client is created for each request, with the session's base address, a 300-second
        /// timeout and an Accept header of application/json only. Relative urls such as
        /// Lohn/ExecuteEncryptedV2 resolve against that base address.
        /// </summary>
        private static HttpClient CreateClient()
        {
            var client = new HttpClient()
            {
                BaseAddress = new Uri(MySession.GetWebApiBaseAdresse),
                //ACHTUNG: Das könnte unter ungünstigen Umständen zu Deadlock führen (siehe Diskussion zu HttpClient Timeout)
                Timeout = TimeSpan.FromSeconds(300),

            };

            client.DefaultRequestHeaders.Accept.Clear();
            client.DefaultRequestHeaders.Accept.Add(new MediaTypeWithQualityHeaderValue("application/json"));

            return client;
        }
    }

    /// <summary>
    /// Same pattern as WebApiAblage, but sends Dms request and result types to Dms/Execute.
    /// </summary>
    public class WebApiDms : WebApiBase
    {
        public static privoRo.Dms.DmsResult Execute(privoRo.Dms.DmsRequest.eCommand cmd, privoRo.Dms.DmsRequest param = null)
        {
            if (param == null)
                param = new privoRo.Dms.DmsRequest();
            param.SessionId = MySession.SessionId;
            if (param.MandantLfdNr == 0)
                param.MandantLfdNr = MySession.AktMandant.MandantLfdNr;
            param.Command = cmd;

            var result = RequestPost<privoRo.Dms.DmsResult>("Dms/Execute", param);
            if (result == null || result.IsInvalidSessionId)
            {
                MySession.CloseOnSessionExpired(true);
            }
            return result;
        }

    }

    /// <summary>
    /// Three ways to reach Extras/Execute, which differ in how much session state they add and how
    /// they react to a missing reply.
    /// </summary>
    public class WebApiExtras : WebApiBase
    {
        public static privoRo.Extras.ExtrasResult Execute(privoRo.Extras.ExtrasRequest.eCommand cmd, privoRo.Extras.ExtrasRequest param = null)
        {
            if (param == null)
                param = new privoRo.Extras.ExtrasRequest();

            param.SessionId = MySession.SessionId;
            if (param.MandantLfdNr == 0)
                param.MandantLfdNr = MySession.AktMandant.MandantLfdNr;
            param.Command = cmd;

            var result = RequestPost<privoRo.Extras.ExtrasResult>("Extras/Execute", param);
            if (result == null || result.IsInvalidSessionId)
            {
                MySession.CloseOnSessionExpired(true);
            }
            return result;
        }

        /// <summary>
        /// For calls made without a session: no session id or mandant is filled in, and a null
        /// reply calls CloseOnSessionExpired(false) rather than true.
        /// </summary>
        public static privoRo.Extras.ExtrasResult ExecuteNoSession(privoRo.Extras.ExtrasRequest.eCommand cmd, privoRo.Extras.ExtrasRequest param = null)
        {
            if (param == null)
                param = new privoRo.Extras.ExtrasRequest();
            param.Command = cmd;

            var result = RequestPost<privoRo.Extras.ExtrasResult>("Extras/Execute", param);
            if (result == null)
            {
                MySession.CloseOnSessionExpired(false);
            }
            return result;
        }

        /// <summary>
        /// Fixes the command to RegisterZugriffLogin and returns the reply as it comes, without
        /// session fields and without reacting to a null or invalid-session result.
        /// </summary>
        public static privoRo.Extras.ExtrasResult RegisterZugriffLogin( privoRo.Extras.ExtrasRequest param = null)
        {
            if (param == null)
                param = new privoRo.Extras.ExtrasRequest();
            param.Command = privoRo.Extras.ExtrasRequest.eCommand.RegisterZugriffLogin;
            return RequestPost<privoRo.Extras.ExtrasResult>("Extras/Execute", param);
        }

    }

    /// <summary>
    /// Same pattern as WebApiAblage, for Fibu/Execute.
    /// </summary>
    public class WebApiFibu : WebApiBase
    {
        public static privoRo.Fibu.FibuResult Execute(privoRo.Fibu.FibuRequest.eCommand cmd, privoRo.Fibu.FibuRequest param = null)
        {
            if (param == null)
                param = new privoRo.Fibu.FibuRequest();

            param.SessionId = MySession.SessionId;
            if (param.MandantLfdNr == 0)
                param.MandantLfdNr = MySession.AktMandant.MandantLfdNr;
            param.Command = cmd;

            var result = RequestPost<privoRo.Fibu.FibuResult>("Fibu/Execute", param);
            if (result == null || result.IsInvalidSessionId)
            {
                MySession.CloseOnSessionExpired(true);
            }
            return result;
        }

    }

    public class WebApiLohn : WebApiBase
    {
        /// <summary>
        /// Unlike the other Execute methods, param must not be null, and the call goes through the
        /// symmetric encrypted path with the session's EncryptionId and EncryptionKey. A standard
        /// language is replaced by the global one, and a missing current mandant leaves
        /// MandantLfdNr at 0. Three error codes raise an alert; AlertAsync is not awaited, so the
        /// result returns while the message may still be showing.
        /// </summary>
        public static privoRo.Lohn.LohnResult Execute(privoRo.Lohn.LohnRequestXamarin.eCommand cmd, privoRo.Lohn.LohnRequest param)
        {
            var encryptionId = MySession.EncryptionId;
            var key = MySession.EncryptionKey;
            param.Command = cmd;
            param.SessionId = MySession.SessionId;
            if (param.Sprache == privoRo.Global.MyGlobal.eSprache.standard)
                param.Sprache = Global.MyGlobal.Sprache;
            if (param.MandantLfdNr == 0)
                param.MandantLfdNr = MySession.AktMandant?.MandantLfdNr ?? 0;
            var result = RequestPostEncryptedSymmetrisch("Lohn/ExecuteEncryptedV2", param, encryptionId, key);
            if (result == null || result.IsInvalidSessionId)
            {
                MySession.CloseOnSessionExpired(true);
            }
            if (result.Fehlermeldung == privoRo.Lohn.LohnResultXamarin.eFehlermeldung.KeinZugriff)
            {
                MyRadWindow.AlertAsync($"Zugriffsrechtefehler bei {cmd.ToString()}.\r\nBitte dem Programmhersteller melden.");
            }
            if (result.Fehlermeldung == privoRo.Lohn.LohnResultXamarin.eFehlermeldung.SpeicherplatzUeberschritten)
            {
                MyRadWindow.AlertAsync($"Speicherplatzüberschreitung bei {cmd.ToString()}.\r\nBitte beim Programmhersteller melden.");
            }
            if (result.Fehlermeldung == privoRo.Lohn.LohnResultXamarin.eFehlermeldung.StammdatenSeiteFamilieCacheNichtVorhanden)
            {
                MyRadWindow.AlertAsync($"Die Daten konnten nicht gespeichert werden, weil die Seite nicht aktuell geladen war.\r\nBitte laden Sie die Personalakte neu und versuchen Sie es erneut.");
            }
            return result;
        }

        /// <summary>
        /// The typed forms of Execute: the same request, with the answer given as the caller's
        /// result type.
        /// </summary>
        public static TResult Execute<TResult>(privoRo.Lohn.LohnRequestXamarin.eCommand cmd, privoRo.Lohn.LohnRequest param) where TResult : privoRo.Lohn.LohnResult
        {
            // The cast throws InvalidCastException unless the object that Execute returns is a
            // TResult at runtime.
            return (TResult)Execute(cmd, param);
        }

        /// <summary>
        /// Lets the caller name a derived request type, which is passed on unchanged as a
        /// LohnRequest.
        /// </summary>
        public static TResult Execute<TRequest, TResult>(privoRo.Lohn.LohnRequestXamarin.eCommand cmd, TRequest param) where TRequest : privoRo.Lohn.LohnRequest where TResult : privoRo.Lohn.LohnResult
        {
            return (TResult)Execute(cmd, param);
        }

    }

    /// <summary>
    /// Session-level calls. Logins, session logging and password resets use the Stufe1 encrypted
    /// path, and the dongle login uses the Meldavia path.
    /// </summary>
    public class WebApiSession : WebApiBase
    {
        /// <summary>
        /// Sends the user name, the password and the assembly file version; the SessionResult comes
        /// back decoded, or empty on failure.
        /// </summary>
        public static privoRo.Session.SessionResult Login(string user, string password)
        {
            var requestData = new SessionRequest();
            requestData.User = user;
            requestData.Password = password;
            requestData.Version = GetFileVersion();

            return RequestPostEncryptedStufe1<SessionResult>("Session/LoginEncrypted", requestData);

        }

        /// <summary>
        /// Same fields as Login plus the given login session id, posted to the SMS login endpoint.
        /// </summary>
        public static privoRo.Session.SessionResult LoginSms(string user, string password, Guid loginSessionId)
        {
            var requestData = new SessionRequest();
            requestData.User = user;
            requestData.Password = password;
            requestData.SessionId = loginSessionId;
            requestData.Version = GetFileVersion();

            return RequestPostEncryptedStufe1<SessionResult>("Session/LoginSmsEncrypted", requestData);
        }

        /// <summary>
        /// Identifies the client by the dongle serial alone. MyMeldaviaDongle.DecryptGuid is called
        /// on the reply before it is returned, including when the reply is an empty SessionResult.
        /// </summary>
        public static privoRo.Session.SessionResult LoginCryptobox()
        {
            var requestData = new SessionRequest();
            requestData.CryptoboxSerial = Global.MyMeldaviaDongle.Serial;
            requestData.Version = GetFileVersion();

            var result = RequestPostEncryptedMeldavia("Session/LoginCryptoboxEncrypted", requestData);
            MyMeldaviaDongle.DecryptGuid(result);
            return result;
        }

        /// <summary>
        /// Reports environment details for the current session: the file version, the .NET
        /// Framework release number, the OS version with " (x64)" appended on a 64-bit OS, and the
        /// web API base address in use.
        /// </summary>
        public static privoRo.Session.SessionResult LogSessionData()
        {
            var requestData = new SessionRequest();
            requestData.SessionId = MySession.SessionId;
            requestData.Version = GetFileVersion();
            requestData.VersionFrameworkBuild = GetVersionFrameworkBuild();
            requestData.VersionOs = Environment.OSVersion.VersionString + (Environment.Is64BitOperatingSystem ? " (x64)" : "");
            requestData.VersionConnection = MySession.GetWebApiBaseAdresse;

            return RequestPostEncryptedStufe1<SessionResult>("Session/LogSessionDataEncrypted", requestData);
        }

        /// <summary>
        /// First of two reset calls; it sends only user and password, with no version.
        /// </summary>
        public static SessionResult ResetTotpPassword1(string user, string password)
        {
            var requestData = new SessionRequest();
            requestData.User = user;
            requestData.Password = password;

            return RequestPostEncryptedStufe1<SessionResult>("Session/ResetTotpPassword1Encrypted", requestData);
        }

        /// <summary>
        /// The second reset call adds a session id and the second factor to user and password.
        /// </summary>
        public static SessionResult ResetTotpPassword2(Guid sessionId, string user, string password, string zweiterFaktor)
        {
            var requestData = new SessionRequest();
            requestData.SessionId = sessionId;
            requestData.User = user;
            requestData.Password = password;
            requestData.ZweiterFaktor = zweiterFaktor;

            return RequestPostEncryptedStufe1<SessionResult>("Session/ResetTotpPassword2Encrypted", requestData);
        }

        /// <summary>
        /// Reads the file version resource of the executing assembly; FileVersion is null when the
        /// file carries no version information.
        /// </summary>
        private static string GetFileVersion()
        {
            System.Diagnostics.FileVersionInfo fvi = System.Diagnostics.FileVersionInfo.GetVersionInfo(System.Reflection.Assembly.GetExecutingAssembly().Location);
            return fvi.FileVersion;
        }

        /// <summary>
        /// GetVersionFrameworkBuild
        /// https://stackoverflow.com/questions/3487152/c-sharp-get-net-version
        /// </summary>
        public static int GetVersionFrameworkBuild()
        {
            // Reads the Release DWORD under the NDP v4 Full key in the 32-bit registry view and
            // returns it unchanged; 0 means the key or value is missing.
            using (Microsoft.Win32.RegistryKey ndpKey = Microsoft.Win32.RegistryKey.OpenBaseKey(Microsoft.Win32.RegistryHive.LocalMachine, Microsoft.Win32.RegistryView.Registry32).OpenSubKey("SOFTWARE\\Microsoft\\NET Framework Setup\\NDP\\v4\\Full\\"))
            {
                if (ndpKey != null && ndpKey.GetValue("Release") != null)
                {
                    return (int)ndpKey.GetValue("Release");
                }
            }
            return 0;
        }
    }

}
