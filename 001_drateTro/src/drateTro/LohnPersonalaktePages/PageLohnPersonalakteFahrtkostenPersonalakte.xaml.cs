/*
 * Code-behind for the travel-cost page of the personnel file: it creates its model, makes it the
 * page's Model and DataContext, and records a feature-usage event when the page loads.
 */
using System.Windows;
using drateTro.Global;
using drateTro.GlobalPages;
using drateTro.LohnPersonalakteModel;

namespace drateTro.LohnPersonalaktePages
{
    /// <summary>
    /// Interaktionslogik für PageLohnPersonalakteFahrtkostenPersonalakte.xaml
    /// </summary>
    public partial class PageLohnPersonalakteFahrtkostenPersonalakte : MyPagePersonalakte
    {
        public PageLohnPersonalakteFahrtkostenPersonalakte() {
            _model = new ModelPersonalakteFahrtkostenPersonalakte();
            Model = _model;
            this.InitializeComponent();
            _model.ParentPage = this;
            DataContext = _model;
            this.Loaded += PageLohnPersonalakteFahrtkostenPersonalakte_Loaded;
        }

        /// <summary>
        /// Records the usage event on every Loaded event; the toolbar is not changed here.
        /// </summary>
        private void PageLohnPersonalakteFahrtkostenPersonalakte_Loaded(object? sender, System.Windows.RoutedEventArgs? e) {

            MyTracking.TrackFeature("Lohn.Personalakte.FahrtkostenPersonalakte");
        }

        private ModelPersonalakteFahrtkostenPersonalakte _model { get; set; }
    }
}
