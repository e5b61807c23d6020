/*
 * Dialog that lists the mobile devices registered for one helpdesk login and lets the user
 * activate, block or delete them. Devices come from a shared
 * ModelLohnEinstellungenZugriffsrechteHelpdesk and are shown in GridDevices. GeraeteLaden derives
 * the rights flags from the login, reloads the devices through the model and recomputes whether
 * activation is possible. The selection handler sets which row actions apply. Each action calls
 * the model and then GeraeteLaden again, so the grid and flags always reflect the reloaded data.
 */
using System.Windows;
using drateTro.GlobalPages;
using drateTro.LohnEinstellungenModel.Zugriffsrechte;
using drateTro.TelerikExtensions;
using privoRo.Lohn;
using privoRo.Lohn.Zugriffsrechte;
using Telerik.Windows.Controls;

namespace drateTro.LohnEinstellungenPages.Zugriffsrechte
{
    public partial class DlgHelpdeskAktivierungscodesUebersicht : MyRadWindowBase
    {

        private ModelLohnEinstellungenZugriffsrechteHelpdesk _model;

        /// <summary>
        /// AktLogin is a new object filled through CopyFrom rather than the reference the caller
        /// passed in.
        /// </summary>
        public DlgHelpdeskAktivierungscodesUebersicht(ModelLohnEinstellungenZugriffsrechteHelpdesk model, DataZugriffLoginHelpdeskZeile aktLogin)
        {
            AktLogin = new DataZugriffLoginHelpdeskZeile();
            AktLogin.CopyFrom(aktLogin);

            InitializeComponent();
            WindowBaseShadowEx.SetIsShadow(this, true);
            DataContext = this;
            _model = model;
            GridDevices.ItemsSource = _model.TableDevices;

            Loaded += new RoutedEventHandler(DlgHelpdeskAktivierungscodesUebersicht_Loaded);
        }

        private void DlgHelpdeskAktivierungscodesUebersicht_Loaded(object sender, RoutedEventArgs e)
        {
            GeraeteLaden();
        }

        /// <summary>
        /// The IsGeraet flags describe what the current data allows. The IsZugriff flags below
        /// describe what the login's rights allow.
        /// </summary>
        private bool _isGeraetAktivieren;
        public bool IsGeraetAktivieren
        {
            get { return _isGeraetAktivieren; }
            set { SetProperty(ref _isGeraetAktivieren, value); }
        }

        private bool _isGeraetLoeschen;
        public bool IsGeraetLoeschen
        {
            get { return _isGeraetLoeschen; }
            set { SetProperty(ref _isGeraetLoeschen, value); }
        }

        private bool _isGeraetSperren;
        public bool IsGeraetSperren
        {
            get { return _isGeraetSperren; }
            set { SetProperty(ref _isGeraetSperren, value); }
        }

        private bool _isZugriffGeraetAktivieren = false;
        public bool IsZugriffGeraetAktivieren
        {
            get { return _isZugriffGeraetAktivieren; }
            set { SetProperty(ref _isZugriffGeraetAktivieren, value); }
        }

        private bool _isZugriffGeraetLoeschen = false;
        public bool IsZugriffGeraetLoeschen
        {
            get { return _isZugriffGeraetLoeschen; }
            set { SetProperty(ref _isZugriffGeraetLoeschen, value); }
        }

        private bool _isZugriffGeraetSperren = false;
        public bool IsZugriffGeraetSperren
        {
            get { return _isZugriffGeraetSperren; }
            set { SetProperty(ref _isZugriffGeraetSperren, value); }
        }

        public DataZugriffLoginHelpdeskZeile AktLogin { get; set; }

        /// <summary>
        /// Maps the login rights onto device actions. For example, a login with
        /// IsZugriffBarcodeAktivieren true and IsZugriffBenutzerSperren false may activate and
        /// block devices but not delete them. The action flags are reset before the devices are
        /// reloaded.
        /// </summary>
        private void GeraeteLaden()
        {
            IsZugriffGeraetAktivieren = AktLogin.IsZugriffBarcodeAktivieren;
            IsZugriffGeraetSperren = AktLogin.IsZugriffBarcodeAktivieren || AktLogin.IsZugriffBenutzerSperren;
            IsZugriffGeraetLoeschen = AktLogin.IsZugriffBenutzerSperren;

            IsGeraetAktivieren = false;
            IsGeraetLoeschen = false;
            IsGeraetSperren = false;

            _model.RefreshDevices(AktLogin.FkZugriffLoginLfdNr);

            // Activation becomes possible as soon as any device has a blank
            // FreischaltungDeviceHash. With three devices, one of them unhashed,
            // IsGeraetAktivieren ends up true. With no devices, it stays false.
            foreach (DataFreischaltcodeMobile row in _model.TableDevices)
            {
                if (string.IsNullOrWhiteSpace(row.FreischaltungDeviceHash) == true)
                {
                    IsGeraetAktivieren = true;
                }
            }

        }


        /// <summary>
        /// Both flags are cleared first, then set from the newly added rows. Deleting applies to
        /// any selected device, while blocking applies only to a device with a non-blank hash.
        /// Selecting an unhashed device therefore enables delete but not block.
        /// </summary>
        private void GridDevices_SelectionChanged(object sender, SelectionChangeEventArgs e)
        {
            IsGeraetLoeschen = false;
            IsGeraetSperren = false;

            foreach (DataFreischaltcodeMobile gewaehlte_zeile in e.AddedItems)
            {
                if (string.IsNullOrWhiteSpace(gewaehlte_zeile.FreischaltungDeviceHash) == false)
                {
                    IsGeraetSperren = true;
                }
                IsGeraetLoeschen = true;
            }
        }

        private void OnGeraetAktivierenClick(object sender, RoutedEventArgs e)
        {
            DlgFreischaltcodeEingeben dlg = new DlgFreischaltcodeEingeben();

            dlg.LoginName = AktLogin.LoginName;

            // ShowDialog blocks until the window closes. A blank code, including the cleared one
            // after cancelling, skips DeviceAktivieren.
            dlg.ShowDialog();
            if (string.IsNullOrWhiteSpace(dlg.Freischaltcode) == false)
            {
                _model.DeviceAktivieren(AktLogin, dlg.Freischaltcode);
            }

            // The list is reloaded even when nothing was activated.
            GeraeteLaden();
        }

        private void OnGeraetSperrenClick(object sender, RoutedEventArgs e)
        {
            // SelectedItem is null when no row is selected, so the model call is skipped, but the
            // list is still reloaded.
            DataFreischaltcodeMobile aktGeraet = GridDevices.SelectedItem as DataFreischaltcodeMobile;
            if (aktGeraet != null)
            {
                _model.DeviceSperren(aktGeraet);
            }

            GeraeteLaden();
        }

        private void OnGeraetLoeschen(object sender, RoutedEventArgs e)
        {
            // Same guard as blocking: with no selected device, only the reload happens.
            DataFreischaltcodeMobile aktGeraet = GridDevices.SelectedItem as DataFreischaltcodeMobile;
            if(aktGeraet != null)
            {
                _model.DeviceLoeschen(aktGeraet);
            }

            GeraeteLaden();
        }

        private void OnZurueckClick(object sender, RoutedEventArgs e)
        {
            Close();
        }

    }

}
