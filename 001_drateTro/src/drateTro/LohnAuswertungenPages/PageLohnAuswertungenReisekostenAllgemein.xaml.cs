/*
 * Page for the general travel expense evaluation. The user picks employees, including those who
 * have left, and a date range. The toolbar's only button exports the result to Excel through
 * ModelLohnReisekostenAllgemein.
 */
using drateTro.Global;
using drateTro.GlobalPages;
using privoRo.Lohn.Auswertungen;
using System;
using System.Windows;
using System.Windows.Controls;

namespace drateTro.LohnAuswertungenPages
{
    /// <summary>
    /// Interaktionslogik für PageLohnAuswertungenReisekostenAllgemein.xaml
    /// </summary>
    public partial class PageLohnAuswertungenReisekostenAllgemein : MyLohnAuswertungenPage
    {
        private LohnAuswertungenModel.ModelLohnReisekostenAllgemein _model;

        public PageLohnAuswertungenReisekostenAllgemein()
        {
            _model = new LohnAuswertungenModel.ModelLohnReisekostenAllgemein();
            _backgroundModel = _model;

            this.InitializeComponent();
            _model.ParentPage = this;
            this.DataContext = _model;
            // The employees of the company, those who have left among them; no choice means all.
            CbMitarbeiter.ItemsSource = drateTro.Session.MySession.GetListeMitarbeiter(isAlleAusgeschiedeneMitarbeiterAnzeigen: true);

            this.Loaded += PageLohnAuswertungenReisekostenAllgemein_Loaded;
        }

        private void PageLohnAuswertungenReisekostenAllgemein_Loaded(object sender, RoutedEventArgs e)
        {
            MyTracking.TrackFeature("Lohn.Auswertung.ReisekostenAllgemein");

            // The shared toolbar is reset before this page shows its export button, so buttons
            // left by another page do not remain visible.
            ToolbarItems.Reset();

            ToolbarItems.BtnExportExcel.Visibility = Visibility.Visible;
            ToolbarItems.BtnExportExcel.Click += BtnExport_Click;
        }

        private void BtnExport_Click(object sender, RoutedEventArgs e)
        {
            // A TextBox Text binding updates its source on lost focus by default, so a date just
            // typed might not yet be in the model when the export runs; this pushes it across
            // first. The ?. skips a box without a binding.
            EdtDatumVon.GetBindingExpression(TextBox.TextProperty)?.UpdateSource();
            EdtDatumBis.GetBindingExpression(TextBox.TextProperty)?.UpdateSource();

            if (SelectDateinameExcel(out String filename))
            {
                _model.Export(filename);
            }
        }

        /// <summary>
        /// MyPage implementation
        /// </summary>
        public override void OnPageExit()
        {
            // Detaches the handler attached on Loaded and hides the button again for the next
            // page.
            ToolbarItems.BtnExportExcel.Click -= BtnExport_Click;
            ToolbarItems.BtnExportExcel.Visibility = Visibility.Hidden;
        }

        /// <summary>
        /// Left empty, so the export button keeps whatever enabled state it has.
        /// </summary>
        public override void CheckButtons()
        {
        }
    }
}
