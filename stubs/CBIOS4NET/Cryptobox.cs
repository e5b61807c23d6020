// Stand-in for the CBIOS4NET crypto dongle library: no box is ever found, so no login or decryption succeeds.
using System;

namespace CBIOS4NET
{
    public enum BoxTypeInfo { Dir }

    public enum CryptoboxLoginType { UserWithPassword }

    public enum CBU2RSAKeyMode { ExchangeKey }

    /// <summary>What a scan tells about one box.</summary>
    public class CryptoboxInfo
    {
        public int DeveloperID { get; }
        public BoxTypeInfo BoxType { get; }
        public byte[] SerialNumber { get; }
    }

    public class Cryptobox
    {
        internal Cryptobox() { }
    }

    /// <summary>A box of the CBU2 kind; none exists here, so each call refuses.</summary>
    public class CBU2Cryptobox : Cryptobox
    {
        internal CBU2Cryptobox() { }

        public void Login(CryptoboxLoginType loginType, string password) =>
            throw new InvalidOperationException("No crypto box is connected.");

        public byte[] CBU2_DecryptRSA(int keyIndex, CBU2RSAKeyMode keyMode, byte[] cipherData) =>
            throw new InvalidOperationException("No crypto box is connected.");

        public void Logout() { }
    }

    public abstract class CryptoboxManager
    {
        /// <summary>The boxes that are connected.</summary>
        public abstract CryptoboxInfo[] ScanBoxes();

        /// <summary>Opens the box at the one-based index of the last scan.</summary>
        public abstract Cryptobox OpenByIndex(int index, ushort appID);
    }

    /// <summary>The boxes on this computer's ports: there are none.</summary>
    public class LocalCBManager : CryptoboxManager
    {
        public override CryptoboxInfo[] ScanBoxes() => Array.Empty<CryptoboxInfo>();

        public override Cryptobox OpenByIndex(int index, ushort appID) =>
            throw new ArgumentOutOfRangeException(nameof(index), "No crypto box at this index.");
    }
}
