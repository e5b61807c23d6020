using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using Telerik.Windows.Controls;
using Telerik.Windows.Controls.GridView;
using drateTro.GlobalPages;
using drateTro.Help;
using drateTro.LohnReisekostenModel;
using privoRo.Lohn.Reisekosten;

namespace drateTro.LohnReisekostenPages
{
    /// <summary>
    /// Picks a start or destination place of a trip from the destinations of the trip model; new
    /// destinations can be added and edited here, each change is saved through the model.
    /// </summary>
    public partial class DlgReisezielAuswaehlen : MyRadWindowBase
    {
        public DlgReisezielAuswaehlen(ModelReise model, int reisezielLfdNr)
        {
            InitializeComponent();

            _model = model;
            Owner = Application.Current.MainWindow;

            // Auswahl aus Model holen.
            foreach (DataReisekostenStammReiseziel z in _model.TableReiseziele)
            {
                if (z.ReisekostenStammReisezielLfdNr == reisezielLfdNr)
                {
                    Auswahl = z;
                }
            }

            // The filter works on a view of its own, so other lists bound to the destinations
            // stay unfiltered.
            _view = new ListCollectionView(_model.TableReiseziele);
            _view.Filter = IsFilterMatch;

            CbReiseland.ItemsSource = _model.TableLaender;
            CbReisezielgruppe.ItemsSource = _model.TableReisezielgruppen;
            GridReiseziele.ItemsSource = _view;

            GridReiseziele.RowActivated += GridReiseziele_RowActivated;
            Loaded += DlgReisezielAuswaehlen_Loaded;
        }

        private bool IsFilterMatch(object item)
        {
            if (string.IsNullOrWhiteSpace(TbFilter.Text) || item is not DataReisekostenStammReiseziel rz)
                return true;

            string filter = TbFilter.Text.Trim();
            return (rz.BezeichnungDeutsch?.Contains(filter, StringComparison.CurrentCultureIgnoreCase) ?? false)
                || (rz.Kurzname?.Contains(filter, StringComparison.CurrentCultureIgnoreCase) ?? false)
                || (rz.Ort?.Contains(filter, StringComparison.CurrentCultureIgnoreCase) ?? false);
        }

        private void TbFilter_TextChanged(object sender, TextChangedEventArgs e)
        {
            _view?.Refresh();
        }

        private void GridReiseziele_RowActivated(object sender, RowEventArgs e)
        {
            if (e.Row?.Item is not DataReisekostenStammReiseziel rz)
                return;

            _model.UpdateReiseReiseziel(rz);
            // A row without a German name is incomplete, so the dialog stays open.
            if (string.IsNullOrWhiteSpace(rz.BezeichnungDeutsch))
                return;

            Auswahl = rz;
            Close();
        }

        private void DlgReisezielAuswaehlen_Loaded(object sender, RoutedEventArgs e)
        {
            TbFilter.Focus();
            // The preselection is applied only once the window is loaded.
            GridReiseziele.SelectedItem = Auswahl;
            ModelHilfeMain.InitHelp(this);
        }

        private void GridReiseziele_SelectionChanged(object sender, SelectionChangeEventArgs e)
        {
            // Rows being left are saved before the new ones are loaded, so edits are not lost.
            foreach (DataReisekostenStammReiseziel old in e.RemovedItems)
            {
                _model.UpdateReiseReiseziel(old);
            }

            foreach (DataReisekostenStammReiseziel z in e.AddedItems)
            {
                _model.SelectReiseReiseziel(z);
            }

            BtnAuswaehlen.IsEnabled = GridReiseziele.SelectedItem != null;
        }

        private void CbReiseland_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // The chosen country is written only into the selected destination.
            if (GridReiseziele.SelectedItem is not DataReisekostenStammReiseziel rz)
                return;

            foreach (DataReisekostenStammOrt o in e.AddedItems)
            {
                rz.NameLand = o.BezeichnungDeutsch;
            }
        }

        private void OnClickNewReiseziel(object sender, RoutedEventArgs e)
        {
            var neu = _model.InsertReiseReiseziel();
            if (neu == null)
                return;

            TbFilter.Text = "";
            GridReiseziele.SelectedItem = neu;
            EdtBezeichnungDeutsch.Focus();
        }

        private void OnAbbrechenClick(object sender, RoutedEventArgs e)
        {
            Auswahl = null;
            Close();
        }

        private void OnAuswaehlenClick(object sender, RoutedEventArgs e)
        {
            Auswahl = GridReiseziele.SelectedItem as DataReisekostenStammReiseziel;
            _model.UpdateReiseReiseziel(Auswahl);
            Close();
        }

        private readonly ModelReise _model;
        private readonly ListCollectionView _view;

        public DataReisekostenStammReiseziel Auswahl { get; set; }
    }
}
