/*
 * Offers the initial population of documents for a Personio integration through the shared model,
 * which is also the data context. The document button calls the model's ErstbestueckungDokumente,
 * and the choose and cancel buttons both just close the window, so neither one sets a result.
 */
using drateTro.GlobalPages;
using drateTro.LohnEinstellungenModel.Integrationen;
using System.Windows;
using Telerik.Windows.Controls;
using Telerik.Windows.Controls.GridView;

namespace drateTro.LohnEinstellungenPages.Integrationen
{
    /// <summary>
    /// Interaktionslogik für DlgIntegrationPersonioErstbestueckung.xaml
    /// </summary>
    public partial class DlgIntegrationPersonioErstbestueckung : MyRadWindowBase
    {
        private ModelLohnEinstellungenIntegrationPersonio _model { get; set; }

        public DlgIntegrationPersonioErstbestueckung(ModelLohnEinstellungenIntegrationPersonio model)
        {
            Owner = Application.Current.MainWindow;

            InitializeComponent();

            _model = model;
            DataContext = _model;

            Loaded += DlgIntegrationPersonioErstbestueckung_Loaded;
        }

        /// <summary>
        /// Nothing happens on load; the handler is attached but has an empty body.
        /// </summary>
        private void DlgIntegrationPersonioErstbestueckung_Loaded(object sender, RoutedEventArgs e)
        {
        }

        private void OnDokumenteErstbestuecken(object sender, RoutedEventArgs e)
        {
            // All the work of the initial population happens in the model, on the UI thread of
            // this click.
            _model.ErstbestueckungDokumente();
        }

        private void OnAuswaehlenClick(object sender, RoutedEventArgs e)
        {
            Close();
        }

        private void OnAbbrechenClick(object sender, RoutedEventArgs e)
        {
            Close();
        }
    }
}
