/*
 * Shows a selection dialog whose grid lists rows fetched once, inside the constructor, from the
 * payroll web API for the given eSonderfunktion value. Activating a row or clicking the select
 * button stores that row in Auswahl and closes the window, and cancelling stores null. Callers
 * read Auswahl after the window has closed, so null means that nothing was chosen.
 */
using drateTro.GlobalPages;
using privoRo.Lohn;
using privoRo.Lohn.Datenabgleich;
using System.Windows;
using System.Windows.Controls;
using Telerik.Windows.Controls;
using Telerik.Windows.Controls.GridView;
using Telerik.Windows.Data;
using static privoRo.Lohn.Datenabgleich.DataLohnDatenabgleichUeberleitungTabelle;

namespace drateTro.LohnEinstellungenPages
{
    public partial class DlgDatenabgleichUeberleitung : MyRadWindowBase
    {
        public DlgDatenabgleichUeberleitung(DataLohnDatenabgleichUeberleitungTabelle.eSonderfunktion sonderfunktion)
        {
            // TableWerte is created before InitializeComponent and InitWerte, so the collection
            // already exists when InitWerte adds rows and when it is bound to the grid.
            TableWerte = new RadObservableCollection<DataLohnDatenabgleichUeberleitungZeileDatev>();

            InitializeComponent();

            // The constructor does not return until this web API call has returned its result.
            InitWerte(sonderfunktion);

            Auswahl = null;

            this.Owner = Application.Current.MainWindow;

            GridAuswahl.ItemsSource = TableWerte;
            GridAuswahl.RowActivated += GridAuswahl_RowActivated;

            Loaded += DlgDatenabgleichUeberleitung_Loaded;

        }

        private void DlgDatenabgleichUeberleitung_Loaded(object sender, RoutedEventArgs e)
        {
            TbFilter.Focus();
        }

        private void GridAuswahl_RowActivated(object sender, RowEventArgs e)
        {
            if (e.Row == null) return;

            this.Auswahl = (e.Row as RadRowItem).Item as DataLohnDatenabgleichUeberleitungZeileDatev;
            this.Close();
        }


        private void GridAuswahl_SelectionChanged(object sender, SelectionChangeEventArgs e)
        {
            BtnAuswaehlen.IsEnabled = (e.AddedItems.Count > 0);
        }

        private void InitWerte(eSonderfunktion sonderfunktion)
        {
            var request = new LohnRequest();
            // The enum value is sent as its integer code in the first query key.
            request.QueryParamKey1 = (int)sonderfunktion;

            var result = WebApi.WebApiLohn.Execute(LohnRequestXamarin.eCommand.SelectDatenabgleichUeberleitungTabelleZeileDatev, request);
            // A null result or a null row list leaves TableWerte empty, so the grid opens with no
            // rows.
            if (result?.LohnDatenabgleichUeberleitungZeileDatev != null)
            {
                TableWerte.AddRange(result.LohnDatenabgleichUeberleitungZeileDatev);
            }

        }

        #region Controls Event Handler

        private void OnAbbrechenClick(object sender, RoutedEventArgs e)
        {
            this.Auswahl = null;
            this.Close();
        }

        private void OnAuswaehlenClick(object sender, RoutedEventArgs e)
        {
            this.Auswahl = GridAuswahl.SelectedItem as DataLohnDatenabgleichUeberleitungZeileDatev;
            this.Close();
        }

        #endregion

        public RadObservableCollection<DataLohnDatenabgleichUeberleitungZeileDatev> TableWerte { get; set; }

        public DataLohnDatenabgleichUeberleitungZeileDatev Auswahl { get; set; }


    }
}
