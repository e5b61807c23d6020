/*
 * Opens a fixed 600 by 900 window owned by the main window. It builds its own
 * ModelPersonalakteAntragFehlzeitEditNeu from the line number passed in, with -1 as the model's
 * second argument. The model's form table is handed to the uxEau control, and details load through
 * the background worker once the window is shown.
 */
using drateTro.Global;
using drateTro.GlobalPages;
using drateTro.LohnPersonalakteModel;
using drateTro.TelerikExtensions;
using drateTro.UserControls;
using privoRo;
using System.Windows;
using System.Windows.Controls;
using static drateTro.GlobalPages.MyPageBackgroundWorker;

namespace drateTro.LohnPersonalaktePages
{
    public partial class DlgPersonalakteAntragFehlzeitEditNeu :MyRadWindowBase
    {
        public ModelPersonalakteAntragFehlzeitEditNeu _model { get; set; }

        public DlgPersonalakteAntragFehlzeitEditNeu(int fehlzeitenArbeitsunfaehigZeileLfdNr)
        {
            // The caller supplies only fehlzeitenArbeitsunfaehigZeileLfdNr, and the second
            // constructor argument is always -1 here.
            _model=new ModelPersonalakteAntragFehlzeitEditNeu(fehlzeitenArbeitsunfaehigZeileLfdNr, -1);
            _backgroundModel=_model; InitializeComponent();
            this.SetIsShadow(true);

			this.Width=600;
			this.Height=900;

			this.Owner=Application.Current.MainWindow;

			_model.ParentPage=this;
			DataContext=_model;
			// The control receives the table reference before the Loaded refresh runs.
			uxEau.TableFormularClient=_model.TableFormularClient;

			this.Loaded+=DlgAntragFehlzeitEdit_Loaded;
		}

		private void DlgAntragFehlzeitEdit_Loaded(object? sender, RoutedEventArgs e)
        {
			RefreshData(eAction.RefreshDetails);
		}

		private void OnAbbrechenClick(object sender, RoutedEventArgs e)
		{
			Close();
		}

		private void OnSpeichernClick(object sender, RoutedEventArgs e)
		{			
			Close();
		}
	}
}
