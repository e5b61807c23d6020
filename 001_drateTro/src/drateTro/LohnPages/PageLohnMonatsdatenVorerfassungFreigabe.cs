/*
 * Shows monthly data approvals in a grid and lets the user lock an entry (Festschreiben) or undo
 * that lock. The constructor uses one model as data context, background model and grid source.
 * Loaded and the open-only checkbox both reload through RefreshData. Which button is enabled
 * depends on DatumFestgeschrieben: DateTime.MinValue means not yet locked. Both buttons pass the
 * selected row and a command to the model's FestschreibenHelper.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using Telerik.Windows.Controls;
using drateTro.Global;
using drateTro.LohnModel;
using privoRo.Global;
using MyGlobal = privoRo.Global.MyGlobal;
using privoRo.Lohn;
using drateTro.GlobalPages;

namespace drateTro.LohnPages
{
    [SuppressMessage("ReSharper", "RedundantExtendsListEntry")]
    [SuppressMessage("ReSharper", "RedundantNameQualifier")]
    [SuppressMessage("ReSharper", "UnusedMemberInSuper.Global")]
    [SuppressMessage("ReSharper", "UnusedMemberHierarchy.Global")]
    [MyPage(MenuItem = "Menu-LohnMonatsdatenFreigabe",
            ZugriffsrechtModul = MyGlobal.eModul.LohnMonatsdatenKanzlei)]
    public partial class PageLohnMonatsdatenVorerfassungFreigabe :
        MyBackgroundWorkerPage, IMyPage
    {
        private ModelLohnMonatsdatenVorerfassungFreigabe _model;

        public PageLohnMonatsdatenVorerfassungFreigabe()
        {
            _model = new ModelLohnMonatsdatenVorerfassungFreigabe();
            // Parent and _backgroundModel are set before InitializeComponent, so the model is
            // linked before any bindings are created.
            _model.Parent = this;
            _backgroundModel = _model;
            InitializeComponent();
            this.DataContext = _model;
            // This must come after InitializeComponent, because GridFreigaben exists only once the
            // markup has been loaded.
            GridFreigaben.ItemsSource = _model.TableFreigaben;
            this.Loaded += PageLohnMonatsdatenVorerfassungFreigabe_Loaded;
        }

        private void PageLohnMonatsdatenVorerfassungFreigabe_Loaded(object sender, RoutedEventArgs e)
        {
            MyTracking.TrackFeature("Lohn.Monatsdaten.ÜbersichtFreigabe");
            // Runs on every Loaded event, so returning to the page reloads the list.
            RefreshData(eAction.RefreshAuswertungen);
        }

        private void CbOffene_Click(object sender, RoutedEventArgs e)
        {
            CheckBox cb = e.Source as CheckBox;
            // Clicks that do not come from a CheckBox are ignored.
            if (cb == null) { return; }

            // es reicht nicht einfach _model.AlleAnzeigen = cb.IsChecked == true;
            // denn falls die Checkbox indeterminate (graues Haeckchen) ist, funktioniert das Lesen ueber IsChecked nicht
            cb.GetBindingExpression(CheckBox.IsCheckedProperty).UpdateSource();
            // Reloads after the source update, so the list is filtered by the new IsNurOffeneAnzeigen
            // value.
            RefreshData(eAction.RefreshAuswertungen);
        }

        private void GridFreigaben_SelectionChanged(object sender,
            SelectionChangeEventArgs e)
        {
            // If several rows are added, the last one decides the button state. A pure deselection
            // adds no rows and leaves the buttons as they were.
            foreach (DataLohnMonatsdatenVorerfassungFreigabe freigabe in e.AddedItems)
            {
                // For example, a row with DatumFestgeschrieben equal to MinValue enables
                // Festschreiben and disables Loeschen.
                BtnFestschreiben.IsEnabled = freigabe != null &&
                    freigabe.DatumFestgeschrieben == DateTime.MinValue;
                BtnFestschreibenLoeschen.IsEnabled = freigabe != null &&
                    freigabe.DatumFestgeschrieben != DateTime.MinValue;
            }
        }

        private void OnFestschreibenClick(object sender, RoutedEventArgs e)
        {
            // If nothing is selected, or the row has another type, the cast gives null and null is
            // passed on.
            _model.FestschreibenHelper(GridFreigaben.SelectedItem as DataLohnMonatsdatenVorerfassungFreigabe,
                LohnRequestXamarin.eCommand.MonatsdatenFestschreiben);
        }

        private void OnFestschreibenLoeschenClick(object sender, RoutedEventArgs e)
        {
            _model.FestschreibenHelper(GridFreigaben.SelectedItem as DataLohnMonatsdatenVorerfassungFreigabe,
                LohnRequestXamarin.eCommand.MonatsdatenFestschreibenZuruecksetzen);
        }

        /// <summary>
        /// Nothing needs saving or releasing when leaving the page.
        /// </summary>
        public void OnPageExit()
        {
        }

        public override void CheckButtons()
        {
            // Unlike the SelectionChanged handler, this reads the current selection, so no
            // selection disables both buttons.
            DataLohnMonatsdatenVorerfassungFreigabe freigabe =
                GridFreigaben.SelectedItem as DataLohnMonatsdatenVorerfassungFreigabe;

            BtnFestschreiben.IsEnabled = freigabe != null &&
                freigabe.DatumFestgeschrieben == DateTime.MinValue;
            BtnFestschreibenLoeschen.IsEnabled = freigabe != null &&
                freigabe.DatumFestgeschrieben != DateTime.MinValue;

            base.CheckButtons();
        }
    }
}
