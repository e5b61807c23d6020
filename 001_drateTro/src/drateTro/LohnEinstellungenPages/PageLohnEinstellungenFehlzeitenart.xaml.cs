/*
 * Code-behind of the absence type page. A grid lists the types in TableFehlzeitenarten, and its
 * comboboxes draw on model tables and on static tables of DataFehlzeitenStammFehlzeitenart. When
 * the selection changes, the deselected type is saved before the new one is selected. Buttons
 * create, remove, reload and recolour types. Refresh and exit go straight to the model.
 */
#pragma warning disable 1591

namespace drateTro.LohnEinstellungenPages {
    
    
    /// <summary>
    /// PageLohnEinstellungenFehlzeitenart
    /// </summary>
    public partial class PageLohnEinstellungenFehlzeitenart : drateTro.GlobalPages.MyPageEinstellungen {
        
        
        private drateTro.LohnEinstellungenModel.Fehlzeiten.ModelLohnEinstellungenFehlzeitenarten _model;
        
        
        public PageLohnEinstellungenFehlzeitenart() {
            this._model = new drateTro.LohnEinstellungenModel.Fehlzeiten.ModelLohnEinstellungenFehlzeitenarten();
            this.InitializeComponent();
            this._model.Parent = this;
            this.DataContext = this._model;
            this.GridFehlzeitenarten.ItemsSource = this._model.TableFehlzeitenarten;
            this.CbAusfallschluessel.ItemsSource = this._model.TableAusfallschluessel;
            this.CbFehlzeitengruppe.ItemsSource = privoRo.Lohn.Fehlzeiten.DataFehlzeitenStammFehlzeitenart.TableFehlzeitengruppe;
            this.CbWorkflow.ItemsSource = privoRo.Lohn.Fehlzeiten.DataFehlzeitenStammFehlzeitenart.TableWorkflowArt;
            this.CbZIndex.ItemsSource = this._model.TableFehlzeitenhierachie;
        }
        
        private void GridFehlzeitenarten_SelectionChanged(object sender, Telerik.Windows.Controls.SelectionChangeEventArgs e) {
            // Saving the removed items before selecting the added ones stores the edits of the
            // type being left before the next one is loaded. The foreach cast throws
            // InvalidCastException for an item of another type.
            foreach (privoRo.Lohn.Fehlzeiten.DataFehlzeitenStammFehlzeitenart item in e.RemovedItems) {
                // Save the deselected item
                this._model.SaveFehlzeitenart(item);
            }
            foreach (privoRo.Lohn.Fehlzeiten.DataFehlzeitenStammFehlzeitenart item in e.AddedItems) {
                // Changed selection to item
                this._model.SelectFehlzeitenart(item);
            }
        }
        
        private void OnClickNewFehlzeitenart(object sender, System.Windows.RoutedEventArgs e) {
            // Create new item
            this._model.NewFehlzeitenart();
        }
        
        /// <summary>
        /// Despite its name, this handler receives SelectionChangedEventArgs and removes every item
        /// newly selected in the control that raised it.
        /// </summary>
        private void OnClickRemoveFehlzeitenart(object sender, System.Windows.Controls.SelectionChangedEventArgs e) {
            foreach (privoRo.Lohn.Fehlzeiten.DataFehlzeitenStammFehlzeitenart item in e.AddedItems) {
                this._model.LoescheFehlzeitenart(item);
            }
        }
        
        private void OnClickKanzleifehlzeitenarten(object sender, System.Windows.RoutedEventArgs e) {
            // The reload goes through the parent page with RefreshChildPage, so it takes the
            // page's usual refresh path.
            this.ParentPage.RefreshData(drateTro.GlobalPages.MyPageBackgroundWorker.eAction.RefreshChildPage);
        }

		private void OnFarbeClick(object sender, System.Windows.RoutedEventArgs e) {
			privoRo.Lohn.Fehlzeiten.DataFehlzeitenStammFehlzeitenart dataHoliday = this.GridFehlzeitenarten.SelectedItem as privoRo.Lohn.Fehlzeiten.DataFehlzeitenStammFehlzeitenart;
			// With no type selected in the grid, the button does nothing.
			if( dataHoliday != null ) {
				// Types with IsAusfallschluesselUrlaubsverwaltung choose from
				// TableFarbePaletteMehrfach, and all others choose from TableFarbePalette. The
				// dialog opens on the type's current palette number.
				DlgFarbeWaehlen dlgFarbe = new DlgFarbeWaehlen(dataHoliday.IsAusfallschluesselUrlaubsverwaltung ? this._model.TableFarbePaletteMehrfach : this._model.TableFarbePalette, dataHoliday.FkBridalorFarbePaletteLfdNr);
				// Only a true result applies the choice, and it sets the palette number, the light
				// colour and the dark colour together.
				if( dlgFarbe.ShowDialog() == true ) {
					dataHoliday.FkBridalorFarbePaletteLfdNr = dlgFarbe.BridalorFarbePaletteLfdNr;
					dataHoliday.Farbe = dlgFarbe.Farbe;
                    dataHoliday.FarbeDark = dlgFarbe.FarbeDark;
                }
            }
		}

		/// <summary>
		/// Held die UI Werte des Models in die Globalen Datenfelder
		/// </summary>
		/// <param name="action"></param>
		public override void BeginRefresh(drateTro.GlobalPages.MyPageBackgroundWorker.eAction action)
		{
			// The model does the refresh work for both steps.
			this._model.BeginRefresh(action);
		}

		/// <summary>
		/// Stellt die UI der Globalen Datenfelder im UI dar
		/// </summary>
		/// <param name="action"></param>
		public override void EndRefresh(drateTro.GlobalPages.MyPageBackgroundWorker.eAction action)
		{
			this._model.EndRefresh(action);
		}

        /// <summary>
        /// Wird aufgerufen, wenn die Seite geschlossen wird!
        /// </summary>
        public override void OnPageExit()
        {
            this._model.OnPageExit();
        }
    }
}
