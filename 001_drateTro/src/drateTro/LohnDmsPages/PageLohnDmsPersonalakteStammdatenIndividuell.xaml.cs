/*
 * Code-behind of a Personalakte view that forwards its work to
 * ModelLohnDmsPersonalakteStammdatenIndividuell. Every IPage call and every
 * IPageLohnDmsPersonalakte property passes straight through to the model, so apart from
 * ToolbarItems the page keeps no state of its own. Once the page has loaded, it records a tracking
 * feature and raises RefreshData with RefreshDetails. That hands the refresh request to the
 * subscriber, and the model's own steps run later through OnBeginRefresh and OnEndRefresh.
 */
using drateTro.Global;
using drateTro.LohnDmsModel;
using privoRo.Dms;
using privoRo.Lohn;
using System.Windows.Controls;
using System.Windows;
using drateTro.GlobalPages;
using privoRo;

namespace drateTro.LohnDmsPages
{
    /// <summary>
    /// Interaction logic for PageLohnDmsPersonalakteStammdatenIndividuell.xaml
    /// </summary>
    public partial class PageLohnDmsPersonalakteStammdatenIndividuell : Page, IPageLohnDmsPersonalakte
    {
        ModelLohnDmsPersonalakteStammdatenIndividuell _model;

        public PageLohnDmsPersonalakteStammdatenIndividuell()
        {
            // The model is built before InitializeComponent and becomes the DataContext
            // afterwards; ParentPage gives the model a reference back to this page.
            _model = new ModelLohnDmsPersonalakteStammdatenIndividuell();

            InitializeComponent();


            DataContext = _model;
            _model.ParentPage = this;

            Loaded += PageLohnDmsPersonalakteStammdatenIndividuell_Loaded;
        }

        private void PageLohnDmsPersonalakteStammdatenIndividuell_Loaded(object sender, RoutedEventArgs e)
        {
            MyTracking.TrackFeature("Lohn.Auswertung.Personalakte.StammdatenIndividuell");

            // The first refresh is requested here, after the page has loaded.
            OnRefreshFolder();
        }

        public void OnRefreshFolder()
        {
            // A call made before Loaded is ignored, and the Loaded handler repeats the request.
            // RefreshData is invoked without a null check, so a handler must be subscribed before
            // the page loads.
            if (IsLoaded)
            {
                RefreshData(MyBackgroundWorkerPage.eAction.RefreshDetails);
            }
        }

        #region IPage

        public void OnBeginRefresh()
        {
            _model.OnBeginRefresh();
        }

        public void OnEndRefresh()
        {
            _model.OnEndRefresh();
        }

        public void OnClearPage()
        {
            _model.OnClearPage();
        }

        public void OnYearChanged()
        {
            _model.OnYearChanged();
        }

        public void OnPrint()
        {
            _model.OnPrint();
        }

        public void OnSave()
        {
            _model.OnSave();
        }

        public void OnClipboard()
        {
            _model.OnClipboard();
        }

        #endregion


        #region Einstellungen
        public void Einstellungen()
        {
            // The dialog gets the model's current settings and mandant; ShowDialog blocks until
            // the dialog closes, and its result is not used here.
            DlgLohnDmsPersonalakteEinstellungen dlg = new DlgLohnDmsPersonalakteEinstellungen(AktEinstellungen, LohnLuGMandant);
            dlg.ShowDialog();
        }
        #endregion

        public MyToolbarItems ToolbarItems { get; set; }

        /// <summary>
        /// Print, PDF and clipboard are always disabled for this view; ToolbarItems has to be
        /// assigned before this is called.
        /// </summary>
        public void OnCheckButtons()
        {
            ToolbarItems.BtnPrint.IsEnabled = false;
            ToolbarItems.BtnSavePdf.IsEnabled = false;
            ToolbarItems.BtnClipboardCopy.IsEnabled = false;
        }

        #region IBackgroundAction

        public MyBackgroundWorkerPage.eAction BackgroundAction { get => _model.BackgroundAction; set => _model.BackgroundAction = value; }

        #endregion



        #region IPageLohnDmsPersonalakte
        /// <summary>
        /// These values live in the model, so setting them on the page sets them on the model.
        /// </summary>
        public DataLohnLuGMandant LohnLuGMandant { get => _model.LohnLuGMandant; set => _model.LohnLuGMandant = value; }
        public DataDmsFolder AktDmsFolder { get => _model.AktDmsFolder; set => _model.AktDmsFolder = value; }
        public int AktJahr { get => _model.AktJahr; set => _model.AktJahr = value; }
        public int AktMitarbeiternummer { get => _model.AktMitarbeiternummer; set => _model.AktMitarbeiternummer = value; }
        public event RefreshDataEvent RefreshData;

        public ModelLohnDmsPersonalakteMain ParentModel { get => _model.ParentModel; set => _model.ParentModel = value; }
        public DataLohnPersonalakteEinstellungen AktEinstellungen { get => _model.AktEinstellungen; set => _model.AktEinstellungen = value; }

        #endregion
    }
}
