/*
 * Hosts the Lohnentwicklung evaluation settings on a page whose DataContext is a
 * ModelLohnEinstellungenAuswertungLohnentwicklung, seeded from the DataLohnAuswertungEinstellungen
 * passed to the constructor. Three buttons map to three model calls: SelectAggregation,
 * SelectFehlzeiten and SelectAggregationStundenlohn. The framework's refresh and exit calls are
 * forwarded to the model. The data-origin combo box is filled from the static TableDatenherkunft
 * list rather than from the model.
 */
using System.Windows;
using System.Windows.Controls;
using drateTro.GlobalPages;
using drateTro.Global;
using drateTro.LohnEinstellungenModel.Auswertung;
using privoRo.Lohn;

namespace drateTro.LohnEinstellungenPages
{
     /// <summary>
    /// Interaction logic for PageLohnEinstellungenAuswertungLohnentwicklung.xaml
    /// </summary>
    public partial class PageLohnEinstellungenAuswertungLohnentwicklung : MyPageEinstellungen
    {
        private ModelLohnEinstellungenAuswertungLohnentwicklung _model;

        public PageLohnEinstellungenAuswertungLohnentwicklung(DataLohnAuswertungEinstellungen aktEinstellungen)
        {
            _model = new ModelLohnEinstellungenAuswertungLohnentwicklung();
            // The settings are taken over before InitializeComponent and before DataContext is
            // set, so the bindings show the passed values on their first read.
            _model.AktEinstellungen.CopyFrom(aktEinstellungen);
            InitializeComponent();

            _model.Parent = this;
            DataContext = _model;
            // TableDatenherkunft is reached through the type, so every instance of this page
            // offers the same choice list.
            CbDatenherkunft.ItemsSource = DataLohnAuswertungEinstellungen.TableDatenherkunft;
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

        private void OnLohnAggregationClick(object sender, RoutedEventArgs e)
        {
            _model.SelectAggregation();
        }

        private void OnLohnFehlzeitenClick(object sender, RoutedEventArgs e)
        {
            _model.SelectFehlzeiten();
        }

        private void OnLohnAggregationStundenlohnClick(object sender, RoutedEventArgs e)
        {
            _model.SelectAggregationStundenlohn();
        }
    }
}
