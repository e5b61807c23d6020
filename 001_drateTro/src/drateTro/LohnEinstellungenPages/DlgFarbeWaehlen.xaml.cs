/*
 * Shows a colour palette grid and returns the chosen entry's number and its normal and dark colour
 * values. The three properties raise change notifications through SetProperty and are bound via
 * DataContext set to the window itself. Selecting a row copies its values into the properties and
 * enables the select button. Double-clicking a row or pressing select sets DialogResult to true
 * and closes.
 */
using System.Windows;
using privoRo.Lohn;
using Telerik.Windows.Controls;
using Telerik.Windows.Controls.GridView;
using Telerik.Windows.Data;

namespace drateTro.LohnEinstellungenPages
{
    /// <summary>
    /// Interaktionslogik für DlgFarbeWaehlen.xaml
    /// </summary>
    public partial class DlgFarbeWaehlen : GlobalPages.MyRadWindowBase
    {
        private int _bridalorFarbePaletteLfdNr;
        public int BridalorFarbePaletteLfdNr
        {
            get { return _bridalorFarbePaletteLfdNr; }
            set { this.SetProperty(ref _bridalorFarbePaletteLfdNr, value, nameof(BridalorFarbePaletteLfdNr)); }
        }

        private string _farbe;
        public string Farbe
        {
            get { return _farbe; }
            set { this.SetProperty(ref _farbe, value, nameof(Farbe)); }
        }

        private string _farbeDark;
        public string FarbeDark
        {
            get { return _farbeDark; }
            set { this.SetProperty(ref _farbeDark, value, nameof(FarbeDark)); }
        }


        public DlgFarbeWaehlen(RadObservableCollection<DataBridalorFarbePalette> tableFarbePalette, int bridalorFarbePaletteLfdNr)
        {
            // The passed number stays as the result until a row is chosen; the colours start empty
            // rather than null.
            BridalorFarbePaletteLfdNr = bridalorFarbePaletteLfdNr;
            Farbe = "";
            FarbeDark = "";

            InitializeComponent();
            // DataContext is set after InitializeComponent so the XAML bindings resolve to this
            // window's own properties.
            DataContext = this;

            GridAuswahl.ItemsSource = tableFarbePalette;
            GridAuswahl.RowActivated += GridAuswahl_RowActivated;
        }

        //.   GridAuswahl_RowActivated
        private void GridAuswahl_RowActivated(object sender, RowEventArgs e)
        {
            // A row that carries no palette item is ignored and the dialog stays open.
            DataBridalorFarbePalette dataBridalorFarbePalette = ((RadRowItem)e.Row)?.Item as DataBridalorFarbePalette;
            if (dataBridalorFarbePalette != null)
            {
                BridalorFarbePaletteLfdNr = dataBridalorFarbePalette.BridalorFarbePaletteLfdNr;
                Farbe = dataBridalorFarbePalette.Farbe1;
                FarbeDark = dataBridalorFarbePalette.FarbeDark1;
                DialogResult = true;
                Close();
            }
        }


        //.   GridAuswahl_SelectionChanged
        private void GridAuswahl_SelectionChanged(object sender, SelectionChangeEventArgs e)
        {
            // Each added item overwrites the properties, so with several additions the last one
            // wins.
            foreach (DataBridalorFarbePalette item in e.AddedItems)
            {
                BridalorFarbePaletteLfdNr = item.BridalorFarbePaletteLfdNr;
                Farbe = item.Farbe1;
                FarbeDark = item.FarbeDark1;
                BtnAuswaehlen.IsEnabled = true;
            }
        }


        //.   OnAuswaehlenClick
        private void OnAuswaehlenClick(object sender, RoutedEventArgs e)
        {
            // The values were already set by the selection handler; this only confirms them.
            DialogResult = true;
            Close();
        }


        //.   OnAbbrechenClick
        private void OnAbbrechenClick(object sender, RoutedEventArgs e)
        {
            // DialogResult is left unset, yet the properties may still hold values from an earlier
            // selection, so callers must check DialogResult before using them.
            Close();
        }
    }
}
