/*
 * Connects a workflow settings page to its model and prepares the shared toolbar. The constructor
 * creates the model and uses that one instance as the page's Model, as its DataContext and as the
 * owner of a back-reference to the page. It then fills each workflow combo box with a table taken
 * from the model. When the page loads, it records a tracking feature and hides every toolbar
 * button except Excel export.
 */
using DocumentFormat.OpenXml;
using drateTro.Formatter;
using drateTro.Global;
using drateTro.GlobalPages;
using drateTro.LohnPersonalakteModel;
using privoRo.Global;
using Kjs.AppLife.BLServer;
using System.IO;
using System.Media;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using System.Windows.Input;
using System.Windows.Media.Animation;
using System.Windows.Shapes;
using Telerik.Documents.Core.Fonts;
using Telerik.Windows.Controls;
using Telerik.Windows.Documents.Fixed.Model.Fonts;
using static privoRo.Global.MyGlobalEnums;
using Application = System.Windows.Application;
using Binding = System.Windows.Data.Binding;
using Button = System.Windows.Controls.Button;
using CheckBox = System.Windows.Controls.CheckBox;
using ComboBox = System.Windows.Controls.ComboBox;
using Control = System.Windows.Controls.Control;
using DataFormats = System.Windows.DataFormats;
using DragEventHandler = System.Windows.DragEventHandler;
using Image = System.Windows.Controls.Image;
using KeyEventArgs = System.Windows.Input.KeyEventArgs;
using Label = System.Windows.Controls.Label;
using OpenFileDialog = Microsoft.Win32.OpenFileDialog;
using Path = System.IO.Path;
using RadioButton = System.Windows.Controls.RadioButton;
using SaveFileDialog = Microsoft.Win32.SaveFileDialog;
using Style = System.Windows.Style;
using TextBox = System.Windows.Controls.TextBox;

namespace drateTro.LohnPersonalaktePages
{
    /// <summary>
    /// Interaktionslogik für PageLohnPersonalakteStammdatenWorkflow.xaml
    /// </summary>
    public partial class PageLohnPersonalakteStammdatenWorkflow : MyPagePersonalakte                              
    {
        /// <summary>
        /// Created in the constructor and never replaced, so Model, DataContext and ParentPage all
        /// refer to this same object for the page's lifetime.
        /// </summary>
        ModelPersonalakteStammdatenWorkflow _model = null;
        //--------------------------------------------------------------------------------------------------------------
        public PageLohnPersonalakteStammdatenWorkflow()
        {
            // The model exists before any XAML element is built, so the base-class Model property
            // and the bindings set up below are never without a model.
            _model = new ModelPersonalakteStammdatenWorkflow();

            this.Model = _model;

            InitializeComponent();

            // The back-reference lets the model reach the page that displays it.
            _model.ParentPage = this;

            // Setting the DataContext to the model makes the XAML bindings on this page resolve
            // against the model's properties.
            this.DataContext = _model;

            InitializeComponent();

            // ItemsSource is assigned here in code rather than bound, so each combo box keeps the
            // table object it receives now; if the model later swaps in a different table object,
            // the combo box does not pick it up.
            CbWorkflowA1Bescheinigung.ItemsSource = _model.TableWorkflowA1Bescheinigung;

            CbWorkflowBefristungArbeitserlaubnis.ItemsSource = _model.TableWorkflowBefristungArbeitserlaubnis;

            CbWorkflowBefristungArbeitsverhaeltnis.ItemsSource = _model.TableWorkflowBefristungArbeitsverhaeltnis;

            CbWorkflowCompliance.ItemsSource = _model.TableWorkflowCompliance;

            CbWorkflowGeburtstag.ItemsSource = _model.TableWorkflowGeburtstag;

            CbWorkflowJubilaeum.ItemsSource = _model.TableWorkflowJubilaeum;

            CbWorkflowMonatsfreigabe.ItemsSource = _model.TableWorkflowMonatsfreigabe;

            CbWorkflowOffboarding.ItemsSource = _model.TableWorkflowOffboarding;

            CbWorkflowPosteingang.ItemsSource = _model.TableWorkflowPosteingang;

            CbWorkflowProbezeit.ItemsSource = _model.TableWorkflowProbezeit;

            CbWorkflowReisekostenabrechnung.ItemsSource = _model.TableWorkflowReisekostenabrechnung;

            // The six combo boxes from here through CbWorkflowStammdatenA1 all use
            // TableWorkflowStammdatenpflegeMitarbeiter, so they show the same choices.
            CbWorkflowStammdatenpflegeMitarbeiterAdresse.ItemsSource = _model.TableWorkflowStammdatenpflegeMitarbeiter;

            CbWorkflowStammdatenpflegeMitarbeiterBankverbindung.ItemsSource = _model.TableWorkflowStammdatenpflegeMitarbeiter;

            CbWorkflowStammdatenpflegeMitarbeiterNotfallkontakt.ItemsSource = _model.TableWorkflowStammdatenpflegeMitarbeiter;

            CbWorkflowStammdatenpflegeMitarbeiterElterneigenschaft.ItemsSource = _model.TableWorkflowStammdatenpflegeMitarbeiter;

            CbWorkflowKrankenkasse.ItemsSource = _model.TableWorkflowStammdatenpflegeMitarbeiter;

            CbWorkflowStammdatenA1.ItemsSource = _model.TableWorkflowStammdatenpflegeMitarbeiter;

            CbWorkflowElternzeitBeginn.ItemsSource = _model.TableWorkflowElternzeitBeginn;

            CbWorkflowElternzeitEnde.ItemsSource = _model.TableWorkflowElternzeitEnde;

            CbWorkflowAbfrageVersicherungsnummer.ItemsSource = _model.TableWorkflowAbfrageversicherungsnummer;

            CbWorkflowDokumentZurUnterschrift.ItemsSource = _model.TableWorkflowDokumentElektronischeUnterschrift;

            CbWorkflowSofortmeldung.ItemsSource = _model.TableWorkflowSofortmeldung;

            CbWorkflowTicketsystem.ItemsSource = _model.TableWorkflowTicketsystem;

            CbWorkflowZeiterfassungGFOS.ItemsSource = _model.TableWorkflowZeiterfassungGFOS;

            // Toolbar settings are applied each time the page raises Loaded, not once in the
            // constructor.
            this.Loaded += PageLohnPersonalakteStammdatenWorkflow_Loaded;
        }
        //--------------------------------------------------------------------------------------------------------------
        void PageLohnPersonalakteStammdatenWorkflow_Loaded(object sender, RoutedEventArgs e)
        {
            // Each load of this page is recorded under this feature key.
            MyTracking.TrackFeature("Lohn.Personalakte.WorkflowStammdaten");

            // Every button's visibility is set here, so any button an earlier page left visible is
            // overwritten.
            MainPage.ToolbarItems.BtnGear.Visibility = Visibility.Collapsed;    // ausblenden
            MainPage.ToolbarItems.BtnPrint.Visibility = Visibility.Collapsed;
            MainPage.ToolbarItems.BtnSavePdf.Visibility = Visibility.Collapsed;
            MainPage.ToolbarItems.BtnClipboardCopy.Visibility = Visibility.Collapsed;
            MainPage.ToolbarItems.BtnImportExcel.Visibility = Visibility.Collapsed;
            // Excel export is the only toolbar button this page shows.
            MainPage.ToolbarItems.BtnExportExcel.Visibility = Visibility.Visible;
            MainPage.ToolbarItems.BtnDocumentDelete.Visibility = Visibility.Collapsed;
            MainPage.ToolbarItems.BtnCalc.Visibility = Visibility.Collapsed;
        }
    }
}
