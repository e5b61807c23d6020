/*
 * Manages which additional employee records of other clients are linked to one login. The two
 * grids show the linked and the not-yet-linked employees. Every change goes straight to the web
 * API as one request per row, and then RefreshMitarbeiter reloads both lists from the server;
 * nothing is held back until the dialog closes. The client whose employees are listed is either
 * one picked in a separate selection dialog or, until one is picked, the model's current client.
 * Leaving through "Zurück" sends an exit request for the login and may show a reminder first.
 */
using System.Windows;
using System.Windows.Controls;
using drateTro.ExtrasModel;
using drateTro.GlobalPages;
using drateTro.TelerikExtensions;
using privoRo.Extras;
using drateTro.WebApi;
using Telerik.Windows.Data;

namespace drateTro.ExtrasPages
{
    /// <summary>
    /// Interaktionslogik für DlgExtrasMehrerePersonalnummern.xaml
    /// </summary>
    public partial class DlgExtrasMehrerePersonalnummern : MyRadWindowBase
    {
        /// <summary>
        /// Set to true by any successful pass through the add handler and never reset afterwards.
        /// OnZurueckClick reads it to decide whether to show the reminder.
        /// </summary>
        public bool IsAdd;

        readonly ModelExtrasZugriffsrechteKanzlei _model;
        RadObservableCollection<DataExtrasZugriffLoginMandant> _userSelected;
        RadObservableCollection<DataExtrasZugriffLoginMandant> _userNotSelected;
        string _fehlermeldung;
        DataExtrasZugriffLogin _aktZugriffLogin;
        DataExtrasMandantKurzform _aktMandant;

        public DlgExtrasMehrerePersonalnummern(ModelExtrasZugriffsrechteKanzlei model, DataExtrasZugriffLogin aktZugriffLogin)
        {
            // Starts as an empty client object. Its MandantLfdNr is compared with 0 in
            // RefreshMitarbeiter to tell whether a client has been picked yet.
            AktMandant = new DataExtrasMandantKurzform();
            AktZugriffLogin = aktZugriffLogin;
            Fehlermeldung = "";
            IsAdd = false;
            _model = model;

            InitializeComponent();
            Owner = Application.Current.MainWindow;

            UserSelected = new RadObservableCollection<DataExtrasZugriffLoginMandant>();
            UserNotSelected = new RadObservableCollection<DataExtrasZugriffLoginMandant>();

            DataContext = this;

            // The grids are bound to these exact instances. RefreshMitarbeiter only clears and
            // refills them, so assigning new collections to UserSelected or UserNotSelected later
            // would leave the grids showing the old ones.
            GridNotSelected.ItemsSource = UserNotSelected;
            GridSelected.ItemsSource = UserSelected;

            // The first load from the server happens once the window is loaded, not in the
            // constructor.
            Loaded += DlgExtrasMehrerePersonalnummern_Loaded;
        }

        private void DlgExtrasMehrerePersonalnummern_Loaded(object sender, RoutedEventArgs e)
        {
            RefreshMitarbeiter();
        }

        private void OnBetriebClick(object sender, RoutedEventArgs e)
        {
            DlgMandantAuswaehlen dlg = new DlgMandantAuswaehlen(_model.TableMandantenKurzform);
            dlg.ShowDialog();
            // AktMandant keeps the same instance, and its content is taken from the picker's
            // Auswahl. The reload then lists that client's employees.
            AktMandant.CopyFrom(dlg.Auswahl);
            RefreshMitarbeiter();
        }

        private void OnUnSelectMitarbeiter_Click(object sender, SelectionChangedEventArgs e)
        {
            // Each newly selected row becomes its own remove request for this login, carrying that
            // row's client and employee numbers. Null entries are skipped. One reload follows
            // after all of the rows have been sent.
            foreach (DataExtrasZugriffLoginMandant item in e.AddedItems)
            {
                if (item != null)
                {
                    ExtrasRequest extrasRequest = new ExtrasRequest();
                    extrasRequest.ZugriffLoginLfdNr = AktZugriffLogin.ZugriffLoginLfdNr;
                    extrasRequest.MandantLfdNrRequest = item.MandantLfdNr;
                    extrasRequest.MandantMitarbeiterLfdNr = item.InternetMandantMitarbeiterLfdNr;

                    WebApiExtras.Execute(ExtrasRequest.eCommand.RemoveSecondMitarbeiterMitarbeiterportal, extrasRequest);
                }
            }

            RefreshMitarbeiter();
        }

        private void OnSelectMitarbeiter_Click(object sender, SelectionChangedEventArgs e)
        {
            foreach (DataExtrasZugriffLoginMandant item in e.AddedItems)
            {
                if (item != null)
                {
                    ExtrasRequest extrasRequest = new ExtrasRequest();
                    extrasRequest.ZugriffLoginLfdNr = AktZugriffLogin.ZugriffLoginLfdNr;
                    extrasRequest.MandantLfdNrRequest = item.MandantLfdNr;
                    extrasRequest.MandantMitarbeiterLfdNr = item.InternetMandantMitarbeiterLfdNr;

                    WebApiExtras.Execute(ExtrasRequest.eCommand.AddSecondMitarbeiterMitarbeiterportal, extrasRequest);
                    // Marks that at least one link was added in this dialog session, for the
                    // reminder in OnZurueckClick.
                    IsAdd = true;
                }
            }

            RefreshMitarbeiter();
        }

        private void RefreshMitarbeiter()
        {
            // Both lists are emptied before the request, so they stay empty if the call returns no
            // result or no rows.
            UserSelected.Clear();
            UserNotSelected.Clear();

            ExtrasRequest request = new ExtrasRequest();
            request.ZugriffLoginLfdNr = AktZugriffLogin.ZugriffLoginLfdNr;
            // Falls back to the model's client while none has been picked. For example, a picked
            // number of 0 with a model client of 12 sends 12; after picking client 7 it sends 7.
            request.MandantLfdNrRequest = AktMandant.MandantLfdNr == 0 ? _model.AktMandant.MandantLfdNr : AktMandant.MandantLfdNr;

            ExtrasResult res = WebApiExtras.Execute(ExtrasRequest.eCommand.SelectSecondMitarbeiterMitarbeiterportal, request);
            if (res?.ExtrasZugriffLoginMandant == null)
            {
                return;
            }

            foreach (var row in res.ExtrasZugriffLoginMandant)
            {
                // Rows the server flags as selected are always shown, whichever client was used
                // for the query.
                if (row.IsSelected)
                {
                    UserSelected.Add(row);
                }
                else
                {
                    // Unlinked rows are listed only after a client has been picked explicitly.
                    // With the fallback client the second grid stays empty.
                    if (AktMandant.MandantLfdNr > 0)
                    {
                        UserNotSelected.Add(row);
                    }
                }
            }
        }

        private void OnZurueckClick(object sender, RoutedEventArgs e)
        {
            ExtrasRequest extrasRequest = new ExtrasRequest();
            extrasRequest.ZugriffLoginLfdNr = AktZugriffLogin.ZugriffLoginLfdNr;
            WebApiExtras.Execute(ExtrasRequest.eCommand.ExitPageSecondMitarbeiterMitarbeiterportal, extrasRequest);
            // The reminder appears only if something was added in this session and unlinked
            // employees are still listed.
            if (IsAdd == true && UserNotSelected.Count > 0)
            {
                MyRadWindow.AlertAsync("GlobalHeader-MeldungGruppeZuordnen");
            }
            Close();
        }

        public RadObservableCollection<DataExtrasZugriffLoginMandant> UserSelected
        {
            get { return _userSelected; }
            set { SetProperty(ref _userSelected, value); }
        }

        public RadObservableCollection<DataExtrasZugriffLoginMandant> UserNotSelected
        {
            get { return _userNotSelected; }
            set { SetProperty(ref _userNotSelected, value); }
        }

        public string Fehlermeldung
        {
            get { return _fehlermeldung; }
            set { SetProperty(ref _fehlermeldung, value); }
        }

        public DataExtrasZugriffLogin AktZugriffLogin
        {
            get { return _aktZugriffLogin; }
            set { SetProperty(ref _aktZugriffLogin, value); }
        }

        public DataExtrasMandantKurzform AktMandant
        {
            get { return _aktMandant; }
            set { SetProperty(ref _aktMandant, value); }
        }
    }
}
