using System.Windows;
using System.Windows.Input;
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

		/// <summary>
		/// Runs the command held in the element's Tag once, with the loaded element as its parameter,
		/// so a wizard page takes up its alert bar or the grid it fills.
		/// </summary>
		private void CommandControl_Loaded(object sender, RoutedEventArgs e)
		{
			FrameworkElement element = sender as FrameworkElement;
			ICommand command = element?.Tag as ICommand;
			if (command != null && command.CanExecute(element))
			{
				element.Loaded -= CommandControl_Loaded;
				command.Execute(element);
			}
		}


	}
}
