/*
 * Code-behind for a selection page where the user chooses between a new hire and a re-entry and
 * picks a template. The two radio buttons only switch which of two template texts is visible.
 * Choosing a template writes its default entry and exit dates into the model's current employee,
 * copies the template into the model's AktTemplate and runs FilterPersonalnummern.
 */
using drateTro.LohnPersonalakteModel.Onboarding;
using System;
using System.Windows;
using System.Windows.Controls;
using Telerik.Windows.Controls;
using privoRo.Lohn.Monatsdaten;

namespace drateTro.LohnPersonalaktePages.Onboarding
{
    /// <summary>
    /// Interaktionslogik für PageLohnPersonalakteNeuerMitarbeiterAuswahl.xaml
    /// </summary>
    public partial class PageLohnPersonalakteNeuerMitarbeiterAuswahl : Page
    {
        /// <summary>
        /// Onboarding model shared with the other pages. It is also this page's DataContext.
        /// </summary>
        private IModelPersonalakteOnboardingBase _model { get; set; }
        public PageLohnPersonalakteNeuerMitarbeiterAuswahl(IModelPersonalakteOnboardingBase model)
        {
            _model = model;
            InitializeComponent();
            DataContext = _model;
            CbTemplate.ItemsSource = model.TableTemplates;
            Loaded += PageLohnPersonalakteNeuerMitarbeiterAuswahl_Loaded;
        }

        /// <summary>
        /// New hire is preselected on every load. The click handler is called directly, with null
        /// arguments that it ignores, because setting IsChecked in code does not raise Click.
        /// </summary>
        private void PageLohnPersonalakteNeuerMitarbeiterAuswahl_Loaded(object sender, RoutedEventArgs e)
        {
            RbNeueinstellung.IsChecked = true;
            RbNeueinstellung_Click(null, null);
        }

        private void RbNeueinstellung_Click(object sender, RoutedEventArgs e)
        {
            TxtTemplateNeu.Visibility = Visibility.Visible;
            TxtTemplateWiedereintritt.Visibility = Visibility.Collapsed;
        }

        private void RbWiedereintritt_Click(object sender, RoutedEventArgs e)
        {
            TxtTemplateNeu.Visibility = Visibility.Collapsed;
            TxtTemplateWiedereintritt.Visibility = Visibility.Visible;
        }

        private void CbTemplate_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // The foreach casts each added item to the template type, so the combo box must hold
            // only templates. When the selection is cleared, AddedItems is empty and nothing
            // changes.
            foreach (DataLohnMonatsdatenVorerfassungMitarbeiterNeuanlageTemplate template in e.AddedItems)
            {
                // A date is prefilled only if its mode is Vorbelegung or
                // VorbelegungUndAbfrageImWorkflow and its default is set. For example, mode
                // Vorbelegung with DefaultEintritt = DateTime.MinValue leaves the current Eintritt
                // unchanged.
                bool bEintrittVorer = template.VorbelegungEintritt == DataLohnMonatsdatenVorerfassungMitarbeiterNeuanlageTemplate.eArtVorbelegung.Vorbelegung ||
                    template.VorbelegungEintritt == DataLohnMonatsdatenVorerfassungMitarbeiterNeuanlageTemplate.eArtVorbelegung.VorbelegungUndAbfrageImWorkflow;
                bool bAustrittVorer = template.VorbelegungAustritt == DataLohnMonatsdatenVorerfassungMitarbeiterNeuanlageTemplate.eArtVorbelegung.Vorbelegung ||
                    template.VorbelegungAustritt == DataLohnMonatsdatenVorerfassungMitarbeiterNeuanlageTemplate.eArtVorbelegung.VorbelegungUndAbfrageImWorkflow;
                if (template.DefaultEintritt != DateTime.MinValue & bEintrittVorer)
                    _model.AktMitarbeiter.Eintritt = template.DefaultEintritt;
                if (template.DefaultAustritt != DateTime.MinValue & bAustrittVorer)
                    _model.AktMitarbeiter.Austritt = template.DefaultAustritt;
                // The dates are written first; then the template is copied into AktTemplate and
                // FilterPersonalnummern runs after the copy.
                _model.AktTemplate.CopyFrom(template);
                _model.FilterPersonalnummern();
            }
        }
    }
}
