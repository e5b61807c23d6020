/*
 * A dialog that restarts onboarding for an employee through
 * ModelPersonalakteMitarbeiteronboardingNeustarten. The constructor registers the model as the
 * background model and hands over the busy indicator before any work runs. Loading triggers the
 * RefreshChildPage action, and Start triggers the Save action through the same RefreshData path.
 */
using drateTro.Global;
using drateTro.GlobalPages;
using drateTro.LohnPersonalakteModel;
using drateTro.LohnPersonalakteModel.Onboarding;
using drateTro.TelerikExtensions;
using System.Windows;

namespace drateTro.LohnPersonalaktePages.Onboarding
{
	/// <summary>
	/// Interaction logic for DlgLohnPersonalakteMitarbeiterOnboardingNeustarten.xaml
	/// </summary>
	public partial class DlgLohnPersonalakteMitarbeiterOnboardingNeustarten
	{
		public ModelPersonalakteMitarbeiteronboardingNeustarten MainModel { get; set; }

		public DlgLohnPersonalakteMitarbeiterOnboardingNeustarten()
		{
			MainModel = new ModelPersonalakteMitarbeiteronboardingNeustarten();
			// The model is registered as the background model before InitializeComponent, so it is
			// in place before the XAML is built.
			_backgroundModel = MainModel;
			InitializeComponent();
			WindowBaseShadowEx.SetIsShadow(this, true);
			MainModel.ParentPage = this;


			_myBusyIndicator = MyBusyIndicator;

			DataContext = MainModel;
			Loaded += DlgLohnPersonalakteMitarbeiterOnboardingNeustarten_Loaded;
		}

		private void DlgLohnPersonalakteMitarbeiterOnboardingNeustarten_Loaded(object sender, RoutedEventArgs e)
		{
			RefreshData(MyPageBackgroundWorker.eAction.RefreshChildPage);
		}

		private void BtnClose_Click(object sender, RoutedEventArgs e)
		{
			DialogResult = false;
			Close();
		}

		private void BtnStart_Click(object sender, RoutedEventArgs e)
		{
			// Disabled before the save starts so repeated clicks cannot queue a second Save; this
			// handler never re-enables it.
			BtnStart.IsEnabled = false;
			RefreshData(MyPageBackgroundWorker.eAction.Save);
		}
	}
}
