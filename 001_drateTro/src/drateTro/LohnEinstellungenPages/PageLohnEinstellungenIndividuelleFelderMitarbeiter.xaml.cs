/*
 * Settings page for Individuelle Felder that binds
 * ModelLohnEinstellungenIndividuelleFelderMitarbeiter to GridFelder, GridKategorie and CbEinheit.
 * When the GridFelder selection moves, the field being left goes to SaveIndividuellesFeld before
 * the new one goes to SelectIndividuellesFeld, so the model finishes one field before it takes up
 * the next. GridKategorie is shown only while the chosen unit is Auswahl. Creating and removing
 * fields or categories, refresh and page exit are handed to the model.
 */
using System.Resources;
using System.Windows;
using System.Windows.Controls;
using System.Security.Principal;
using Telerik.Windows.Controls.Data.PropertyGrid;
using drateTro.TelerikExtensions;
using drateTro.Global;
using drateTro.GlobalPages;
using drateTro.LohnEinstellungenModel;
using privoRo.Global;
using privoRo.Lohn;

namespace drateTro.LohnEinstellungenPages
{
	/// <summary>
	/// Interaktionslogik für PageLohnEinstellungenIndividuelleFelderMitarbeiter.xaml
	/// </summary>
	public partial class PageLohnEinstellungenIndividuelleFelderMitarbeiter : MyPageEinstellungen
	{

        /// <summary>
        /// Parent and DataContext are set in the constructor, so XAML bindings and these handlers
        /// share this one instance.
        /// </summary>
        private ModelLohnEinstellungenIndividuelleFelderMitarbeiter _model = new ModelLohnEinstellungenIndividuelleFelderMitarbeiter();

        public PageLohnEinstellungenIndividuelleFelderMitarbeiter()
        {
            InitializeComponent();

            _model.Parent = this;
            this.DataContext = _model;

            GridFelder.ItemsSource = _model.TableIndividuelleFelder;
            GridKategorie.ItemsSource = _model.TableAuswahl;
            // Units come from the static MyGlobalEnums table, whose entries
            // CbEinheit_SelectionChanged reads as DataCombobox of eEinheit.
            CbEinheit.ItemsSource = MyGlobalEnums.TableEinheitIndividuellesFeld;
            this.Loaded += PageLohnEinstellungenIndividuelleFelderMitarbeiter_Loaded;

        }

        private void PageLohnEinstellungenIndividuelleFelderMitarbeiter_Loaded(object sender, RoutedEventArgs e)
        {
            MyTracking.TrackFeature("Lohn.Einstellungen.IndividuelleFelderMitarbeiter");
        }

        private void GridFelder_SelectionChanged(object sender, Telerik.Windows.Controls.SelectionChangeEventArgs e)
        {

            // Both loops cast every item to DataLohnPersonalakteIndividuellesFeld, so an item of
            // another type throws InvalidCastException.
            foreach (DataLohnPersonalakteIndividuellesFeld feld in e.RemovedItems)
            {
                _model.SaveIndividuellesFeld(feld);
        }

            foreach (DataLohnPersonalakteIndividuellesFeld feld in e.AddedItems)
        {
                _model.SelectIndividuellesFeld(feld);
            }

        }

        private void CbEinheit_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            foreach (var item in e.AddedItems)
        {
                var x = item as DataCombobox<MyGlobalEnums.eEinheit>;
                // Example: choosing the entry whose Wert is eEinheit.Auswahl shows GridKategorie,
                // and any other unit collapses it. With several added items the last one decides.
                GridKategorie.Visibility = x.Wert==MyGlobalEnums.eEinheit.Auswahl  ? Visibility.Visible : Visibility.Collapsed;
        }
        }


        private void OnClickNewFeld(object sender, RoutedEventArgs e)
        {
            _model.NewIndividuellesFeld();
        }

        /// <summary>
        /// Reacts to a selection change, and each newly added field goes to
        /// LoescheIndividuellesFeld with no confirmation on this page.
        /// </summary>
        private void OnClickRemoveFeld(object sender, SelectionChangedEventArgs e)
        {
            foreach (privoRo.Lohn.DataLohnPersonalakteIndividuellesFeld kategorie in e.AddedItems)
            {
                _model.LoescheIndividuellesFeld(kategorie);
            }
        }

        private void OnClickNewKategorie(object sender, RoutedEventArgs e)
        {
            _model.NewKategorie();
        }

        private void OnClickRemoveKategorie(object sender, SelectionChangedEventArgs e)
        {
            // Items must be DataCombobox<int>, because the foreach cast throws for any other type.
            foreach (DataCombobox<int> kategorie in e.AddedItems)
            {
                _model.RemoveKategorie(kategorie);
            }
        }

        public override void BeginRefresh(MyPageBackgroundWorker.eAction action)
    {
        _model.BeginRefresh(action);
    }

        public override void EndRefresh(MyPageBackgroundWorker.eAction action)
        {
            _model.EndRefresh(action);
        }


        public override void OnPageExit()
    {
        _model.OnPageExit();
        }
    }
}
