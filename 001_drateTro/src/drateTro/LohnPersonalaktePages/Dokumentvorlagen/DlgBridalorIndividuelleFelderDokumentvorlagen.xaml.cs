/*
 * Shows a dialog that loads the individual document-template fields for the session's current
 * client and employee from the web API, and lets the user edit each field's value. The constructor
 * builds a reactive command, subscribes to its result on the main thread and runs it once. The
 * result handler keeps the employee record and the field settings, then calls
 * CreateIndividuellesFeld for five text, five decimal and ten yes/no fields in a fixed order. A
 * field joins ListControls only when its setting has a label and a non-zero unit. On save,
 * btnSave_Click copies every listed field's value back into AktMandantMitarbeiterStamm by its
 * FeldName and closes the dialog with DialogResult true.
 */
using drateTro.Global;
using drateTro.GlobalPages;
using drateTro.Session;
using drateTro.TelerikExtensions;
using privoRo.Global;
using privoRo.Lohn;
using privoRo.Lohn.Dokumenttyp;
using ReactiveUI;
using ReactiveUI.Primitives;
using ReactiveUI.Primitives.Signals;
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Threading;
using Telerik.Windows.Data;

namespace drateTro.LohnPersonalaktePages.Dokumentvorlagen
{
    /// <summary>
    /// Dialog zur Erfassung aller individuellen Felder Dokumentvorlagen
    /// </summary>
    public partial class DlgBridalorIndividuelleFelderDokumentvorlagen : MyRadWindowBase
    {

        /// <summary>
        /// One editable row of the dialog. Which value property is filled depends on the field
        /// kind: PropValueString for the text fields, PropValueDecimal for the number fields and
        /// PropValueBool for the yes/no fields. Every setter goes through SetProperty so that bound
        /// controls are notified of changes.
        /// </summary>
        public class IndividuellesFeld : BindableBase
        {
            private bool _isReadWrite;
            public bool IsReadWrite
            {
                set { SetProperty(ref _isReadWrite, value); }
                get { return _isReadWrite; }
            }

            private System.Windows.Visibility _visibilityStatus;
            public System.Windows.Visibility VisibilityStatus
            {
                set { SetProperty(ref _visibilityStatus, value); }
                get { return _visibilityStatus; }
            }

            /// <summary>
            /// Fixed position assigned in CreateIndividuellesFeld: 1 to 5 for the text fields, 6 to
            /// 10 for the decimal fields and 11 to 20 for the yes/no fields.
            /// </summary>
            private int _reihenfolge;
            public int Reihenfolge
            {
                set { SetProperty(ref _reihenfolge, value); }
                get { return _reihenfolge; }
            }

            private System.DateTime _propValueDateTime;
            public System.DateTime PropValueDateTime
            {
                set { SetProperty(ref _propValueDateTime, value); }
                get { return _propValueDateTime; }
            }

            private string _propValueString;
            public string PropValueString
            {
                set { SetProperty(ref _propValueString, value); }
                get { return _propValueString; }
            }

            private decimal _propValueDecimal;
            public decimal PropValueDecimal
            {
                set { SetProperty(ref _propValueDecimal, value); }
                get { return _propValueDecimal; }
            }

            private bool _propValueBool;
            public bool PropValueBool
            {
                set { SetProperty(ref _propValueBool, value); }
                get { return _propValueBool; }
            }

            /// <summary>
            /// Formatting kind of the field. Text fields get Text, yes/no fields get JaNein, and
            /// decimal fields take the unit configured in the settings. A value of 0 keeps the
            /// field out of ListControls.
            /// </summary>
            private MyGlobalEnums.eSpalteFormatierung _einheit;
            public MyGlobalEnums.eSpalteFormatierung Einheit
            {
                set { SetProperty(ref _einheit, value); }
                get { return _einheit; }
            }

            /// <summary>
            /// Holds the nameof key of the settings property. btnSave_Click switches on this value
            /// to find the record property to write back, so it must stay equal to the case labels
            /// used there.
            /// </summary>
            private string _feldName;
            public string FeldName
            {
                set { SetProperty(ref _feldName, value); }
                get { return _feldName; }
            }

            /// <summary>
            /// Label taken from the settings. A null or empty label keeps the field out of the
            /// list.
            /// </summary>
            private string _bezeichnung;
            public string Bezeichnung
            {
                set { SetProperty(ref _bezeichnung, value); }
                get { return _bezeichnung; }
            }

            private List<DataCombobox<string>> _itemsSourceString;
            public List<DataCombobox<string>> ItemsSourceString
            {
                set { SetProperty(ref _itemsSourceString, value); }
                get { return _itemsSourceString; }
            }


        }



        /// <summary>
        /// Number of layout columns for the field grid. The result handler sets it to 1 when nine
        /// or fewer fields are visible and to 2 when ten or more are visible.
        /// </summary>
        private int _gridColumns;
        public int GridColumns
        {
            set { SetProperty(ref _gridColumns, value); }
            get { return _gridColumns; }
        }


        /// <summary>
        /// Holds the visible fields in creation order. It is created once in the constructor and
        /// cleared and refilled on each command result, so bindings keep the same collection
        /// instance.
        /// </summary>
        public RadObservableCollection<IndividuellesFeld> ListControls { get; }

        /// <summary>
        /// Alle Personalakte Einträge bekommen
        /// </summary>
        public ReactiveCommand<RxVoid, LohnResult> CommandSelectAllPersonalakteDokumentvorlagenIndividuelleFelder { get; set; }


        /// <summary>
        /// Das aktuelle Objekt DataMandantMitarbeiterStamm 
        /// </summary>
        public DataLohnMandantMitarbeiterStamm AktMandantMitarbeiterStamm { get; private set; }

        /// <summary>
        /// Das aktuelle Objekt DataBridalorIndividuelleFelderDokumentvorlagen 
        /// </summary>
        public DataBridalorIndividuelleFelderDokumentvorlagen EinstellungenFelderDokumentvorlagen { get; private set; }

        /// <param name="isWriteAccess"></param>
        public DlgBridalorIndividuelleFelderDokumentvorlagen(bool? isWriteAccess)
        {
            // A null access flag counts as no write access.
            IsReadWrite = isWriteAccess ?? false;
            // The main window is made the owner before InitializeComponent, and the Loaded
            // handler's CenterOwner setting relies on that owner.
            WindowBaseShadowEx.SetIsShadow(this, true); Owner = System.Windows.Application.Current.MainWindow;
            InitializeComponent();
            // Must exist before Execute below is called, because the result handler clears and
            // fills this collection.
            this.ListControls = new RadObservableCollection<IndividuellesFeld>();
            // The dialog binds to itself, so the XAML reaches ListControls and GridColumns
            // directly.
            this.DataContext = this;

            // Each execution of the command starts one request through
            // SelectAllPersonalakteDokumentvorlagenIndividuelleFelder and yields one LohnResult.
            this.CommandSelectAllPersonalakteDokumentvorlagenIndividuelleFelder = ReactiveCommand.CreateFromObservable<RxVoid, LohnResult>(SelectAllPersonalakteDokumentvorlagenIndividuelleFelder);
            // The result is moved to the main thread before the handler touches ListControls, the
            // record properties and GridColumns, all of which the UI binds to.
            this.CommandSelectAllPersonalakteDokumentvorlagenIndividuelleFelder.ObserveOn(RxSchedulers.MainThreadScheduler).Subscribe(result =>
            {
                // The list is cleared first so that a repeated execution replaces the rows and
                // does not add them a second time.
                ListControls.Clear();


                // The record must be assigned before any CreateIndividuellesFeld call, because
                // that method reads the current field values from it. If the result lacks the
                // record or the settings, no field is built, the list stays empty and GridColumns
                // becomes 1.
                this.AktMandantMitarbeiterStamm = result.MandantMitarbeiterStamm;

                this.EinstellungenFelderDokumentvorlagen = result.BridalorIndividuelleFelderDokumentvorlagen;

                if ((this.EinstellungenFelderDokumentvorlagen != null) && (this.AktMandantMitarbeiterStamm != null))
                {
                    // The order of these calls sets the list order: text 1 to 5, then decimal 1 to
                    // 5, then yes/no 1 to 10. Hidden fields are skipped, and the rest keep this
                    // relative order. For example, if only String02, Decimal01 and Bool03 have a
                    // label and a non-zero unit, the list holds exactly those three in that order.
                    CreateIndividuellesFeld(nameof(DataBridalorIndividuelleFelderDokumentvorlagen.DokumentWertString01Variable), EinstellungenFelderDokumentvorlagen);
                    CreateIndividuellesFeld(nameof(DataBridalorIndividuelleFelderDokumentvorlagen.DokumentWertString02Variable), EinstellungenFelderDokumentvorlagen);
                    CreateIndividuellesFeld(nameof(DataBridalorIndividuelleFelderDokumentvorlagen.DokumentWertString03Variable), EinstellungenFelderDokumentvorlagen);
                    CreateIndividuellesFeld(nameof(DataBridalorIndividuelleFelderDokumentvorlagen.DokumentWertString04Variable), EinstellungenFelderDokumentvorlagen);
                    CreateIndividuellesFeld(nameof(DataBridalorIndividuelleFelderDokumentvorlagen.DokumentWertString05Variable), EinstellungenFelderDokumentvorlagen);

                    CreateIndividuellesFeld(nameof(DataBridalorIndividuelleFelderDokumentvorlagen.DokumentWertDecimal01Variable), EinstellungenFelderDokumentvorlagen);
                    CreateIndividuellesFeld(nameof(DataBridalorIndividuelleFelderDokumentvorlagen.DokumentWertDecimal02Variable), EinstellungenFelderDokumentvorlagen);
                    CreateIndividuellesFeld(nameof(DataBridalorIndividuelleFelderDokumentvorlagen.DokumentWertDecimal03Variable), EinstellungenFelderDokumentvorlagen);
                    CreateIndividuellesFeld(nameof(DataBridalorIndividuelleFelderDokumentvorlagen.DokumentWertDecimal04Variable), EinstellungenFelderDokumentvorlagen);
                    CreateIndividuellesFeld(nameof(DataBridalorIndividuelleFelderDokumentvorlagen.DokumentWertDecimal05Variable), EinstellungenFelderDokumentvorlagen);

                    CreateIndividuellesFeld(nameof(DataBridalorIndividuelleFelderDokumentvorlagen.DokumentWertBool01Variable), EinstellungenFelderDokumentvorlagen);
                    CreateIndividuellesFeld(nameof(DataBridalorIndividuelleFelderDokumentvorlagen.DokumentWertBool02Variable), EinstellungenFelderDokumentvorlagen);
                    CreateIndividuellesFeld(nameof(DataBridalorIndividuelleFelderDokumentvorlagen.DokumentWertBool03Variable), EinstellungenFelderDokumentvorlagen);
                    CreateIndividuellesFeld(nameof(DataBridalorIndividuelleFelderDokumentvorlagen.DokumentWertBool04Variable), EinstellungenFelderDokumentvorlagen);
                    CreateIndividuellesFeld(nameof(DataBridalorIndividuelleFelderDokumentvorlagen.DokumentWertBool05Variable), EinstellungenFelderDokumentvorlagen);
                    CreateIndividuellesFeld(nameof(DataBridalorIndividuelleFelderDokumentvorlagen.DokumentWertBool06Variable), EinstellungenFelderDokumentvorlagen);
                    CreateIndividuellesFeld(nameof(DataBridalorIndividuelleFelderDokumentvorlagen.DokumentWertBool07Variable), EinstellungenFelderDokumentvorlagen);
                    CreateIndividuellesFeld(nameof(DataBridalorIndividuelleFelderDokumentvorlagen.DokumentWertBool08Variable), EinstellungenFelderDokumentvorlagen);
                    CreateIndividuellesFeld(nameof(DataBridalorIndividuelleFelderDokumentvorlagen.DokumentWertBool09Variable), EinstellungenFelderDokumentvorlagen);
                    CreateIndividuellesFeld(nameof(DataBridalorIndividuelleFelderDokumentvorlagen.DokumentWertBool10Variable), EinstellungenFelderDokumentvorlagen);

                }

                // With 10 visible fields this gives 2 columns, and with 9 it gives 1. The full set
                // of 20 fields also gives 2 columns.
                this.GridColumns = this.ListControls.Count > 9 ? 2 : 1;


            });


            // Subscribing to Execute starts the load as soon as the dialog is constructed. The
            // rows appear when the handler above receives the result.
            this.CommandSelectAllPersonalakteDokumentvorlagenIndividuelleFelder.Execute().Subscribe();

            // The dialog is positioned only after it has loaded, because the calculation needs its
            // rendered size.
            this.Loaded += (s, e) =>
            {
                // Deferring to ApplicationIdle lets layout finish first, so ActualWidth and
                // ActualHeight hold the measured size rather than 0.
                Dispatcher.BeginInvoke(new Action(delegate
                {


                    // The explicit Left and Top below center the window in the screen work area,
                    // which excludes areas such as the taskbar.
                    this.WindowStartupLocation = WindowStartupLocation.CenterOwner;
                    // For example, a work area 1920 wide starting at left 0 and a window 800 wide
                    // give (1920 - 800) / 2 + 0 = 560.
                    this.Left = (SystemParameters.WorkArea.Width - this.ActualWidth) / 2 + SystemParameters.WorkArea.Left;
                    // For example, a work area 1040 high starting at top 0 and a window 600 high
                    // give (1040 - 600) / 2 + 0 = 220.
                    this.Top = (SystemParameters.WorkArea.Height - this.ActualHeight) / 2 + SystemParameters.WorkArea.Top;


                }), DispatcherPriority.ApplicationIdle);


            };

        }

        /// <summary>
        /// IndividuellesFeld erstellen
        /// </summary>
        /// <param name="property"></param>
        /// <param name="einstellungen"></param>
        /// <returns></returns>
        private IndividuellesFeld CreateIndividuellesFeld(string property, DataBridalorIndividuelleFelderDokumentvorlagen einstellungen)
        {


            // Each call creates a new field object. It is returned whether or not it passes the
            // visibility check below.
            IndividuellesFeld result = new IndividuellesFeld();


            // Each case takes the label from the settings and the current value from
            // AktMandantMitarbeiterStamm, then sets the unit and the fixed Reihenfolge. Any name
            // that matches no case leaves the field with a null label.
            switch (property)
            {
                case nameof(DataBridalorIndividuelleFelderDokumentvorlagen.DokumentWertString01Variable):

                    result.FeldName = nameof(DataBridalorIndividuelleFelderDokumentvorlagen.DokumentWertString01Variable);
                    // Text fields always get the Text unit, so a text field shows whenever its
                    // label is set.
                    result.Einheit = MyGlobalEnums.eSpalteFormatierung.Text;
                    result.Bezeichnung = einstellungen.DokumentWertString01Bezeichnung;
                    result.PropValueString = this.AktMandantMitarbeiterStamm.DokumentWertString01;

                    result.Reihenfolge = 1;
                    break;
                case nameof(DataBridalorIndividuelleFelderDokumentvorlagen.DokumentWertString02Variable):

                    result.FeldName = nameof(DataBridalorIndividuelleFelderDokumentvorlagen.DokumentWertString02Variable);
                    result.Einheit = MyGlobalEnums.eSpalteFormatierung.Text;
                    result.Bezeichnung = einstellungen.DokumentWertString02Bezeichnung;
                    result.PropValueString = this.AktMandantMitarbeiterStamm.DokumentWertString02;

                    result.Reihenfolge = 2;

                    break;
                case nameof(DataBridalorIndividuelleFelderDokumentvorlagen.DokumentWertString03Variable):

                    result.FeldName = nameof(DataBridalorIndividuelleFelderDokumentvorlagen.DokumentWertString03Variable);
                    result.Einheit = MyGlobalEnums.eSpalteFormatierung.Text;
                    result.Bezeichnung = einstellungen.DokumentWertString03Bezeichnung;
                    result.PropValueString = this.AktMandantMitarbeiterStamm.DokumentWertString03;

                    result.Reihenfolge = 3;

                    break;
                case nameof(DataBridalorIndividuelleFelderDokumentvorlagen.DokumentWertString04Variable):

                    result.FeldName = nameof(DataBridalorIndividuelleFelderDokumentvorlagen.DokumentWertString04Variable);
                    result.Einheit = MyGlobalEnums.eSpalteFormatierung.Text;
                    result.Bezeichnung = einstellungen.DokumentWertString04Bezeichnung;
                    result.PropValueString = this.AktMandantMitarbeiterStamm.DokumentWertString04;

                    result.Reihenfolge = 4;

                    break;
                case nameof(DataBridalorIndividuelleFelderDokumentvorlagen.DokumentWertString05Variable):

                    result.FeldName = nameof(DataBridalorIndividuelleFelderDokumentvorlagen.DokumentWertString05Variable);
                    result.Einheit = MyGlobalEnums.eSpalteFormatierung.Text;
                    result.Bezeichnung = einstellungen.DokumentWertString05Bezeichnung;
                    result.PropValueString = this.AktMandantMitarbeiterStamm.DokumentWertString05;

                    result.Reihenfolge = 5;

                    break;


                case nameof(DataBridalorIndividuelleFelderDokumentvorlagen.DokumentWertDecimal01Variable):

                    result.FeldName = nameof(DataBridalorIndividuelleFelderDokumentvorlagen.DokumentWertDecimal01Variable);
                    // Decimal fields take their unit from the settings, so a configured unit of 0
                    // hides the field even when it has a label.
                    result.Einheit = einstellungen.DokumentWertDecimal01Einheit;
                    result.Bezeichnung = einstellungen.DokumentWertDecimal01Bezeichnung;
                    result.PropValueDecimal = this.AktMandantMitarbeiterStamm.DokumentWertDecimal01;

                    result.Reihenfolge = 6;

                    break;

                case nameof(DataBridalorIndividuelleFelderDokumentvorlagen.DokumentWertDecimal02Variable):

                    result.FeldName = nameof(DataBridalorIndividuelleFelderDokumentvorlagen.DokumentWertDecimal02Variable);
                    result.Einheit = einstellungen.DokumentWertDecimal02Einheit;
                    result.Bezeichnung = einstellungen.DokumentWertDecimal02Bezeichnung;
                    result.PropValueDecimal = this.AktMandantMitarbeiterStamm.DokumentWertDecimal02;

                    result.Reihenfolge = 7;

                    break;
                case nameof(DataBridalorIndividuelleFelderDokumentvorlagen.DokumentWertDecimal03Variable):

                    result.FeldName = nameof(DataBridalorIndividuelleFelderDokumentvorlagen.DokumentWertDecimal03Variable);
                    result.Einheit = einstellungen.DokumentWertDecimal03Einheit;
                    result.Bezeichnung = einstellungen.DokumentWertDecimal03Bezeichnung;
                    result.PropValueDecimal = this.AktMandantMitarbeiterStamm.DokumentWertDecimal03;

                    result.Reihenfolge = 8;

                    break;
                case nameof(DataBridalorIndividuelleFelderDokumentvorlagen.DokumentWertDecimal04Variable):

                    result.FeldName = nameof(DataBridalorIndividuelleFelderDokumentvorlagen.DokumentWertDecimal04Variable);
                    result.Einheit = einstellungen.DokumentWertDecimal04Einheit;
                    result.Bezeichnung = einstellungen.DokumentWertDecimal04Bezeichnung;
                    result.PropValueDecimal = this.AktMandantMitarbeiterStamm.DokumentWertDecimal04;

                    result.Reihenfolge = 9;

                    break;
                case nameof(DataBridalorIndividuelleFelderDokumentvorlagen.DokumentWertDecimal05Variable):

                    result.FeldName = nameof(DataBridalorIndividuelleFelderDokumentvorlagen.DokumentWertDecimal05Variable);
                    result.Einheit = einstellungen.DokumentWertDecimal05Einheit;
                    result.Bezeichnung = einstellungen.DokumentWertDecimal05Bezeichnung;
                    result.PropValueDecimal = this.AktMandantMitarbeiterStamm.DokumentWertDecimal05;

                    result.Reihenfolge = 10;

                    break;

                case nameof(DataBridalorIndividuelleFelderDokumentvorlagen.DokumentWertBool01Variable):

                    result.FeldName = nameof(DataBridalorIndividuelleFelderDokumentvorlagen.DokumentWertBool01Variable);
                    // Yes/no fields always get JaNein, so like text fields they depend only on
                    // their label to be shown.
                    result.Einheit = MyGlobalEnums.eSpalteFormatierung.JaNein;
                    result.Bezeichnung = einstellungen.DokumentWertBool01Bezeichnung;
                    result.PropValueBool = this.AktMandantMitarbeiterStamm.DokumentWertBool01;

                    result.Reihenfolge = 11;

                    break;
                case nameof(DataBridalorIndividuelleFelderDokumentvorlagen.DokumentWertBool02Variable):

                    result.FeldName = nameof(DataBridalorIndividuelleFelderDokumentvorlagen.DokumentWertBool02Variable);
                    result.Einheit = MyGlobalEnums.eSpalteFormatierung.JaNein;
                    result.Bezeichnung = einstellungen.DokumentWertBool02Bezeichnung;
                    result.PropValueBool = this.AktMandantMitarbeiterStamm.DokumentWertBool02;

                    result.Reihenfolge = 12;

                    break;
                case nameof(DataBridalorIndividuelleFelderDokumentvorlagen.DokumentWertBool03Variable):

                    result.FeldName = nameof(DataBridalorIndividuelleFelderDokumentvorlagen.DokumentWertBool03Variable);
                    result.Einheit = MyGlobalEnums.eSpalteFormatierung.JaNein;
                    result.Bezeichnung = einstellungen.DokumentWertBool03Bezeichnung;
                    result.PropValueBool = this.AktMandantMitarbeiterStamm.DokumentWertBool03;

                    result.Reihenfolge = 13;

                    break;
                case nameof(DataBridalorIndividuelleFelderDokumentvorlagen.DokumentWertBool04Variable):

                    result.FeldName = nameof(DataBridalorIndividuelleFelderDokumentvorlagen.DokumentWertBool04Variable);
                    result.Einheit = MyGlobalEnums.eSpalteFormatierung.JaNein;
                    result.Bezeichnung = einstellungen.DokumentWertBool04Bezeichnung;
                    result.PropValueBool = this.AktMandantMitarbeiterStamm.DokumentWertBool04;

                    result.Reihenfolge = 14;

                    break;
                case nameof(DataBridalorIndividuelleFelderDokumentvorlagen.DokumentWertBool05Variable):

                    result.FeldName = nameof(DataBridalorIndividuelleFelderDokumentvorlagen.DokumentWertBool05Variable);
                    result.Einheit = MyGlobalEnums.eSpalteFormatierung.JaNein;
                    result.Bezeichnung = einstellungen.DokumentWertBool05Bezeichnung;
                    result.PropValueBool = this.AktMandantMitarbeiterStamm.DokumentWertBool05;

                    result.Reihenfolge = 15;

                    break;
                case nameof(DataBridalorIndividuelleFelderDokumentvorlagen.DokumentWertBool06Variable):

                    result.FeldName = nameof(DataBridalorIndividuelleFelderDokumentvorlagen.DokumentWertBool06Variable);
                    result.Einheit = MyGlobalEnums.eSpalteFormatierung.JaNein;
                    result.Bezeichnung = einstellungen.DokumentWertBool06Bezeichnung;
                    result.PropValueBool = this.AktMandantMitarbeiterStamm.DokumentWertBool06;

                    result.Reihenfolge = 16;

                    break;
                case nameof(DataBridalorIndividuelleFelderDokumentvorlagen.DokumentWertBool07Variable):

                    result.FeldName = nameof(DataBridalorIndividuelleFelderDokumentvorlagen.DokumentWertBool07Variable);
                    result.Einheit = MyGlobalEnums.eSpalteFormatierung.JaNein;
                    result.Bezeichnung = einstellungen.DokumentWertBool07Bezeichnung;
                    result.PropValueBool = this.AktMandantMitarbeiterStamm.DokumentWertBool07;

                    result.Reihenfolge = 17;

                    break;
                case nameof(DataBridalorIndividuelleFelderDokumentvorlagen.DokumentWertBool08Variable):

                    result.FeldName = nameof(DataBridalorIndividuelleFelderDokumentvorlagen.DokumentWertBool08Variable);
                    result.Einheit = MyGlobalEnums.eSpalteFormatierung.JaNein;
                    result.Bezeichnung = einstellungen.DokumentWertBool08Bezeichnung;
                    result.PropValueBool = this.AktMandantMitarbeiterStamm.DokumentWertBool08;

                    result.Reihenfolge = 18;

                    break;
                case nameof(DataBridalorIndividuelleFelderDokumentvorlagen.DokumentWertBool09Variable):

                    result.FeldName = nameof(DataBridalorIndividuelleFelderDokumentvorlagen.DokumentWertBool09Variable);
                    result.Einheit = MyGlobalEnums.eSpalteFormatierung.JaNein;
                    result.Bezeichnung = einstellungen.DokumentWertBool09Bezeichnung;
                    result.PropValueBool = this.AktMandantMitarbeiterStamm.DokumentWertBool09;

                    result.Reihenfolge = 19;

                    break;
                case nameof(DataBridalorIndividuelleFelderDokumentvorlagen.DokumentWertBool10Variable):

                    result.FeldName = nameof(DataBridalorIndividuelleFelderDokumentvorlagen.DokumentWertBool10Variable);
                    result.Einheit = MyGlobalEnums.eSpalteFormatierung.JaNein;
                    result.Bezeichnung = einstellungen.DokumentWertBool10Bezeichnung;
                    result.PropValueBool = this.AktMandantMitarbeiterStamm.DokumentWertBool10;

                    result.Reihenfolge = 20;

                    break;


                // An unmatched name keeps Bezeichnung null, so the check below rejects the field.
                default://IGNORE

                    break;
            }


            // A field is shown only if it has a non-empty label and a unit other than 0. For
            // example, a decimal field labelled with unit 0 is dropped, and so is a text field
            // with an empty label.
            if ((!String.IsNullOrEmpty(result.Bezeichnung)) && (result.Einheit != 0))//0=none(nichts zeigen)
            {
                // Fields are appended in call order and are not sorted by Reihenfolge. The call
                // order already matches Reihenfolge.
                this.ListControls.Add(result);
            }

            return result;
        }

        private IObservable<LohnResult> SelectAllPersonalakteDokumentvorlagenIndividuelleFelder(RxVoid RxVoid)
        {
            // Signal.Start wraps the request so that its LohnResult becomes the value of the
            // returned observable that feeds the command.
            return Signal.Start(() =>
            {
                // The request identifies the client and employee through their running numbers,
                // read from the session at the moment the command runs.
                var dataRequest = new LohnRequest();
                dataRequest.MandantLfdNr = MySession.AktMandant.MandantLfdNr; ;
                // A later execution would use whichever employee is current in the session at that
                // time.
                dataRequest.InternetMandantMitarbeiterLfdNr = MySession.AktMitarbeiter.MandantMitarbeiterLfdNr;

                // The command enum selects the server operation that returns both the employee
                // record and the field settings.
                return WebApi.WebApiLohn.Execute(LohnRequestXamarin.eCommand.SelectAllPersonalakteDokumentvorlagenIndividuelleFelder, dataRequest);
            });
        }



        private void btnSave_Click(object sender, RoutedEventArgs e)
        {

            // Only listed fields are written back. Fields hidden by the label and unit rule keep
            // the values already held in the record.
            foreach (var item in this.ListControls)
            {
                // FeldName holds the same nameof keys as the cases in CreateIndividuellesFeld, so
                // each listed field maps to exactly one record property. The value property that
                // is read matches the field kind.
                switch (item.FeldName)
                {
                    case nameof(DataBridalorIndividuelleFelderDokumentvorlagen.DokumentWertString01Variable):
                        // Values go only into the in-memory record object taken from the command
                        // result. This method sends nothing to the server.
                        this.AktMandantMitarbeiterStamm.DokumentWertString01 = item.PropValueString;
                        break;
                    case nameof(DataBridalorIndividuelleFelderDokumentvorlagen.DokumentWertString02Variable):
                        this.AktMandantMitarbeiterStamm.DokumentWertString02 = item.PropValueString;
                        break;
                    case nameof(DataBridalorIndividuelleFelderDokumentvorlagen.DokumentWertString03Variable):
                        this.AktMandantMitarbeiterStamm.DokumentWertString03 = item.PropValueString;
                        break;
                    case nameof(DataBridalorIndividuelleFelderDokumentvorlagen.DokumentWertString04Variable):
                        this.AktMandantMitarbeiterStamm.DokumentWertString04 = item.PropValueString;
                        break;
                    case nameof(DataBridalorIndividuelleFelderDokumentvorlagen.DokumentWertString05Variable):
                        this.AktMandantMitarbeiterStamm.DokumentWertString05 = item.PropValueString;
                        break;
                    case nameof(DataBridalorIndividuelleFelderDokumentvorlagen.DokumentWertDecimal01Variable):
                        this.AktMandantMitarbeiterStamm.DokumentWertDecimal01 = item.PropValueDecimal;
                        break;
                    case nameof(DataBridalorIndividuelleFelderDokumentvorlagen.DokumentWertDecimal02Variable):
                        this.AktMandantMitarbeiterStamm.DokumentWertDecimal02 = item.PropValueDecimal;
                        break;
                    case nameof(DataBridalorIndividuelleFelderDokumentvorlagen.DokumentWertDecimal03Variable):
                        this.AktMandantMitarbeiterStamm.DokumentWertDecimal03 = item.PropValueDecimal;
                        break;
                    case nameof(DataBridalorIndividuelleFelderDokumentvorlagen.DokumentWertDecimal04Variable):
                        this.AktMandantMitarbeiterStamm.DokumentWertDecimal04 = item.PropValueDecimal;
                        break;
                    case nameof(DataBridalorIndividuelleFelderDokumentvorlagen.DokumentWertDecimal05Variable):
                        this.AktMandantMitarbeiterStamm.DokumentWertDecimal05 = item.PropValueDecimal;
                        break;
                    case nameof(DataBridalorIndividuelleFelderDokumentvorlagen.DokumentWertBool01Variable):
                        this.AktMandantMitarbeiterStamm.DokumentWertBool01 = item.PropValueBool;
                        break;
                    case nameof(DataBridalorIndividuelleFelderDokumentvorlagen.DokumentWertBool02Variable):
                        this.AktMandantMitarbeiterStamm.DokumentWertBool02 = item.PropValueBool;
                        break;
                    case nameof(DataBridalorIndividuelleFelderDokumentvorlagen.DokumentWertBool03Variable):
                        this.AktMandantMitarbeiterStamm.DokumentWertBool03 = item.PropValueBool;
                        break;
                    case nameof(DataBridalorIndividuelleFelderDokumentvorlagen.DokumentWertBool04Variable):
                        this.AktMandantMitarbeiterStamm.DokumentWertBool04 = item.PropValueBool;
                        break;
                    case nameof(DataBridalorIndividuelleFelderDokumentvorlagen.DokumentWertBool05Variable):
                        this.AktMandantMitarbeiterStamm.DokumentWertBool05 = item.PropValueBool;
                        break;
                    case nameof(DataBridalorIndividuelleFelderDokumentvorlagen.DokumentWertBool06Variable):
                        this.AktMandantMitarbeiterStamm.DokumentWertBool06 = item.PropValueBool;
                        break;
                    case nameof(DataBridalorIndividuelleFelderDokumentvorlagen.DokumentWertBool07Variable):
                        this.AktMandantMitarbeiterStamm.DokumentWertBool07 = item.PropValueBool;
                        break;
                    case nameof(DataBridalorIndividuelleFelderDokumentvorlagen.DokumentWertBool08Variable):
                        this.AktMandantMitarbeiterStamm.DokumentWertBool08 = item.PropValueBool;
                        break;
                    case nameof(DataBridalorIndividuelleFelderDokumentvorlagen.DokumentWertBool09Variable):
                        this.AktMandantMitarbeiterStamm.DokumentWertBool09 = item.PropValueBool;
                        break;
                    case nameof(DataBridalorIndividuelleFelderDokumentvorlagen.DokumentWertBool10Variable):
                        this.AktMandantMitarbeiterStamm.DokumentWertBool10 = item.PropValueBool;
                        break;

                    // Names that match no case are skipped, and the record is left unchanged for
                    // them.
                    default://IGNORE
                        break;
                }

            }

            // DialogResult true tells the code that showed the dialog that the values were copied
            // into AktMandantMitarbeiterStamm.
            this.DialogResult = true;
            this.Close();
        }

        private void btnCancel_Click(object sender, RoutedEventArgs e)
        {
            // Nothing is copied back, so edits made in ListControls are dropped and the record
            // keeps the values it was loaded with.
            this.DialogResult = false;
            this.Close();
        }
    }
}
