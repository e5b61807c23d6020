// Stand-in for VintaSoft Barcode .NET (Vintasoft.Barcode.SymbologySubsets): the QR-based subsets that a reader may be asked for.
namespace Vintasoft.Barcode.SymbologySubsets
{
    public class BarcodeSymbologySubset
    {
        internal BarcodeSymbologySubset(string name, BarcodeType baseType)
        {
            Name = name;
            BaseType = baseType;
        }

        public string Name { get; }
        /// <summary>The symbology whose symbols carry this subset.</summary>
        public BarcodeType BaseType { get; }

        public override string ToString() => Name;
    }

    public static class BarcodeSymbologySubsets
    {
        public static readonly BarcodeSymbologySubset XFACompressedQRCode = new BarcodeSymbologySubset("XFA compressed QR Code", BarcodeType.QR);
        public static readonly BarcodeSymbologySubset GS1QR = new BarcodeSymbologySubset("GS1 QR", BarcodeType.QR);
        public static readonly BarcodeSymbologySubset GS1DigitalLinkQR = new BarcodeSymbologySubset("GS1 Digital Link QR", BarcodeType.QR);
        public static readonly BarcodeSymbologySubset SwissQRCode = new BarcodeSymbologySubset("Swiss QR Code", BarcodeType.QR);
    }
}
