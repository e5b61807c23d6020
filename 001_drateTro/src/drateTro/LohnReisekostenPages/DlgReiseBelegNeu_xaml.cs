#pragma warning disable CA1416 // This call site is reachable on all platforms. 'DlgReiseBelegNeu' is unsupported on: 'ios', 'maccatalyst'
#pragma warning disable CS0414 // Field is assigned but its value is never used
#pragma warning disable CS8618 // Dereferenzierung von NULL-Zeigern (Null) mit "required"-Modifizierer in Konstruktor möglich.

namespace drateTro.LohnReisekostenPages
{
    using System;
    using System.Windows;
    using System.Windows.Controls;
    using System.Windows.Controls.Primitives;
    using System.Windows.Markup;
    using System.Windows.Media.Animation;
    using Telerik.Windows.Controls;
    using Telerik.Windows.Controls.GridView;
    using Telerik.Windows.Controls.Navigation;
    using Telerik.Windows.Data;
    
    
    /// <summary>
    /// DlgReiseBelegNeu
    /// </summary>
    public partial class DlgReiseBelegNeu : drateTro.TelerikExtensions.RadWindowReisebestandteil, System.Windows.Markup.IComponentConnector
    {
        
        #line 411 "..\..\..\..\..\..\..\..\src\Client\Clients\drateTro\LohnReisekostenPages\DlgReiseBelegNeu.xaml"
        internal System.Windows.Controls.TextBox EdtBezeichnung;
        
        #line default
        #line hidden
        
        
        #line 421 "..\..\..\..\..\..\..\..\src\Client\Clients\drateTro\LohnReisekostenPages\DlgReiseBelegNeu.xaml"
        internal Telerik.Windows.Controls.RadDateTimePicker Belegdatum;
        
        #line default
        #line hidden
        
        
        #line 445 "..\..\..\..\..\..\..\..\src\Client\Clients\drateTro\LohnReisekostenPages\DlgReiseBelegNeu.xaml"
        internal System.Windows.Controls.CheckBox CbBetraegeSindNetto;
        
        #line default
        #line hidden
        
        
        #line 470 "..\..\..\..\..\..\..\..\src\Client\Clients\drateTro\LohnReisekostenPages\DlgReiseBelegNeu.xaml"
        internal System.Windows.Controls.ComboBox CbProjekt;
        
        #line default
        #line hidden
        
        
        #line 486 "..\..\..\..\..\..\..\..\src\Client\Clients\drateTro\LohnReisekostenPages\DlgReiseBelegNeu.xaml"
        internal System.Windows.Controls.ComboBox CbKost;
        
        #line default
        #line hidden
        
        
        #line 513 "..\..\..\..\..\..\..\..\src\Client\Clients\drateTro\LohnReisekostenPages\DlgReiseBelegNeu.xaml"
        internal System.Windows.Controls.ComboBox CbKunden;
        
        #line default
        #line hidden
        
        
        #line 538 "..\..\..\..\..\..\..\..\src\Client\Clients\drateTro\LohnReisekostenPages\DlgReiseBelegNeu.xaml"
        internal System.Windows.Controls.ComboBox CbPosition1;
        
        #line default
        #line hidden
        
        
        #line 575 "..\..\..\..\..\..\..\..\src\Client\Clients\drateTro\LohnReisekostenPages\DlgReiseBelegNeu.xaml"
        internal drateTro.UserControls.MyCalculatorTextBox EdtBetragPosition1;
        
        #line default
        #line hidden
        
        
        #line 593 "..\..\..\..\..\..\..\..\src\Client\Clients\drateTro\LohnReisekostenPages\DlgReiseBelegNeu.xaml"
        internal System.Windows.Controls.ComboBox CbPosition2;
        
        #line default
        #line hidden
        
        
        #line 630 "..\..\..\..\..\..\..\..\src\Client\Clients\drateTro\LohnReisekostenPages\DlgReiseBelegNeu.xaml"
        internal drateTro.UserControls.MyCalculatorTextBox EdtBetragPosition2;
        
        #line default
        #line hidden
        
        
        #line 648 "..\..\..\..\..\..\..\..\src\Client\Clients\drateTro\LohnReisekostenPages\DlgReiseBelegNeu.xaml"
        internal System.Windows.Controls.ComboBox CbPosition3;
        
        #line default
        #line hidden
        
        
        #line 685 "..\..\..\..\..\..\..\..\src\Client\Clients\drateTro\LohnReisekostenPages\DlgReiseBelegNeu.xaml"
        internal drateTro.UserControls.MyCalculatorTextBox EdtBetragPosition3;
        
        #line default
        #line hidden
        
        
        #line 706 "..\..\..\..\..\..\..\..\src\Client\Clients\drateTro\LohnReisekostenPages\DlgReiseBelegNeu.xaml"
        internal System.Windows.Controls.Label LblBetragSummeWaehrung;
        
        #line default
        #line hidden
        
        
        #line 712 "..\..\..\..\..\..\..\..\src\Client\Clients\drateTro\LohnReisekostenPages\DlgReiseBelegNeu.xaml"
        internal drateTro.UserControls.MyCalculatorTextBox EdtSummeEuroManuell;
        
        #line default
        #line hidden
        
        
        #line 730 "..\..\..\..\..\..\..\..\src\Client\Clients\drateTro\LohnReisekostenPages\DlgReiseBelegNeu.xaml"
        internal System.Windows.Controls.ComboBox CbZahlungsart;
        
        #line default
        #line hidden
        
        
        #line 754 "..\..\..\..\..\..\..\..\src\Client\Clients\drateTro\LohnReisekostenPages\DlgReiseBelegNeu.xaml"
        internal System.Windows.Controls.ComboBox CbLieferant;
        
        #line default
        #line hidden
        
        
        #line 774 "..\..\..\..\..\..\..\..\src\Client\Clients\drateTro\LohnReisekostenPages\DlgReiseBelegNeu.xaml"
        internal System.Windows.Controls.Label TxtAnzahlung;
        
        #line default
        #line hidden
        
        
        #line 780 "..\..\..\..\..\..\..\..\src\Client\Clients\drateTro\LohnReisekostenPages\DlgReiseBelegNeu.xaml"
        internal drateTro.UserControls.MyCalculatorTextBox EdtAnzahlung;
        
        #line default
        #line hidden
        
        
        #line 817 "..\..\..\..\..\..\..\..\src\Client\Clients\drateTro\LohnReisekostenPages\DlgReiseBelegNeu.xaml"
        internal Telerik.Windows.Controls.RadButton PbFehler;
        
        #line default
        #line hidden
        
        
        #line 819 "..\..\..\..\..\..\..\..\src\Client\Clients\drateTro\LohnReisekostenPages\DlgReiseBelegNeu.xaml"
        internal drateTro.UserControls.MySingleFileViewerLohn MyViewer;
        
        #line default
        #line hidden
        
        
        #line 844 "..\..\..\..\..\..\..\..\src\Client\Clients\drateTro\LohnReisekostenPages\DlgReiseBelegNeu.xaml"
        internal Telerik.Windows.Controls.RadButton PbGeprueft;
        
        #line default
        #line hidden
        
        
        #line 867 "..\..\..\..\..\..\..\..\src\Client\Clients\drateTro\LohnReisekostenPages\DlgReiseBelegNeu.xaml"
        internal Telerik.Windows.Controls.RadButton BtnSpeichern;
        
        #line default
        #line hidden
        
        private bool _contentLoaded;
        
        /// <summary>
        /// InitializeComponent
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [System.CodeDom.Compiler.GeneratedCodeAttribute("PresentationBuildTasks", "10.0.12.0")]
        public void InitializeComponent() {
            if (_contentLoaded) {
                return;
            }
            _contentLoaded = true;
            System.Uri resourceLocater = new System.Uri("/drateTro;V2.41.36.0;component/lohnreisekostenpages/dlgreisebelegneu.xaml" +
                    "", System.UriKind.Relative);
            
            #line 1 "..\..\..\..\..\..\..\..\src\Client\Clients\drateTro\LohnReisekostenPages\DlgReiseBelegNeu.xaml"
            System.Windows.Application.LoadComponent(this, resourceLocater);
            
            #line default
            #line hidden
        }
        
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [System.CodeDom.Compiler.GeneratedCodeAttribute("PresentationBuildTasks", "10.0.12.0")]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Never)]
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
            this.EdtBezeichnung = ((System.Windows.Controls.TextBox)(target));
            return;
            case 2:
            this.Belegdatum = ((Telerik.Windows.Controls.RadDateTimePicker)(target));
            return;
            case 3:
            
            #line 430 "..\..\..\..\..\..\..\..\src\Client\Clients\drateTro\LohnReisekostenPages\DlgReiseBelegNeu.xaml"
            ((Telerik.Windows.Controls.RadButton)(target)).Click += new System.Windows.RoutedEventHandler(this.OnWaehrungClick);
            
            #line default
            #line hidden
            return;
            case 4:
            
            #line 443 "..\..\..\..\..\..\..\..\src\Client\Clients\drateTro\LohnReisekostenPages\DlgReiseBelegNeu.xaml"
            ((System.Windows.Controls.CheckBox)(target)).Click += new System.Windows.RoutedEventHandler(this.OnDeutscheUmsatzsteuerClick);
            
            #line default
            #line hidden
            return;
            case 5:
            this.CbBetraegeSindNetto = ((System.Windows.Controls.CheckBox)(target));
            
            #line 445 "..\..\..\..\..\..\..\..\src\Client\Clients\drateTro\LohnReisekostenPages\DlgReiseBelegNeu.xaml"
            this.CbBetraegeSindNetto.Click += new System.Windows.RoutedEventHandler(this.OnRecalcClick);
            
            #line default
            #line hidden
            return;
            case 6:
            this.CbProjekt = ((System.Windows.Controls.ComboBox)(target));
            return;
            case 7:
            this.CbKost = ((System.Windows.Controls.ComboBox)(target));
            return;
            case 8:
            this.CbKunden = ((System.Windows.Controls.ComboBox)(target));
            return;
            case 9:
            this.CbPosition1 = ((System.Windows.Controls.ComboBox)(target));
            
            #line 538 "..\..\..\..\..\..\..\..\src\Client\Clients\drateTro\LohnReisekostenPages\DlgReiseBelegNeu.xaml"
            this.CbPosition1.SelectionChanged += new System.Windows.Controls.SelectionChangedEventHandler(this.CbPosition1_SelectionChanged);
            
            #line default
            #line hidden
            return;
            case 10:
            this.EdtBetragPosition1 = ((drateTro.UserControls.MyCalculatorTextBox)(target));
            return;
            case 11:
            
            #line 586 "..\..\..\..\..\..\..\..\src\Client\Clients\drateTro\LohnReisekostenPages\DlgReiseBelegNeu.xaml"
            ((Telerik.Windows.Controls.RadButton)(target)).Click += new System.Windows.RoutedEventHandler(this.OnUmsatzsteuerClick);
            
            #line default
            #line hidden
            return;
            case 12:
            this.CbPosition2 = ((System.Windows.Controls.ComboBox)(target));
            
            #line 593 "..\..\..\..\..\..\..\..\src\Client\Clients\drateTro\LohnReisekostenPages\DlgReiseBelegNeu.xaml"
            this.CbPosition2.SelectionChanged += new System.Windows.Controls.SelectionChangedEventHandler(this.CbPosition2_SelectionChanged);
            
            #line default
            #line hidden
            return;
            case 13:
            this.EdtBetragPosition2 = ((drateTro.UserControls.MyCalculatorTextBox)(target));
            return;
            case 14:
            
            #line 641 "..\..\..\..\..\..\..\..\src\Client\Clients\drateTro\LohnReisekostenPages\DlgReiseBelegNeu.xaml"
            ((Telerik.Windows.Controls.RadButton)(target)).Click += new System.Windows.RoutedEventHandler(this.OnUmsatzsteuerClick);
            
            #line default
            #line hidden
            return;
            case 15:
            this.CbPosition3 = ((System.Windows.Controls.ComboBox)(target));
            
            #line 648 "..\..\..\..\..\..\..\..\src\Client\Clients\drateTro\LohnReisekostenPages\DlgReiseBelegNeu.xaml"
            this.CbPosition3.SelectionChanged += new System.Windows.Controls.SelectionChangedEventHandler(this.CbPosition3_SelectionChanged);
            
            #line default
            #line hidden
            return;
            case 16:
            this.EdtBetragPosition3 = ((drateTro.UserControls.MyCalculatorTextBox)(target));
            return;
            case 17:
            
            #line 696 "..\..\..\..\..\..\..\..\src\Client\Clients\drateTro\LohnReisekostenPages\DlgReiseBelegNeu.xaml"
            ((Telerik.Windows.Controls.RadButton)(target)).Click += new System.Windows.RoutedEventHandler(this.OnUmsatzsteuerClick);
            
            #line default
            #line hidden
            return;
            case 18:
            this.LblBetragSummeWaehrung = ((System.Windows.Controls.Label)(target));
            return;
            case 19:
            this.EdtSummeEuroManuell = ((drateTro.UserControls.MyCalculatorTextBox)(target));
            return;
            case 20:
            this.CbZahlungsart = ((System.Windows.Controls.ComboBox)(target));
            
            #line 730 "..\..\..\..\..\..\..\..\src\Client\Clients\drateTro\LohnReisekostenPages\DlgReiseBelegNeu.xaml"
            this.CbZahlungsart.SelectionChanged += new System.Windows.Controls.SelectionChangedEventHandler(this.CbZahlungsart_SelectionChanged);
            
            #line default
            #line hidden
            return;
            case 21:
            this.CbLieferant = ((System.Windows.Controls.ComboBox)(target));
            return;
            case 22:
            this.TxtAnzahlung = ((System.Windows.Controls.Label)(target));
            return;
            case 23:
            this.EdtAnzahlung = ((drateTro.UserControls.MyCalculatorTextBox)(target));
            return;
            case 24:
            
            #line 805 "..\..\..\..\..\..\..\..\src\Client\Clients\drateTro\LohnReisekostenPages\DlgReiseBelegNeu.xaml"
            ((Telerik.Windows.Controls.RadButton)(target)).Click += new System.Windows.RoutedEventHandler(this.OnBearbeitungshinweisLoeschen);
            
            #line default
            #line hidden
            return;
            case 25:
            this.PbFehler = ((Telerik.Windows.Controls.RadButton)(target));
            
            #line 820 "..\..\..\..\..\..\..\..\src\Client\Clients\drateTro\LohnReisekostenPages\DlgReiseBelegNeu.xaml"
            this.PbFehler.Click += new System.Windows.RoutedEventHandler(this.OnFehlerClick);
            
            #line default
            #line hidden
            return;
            case 26:
            this.MyViewer = ((drateTro.UserControls.MySingleFileViewerLohn)(target));
            return;
            case 27:
            this.PbGeprueft = ((Telerik.Windows.Controls.RadButton)(target));
            
            #line 855 "..\..\..\..\..\..\..\..\src\Client\Clients\drateTro\LohnReisekostenPages\DlgReiseBelegNeu.xaml"
            this.PbGeprueft.Click += new System.Windows.RoutedEventHandler(this.OnGeprueftClick);
            
            #line default
            #line hidden
            return;
            case 28:
            
            #line 867 "..\..\..\..\..\..\..\..\src\Client\Clients\drateTro\LohnReisekostenPages\DlgReiseBelegNeu.xaml"
            ((Telerik.Windows.Controls.RadButton)(target)).Click += new System.Windows.RoutedEventHandler(this.OnAbbrechenClick);
            
            #line default
            #line hidden
            return;
            case 29:
            this.BtnSpeichern = ((Telerik.Windows.Controls.RadButton)(target));
            
            #line 880 "..\..\..\..\..\..\..\..\src\Client\Clients\drateTro\LohnReisekostenPages\DlgReiseBelegNeu.xaml"
            this.BtnSpeichern.Click += new System.Windows.RoutedEventHandler(this.OnSpeichernClick);
            
            #line default
            #line hidden
            return;
            }
            this._contentLoaded = true;
        }
    }
}

#pragma warning restore CS0414 // Field is assigned but its value is never used
#pragma warning restore CA1416
#pragma warning restore CS8618 // Dereferenzierung von NULL-Zeigern (Null) mit "required"-Modifizierer in Konstruktor möglich.
