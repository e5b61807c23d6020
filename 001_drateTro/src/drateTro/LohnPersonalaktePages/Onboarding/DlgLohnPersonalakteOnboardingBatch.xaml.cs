using System.Windows;
using ReactiveUI;
using drateTro.GlobalPages;
using drateTro.LohnPersonalakteModel.Onboarding;
using drateTro.TelerikExtensions;

namespace drateTro.LohnPersonalaktePages.Onboarding
{
	/// <summary>
	/// Interaction logic for DlgLohnPersonalakteOnboardingBatch.xaml
	/// </summary>
	public partial class DlgLohnPersonalakteOnboardingBatch
	{
		public ReactiveCommand<ReactiveUI.Primitives.RxVoid, ReactiveUI.Primitives.RxVoid> CommandCancel { get; }        
		public  ModelPersonalakteOnboardingBatch      MainModel               {  get; set;  }

		public DlgLohnPersonalakteOnboardingBatch()
		{
			MainModel = new ModelPersonalakteOnboardingBatch();
			// DataContext is set before InitializeComponent, so the XAML bindings resolve against
			// MainModel from the start.
			DataContext = MainModel;
			MainModel.ParentPage = this;
			
			InitializeComponent();

			WindowBaseShadowEx.SetIsShadow(this, true);
			_myBusyIndicator = MyBusyIndicator;

			//Reactive Commands
			CommandCancel = ReactiveCommand.Create(() =>
			{
				Close();
			});
		}

		private void BtnCancel_Click(object sender, RoutedEventArgs e)
		{
			Close();
		}


	}
}
