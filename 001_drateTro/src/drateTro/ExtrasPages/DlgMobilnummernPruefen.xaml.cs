/*
 * Dialog that lists employees from DataExtrasZugriffLogin2 in a grid next to a role combobox, and
 * reports through IsOk whether the user confirmed. Unlike the entry dialog, the combobox holds
 * only the real roles and has no leading empty entry. Its first role is selected when the window
 * loads. The caller reads IsOk and Rolle after the window closes.
 */
using drateTro.ExtrasModel;
using drateTro.GlobalPages;
using privoRo.Extras;
using Telerik.Windows.Data;
using Telerik.Windows.Controls;
using System.Windows;
using privoRo.Global;

namespace drateTro.ExtrasPages
{
    /******************************************************************************/
    public partial class DlgMobilnummernPruefen : MyRadWindowBase
    {
        /****************************************************************************/
        private readonly RadObservableCollection<DataCombobox<int>> _rollen;

        /****************************************************************************/
        public DlgMobilnummernPruefen(RadObservableCollection<DataExtrasZugriffLogin2> listeMitarbeiter, RadObservableCollection<DataExtrasRollenstammdaten> rollen)
        {
            // Must run before the control accesses below, which use elements declared in the XAML.
            InitializeComponent();

            // Owner setzen
            Owner = Application.Current.MainWindow;

            // Init Binding
            DataContext = this;

            // Sonstiges 
            IsOk = false;
            // Rolle starts at 0.
            Rolle = 0;

            // Combobox zusammenbauen
            _rollen = new RadObservableCollection<DataCombobox<int>>();

            // One entry per role, showing Kurzname and carrying Nummer as its value; the list has
            // exactly as many entries as the passed collection.
            foreach (DataExtrasRollenstammdaten rolle in rollen)
            {
                var wert = new DataCombobox<int>()
                {
                    BezeichnungGlobal = rolle.Kurzname,
                    Wert = rolle.Nummer
                };
                _rollen.Add(wert);
            }

            // Zuweisen
            CbRollen.ItemsSource = _rollen;
            // The grid shows the passed collection itself, not a copy.
            GridMitarbeiter.ItemsSource = listeMitarbeiter;
            // The first role is selected in the Loaded handler, not here in the constructor.
            Loaded += DlgMobilnummernPruefen_Loaded;
        }

        /****************************************************************************/
        private void DlgMobilnummernPruefen_Loaded(object sender, RoutedEventArgs e)
        {
            // Selects the first real role, because this list has no empty entry in front.
            CbRollen.SelectedIndex = 0;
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
            // IsOk becomes true only here; any other way of closing keeps it false.
            IsOk = true;

            Close();
        }

        /****************************************************************************/
        public int Rolle
        {
            get => _rolle;

            set
            {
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
    }
}
