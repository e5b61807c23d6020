/*
 * Shows the employees' absence evaluation in a grid bound to a ModelLohnMitarbeiterFehlzeiten,
 * which the page also hands to its base class as background model. The constructor wires the
 * model, the grid and the data context. The Loaded handler shows and hooks the Excel export and
 * gear toolbar buttons and starts a refresh, and OnPageExit unhooks and hides them again.
 * CheckButtons enables export only when the model table has rows, and the gear button only for a
 * client that has the admin evaluation module.
 */
using drateTro.LohnAuswertungenModel;
using drateTro.GlobalPages;
using privoRo.Lohn.Auswertungen;
using System.Windows;
using drateTro.Global;
using drateTro.Session;
using privoRo.Session;

namespace drateTro.LohnAuswertungenPages
{
    /// <summary>
    /// Interaktionslogik für Mitarbeiterliste
    /// </summary>
    public partial class PageLohnAuswertungenMitarbeiterFehlzeiten : MyLohnAuswertungenPage, IMyPage
    {


        #region Fields ------------------------------------------------------------------------------------------


        /// <summary>
        /// Created once in the constructor; the grid, the data context and the base-class
        /// background model all point to this same instance.
        /// </summary>
        private ModelLohnMitarbeiterFehlzeiten _model;
    
        public string TitleBezeichnungKey { get; set; }
        public string PageTitle { get; set; }

        #endregion Fields ------------------------------------------------------------------------------------------


        #region Constructors --------------------------------------------------------------------------------------


        /// <summary>
        /// Standard-Constructor
        /// </summary>
        public PageLohnAuswertungenMitarbeiterFehlzeiten()
        {
            // Model and background model are set before InitializeComponent, so both exist by the
            // time the XAML controls are created.
            _model = new ModelLohnMitarbeiterFehlzeiten();
            _backgroundModel = _model;
            InitializeComponent();

            _model.ParentPage = this;
            // The grid is bound to the model table once, in the constructor, rather than on each
            // load.
            GridMitarbeiterliste.ItemsSource = _model.TableMitarbeiter;
            DataContext = _model;
            Loaded += PageLohnAuswertungenMitarbeiterFehlzeiten_Loaded;
        }


        #endregion Constructors --------------------------------------------------------------------------------------


        #region Events Delegates --------------------------------------------------------------------------------------


        /// <summary>
        /// Page geladen
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void PageLohnAuswertungenMitarbeiterFehlzeiten_Loaded(object sender, RoutedEventArgs e)
        {
            MyTracking.TrackFeature("Lohn.Auswertung.MitarbeiterFehlzeiten");
            ToolbarItems.BtnExportExcel.Visibility = Visibility.Visible;
            ToolbarItems.BtnGear.Visibility = Visibility.Visible;
            // Click handlers are added on every load and removed in OnPageExit; the two must stay
            // paired or the toolbar buttons keep calling into this page after it is left.
            ToolbarItems.BtnExportExcel.Click += BtnExport_Click;
            ToolbarItems.BtnGear.Click += BtnGear_Click;

            RefreshData(eAction.RefreshAuswertungen);
        }
        private void BtnExport_Click(object sender, RoutedEventArgs e)
        {
            // Export runs only if SelectDateinameExcel returns true with a file name; otherwise
            // nothing happens.
            if (SelectDateinameExcel(out string fileName))
            {
                _model.Export(fileName);
            }
        }


        #endregion Events Delegates --------------------------------------------------------------------------------------


        #region Virtual Methods --------------------------------------------------------------------------------------


        /// <summary>
        /// Speichern und Beenden
        /// </summary>
        public override void OnPageExit()
        {
            ToolbarItems.BtnExportExcel.Click -= BtnExport_Click;
            ToolbarItems.BtnGear.Click -= BtnGear_Click;

            ToolbarItems.BtnExportExcel.Visibility = Visibility.Collapsed;
            ToolbarItems.BtnGear.Visibility = Visibility.Collapsed;
        }

        public override void CheckButtons()
        {
            // Export is enabled only while the model table holds at least one row; with zero rows
            // there is nothing to write.
            ToolbarItems.BtnExportExcel.IsEnabled = _model.TableMitarbeiter.Count > 0;

            SessionDataMandant mandant = MySession.AktMandant;
            bool btnEnabled = false;
            // A missing client or a null module dictionary leaves the gear button disabled instead
            // of throwing.
            if (mandant?.Module != null)
            {
                // Enabled only if the client's module dictionary contains the
                // LohnAuswertungenAdmin key; the value stored under that key is not checked.
                btnEnabled = mandant.Module.ContainsKey(privoRo.Global.MyGlobal.eModul.LohnAuswertungenAdmin);
            }
            ToolbarItems.BtnGear.IsEnabled = btnEnabled;
        }


        #endregion Virtual Methods --------------------------------------------------------------------------------------

    }
}
