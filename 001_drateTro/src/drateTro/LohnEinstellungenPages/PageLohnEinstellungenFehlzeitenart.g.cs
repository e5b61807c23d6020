#pragma warning disable 1591

namespace drateTro.LohnEinstellungenPages {
    
    
    /// <summary>
    /// PageLohnEinstellungenFehlzeitenart
    /// </summary>
    public partial class PageLohnEinstellungenFehlzeitenart : drateTro.GlobalPages.MyPageEinstellungen, System.Windows.Markup.IComponentConnector {
        
        
        private drateTro.LohnEinstellungenModel.Fehlzeiten.ModelLohnEinstellungenFehlzeitenarten _model;
        
        
        internal Telerik.Windows.Controls.RadGridView GridFehlzeitenarten;
        
        internal drateTro.BridalorControls.BridalorCombobox CbFehlzeitengruppe;
        
        internal drateTro.BridalorControls.BridalorCombobox CbWorkflow;
        
        internal drateTro.BridalorControls.BridalorCombobox CbAusfallschluessel;
        
        internal drateTro.BridalorControls.BridalorCombobox CbZIndex;
        
        private bool _contentLoaded;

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
        
        private void OnClickRemoveFehlzeitenart(object sender, System.Windows.Controls.SelectionChangedEventArgs e) {
            foreach (privoRo.Lohn.Fehlzeiten.DataFehlzeitenStammFehlzeitenart item in e.AddedItems) {
                this._model.LoescheFehlzeitenart(item);
            }
        }
        
        private void OnClickKanzleifehlzeitenarten(object sender, System.Windows.RoutedEventArgs e) {
            this.ParentPage.RefreshData(drateTro.GlobalPages.MyPageBackgroundWorker.eAction.RefreshChildPage);
        }

		private void OnFarbeClick(object sender, System.Windows.RoutedEventArgs e) {
			privoRo.Lohn.Fehlzeiten.DataFehlzeitenStammFehlzeitenart dataHoliday = this.GridFehlzeitenarten.SelectedItem as privoRo.Lohn.Fehlzeiten.DataFehlzeitenStammFehlzeitenart;
			if( dataHoliday != null ) {
				DlgFarbeWaehlen dlgFarbe = new DlgFarbeWaehlen(dataHoliday.IsAusfallschluesselUrlaubsverwaltung ? this._model.TableFarbePaletteMehrfach : this._model.TableFarbePalette, dataHoliday.FkBridalorFarbePaletteLfdNr);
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

        /// <summary>
        /// InitializeComponent
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [System.CodeDom.Compiler.GeneratedCodeAttribute("PresentationBuildTasks", "10.0.12.0")]
        public void InitializeComponent() {
            if (this._contentLoaded) {
                return;
            }
            this._contentLoaded = true;
            System.Uri resourceLocater = new System.Uri("/drateTro;V2.41.36.0;component/lohneinstellungenpages/fehlzeiten/pagelohneins" +
                    "tellungenfehlzeitenart.xaml", System.UriKind.Relative);
            
            #line 1 "..\..\..\..\LohnEinstellungenPages\Fehlzeiten\PageLohnEinstellungenFehlzeitenart.xaml"
            System.Windows.Application.LoadComponent(this, resourceLocater);
            
            #line default
            #line hidden
        }
        
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [System.CodeDom.Compiler.GeneratedCodeAttribute("PresentationBuildTasks", "10.0.12.0")]
        internal System.Delegate _CreateDelegate(System.Type delegateType, string handler) {
            return System.Delegate.CreateDelegate(delegateType, this, handler);
        }
        
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [System.CodeDom.Compiler.GeneratedCodeAttribute("PresentationBuildTasks", "10.0.12.0")]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Never)]
        void System.Windows.Markup.IComponentConnector.Connect(int connectionId, object target) {
            switch (connectionId)
            {
            case 1:
            this.GridFehlzeitenarten = ((Telerik.Windows.Controls.RadGridView)(target));
            
            #line 29 "..\..\..\..\LohnEinstellungenPages\Fehlzeiten\PageLohnEinstellungenFehlzeitenart.xaml"
            this.GridFehlzeitenarten.SelectionChanged += new System.EventHandler<Telerik.Windows.Controls.SelectionChangeEventArgs>(this.GridFehlzeitenarten_SelectionChanged);
            
            #line default
            #line hidden
            return;
            case 2:
            this.CbFehlzeitengruppe = ((drateTro.BridalorControls.BridalorCombobox)(target));
            return;
            case 3:
            this.CbWorkflow = ((drateTro.BridalorControls.BridalorCombobox)(target));
            return;
            case 4:
            this.CbAusfallschluessel = ((drateTro.BridalorControls.BridalorCombobox)(target));
            return;
            case 5:
            this.CbZIndex = ((drateTro.BridalorControls.BridalorCombobox)(target));
            return;
            }
            this._contentLoaded = true;
        }
    }
}
