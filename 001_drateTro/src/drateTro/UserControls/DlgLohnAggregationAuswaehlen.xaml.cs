/*
 * Lets the user pick one wage aggregation from a grid in a modal window and returns it only
 * through Auswahl; no path sets DialogResult. Row activation and Auswaehlen store the chosen row,
 * while Abbrechen clears Auswahl, so callers recognise a cancel by a null Auswahl.
 */
using privoRo.Lohn;
using System.Windows;
using Telerik.Windows.Controls;
using Telerik.Windows.Data;

namespace drateTro.UserControls
{
    public partial class DlgLohnAggregationAuswaehlen: GlobalPages.MyRadWindowBase
    {
        private string _dialogTitle;
        public string DialogTitle
        {
            get
            {
                return _dialogTitle;
            }
            set
            {
                SetProperty(ref _dialogTitle, value);
            }
        }

        public DataLohnAggregation Auswahl { get; set; }

        public DlgLohnAggregationAuswaehlen(RadObservableCollection<DataLohnAggregation> list)
        {
            InitializeComponent();

            Owner = Application.Current.MainWindow;
            Auswahl = null;

            TelerikExtensions.WindowBaseShadowEx.SetIsShadow(this, true);

            GridAuswahl.ItemsSource = list;
            GridAuswahl.RowActivated += GridAuswahl_RowActivated;

            this.DataContext = this;

            DialogTitle = Global.MyGlobal.GetTranslation("GlobalHeader-AggregationAuswaehlen");
            Loaded += DlgGenericAuswahlInt_Loaded;
        }

        private void DlgGenericAuswahlInt_Loaded(object sender, RoutedEventArgs e)
        {
            // A caller may preselect a row by setting Auswahl before the window loads; otherwise
            // it is still null from the constructor.
            GridAuswahl.SelectedItem = Auswahl;
            TbFilter.Focus();
        }

        private void GridAuswahl_RowActivated(object sender, Telerik.Windows.Controls.GridView.RowEventArgs e)
        {
            // The row's data item is taken directly, so activating a row does not depend on the
            // selection having enabled the button.
            Auswahl = (e.Row as RadRowItem)?.Item as DataLohnAggregation;
            Close();
        }

        private void GridAuswahl_SelectionChanged(object sender, SelectionChangeEventArgs e)
        {
            // Enabled only while the change adds an item, so removing the selection disables
            // Auswaehlen.
            BtnAuswaehlen.IsEnabled = e.AddedItems.Count > 0;
        }

        private void OnAbbrechenClick(object sender, RoutedEventArgs e)
        {
            Auswahl = null;
            Close();
        }

        private void OnAuswaehlenClick(object sender, RoutedEventArgs e)
        {
            Auswahl = GridAuswahl.SelectedItem as DataLohnAggregation;
            Close();
        }
    }
}
