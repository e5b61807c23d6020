/*
 * Dialog that collects a mobile number (SmsFunktelefon) and a role number (Rolle) and reports
 * through IsOk whether the user confirmed. The window binds to itself, and its role combobox is
 * built from the given role master data with a default-constructed entry placed first. The caller
 * reads IsOk, Rolle and SmsFunktelefon after the window closes; the values are only meant to be
 * used when IsOk is true.
 */
using drateTro.GlobalPages;
using privoRo.Extras;
using privoRo.Global;
using Telerik.Windows.Data;
using Telerik.Windows.Controls;
using System.Windows;

namespace drateTro.ExtrasPages
{
    /******************************************************************************/
    public partial class DlgMobilnummerErfassen : MyRadWindowBase
    {
        /****************************************************************************/
        private readonly RadObservableCollection<DataCombobox<int>> _rollen;

        /****************************************************************************/
        public DlgMobilnummerErfassen(RadObservableCollection<DataExtrasRollenstammdaten> rollen)
        {
            // InitializeComponent must run first, because the rest of the constructor uses
            // controls declared in the XAML, such as CbRollen.
            InitializeComponent();

            // Owner setzen
            Owner = Application.Current.MainWindow;

            // Init Binding
            DataContext = this;

            // Sonstiges 
            IsOk = false;
            // Starts with role 0, set before the combobox items exist.
            Rolle = 0;

            // Combobox zusammenbauen
            _rollen = new RadObservableCollection<DataCombobox<int>>();

            // 1. Eintrag muss leer sein
            _rollen.Add(new DataCombobox<int> ());

            // Each role becomes one entry that shows Kurzname and carries Nummer as its value;
            // with n roles the list holds n + 1 entries because of the default-constructed first
            // one.
            foreach (DataExtrasRollenstammdaten rolle in rollen)
            {
                // Entries are copies of the role data, so later changes to the passed collection
                // do not reach this combobox.
                var wert = new DataCombobox<int>()
                {
                    BezeichnungGlobal = rolle.Kurzname,
                    Wert = rolle.Nummer
                };
                _rollen.Add(wert);
            }

            // Zuweisen
            CbRollen.ItemsSource = _rollen;
            // Index 0 is the default-constructed entry, so the dialog opens with no real role
            // selected.
            CbRollen.SelectedIndex = 0;

            // Focus is set in Loaded rather than here, after the window has been loaded.
            Loaded += DlgMobilnummerErfassen_Loaded;
        }

        /****************************************************************************/
        private void DlgMobilnummerErfassen_Loaded(object sender, RoutedEventArgs e)
        {
            // Set focus into differentn controls
            TxtFunktelefon.Focus();
        }

        /****************************************************************************/
        private void OnAbbrechenClick(object sender, RoutedEventArgs e)
        {
            IsOk = false;

            Close();
        }
        
        /****************************************************************************/
        private void OnSpeichernClick(object sender, RoutedEventArgs e)
        {
            // Only this button sets IsOk to true; closing the window any other way leaves the
            // false set in the constructor.
            IsOk = true;

            Close();
        }

        /****************************************************************************/
        public int Rolle
        {
            get => _rolle;

            set
            {
                // The property name is passed as a literal string along with the backing field.
                this.SetProperty(ref _rolle, value, "Rolle");
            }
        }
        private int _rolle;


        /****************************************************************************/
        public bool IsOk
        {
            get => _isOk;

            set
            {
                this.SetProperty(ref _isOk, value, "IsOk");
            }
        }
        private bool _isOk;

        
        /****************************************************************************/
        public string SmsFunktelefon
        {
            get => _smsFunktelefon;

            set
            {
                this.SetProperty(ref _smsFunktelefon, value, "SmsFunktelefon");
            }
        }
        /// <summary>
        /// No initial value is set, so SmsFunktelefon stays null until something assigns it.
        /// </summary>
        private string _smsFunktelefon;
    }
}
