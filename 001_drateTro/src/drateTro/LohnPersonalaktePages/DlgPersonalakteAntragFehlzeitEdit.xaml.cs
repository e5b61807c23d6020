/*
 * Creates or edits an absence request as a view over ModelPersonalakteAntragFehlzeitEdit. That
 * model is the DataContext and the background model, and through ParentPage it is linked back to
 * this window. The header text depends on whether the request already has a positive number.
 * Details are loaded through the background worker once the window is loaded, with busyInd as the
 * busy indicator. The substitute choice and every other action are delegated to the model, and
 * input changes re-check the buttons.
 */
using drateTro.Global;
using drateTro.GlobalPages;
using drateTro.LohnPersonalakteModel;
using drateTro.TelerikExtensions;
using drateTro.UserControls;
using privoRo.Lohn;
using System.Windows;
using System.Windows.Controls;
using static drateTro.GlobalPages.MyPageBackgroundWorker;

namespace drateTro.LohnPersonalaktePages
{
    public partial class DlgPersonalakteAntragFehlzeitEdit :MyRadWindowBase
    {
        public ModelPersonalakteAntragFehlzeitEdit _model { get; set; }

        public DlgPersonalakteAntragFehlzeitEdit(ModelPersonalakteAntragFehlzeitEdit model)
        {
            _model=model;
            _backgroundModel = model;
            InitializeComponent();
            // Background work started by RefreshData shows its progress on this indicator.
            _myBusyIndicator=busyInd;
			this.SetIsShadow(true);
			this.Owner=Application.Current.MainWindow;

			_model.ParentPage=this;
			DataContext=_model;
			CbFehlzeit.ItemsSource=_model.TableAusfallschluessel;

			this.Loaded+=DlgAntragFehlzeitEdit_Loaded;

			// A null AktAntragFehlzeit makes the comparison false, as does a number of 0, so both
			// fall through to the header for a new request.
			if (model.AktAntragFehlzeit?.FehlzeitenAntragFehlzeitLfdNr > 0)
			{
                Header = MyGlobal.GetTranslation("GlobalHeader-UrlaubBearbeiten");
            }
			else
			{
                Header = MyGlobal.GetTranslation("GlobalHeader-UrlaubBeantragen");
            }

		}

		private void DlgAntragFehlzeitEdit_Loaded(object? sender, RoutedEventArgs e)
        {
			RefreshData(eAction.RefreshDetails);
		}


		private void EdtDatumVon_SelectionChanged(object? sender, SelectionChangedEventArgs e)
		{
			_model.CheckButtons();
		}

		private void EdtDatumBis_SelectionChanged(object? sender, SelectionChangedEventArgs e)
		{
			_model.CheckButtons();
		}

		private void OnVertretungClick(object? sender, RoutedEventArgs e)
		{
			// The vertretung button and the lookup control's click both route to the same model
			// method.
			_model.MitarbeiterAuswaehlen();
		}

		private void CbFehlzeit_SelectionChanged(object? sender, SelectionChangedEventArgs e)
		{
			_model.CheckButtons();
		}

		private void OnAbbrechenClick(object sender, RoutedEventArgs e)
		{
			Close();
		}

		private void OnSpeichernClick(object sender, RoutedEventArgs e)
		{
			// The window closes after Speichern without checking a result.
			_model.Speichern();
			Close();
		}

		private void MyBridalorMitarbeiterlisteEnterpriseLookup_MitarbeiterChoosen(object? sender, MyBridalorMitarbeiterlisteEnterpriseLookup.MitarbeiterChoosenEventArgs e)
		{
			if(e != null)
			{
                DataLohnMitarbeiterlisteEnterprise? mitarbeiter = e.Mitarbeiter;
			}
		}

		private void MyBridalorMitarbeiterlisteEnterpriseLookup_Click(object sender, RoutedEventArgs e)
		{
			_model.MitarbeiterAuswaehlen();
		}
	}
}
