#pragma warning disable 1591

namespace drateTro.LohnEinstellungenPages {
    
    
    /// <summary>
    /// PageLohnEinstellungenFehlzeitenAllgemeineEinstellungen
    /// </summary>
    public partial class PageLohnEinstellungenFehlzeitenAllgemeineEinstellungen : drateTro.GlobalPages.MyPageEinstellungen, System.Windows.Markup.IComponentConnector {
        
        
        private drateTro.LohnEinstellungenModel.Fehlzeiten.ModelLohnEinstellungenFehlzeitenAllgemeineEinstellungen _model;
        
        
        internal Telerik.Windows.Controls.RadComboBox CbDashboardSortierungArbeitsunfaehigkeiten;
        
        internal Telerik.Windows.Controls.RadComboBox CbArtArbeitsunfaehigkeitOhneKrankmeldung;
        
        internal Telerik.Windows.Controls.RadComboBox CbAnspruchHomeofficeZeitraum;
        
        private bool _contentLoaded;

        public PageLohnEinstellungenFehlzeitenAllgemeineEinstellungen() {
            this._model = new drateTro.LohnEinstellungenModel.Fehlzeiten.ModelLohnEinstellungenFehlzeitenAllgemeineEinstellungen();
            this.InitializeComponent();
            this._model.Parent = this;
            this.CbAnspruchHomeofficeZeitraum.ItemsSource = privoRo.Lohn.Fehlzeiten.DataFehlzeitenStammAllgemeineEinstellungen.TableZeitraumHomeoffice;
            this.CbArtArbeitsunfaehigkeitOhneKrankmeldung.ItemsSource = privoRo.Lohn.Fehlzeiten.DataFehlzeitenStammAllgemeineEinstellungen.TableArbeitsunfaehigkeitOhneBescheinigung;
            this.CbDashboardSortierungArbeitsunfaehigkeiten.ItemsSource = privoRo.Lohn.Fehlzeiten.DataFehlzeitenStammAllgemeineEinstellungen.TableSortierungDashboardKrankheit;
            this.DataContext = this._model;
        }
        
        private void OnAuswahlClick(object sender, System.Windows.RoutedEventArgs e) {
            DlgFehlzeitAllgemeineEinstellungenEdit dlgAuswahlSettings = new DlgFehlzeitAllgemeineEinstellungenEdit(this._model);
            dlgAuswahlSettings.ShowDialog();
        }

        /// <summary>
        /// Held die UI Werte des Models in die Globalen Datenfelder
        /// </summary>
        /// <param name="action"></param>
        public override void BeginRefresh(drateTro.GlobalPages.MyPageBackgroundWorker.eAction action) {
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
                    "tellungenfehlzeitenallgemeineeinstellungen.xaml", System.UriKind.Relative);
            
            #line 1 "..\..\..\..\LohnEinstellungenPages\Fehlzeiten\PageLohnEinstellungenFehlzeitenAllgemeineEinstellungen.xaml"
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
            
            #line 32 "..\..\..\..\LohnEinstellungenPages\Fehlzeiten\PageLohnEinstellungenFehlzeitenAllgemeineEinstellungen.xaml"
            ((Telerik.Windows.Controls.RadButton)(target)).Click += new System.Windows.RoutedEventHandler(this.OnAuswahlClick);
            
            #line default
            #line hidden
            return;
            case 2:
            this.CbDashboardSortierungArbeitsunfaehigkeiten = ((Telerik.Windows.Controls.RadComboBox)(target));
            return;
            case 3:
            this.CbArtArbeitsunfaehigkeitOhneKrankmeldung = ((Telerik.Windows.Controls.RadComboBox)(target));
            return;
            case 4:
            this.CbAnspruchHomeofficeZeitraum = ((Telerik.Windows.Controls.RadComboBox)(target));
            return;
            }
            this._contentLoaded = true;
        }
    }
}
