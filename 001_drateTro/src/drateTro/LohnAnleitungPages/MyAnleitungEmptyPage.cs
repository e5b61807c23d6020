/*
 * Placeholder page that, once loaded, hides the Print and Save toolbar buttons; MainPage must be
 * set by then.
 */
using System.Windows;

namespace drateTro.LohnAnleitungPages {
	public class MyAnleitungEmptyPage: MyAnleitungBasePage {
		public MyAnleitungEmptyPage() {
			Loaded += MyAnleitungEmptyPage_Loaded;
		}

		private void MyAnleitungEmptyPage_Loaded(object sender, RoutedEventArgs e) {
			MainPage.ToolbarItems.BtnPrint.Visibility = Visibility.Collapsed;
			MainPage.ToolbarItems.BtnSave.Visibility = Visibility.Collapsed;
		}
	}
}
