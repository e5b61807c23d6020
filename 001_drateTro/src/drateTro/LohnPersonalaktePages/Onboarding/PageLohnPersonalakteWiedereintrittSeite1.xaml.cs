/*
 * Drives the first page of re-entry onboarding. On load it fetches an employee list with the
 * SelectPersonalakteOnboardingWiedereintritt command into a grid. It then clears the identity
 * fields of AktMitarbeiter and presets the entry and exit dates from the template. Picking a row
 * in the grid copies that employee's number and names into AktMitarbeiter.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using Telerik.Windows.Controls;
using Telerik.Windows.Data;
using drateTro.Global;
using drateTro.LohnPersonalakteModel.Onboarding;
using drateTro.WebApi;
using privoRo.Global;
using privoRo.Lohn;
using Monatsdaten = privoRo.Lohn.Monatsdaten;


namespace drateTro.LohnPersonalaktePages.Onboarding
{
    /// <summary>
    /// Interaktionslogik für PageLohnPersonalakteWiedereintrittSeite1.xaml
    /// </summary>
    public partial class PageLohnPersonalakteWiedereintrittSeite1 : Page
    {
        /// <summary>
        /// The list lives on the page, not in the model, and is the grid's ItemsSource.
        /// </summary>
        public RadObservableCollection<DataLohnMitarbeiterliste> TableMitarbeiter { get; set; }

        public PageLohnPersonalakteWiedereintrittSeite1(ModelPersonalakteNeuerMitarbeiter model)
        {
            _model = model;
            // The collection is created once and bound once; each load replaces its contents, so
            // the grid keeps the same instance.
            TableMitarbeiter = new RadObservableCollection<DataLohnMitarbeiterliste>();
            InitializeComponent();
            this.DataContext = _model;
            GridAuswahl.ItemsSource = TableMitarbeiter;

            this.Loaded += PageLohnPersonalakteWiedereintrittSeite1_Loaded;
        }

        private ModelPersonalakteNeuerMitarbeiter _model { get; set; }

        private void PageLohnPersonalakteWiedereintrittSeite1_Loaded(object sender, RoutedEventArgs e)
        {
            LohnRequest req = new LohnRequest();
            // The request carries no parameters; the null-conditional below passes null to Replace
            // when no result comes back.
            LohnResult res = WebApiLohn.Execute(LohnRequestXamarin.eCommand.SelectPersonalakteOnboardingWiedereintritt, req);

            TableMitarbeiter.Replace(res?.LohnMitarbeiterliste);

            // Resetting on every load keeps a selection from an earlier visit from carrying over;
            // the grid's selection handler fills these fields again. Mitarbeiternummer is not
            // reset here.
            _model.AktMitarbeiter.FkInternetMandantLohnMitarbeiterLfdNr = 0;
            _model.AktMitarbeiter.Vorname = "";
            _model.AktMitarbeiter.Familienname = "";

            // Both Vorbelegung and VorbelegungUndAbfrageImWorkflow take the template default; any
            // other setting falls back to DateTime.Now.BeginOfMonth().
            if (_model.AktTemplate.VorbelegungEintritt == Monatsdaten.DataLohnMonatsdatenVorerfassungMitarbeiterNeuanlageTemplate.eArtVorbelegung.Vorbelegung ||
                _model.AktTemplate.VorbelegungEintritt == Monatsdaten.DataLohnMonatsdatenVorerfassungMitarbeiterNeuanlageTemplate.eArtVorbelegung.VorbelegungUndAbfrageImWorkflow)
            {
                _model.AktMitarbeiter.Eintritt = _model.AktTemplate.DefaultEintritt;
            }
            else
            {
                _model.AktMitarbeiter.Eintritt = DateTime.Now.BeginOfMonth();
            }

            // Austritt follows the same rule with its own template setting, but the fallback is
            // DateTime.MinValue.
            if (_model.AktTemplate.VorbelegungAustritt == Monatsdaten.DataLohnMonatsdatenVorerfassungMitarbeiterNeuanlageTemplate.eArtVorbelegung.Vorbelegung ||
                _model.AktTemplate.VorbelegungAustritt == Monatsdaten.DataLohnMonatsdatenVorerfassungMitarbeiterNeuanlageTemplate.eArtVorbelegung.VorbelegungUndAbfrageImWorkflow)
            {
                _model.AktMitarbeiter.Austritt = _model.AktTemplate.DefaultAustritt;
            }
            else
            {
                _model.AktMitarbeiter.Austritt = DateTime.MinValue;
            }
        }

        private void GridAuswahl_SelectionChanged(object sender, SelectionChangeEventArgs e)
        {
            // If several rows are added, the last one wins; on a pure deselection AddedItems is
            // empty and the earlier values stay.
            foreach (DataLohnMitarbeiterliste aktItem in e.AddedItems)
            {
                _model.AktMitarbeiter.FkInternetMandantLohnMitarbeiterLfdNr = aktItem.InternetMandantLohnMitarbeiterLfdNr;
                _model.AktMitarbeiter.Vorname = aktItem.Vorname;
                _model.AktMitarbeiter.Familienname = aktItem.Familienname;
                _model.AktMitarbeiter.Mitarbeiternummer = aktItem.Mitarbeiternummer;
            }
        }
    }
}
