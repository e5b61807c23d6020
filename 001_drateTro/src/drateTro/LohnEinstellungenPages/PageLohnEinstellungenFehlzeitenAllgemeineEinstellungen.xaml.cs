/*
 * Code-behind of the general absence settings page. It creates a
 * ModelLohnEinstellungenFehlzeitenAllgemeineEinstellungen, links it to the page and forwards
 * refresh and exit to it. The choice lists come from static tables of
 * DataFehlzeitenStammAllgemeineEinstellungen, not from the model.
 */
#pragma warning disable 1591

namespace drateTro.LohnEinstellungenPages {
    
    
    /// <summary>
    /// PageLohnEinstellungenFehlzeitenAllgemeineEinstellungen
    /// </summary>
    public partial class PageLohnEinstellungenFehlzeitenAllgemeineEinstellungen : drateTro.GlobalPages.MyPageEinstellungen {
        
        
        private drateTro.LohnEinstellungenModel.Fehlzeiten.ModelLohnEinstellungenFehlzeitenAllgemeineEinstellungen _model;
        
        
        public PageLohnEinstellungenFehlzeitenAllgemeineEinstellungen() {
            this._model = new drateTro.LohnEinstellungenModel.Fehlzeiten.ModelLohnEinstellungenFehlzeitenAllgemeineEinstellungen();
            this.InitializeComponent();
            this._model.Parent = this;
            // The three comboboxes read static tables, so every instance of this page shows the
            // same lists.
            this.CbAnspruchHomeofficeZeitraum.ItemsSource = privoRo.Lohn.Fehlzeiten.DataFehlzeitenStammAllgemeineEinstellungen.TableZeitraumHomeoffice;
            this.CbArtArbeitsunfaehigkeitOhneKrankmeldung.ItemsSource = privoRo.Lohn.Fehlzeiten.DataFehlzeitenStammAllgemeineEinstellungen.TableArbeitsunfaehigkeitOhneBescheinigung;
            this.CbDashboardSortierungArbeitsunfaehigkeiten.ItemsSource = privoRo.Lohn.Fehlzeiten.DataFehlzeitenStammAllgemeineEinstellungen.TableSortierungDashboardKrankheit;
            // The data context is set after the item sources, so the bound selections meet filled
            // lists.
            this.DataContext = this._model;
        }
        
        private void OnAuswahlClick(object sender, System.Windows.RoutedEventArgs e) {
            // The edit dialog receives the whole model and works on its data directly.
            DlgFehlzeitAllgemeineEinstellungenEdit dlgAuswahlSettings = new DlgFehlzeitAllgemeineEinstellungenEdit(this._model);
            dlgAuswahlSettings.ShowDialog();
        }

        /// <summary>
        /// Held die UI Werte des Models in die Globalen Datenfelder
        /// </summary>
        /// <param name="action"></param>
        public override void BeginRefresh(drateTro.GlobalPages.MyPageBackgroundWorker.eAction action) {
            // The model does all refresh work with the same action.
            _model.BeginRefresh(action);
        }

        /// <summary>
        /// Stellt die UI der Globalen Datenfelder im UI dar
        /// </summary>
        /// <param name="action"></param>
        public override void EndRefresh(drateTro.GlobalPages.MyPageBackgroundWorker.eAction action) {
            _model.EndRefresh(action);
        }

        /// <summary>
        /// Wird aufgerufen, wenn die Seite geschlossen wird!
        /// </summary>
        public override void OnPageExit() {
            _model.OnPageExit();
        }
    }
}
