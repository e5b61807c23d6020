/*
 * Page showing Anleitung documents. It creates its ModelAnleitungDokumente and sets itself as the
 * model's ParentPage after InitializeComponent. When loaded it records a tracking feature and
 * shows the Print, PDF and clipboard buttons, which the model hides again in OnPageExit.
 */
using System.Windows;
using System.Windows.Controls;
using drateTro.Global;
using drateTro.GlobalPages;
using drateTro.LohnAnleitungModel;

namespace drateTro.LohnAnleitungPages {
	/// <summary>
	/// Interaktionslogik für PageLohnAnleitungDokumente.xaml
	/// </summary>
	public partial class PageLohnAnleitungDokumente: MyAnleitungBasePage {
		public PageLohnAnleitungDokumente() {
			ModelAnleitungDokumente modelDokumente = new ModelAnleitungDokumente();
			Model = modelDokumente;
			InitializeComponent();
			modelDokumente.ParentPage = this;
			this.Loaded += PageLohnAnleitungDokumente_Loaded;
		}

		private void PageLohnAnleitungDokumente_Loaded(object sender, RoutedEventArgs e) {
			MyTracking.TrackFeature("Lohn.Anleitung.Dokumente");
			MainPage.ToolbarItems.BtnPrint.Visibility = Visibility.Visible;
			MainPage.ToolbarItems.BtnSavePdf.Visibility = Visibility.Visible;
			MainPage.ToolbarItems.BtnClipboardCopy.Visibility = Visibility.Visible;

		}
	}
}
