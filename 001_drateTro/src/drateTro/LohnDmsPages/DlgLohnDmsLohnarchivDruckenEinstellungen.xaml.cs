/*
 * Settings window shown before printing payroll archive documents. It lets the user move employee
 * filter rows between an unselected and a selected grid and set option flags bound through the
 * window's own DataContext. It sends nothing itself. Print sets IsDrucken and closes, cancel only
 * closes. The caller reads IsDrucken, TableFilterSelected and the option flags after the window is
 * gone. Every model filter row starts unselected, and all flags start false.
 */
using drateTro.LohnDmsModel;
using privoRo.Lohn;
using System.Windows;
using System.Windows.Controls;
using Telerik.Windows.Data;
using telerik = Telerik.Windows.Controls.Primitives;

namespace drateTro.LohnDmsPages
{
    /// <summary>
    /// Interaktionslogik für DlgLohnDmsLohnarchivDruckenEinstellungen.xaml
    /// </summary>
    public partial class DlgLohnDmsLohnarchivDruckenEinstellungen : drateTro.GlobalPages.MyRadWindowBase
    {
        #region -------------------------------- Member --------------------------------
        private readonly ModelLohnDmsLohnarchivMain _model = null;

        /// <summary>
        /// True only after the print button; closing any other way leaves it false, so the caller
        /// can tell whether to print.
        /// </summary>
        private bool _isDrucken = false; public bool IsDrucken { get { return _isDrucken; } set { SetProperty(ref _isDrucken, value); } }
        /// <summary>
        /// The option flags are plain properties set to false in the constructor; the XAML can bind
        /// to them because the window is its own DataContext.
        /// </summary>
        private bool _isAlleVersionenDrucken = false; public bool IsAlleVersionenDrucken { get { return _isAlleVersionenDrucken; } set { SetProperty(ref _isAlleVersionenDrucken, value); } }
        private bool _isOhneMitarbeiterMitOnlineZugriff = false; public bool IsOhneMitarbeiterMitOnlineZugriff { get { return _isOhneMitarbeiterMitOnlineZugriff; } set { SetProperty(ref _isOhneMitarbeiterMitOnlineZugriff, value); } }
        private bool _isOhneGedruckteDokumente = false; public bool IsOhneGedruckteDokumente { get { return _isOhneGedruckteDokumente; } set { SetProperty(ref _isOhneGedruckteDokumente, value); } }
                
        /// <summary>
        /// Holds the rows the caller should print for after IsDrucken comes back true.
        /// </summary>
        private RadObservableCollection<DataLohnMitarbeiterFilterZeile> _tableFilterSelected = null;
        public RadObservableCollection<DataLohnMitarbeiterFilterZeile> TableFilterSelected { get { return _tableFilterSelected; } set { SetProperty(ref _tableFilterSelected, value); } }
        private RadObservableCollection<DataLohnMitarbeiterFilterZeile> _tableFilterUnselected = null;
        public RadObservableCollection<DataLohnMitarbeiterFilterZeile> TableFilterUnselected { get { return _tableFilterUnselected; } set { SetProperty(ref _tableFilterUnselected, value); } }

        #endregion

        #region -------------------------------- Konstruktor --------------------------------

        public DlgLohnDmsLohnarchivDruckenEinstellungen(ModelLohnDmsLohnarchivMain model)
        {
            _model = model;

            InitializeComponent();
            this.DataContext = this;

            TableFilterSelected = new RadObservableCollection<DataLohnMitarbeiterFilterZeile>();
            TableFilterUnselected = new RadObservableCollection<DataLohnMitarbeiterFilterZeile>();
            // Every filter row of the model starts out in the unselected grid.
            TableFilterUnselected.AddRange(model.TableFilter);

            GridSelected.ItemsSource = TableFilterSelected;
            GridUnselected.ItemsSource = TableFilterUnselected;

            IsDrucken = false;
            IsAlleVersionenDrucken = false;
            IsOhneGedruckteDokumente = false;
            IsOhneMitarbeiterMitOnlineZugriff = false;
        }
        #endregion

        #region ---------------------------- Click-Events ----------------------------
        /// <summary>
        /// Moves rows just selected in the unselected grid into the selection; unlike the release
        /// dialog, no button state depends on the count here.
        /// </summary>
        private void OnSelectZuordnung_Click(object sender, SelectionChangedEventArgs e)
        {
            foreach (DataLohnMitarbeiterFilterZeile itm in e.AddedItems)
            {
                if (itm != null)
                {
                    TableFilterSelected.Add(itm);
                    TableFilterUnselected.Remove(itm);
                }
            }
        }

        /// <summary>
        /// AddedItems are the rows just selected in the selected grid, and they are moved back to
        /// the unselected list.
        /// </summary>
        private void OnUnSelectZuordnung_Click(object sender, SelectionChangedEventArgs e)
        {
            foreach (DataLohnMitarbeiterFilterZeile itm in e.AddedItems)
            {
                if (itm != null)
                {
                    TableFilterSelected.Remove(itm);
                    TableFilterUnselected.Add(itm);
                }
            }
        }

        private void OnAbbrechenClick(object sender, RoutedEventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// IsDrucken is set before Close so it is already true when the caller resumes.
        /// </summary>
        private void OnDruckenClick(object sender, RoutedEventArgs e)
        {
            IsDrucken = true;
            this.Close();
        }
        #endregion
    }
}
