#pragma warning disable 1591

namespace drateTro.LohnEinstellungenPages {
    
    
    /// <summary>
    /// PageLohnEinstellungenFehlzeiten
    /// </summary>
    public partial class PageLohnEinstellungenFehlzeiten : drateTro.GlobalPages.MyPageEinstellungen {
        
        
        private drateTro.LohnEinstellungenModel.Fehlzeiten.ModelLohnEinstellungenFehlzeiten _model;
        
        
        public PageLohnEinstellungenFehlzeiten() {
            // The model exists before InitializeComponent. It gets its Parent afterwards, once the
            // controls it may reach exist.
            this._model = new drateTro.LohnEinstellungenModel.Fehlzeiten.ModelLohnEinstellungenFehlzeiten();
            this.InitializeComponent();
            this._model.Parent = this;
            this.DataContext = this._model;
            this.CbAllgemeineEinstellungen.ItemsSource = this._model.TableAllgemeineEinstellungen;
            this.CbUrlaubseinstellungen.ItemsSource = this._model.TableUrlaubseinstellungen;
            this.CbAusfallschluesselgruppe.ItemsSource = this._model.TableAusfallschluesselgruppe;
            this.CbWorkflow1.ItemsSource = this._model.TableWorkflowKrankmeldung;
            this.CbWorkflow2.ItemsSource = this._model.TableWorkflowFehlzeit;
            // One collection serves five comboboxes, so a change to TableWorkflowFehlzeit shows in
            // all of them.
            this.CbWorkflow3.ItemsSource = this._model.TableWorkflowFehlzeit;
            this.CbWorkflow4.ItemsSource = this._model.TableWorkflowFehlzeit;
            this.CbWorkflow5.ItemsSource = this._model.TableWorkflowFehlzeit;
            this.CbWorkflow6.ItemsSource = this._model.TableWorkflowFehlzeit;
            this.CbWorkflow7.ItemsSource = this._model.TableWorkflowFehlzeit;
            this.CbGfosEinstellungen.ItemsSource = this._model.TableGfosEinstellungen;
        }
        
        private void OnZeitraumClick(object sender, System.Windows.RoutedEventArgs e) {
            // Speichern in Model
            this._model.SaveZeitraum(this._model.AktEinstellungen);
            // The current settings go to SaveZeitraum before the dialog receives the same model.
            DlgFehlzeitenGueltigkeitAuswaehlen dlgFehlzeitenGueltigkeitAuswaehlen = new DlgFehlzeitenGueltigkeitAuswaehlen(this._model);
            dlgFehlzeitenGueltigkeitAuswaehlen.ShowDialog();
        }

        private void OnFarbeVertretungClick(object sender, System.Windows.RoutedEventArgs e) {
			DlgFarbeWaehlen dlgFarbe = new DlgFarbeWaehlen(this._model.TableFarbePalette, this._model.AktEinstellungenMain.FkBridalorFarbePaletteVertretungLfdNr);
			// ShowDialog returns a nullable bool. Only true applies the choice, so closing or
			// cancelling leaves the colour unchanged.
			if( dlgFarbe.ShowDialog() == true ) {
				// The palette number, the light colour and the dark colour are set together, so
				// they always describe the same choice.
				this._model.AktEinstellungenMain.FkBridalorFarbePaletteVertretungLfdNr = dlgFarbe.BridalorFarbePaletteLfdNr;
				this._model.AktEinstellungenMain.FarbeVertretung = dlgFarbe.Farbe;
                this._model.AktEinstellungenMain.FarbeVertretungDark = dlgFarbe.FarbeDark;
            }
        }

        /// <summary>
        /// Held die UI Werte des Models in die Globalen Datenfelder
        /// </summary>
        /// <param name="action"></param>
        public override void BeginRefresh(drateTro.GlobalPages.MyPageBackgroundWorker.eAction action) {
            // The page adds nothing here and hands the same action to the model, as EndRefresh and
            // OnPageExit do below.
            this._model.BeginRefresh(action);
        }

        /// <summary>
        /// Stellt die UI der Globalen Datenfelder im UI dar
        /// </summary>
        /// <param name="action"></param>
        public override void EndRefresh(drateTro.GlobalPages.MyPageBackgroundWorker.eAction action) {
            this._model.EndRefresh(action);
        }

        /// <summary>
        /// Wird aufgerufen, wenn die Seite geschlossen wird!
        /// </summary>
        public override void OnPageExit() {
            this._model.OnPageExit();
        }
    }
}
