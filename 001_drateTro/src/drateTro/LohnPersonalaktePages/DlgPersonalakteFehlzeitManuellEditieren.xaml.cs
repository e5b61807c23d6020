/*
 * Dialog for creating or editing a manual absence booking, bound to a
 * ModelPersonalakteFehlzeitManuellEditieren that also receives the window as ParentPage. The
 * constructor fills the booking-type, employment-ban and absence-key combo boxes and picks the
 * header from whether the booking already has a number. Loading the window triggers a data
 * refresh. Date and combo-box changes let the model re-evaluate its buttons. Both employee-related
 * clicks open the model's employee selection, and save stores through the model before closing.
 */
using drateTro.GlobalPages;
using drateTro.LohnPersonalakteModel;
using drateTro.TelerikExtensions;
using privoRo.Lohn.Fehlzeiten;
using System.Windows;
using System.Windows.Controls;

namespace drateTro.LohnPersonalaktePages
{
    public partial class DlgPersonalakteFehlzeitManuellEditieren : MyRadWindowBase
    {
        #region Konstruktoren

        public DlgPersonalakteFehlzeitManuellEditieren(ModelPersonalakteFehlzeitManuellEditieren model)
        {
            this._model = model;
            // The same model instance is held in both fields.
            this._backgroundModel = model;
            WindowBaseShadowEx.SetIsShadow(this, true);
            this.Owner = Application.Current.MainWindow;
            this.InitializeComponent();

            this._model.ParentPage = this;
            this.CbBuchung.ItemsSource = DataFehlzeitenBuchungManuell.TableArtBuchung;
            this.CbBeschaeftigungsverbot.ItemsSource = privoRo.Global.MyGlobalEnums.TableArtBeschaeftigungsverbot;
            this.CbFehlzeit.ItemsSource = this._model.TableAusfallschluessel;
            this.DataContext = this._model;
            this.Loaded += DlgPersonalakteFehlzeitManuellEditieren_Loaded;
            // A booking number above zero means an existing booking, so the edit header is used. A
            // null booking gives null > 0, which is false, so a new booking gets the create
            // header.
            if (model.AktFehlzeitManuell?.FehlzeitenBuchungManuellLfdNr > 0)
            {
                this.Header = drateTro.Global.MyGlobal.GetTranslation("GlobalHeader-ManuelleFehlzeitBearbeiten");
            }
            else
            {
                this.Header = drateTro.Global.MyGlobal.GetTranslation("GlobalHeader-ManuelleFehlzeitErstellen");
            }
        }

        private void DlgPersonalakteFehlzeitManuellEditieren_Loaded(object sender, RoutedEventArgs e)
        {
            // The refresh runs on Loaded with the RefreshChildPage action, after the bindings set
            // up in the constructor exist.
            this.RefreshData(MyPageBackgroundWorker.eAction.RefreshChildPage);
        }

        #endregion

        #region Methoden

        private void OnDatumChanged(object sender, SelectionChangedEventArgs e)
        {
            this._model.CheckButtons();
        }

        private void OnVertretungClick(object sender, RoutedEventArgs e)
        {
            this._model.MitarbeiterAuswaehlen();
        }

        private void CbFehlzeit_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // CheckButtons runs once per added item: not at all when the selection is only
            // cleared, and twice if two items arrive together.
            foreach (object item in e.AddedItems)
            {
                this._model.CheckButtons();
            }
        }

        private void CbBuchung_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            foreach (object item in e.AddedItems)
            {
                this._model.CheckButtons();
            }
        }

        private void CbBeschaeftigungsverbot_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            foreach (object item in e.AddedItems)
            {
                this._model.CheckButtons();
            }
        }

        private void OnAbbrechenClick(object sender, RoutedEventArgs e)
        {
            // Cancelling closes without calling the model, so nothing is saved.
            this.Close();
        }

        private void OnSpeichernClick(object sender, RoutedEventArgs e)
        {
            // The booking is saved through the model, and the dialog then closes regardless of
            // what Speichern did.
            this._model.Speichern();
            this.Close();
        }

        private void MyBridalorMitarbeiterlisteEnterpriseLookup_Click(object sender, RoutedEventArgs e)
        {
            // Opens the same employee selection as the substitute button.
            this._model.MitarbeiterAuswaehlen();
        }

        #endregion

        #region Eigenschaften

        private ModelPersonalakteFehlzeitManuellEditieren _model;
        #endregion
    }
}
