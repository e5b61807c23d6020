/*
 * Task overview page whose state lives in ModelPersonalakteAufgabenUebersicht, held in the private
 * _model property. The model is the binding context and supplies TableAufgaben to the grid.
 * Loading logs a tracking event and calls the model's OnLoad, and confirmed grid filters are
 * passed on to the model.
 */
using drateTro.Global;
using drateTro.GlobalPages;
using drateTro.LohnPersonalakteModel;
using drateTro.UserControls;
using System.Windows;
using System.Windows.Controls;

namespace drateTro.LohnPersonalaktePages
{
	public partial class PageLohnPersonalakteAufgabenUebersicht : MyPagePersonalakte
	{
		public PageLohnPersonalakteAufgabenUebersicht()
		{
			_model = new ModelPersonalakteAufgabenUebersicht();

			InitializeComponent();
			_model.ParentPage = this;

			DataContext = _model;
			GridAufgaben.ItemsSource = _model.TableAufgaben;

			Loaded += PageLohnPersonalakteAufgabenUebersicht_Loaded;
		}

		private void PageLohnPersonalakteAufgabenUebersicht_Loaded(object sender, System.Windows.RoutedEventArgs e)
		{
			MyTracking.TrackFeature("Lohn.Personalakte.AufgabenUebersicht");
			// WPF can raise Loaded more than once, for example when the page re-enters the visual
			// tree, so OnLoad may run again.
			_model.OnLoad();
		}

		private void OnErledigteAufgaben_Click(object sender, RoutedEventArgs e)
		{
		}

		private void MyBridalorGridFilterLookup_OnConfirm(object sender, RoutedEventArgs e)
		{
			// Confirmations from any sender other than a MyBridalorGridFilterLookup are ignored.
			if (sender is not MyBridalorGridFilterLookup filter)
			{
				return;
			}
			_model?.OnFilterUpdated(filter);
		}

		private ModelPersonalakteAufgabenUebersicht _model { get; set; }
	}
}
