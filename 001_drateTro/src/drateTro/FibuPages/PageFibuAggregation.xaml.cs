/*
 * A page for editing the categories of an aggregation and the account lines assigned to each
 * category. All of its data lives in one ModelAggregationen, which also serves as DataContext. The
 * constructor binds the grids and the fiscal-year box to model tables. On Loaded, the model is
 * initialised for the client and the first fiscal year is selected, and a year change calls
 * InitKonten. The aggregation itself is chosen in DlgAggregationEditieren, which shares the same
 * model. A category change hands the left row to Update and reloads the new category's lines,
 * which move between two grids through SelectZeile and UnSelectZeile. CheckVisibility shows those
 * grids and their columns according to the selected Art.
 */
using drateTro.FibuModel;
using drateTro.Global;
using drateTro.GlobalPages;
using drateTro.Session;
using drateTro.TelerikExtensions;
using privoRo.Fibu;
using privoRo.Global;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using Telerik.Charting;
using Telerik.Windows.Controls;
using Telerik.Windows.Controls.Input;
using Telerik.Windows.Controls.ScheduleView;
using Telerik.Windows.Controls.TreeView;
using Telerik.Windows.Data;

namespace drateTro.FibuPages
{
    [MyPage(MenuItem = "Menu-Kontengruppen", ZugriffsrechtModul = privoRo.Global.MyGlobal.eModul.FibuAuswertungenAdmin)]
    public partial class PageFibuAggregation : Page, IMyPage
    {
        /// <summary>
        /// Passed to DlgAggregationEditieren, so rows added or removed there appear in the same
        /// tables this page shows.
        /// </summary>
        private ModelAggregationen _model;

        public MyToolbarItems ToolbarItems { get; set; }

        public PageFibuAggregation()
        {
            _model = new ModelAggregationen();
            InitializeComponent();
            DataContext = _model;

            GridKategorien.ItemsSource = _model.FibuAggregationKategorie.Table;
            GridNotSelected.ItemsSource = _model.TableZeilenNichtAusgewaehlt;
            GridSelected.ItemsSource = _model.TableZeilenAusgewaehlt;
            CbWirtschaftsjahr.ItemsSource = _model.TableWirtschaftsjahre;

            Loaded += PageFibuAggregation_Loaded;
        }

        private void PageFibuAggregation_Loaded(object sender, RoutedEventArgs e)
        {
            MyTracking.TrackFeature("Fibu.Auswertungen.Aggregation");

            CbArt.ItemsSource = DataFibuAggregationKategorie.Arten;
            ((GridSelected.Columns[5] as GridViewComboBoxColumn)).ItemsSource = DataFibuAggregationZeile.TableKontenfunktionen;

            _model.InitMandant();
            // The first fiscal year is selected only if at least one exists; with an empty list no
            // year is chosen.
            if (CbWirtschaftsjahr.Items.Count > 0)
            {
                CbWirtschaftsjahr.SelectedIndex = 0;
            }
        }

        private void OnBtnAggregationClick(object sender, RoutedEventArgs e)
        {
            DlgAggregationEditieren dlg = new DlgAggregationEditieren(_model);

            dlg.ShowDialog();
            // Only a chosen aggregation is loaded into the model and a cancel keeps the current
            // one, but visibility is rechecked in both cases.
            if (dlg.Auswahl != null)
            {
                _model.RefreshAggregation(dlg.Auswahl);
            }
            CheckVisibility();
        }

        private void OnClickKontenAusblenden(object sender, RoutedEventArgs e)
        {
            // Repeats for the current category the RefreshKontenAusgewaehlt call made when a
            // category becomes selected.
            _model.RefreshKontenAusgewaehlt(GridKategorien.SelectedItem);
        }

        private void CbWirtschaftsjahr_SelectionChanged(object sender, System.Windows.Controls.SelectionChangedEventArgs e)
        {
            _model.InitKonten();
            CheckVisibility();
        }

        private void GridKategorien_SelectionChanged(object sender, SelectionChangeEventArgs e)
        {
            // Rows leaving selection are passed to Update before the added rows are refreshed.
            // This hands over the old category before the new one's lines are loaded.
            foreach (object item in e.RemovedItems)
            {
                _model.FibuAggregationKategorie.Update(item, false);
            }
            foreach (object item in e.AddedItems)
            {
                _model.FibuAggregationKategorie.RefreshRow(item);
                _model.RefreshKontenAusgewaehlt(item);
            }
            CheckVisibility();
        }

        private void OnClickNewKategorie(object sender, RoutedEventArgs e)
        {
            // The new category is created under the current aggregation's number, so
            // AktAggregation must be set or this throws.
            GridKategorien.SelectedItem = _model.FibuAggregationKategorie.Add(_model.AktAggregation.DatevFibuAggregationLfdNr);
            CheckVisibility();
        }

        private void OnClickRemoveKategorie(object sender, System.Windows.Controls.SelectionChangedEventArgs e)
        {
            // Each added item is confirmed separately; declined items stay.
            foreach (object item in e.AddedItems)
            {
                if(MyRadWindow.Confirm("GlobalHeader-KategorieLoeschen", false))
                {
                    _model.FibuAggregationKategorie.Remove(item);
                }
            }
        }

        private void OnSelectKonto_Click(object sender, System.Windows.Controls.SelectionChangedEventArgs e)
        {
            foreach (object item in e.AddedItems)
            {
                // Each added line is assigned to the category selected in GridKategorien, which is
                // null when no category is selected.
                _model.SelectZeile(item, GridKategorien.SelectedItem);
            }
        }

        private void OnUnSelectKonto_Click(object sender, System.Windows.Controls.SelectionChangedEventArgs e)
        {
            foreach (object item in e.AddedItems)
            {
                _model.UnSelectZeile(item);
            }
        }

        private void GridSelected_SelectionChanged(object sender, SelectionChangeEventArgs e)
        {
            // Only lines losing selection go to UpdateFibuAggregationZeile. The line still
            // selected when the page is left is handled in OnPageExit.
            foreach (object item in e.RemovedItems)
            {
                _model.UpdateFibuAggregationZeile(item);
            }
        }

        private void CbArt_SelectionChanged(object sender, System.Windows.Controls.SelectionChangedEventArgs e)
        {
            // Grid and column visibility is set for the new Art before the lines are refreshed.
            CheckVisibility();
            _model.RefreshKontenAusgewaehlt(GridKategorien.SelectedItem);
        }

        private void CheckVisibility()
        {
            // Selection handlers can fire before the page has loaded; returning early skips grid
            // and column access until then.
            if (!IsLoaded)
            {
                return;
            }

            Visibility visibility = Visibility.Collapsed;
            bool visKontonr = false;
            bool visLabel = false;

            // SummeKonten shows the account-number columns (1 and 2 in GridSelected, 0 and 1 in
            // GridNotSelected). SummeZeilen shows the label columns (3 and 4, 2 and 3). Any other
            // Art, or no selection, collapses both grids.
            if (CbArt.SelectedValue is DataFibuAggregationKategorie.eArt)
            {
                DataFibuAggregationKategorie.eArt art = (DataFibuAggregationKategorie.eArt)CbArt.SelectedValue;
                visKontonr = (art == DataFibuAggregationKategorie.eArt.SummeKonten);
                visLabel = (art == DataFibuAggregationKategorie.eArt.SummeZeilen);
                visibility = (visKontonr || visLabel ? Visibility.Visible : Visibility.Collapsed);
            }

            //Aufbereiteter Bereich wird komplett ausgeblendet
            GridSelected.Visibility = visibility;
            // The indices differ by one between the two grids. Each set must match the column
            // order declared for its grid.
            GridSelected.Columns[1].IsVisible = visKontonr;
            GridSelected.Columns[2].IsVisible = visKontonr;
            GridSelected.Columns[3].IsVisible = visLabel;
            GridSelected.Columns[4].IsVisible = visLabel;

            GridNotSelected.Visibility = visibility;
            GridNotSelected.Columns[0].IsVisible = visKontonr;
            GridNotSelected.Columns[1].IsVisible = visKontonr;
            GridNotSelected.Columns[2].IsVisible = visLabel;
            GridNotSelected.Columns[3].IsVisible = visLabel;
        }

        public void OnPageExit()
        {
            // The selection handlers only process rows that lose selection, so the rows still
            // selected are passed to their update calls here.
            _model.FibuAggregationKategorie.Update(GridKategorien.SelectedItem, false);
            _model.UpdateFibuAggregationZeile(GridSelected.SelectedItem);
        }
    }
}
