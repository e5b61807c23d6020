/*
 * Wraps a hardware crypto box that decrypts RSA-encrypted data, notably the session id in a
 * SessionResult. A lazily created singleton scans the local boxes once. It remembers the serial
 * and the 1-based index of the last box that has the expected developer id and the directory box
 * type; an index of zero means none was found. On each call the decrypt methods open that box by
 * index, log in with a user password, decrypt with exchange-key slot 0 and log out. The static
 * properties report presence and serial from that single scan.
 */
using CBIOS4NET;
using privoRo.Session;
using System;
using System.Security.Cryptography;
using System.Text;
using System.Windows;

namespace drateTro.Global
{
    public class MyMeldaviaDongle
    {
        private static MyMeldaviaDongle _myDongle;
        private CryptoboxManager _cbManager;
        private int _cryptoboxPos;
        private ushort _appID;
        private int _developerID;
        private string _cryptoboxPassword;
        private byte[] _serial;

        private MyMeldaviaDongle()
        {
            _cryptoboxPos = 0;
            _serial = null;
            _appID = 100;
            _developerID = 66530;
            _cryptoboxPassword = "CRYPTOBOX_PASSWORD_PLACEHOLDER";

            _cbManager = new LocalCBManager();
            try
            {
                var boxes = _cbManager.ScanBoxes();
                // If several boxes match, the loop keeps the last one.
                for (int i = 0; i < boxes.Length; i++)
                {
                    if ((boxes[i] != null) && (boxes[i].DeveloperID == _developerID) && (boxes[i].BoxType == BoxTypeInfo.Dir))
                    {
                        _serial = boxes[i].SerialNumber;
                        // Stored as i + 1 so that 0 can mean no dongle; OpenByIndex receives this
                        // 1-based value.
                        _cryptoboxPos = i + 1;
                    }
                }
            }
            catch (Exception e)
            {
                // A scan failure is shown in a message box, and the instance is still created.
                MessageBox.Show("Fehler bei der Initialisierung vom Meldavia Dongle: " + e.GetString());
            }

        }
        /// <summary>
        /// The first access runs the constructor, so the box scan and any error message happen
        /// during that call.
        /// </summary>
        public static MyMeldaviaDongle Instance
        {
            get
            {
                if (_myDongle == null)
                {
                    _myDongle = new MyMeldaviaDongle();
                }
                return _myDongle;
            }
        }

        /// <summary>
        /// Any failure ends with an empty session id and InvalidPassword. That covers no dongle
        /// (the empty string makes the Guid parse throw), bad Base64 and decrypt errors.
        /// </summary>
        public static void DecryptGuid(SessionResult data)
        {
            try
            {
                string s = Instance.DecryptRSAString(data.EncryptedSessionId);
                data.SessionId = new Guid(s);
            }
            catch
            {
                data.SessionId = Guid.Empty;
                data.ErrorCode = SessionResult.eErrorCode.InvalidPassword;
            }
        }

        string DecryptRSAString(string cipherText)
        {
            if (_cryptoboxPos < 1)
                return "";

            byte[] cipherData = Convert.FromBase64String(cipherText);
            var _cb = (CBU2Cryptobox)_cbManager.OpenByIndex(_cryptoboxPos, _appID);
            _cb.Login(CryptoboxLoginType.UserWithPassword, _cryptoboxPassword);

            var x = _cb.CBU2_DecryptRSA(0, CBU2RSAKeyMode.ExchangeKey, cipherData);

            _cb.Logout();
            // The plaintext bytes are read as UTF-16 text.
            return Encoding.Unicode.GetString(x);
        }

        /// <summary>
        /// Same sequence as DecryptRSAString, but returns the raw bytes, or null when no matching
        /// box was found.
        /// </summary>
        public byte[] DecryptRSABytes(string cipherText)
        {
            if (_cryptoboxPos < 1)
                return null;

            byte[] cipherData = Convert.FromBase64String(cipherText);
            var _cb = (CBU2Cryptobox)_cbManager.OpenByIndex(_cryptoboxPos, _appID);
            _cb.Login(CryptoboxLoginType.UserWithPassword, _cryptoboxPassword);

            byte[] x = _cb.CBU2_DecryptRSA(0, CBU2RSAKeyMode.ExchangeKey, cipherData);

            _cb.Logout();
            return x;
        }
        public static bool IsDonglePresent
        {
            get
            {
                return (Instance._cryptoboxPos > 0);
            }
        }

        /// <summary>
        /// Uses the same test as IsDonglePresent.
        /// </summary>
        public static bool UseDongleForLogin
        {
            get
            {
                return (Instance._cryptoboxPos > 0);
            }
        }

        /// <summary>
        /// Base64 of the stored serial, or an empty string when no matching box was found.
        /// </summary>
        public static string Serial
        {
            get
            {
                if (Instance._serial != null)
                    return Convert.ToBase64String(Instance._serial);
                else
                    return "";
            }
        }
    }
}
