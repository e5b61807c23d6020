/*
 * A dialog for the options of a role copy. The user moves clients (DataLohnMandant) between an
 * unselected and a selected list and sets three flags, then confirms or cancels. Both lists start
 * empty. On Loaded, every client from the model's TableMandanten goes into the unselected list.
 * Selecting a row in either grid moves it to the other list. IsOk, the flags and TableSelected
 * stay public after the window closes.
 */
using drateTro.GlobalPages;
using drateTro.LohnEinstellungenModel.Zugriffsrechte;
using System.Windows;
using System.Windows.Controls;
using Telerik.Windows.Data;
using privoRo.Lohn;

namespace drateTro.LohnEinstellungenPages.Zugriffsrechte
{
    public partial class DlgZugriffsrechteRollenKopieren : MyRadWindowBase
    {
        #region member

        /// <summary>
        /// Set to true only by the copy button. It stays false for cancel or any other way of
        /// closing.
        /// </summary>
        public bool IsOk;

        private bool _isAlleMandantenAusGruppe;
        private bool _isProfileKopieren;
        private bool _isDokumenttypgruppenKopieren;

        #endregion

        #region constructor

        public DlgZugriffsrechteRollenKopieren(ModelLohnEinstellungenZugriffsrechteRollen model)
        {
            // The collections exist before InitializeComponent and DataContext, so the grids and
            // bindings never see null.
            TableNotSelected = new RadObservableCollection<DataLohnMandant>();
            TableSelected = new RadObservableCollection<DataLohnMandant>();

            _model = model;

            InitializeComponent();

            Owner = Application.Current.MainWindow;

            // Initialisiere die GRIDs
            GridSelected.ItemsSource = TableSelected;
            GridNotSelected.ItemsSource = TableNotSelected;

            // Erstelle den Data Context
            DataContext = this;


            // Set through the properties so change notifications fire. With false, the derived
            // IsMandantenauswahl is true.
            IsAlleMandantenAusGruppe = false;
            IsProfileKopieren = false;
            IsDokumenttypgruppenKopieren = false;
            IsOk = false;

            Loaded += DlgZugriffsrechteRollenKopieren_Loaded;
        }

        private void DlgZugriffsrechteRollenKopieren_Loaded(object sender, RoutedEventArgs e)
        {
            // Clearing first means a repeated Loaded resets the selection instead of adding the
            // clients twice.
            TableSelected.Clear();
            TableNotSelected.Clear();

            TableNotSelected.AddRange(_model.TableMandanten);
        }

        #endregion

        private void OnSelectMandant_Click(object sender, SelectionChangedEventArgs e)
        {
            // AddedItems are the rows just selected in the unselected grid. Removing each one from
            // TableNotSelected takes it out of that grid's source.
            foreach (DataLohnMandant mandant in e.AddedItems)
            {
                TableSelected.Add(mandant);
                TableNotSelected.Remove(mandant);
            }
        }

        private void OnUnSelectMandant_Click(object sender, SelectionChangedEventArgs e)
        {
            // The mirror case: rows selected in the selected grid go back to the unselected list.
            foreach (DataLohnMandant mandant in e.AddedItems)
            {
                TableNotSelected.Add(mandant);
                TableSelected.Remove(mandant);
            }
        }

        private void OnCopyClick(object sender, RoutedEventArgs e)
        {
            IsOk = true;
            Close();
        }


        private void OnAbbrechenClick(object sender, RoutedEventArgs e)
        {
            IsOk = false;
            Close();
        }

        #region GUI bindings

        public bool IsAlleMandantenAusGruppe
        {
            get { return _isAlleMandantenAusGruppe; }
            set
            {
                // "IsMandantenauswahl" is passed along with this property's own name. That
                // property has no setter and is computed from this field.
                SetPropertyEx(ref _isAlleMandantenAusGruppe, value, "IsMandantenauswahl", null, null, "IsAlleMandantenAusGruppe");
            }
        }

        public bool IsProfileKopieren
        {
            get { return _isProfileKopieren; }
            set
            {
                SetProperty(ref _isProfileKopieren, value, "IsProfileKopieren");
            }
        }

        public bool IsDokumenttypgruppenKopieren
        {
            get { return _isDokumenttypgruppenKopieren; }
            set
            {
                SetProperty(ref _isDokumenttypgruppenKopieren, value, "IsDokumenttypgruppenKopieren");
            }
        }

        public bool IsMandantenauswahl
        {
            // Always the opposite of IsAlleMandantenAusGruppe, so it is true when clients are
            // picked one by one.
            get { return !_isAlleMandantenAusGruppe; }
        }

        public ModelLohnEinstellungenZugriffsrechteRollen _model { get; set; }
        public RadObservableCollection<DataLohnMandant> TableNotSelected { get; set; }
        public RadObservableCollection<DataLohnMandant> TableSelected { get; set; }
        #endregion


    }
}
