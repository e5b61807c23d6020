/*
 * A dialog that offers to send the onboarding registration by SMS or by barcode for the model's
 * current employee. Which buttons appear is decided once in the constructor from the template
 * flags and the employee data. Each button calls the matching send method on the model and then
 * closes the dialog.
 */
using System;
using System.Windows;

namespace drateTro.LohnPersonalaktePages.Onboarding
{
	/// <summary>
	/// Interaction logic for DlgLohnPersonalakteNeuerMitarbeiterRegistrierung.xaml
	/// </summary>
	public partial class DlgLohnPersonalakteNeuerMitarbeiterRegistrierung
	{
		private LohnPersonalakteModel.Onboarding.IModelPersonalakteOnboardingBase _model {  get; set;  }

		/// <summary>
		/// Returns 0 when the model or its current employee is null.
		/// </summary>
		public int InternetMandantLohnMitarbeiterLfdNr => _model?.AktMitarbeiter?.FkInternetMandantLohnMitarbeiterLfdNr ?? 0;

		public DlgLohnPersonalakteNeuerMitarbeiterRegistrierung(LohnPersonalakteModel.Onboarding.IModelPersonalakteOnboardingBase model)
		{
			_model = model;

			InitializeComponent();
			DataContext = _model;

			bool   isEinstellung   = _model.IsNeueinstellung;
			// Sonderfall einstellung, evt. ist dieses Feature noch nicht so rund, strikteste anforderungen, dann den button "per sms..." nicht mehr anzeigen
			bool   regSms   = _model.AktTemplate.IsRegistrierungSmsAnzeigen && !string.IsNullOrWhiteSpace(_model.AktMitarbeiter.Handynummer) && _model.AktMitarbeiter.Geburtsdatum > DateTime.MinValue && isEinstellung;
			bool   regBarcode   = _model.AktTemplate.IsRegistrierungBarcodeAnzeigen;

			PbSms.Visibility      = regSms ? Visibility.Visible : Visibility.Collapsed;
			PbBarcode.Visibility   = regBarcode ? Visibility.Visible : Visibility.Collapsed;
		}

		private void OnSmsClick(object sender, RoutedEventArgs e)
		{
			// The SMS path passes false, while the barcode path for a new hire passes true.
			_model.RegistrierungSenden(false);
			Close();
		}

		private void OnBarcodeClick(object sender, RoutedEventArgs e)
		{
			// For a re-entry the barcode uses its own send method; the boolean overload is used
			// only for a new hire.
			if (_model.IsNeueinstellung)
			{
				_model.RegistrierungSenden(true);
			}
			else
			{
				_model.RegistrierungWiedereintrittSenden();
			}

			Close();
		}

		private void OnAbbrechenClick(object sender, RoutedEventArgs e)
		{
			Close();
		}
	}
}
