/*
 * Shows the final page of re-entry onboarding by setting the given
 * ModelPersonalakteNeuerMitarbeiter as DataContext, so the XAML bindings read and write that model
 * directly.
 */
using System.Windows;
using System.Windows.Controls;
using Telerik.Windows.Data;
using drateTro.LohnPersonalakteModel.Onboarding;
using privoRo.Lohn;



namespace drateTro.LohnPersonalaktePages.Onboarding
{
    /// <summary>
    /// Interaktionslogik für PageLohnPersonalakteWiedereintrittSeiteEnde.xaml
    /// </summary>
    public partial class PageLohnPersonalakteWiedereintrittSeiteEnde : Page
    {
        public PageLohnPersonalakteWiedereintrittSeiteEnde(ModelPersonalakteNeuerMitarbeiter model)
        {
            // The model is stored before InitializeComponent and the DataContext assignment, so
            // bindings resolve against it as soon as the page is built.
            _model = model;
            InitializeComponent();
            this.DataContext = _model;

            this.Loaded += PageLohnPersonalakteWiedereintrittSeiteEnde_Loaded;
        }

        private void PageLohnPersonalakteWiedereintrittSeiteEnde_Loaded(object sender, RoutedEventArgs e)
        {
            
        }

        private ModelPersonalakteNeuerMitarbeiter _model { get; set; }
    }
}
