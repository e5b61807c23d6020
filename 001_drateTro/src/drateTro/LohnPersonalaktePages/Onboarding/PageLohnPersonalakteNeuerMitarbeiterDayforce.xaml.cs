/*
 * Code-behind for the first page of the Dayforce wizard, which shows templates in a combo box and
 * the model's TableRecruiting entries in a grid. Picking a template prefills entry and exit dates
 * on the current employee and copies the template into the model. Picking grid rows passes each
 * newly selected row to MitarbeiterWaehlen on the Dayforce model.
 */
using drateTro.LohnPersonalakteModel.Onboarding;
using System;
using System.Windows;
using System.Windows.Controls;
using privoRo.Lohn.Monatsdaten;
using Telerik.Windows.Controls;

namespace drateTro.LohnPersonalaktePages.Onboarding
{
    /// <summary>
    /// Interaction logic for PageLohnPersonalakteNeuerMitarbeiterDayforce.xaml
    /// </summary>
    public partial class PageLohnPersonalakteNeuerMitarbeiterDayforce : Page
    {
        /// <summary>
        /// Shared onboarding model, which is also the page's DataContext.
        /// </summary>
        private IModelPersonalakteOnboardingBase _model { get; set; }
        public PageLohnPersonalakteNeuerMitarbeiterDayforce(IModelPersonalakteOnboardingBase model)
        {
            _model = model;
            InitializeComponent();
            DataContext = _model;
            CbTemplate.ItemsSource = model.TableTemplates;
            GridAuswahl.ItemsSource = model.TableRecruiting;
            Loaded += PageLohnPersonalakteNeuerMitarbeiterDayforce_Loaded;

        }

        private void PageLohnPersonalakteNeuerMitarbeiterDayforce_Loaded(object sender, RoutedEventArgs e)
        {
        }

        private void CbTemplate_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // Each added item is cast to the template type. An empty AddedItems, as when the
            // selection is cleared, leaves the model untouched.
            foreach (DataLohnMonatsdatenVorerfassungMitarbeiterNeuanlageTemplate template in e.AddedItems)
            {
                // A date is copied only when its mode is Vorbelegung or
                // VorbelegungUndAbfrageImWorkflow and its default is not DateTime.MinValue. For
                // example, mode VorbelegungUndAbfrageImWorkflow with a set DefaultAustritt
                // overwrites Austritt.
                bool bEintrittVorer = template.VorbelegungEintritt == DataLohnMonatsdatenVorerfassungMitarbeiterNeuanlageTemplate.eArtVorbelegung.Vorbelegung ||
                    template.VorbelegungEintritt == DataLohnMonatsdatenVorerfassungMitarbeiterNeuanlageTemplate.eArtVorbelegung.VorbelegungUndAbfrageImWorkflow;
                bool bAustrittVorer = template.VorbelegungAustritt == DataLohnMonatsdatenVorerfassungMitarbeiterNeuanlageTemplate.eArtVorbelegung.Vorbelegung ||
                    template.VorbelegungAustritt == DataLohnMonatsdatenVorerfassungMitarbeiterNeuanlageTemplate.eArtVorbelegung.VorbelegungUndAbfrageImWorkflow;
                if (template.DefaultEintritt != DateTime.MinValue & bEintrittVorer)
                    _model.AktMitarbeiter.Eintritt = template.DefaultEintritt;
                if (template.DefaultAustritt != DateTime.MinValue & bAustrittVorer)
                    _model.AktMitarbeiter.Austritt = template.DefaultAustritt;
                // The template is copied into AktTemplate and the personnel-number filter runs
                // only after the dates have been applied.
                _model.AktTemplate.CopyFrom(template);
                _model.FilterPersonalnummern();
            }
        }

        private void GridAuswahl_SelectionChanged(object sender, SelectionChangeEventArgs e)
        {
            // Only a ModelPersonalakteOnboardingDayforce handles grid selections; with any other
            // model the cast yields null and the selection is ignored.
            // DlgLohnPersonalakteOnboardingDayforce passes exactly that type, so there the cast
            // succeeds.
            var model = _model as ModelPersonalakteOnboardingDayforce;
            if (model != null)
            {
                // Every newly selected row is passed on in turn. Rows that are deselected are not
                // reported to the model.
                foreach (privoRo.Lohn.Onboarding.DataBridalorOnboardingRecruiting item in e.AddedItems)
                {
                    model.MitarbeiterWaehlen(item);
                }
            }
        }
    }
}
