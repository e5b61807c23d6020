#pragma warning disable 1591

namespace drateTro.LohnEinstellungenPages {
    
    
    /// <summary>
    /// PageLohnEinstellungenFehlzeiten
    /// </summary>
    public partial class PageLohnEinstellungenFehlzeiten : drateTro.GlobalPages.MyPageEinstellungen, System.Windows.Markup.IComponentConnector {
        
        
        private drateTro.LohnEinstellungenModel.Fehlzeiten.ModelLohnEinstellungenFehlzeiten _model;
        
        
        internal Telerik.Windows.Controls.RadComboBox CbAllgemeineEinstellungen;
        
        internal Telerik.Windows.Controls.RadComboBox CbUrlaubseinstellungen;
        
        internal Telerik.Windows.Controls.RadComboBox CbAusfallschluesselgruppe;
        
        internal Telerik.Windows.Controls.RadComboBox CbWorkflow1;
        
        internal Telerik.Windows.Controls.RadComboBox CbWorkflow2;
        
        internal Telerik.Windows.Controls.RadComboBox CbWorkflow3;
        
        internal Telerik.Windows.Controls.RadComboBox CbWorkflow4;
        
        internal Telerik.Windows.Controls.RadComboBox CbWorkflow5;
        
        internal Telerik.Windows.Controls.RadComboBox CbWorkflow6;
        
        internal Telerik.Windows.Controls.RadComboBox CbWorkflow7;
        
        internal Telerik.Windows.Controls.RadComboBox CbGfosEinstellungen;
        
        private bool _contentLoaded;

        public PageLohnEinstellungenFehlzeiten() {
            this._model = new drateTro.LohnEinstellungenModel.Fehlzeiten.ModelLohnEinstellungenFehlzeiten();
            this.InitializeComponent();
            this._model.Parent = this;
            this.DataContext = this._model;
            this.CbAllgemeineEinstellungen.ItemsSource = this._model.TableAllgemeineEinstellungen;
            this.CbUrlaubseinstellungen.ItemsSource = this._model.TableUrlaubseinstellungen;
            this.CbAusfallschluesselgruppe.ItemsSource = this._model.TableAusfallschluesselgruppe;
            this.CbWorkflow1.ItemsSource = this._model.TableWorkflowKrankmeldung;
            this.CbWorkflow2.ItemsSource = this._model.TableWorkflowFehlzeit;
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
            DlgFehlzeitenGueltigkeitAuswaehlen dlgFehlzeitenGueltigkeitAuswaehlen = new DlgFehlzeitenGueltigkeitAuswaehlen(this._model);
            dlgFehlzeitenGueltigkeitAuswaehlen.ShowDialog();
        }

        private void OnFarbeVertretungClick(object sender, System.Windows.RoutedEventArgs e) {
			DlgFarbeWaehlen dlgFarbe = new DlgFarbeWaehlen(this._model.TableFarbePalette, this._model.AktEinstellungenMain.FkBridalorFarbePaletteVertretungLfdNr);
			if( dlgFarbe.ShowDialog() == true ) {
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
                    "tellungenfehlzeiten.xaml", System.UriKind.Relative);
            
            #line 1 "..\..\..\..\LohnEinstellungenPages\Fehlzeiten\PageLohnEinstellungenFehlzeiten.xaml"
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
            
            #line 92 "..\..\..\..\LohnEinstellungenPages\Fehlzeiten\PageLohnEinstellungenFehlzeiten.xaml"
            ((Telerik.Windows.Controls.RadButton)(target)).Click += new System.Windows.RoutedEventHandler(this.OnZeitraumClick);
            
            #line default
            #line hidden
            return;
            case 2:
            this.CbAllgemeineEinstellungen = ((Telerik.Windows.Controls.RadComboBox)(target));
            return;
            case 3:
            this.CbUrlaubseinstellungen = ((Telerik.Windows.Controls.RadComboBox)(target));
            return;
            case 4:
            this.CbAusfallschluesselgruppe = ((Telerik.Windows.Controls.RadComboBox)(target));
            return;
            case 5:
            
            #line 205 "..\..\..\..\LohnEinstellungenPages\Fehlzeiten\PageLohnEinstellungenFehlzeiten.xaml"
            ((Telerik.Windows.Controls.RadButton)(target)).Click += new System.Windows.RoutedEventHandler(this.OnFarbeVertretungClick);
            
            #line default
            #line hidden
            return;
            case 6:
            this.CbWorkflow1 = ((Telerik.Windows.Controls.RadComboBox)(target));
            return;
            case 7:
            this.CbWorkflow2 = ((Telerik.Windows.Controls.RadComboBox)(target));
            return;
            case 8:
            this.CbWorkflow3 = ((Telerik.Windows.Controls.RadComboBox)(target));
            return;
            case 9:
            this.CbWorkflow4 = ((Telerik.Windows.Controls.RadComboBox)(target));
            return;
            case 10:
            this.CbWorkflow5 = ((Telerik.Windows.Controls.RadComboBox)(target));
            return;
            case 11:
            this.CbWorkflow6 = ((Telerik.Windows.Controls.RadComboBox)(target));
            return;
            case 12:
            this.CbWorkflow7 = ((Telerik.Windows.Controls.RadComboBox)(target));
            return;
            case 13:
            this.CbGfosEinstellungen = ((Telerik.Windows.Controls.RadComboBox)(target));
            return;
            }
            this._contentLoaded = true;
        }
    }
}
