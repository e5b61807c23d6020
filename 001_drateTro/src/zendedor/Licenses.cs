/*
 * Registers license codes for the scanning, barcode and GdPicture libraries and keeps one static
 * flag per registration for other code to query. Each flag stays false until its own method runs.
 * The GdPicture14 flag is the result returned by RegisterKEY.
 */
#region using ...
#endregion

namespace zendedor
{
	/// <summary>
	/// registration of the licensed third party components
	/// </summary>
	public static class Licenses
	{
		#region public properties
		public static bool IsVintasoftTwainRegistered { get; private set; }
		public static bool IsVintasoftBarcodeReaderRegistered { get; private set; }
		public static bool IsVintasoftBarcodeWriterRegistered { get; private set; }
		public static bool IsGdPicture14Registered { get; private set; }
		#endregion


		#region public functions
		public static void RegisterVintasoftTwainLicence(string user, string email, string regCode)
		{
			Vintasoft.WpfTwain.TwainGlobalSettings.Register(user, email, regCode);
			// The flag records only whether a non-blank code was passed; it does not come from the
			// Register call, and the same holds for the two barcode methods.
			IsVintasoftTwainRegistered = !string.IsNullOrWhiteSpace(regCode);
		}

		public static void RegisterVintasoftBarcodeReaderLicence(string user, string email, string regCode)
		{
			Vintasoft.Barcode.BarcodeGlobalSettings.RegisterBarcodeReader(user, email, regCode);
			IsVintasoftBarcodeReaderRegistered = !string.IsNullOrWhiteSpace(regCode);
		}

		public static void RegisterVintasoftBarcodeWriterLicence(string user, string email, string regCode)
		{
			Vintasoft.Barcode.BarcodeGlobalSettings.RegisterBarcodeWriter(user, email, regCode);
			IsVintasoftBarcodeWriterRegistered = !string.IsNullOrWhiteSpace(regCode);
		}

		public static void RegisterGdPicture14(string licenseKey)
		{
			IsGdPicture14Registered = new GdPicture14.LicenseManager().RegisterKEY(licenseKey);
		}
		#endregion
	}
}
