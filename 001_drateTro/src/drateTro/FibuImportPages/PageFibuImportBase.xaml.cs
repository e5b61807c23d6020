/*
 * Fallback import page whose IPageFibuImport members do nothing: every action method returns false
 * and every notification method is empty. Its only behaviour runs on Loaded, where it reaches the
 * shared toolbar through ParentModel.Parent and collapses the year controls and the import, debug,
 * settings and save buttons. ParentModel is never assigned here, so the host must set it before
 * the page loads.
 */
using drateTro.FibuImportModel;

namespace drateTro.FibuImportPages
{
    public partial class PageFibuImportBase : System.Windows.Controls.Page, IPageFibuImport
    {
        #region ===== Konstruktor =====

        public PageFibuImportBase()
        {
            InitializeComponent();
            Loaded += PageFibuImportBase_Loaded;
        }

        private void PageFibuImportBase_Loaded(object sender, System.Windows.RoutedEventArgs e)
        {
            // A null ParentModel, or a model without a Parent, throws here, because nothing is
            // checked along the chain.
            var items = ParentModel.Parent.ToolbarItems;

            items.LblJahr.Visibility = System.Windows.Visibility.Collapsed;
            items.BtnOpenExcel.Visibility = System.Windows.Visibility.Collapsed;
            items.BtnOpenInvoice.Visibility = System.Windows.Visibility.Collapsed;
            items.BtnOpenCashier.Visibility = System.Windows.Visibility.Collapsed;
            items.BtnOpenPerson.Visibility = System.Windows.Visibility.Collapsed;
            items.DateJahr.Visibility = System.Windows.Visibility.Collapsed;
            items.BtnDebug.Visibility = System.Windows.Visibility.Collapsed;
            items.BtnGear.Visibility = System.Windows.Visibility.Collapsed;
            items.BtnSave.Visibility = System.Windows.Visibility.Collapsed;
            items.BtnSavePdf.Visibility = System.Windows.Visibility.Collapsed;
        }
        #endregion



        #region ===== IPageFibuImport =====
        
        /// <summary>
        /// Assigned from outside; this class only reads it in the Loaded handler.
        /// </summary>
        public FibuImportModel.ModelFibuImportMain ParentModel { get; set; }

        /// <summary>
        /// Stored but never read or changed within this class.
        /// </summary>
        public ModelFibuImportMain.eAction AktAction { get; set; }

        /// <summary>
        /// Like the other action methods below, this returns false whatever the state, and the four
        /// void notification methods have empty bodies.
        /// </summary>
        public bool OnImportBuchungssaetze()
        {
            return false;
        }

        public bool OnImportPersonenkonten()
        {
            return false;
        }

        public bool OnImportBarkasse()
        {
            return false;
        }

        public bool OnImportExcel()
        {
            return false;
        }

        public bool OnImportPdf()
        {
            return false;
        }

        public bool OnSave()
        {
            return false;
        }

        public bool OnSavePdf()
        {
            return false;
        }

        public bool OnDebug()
        {
            return false;
        }

        public void OnBeginRefresh()
        {

        }

        public void OnEndRefresh()
        {

        }

        public void OnPageExit()
        {

        }

        public void OnCheckButtons()
        {

        }



        #endregion
    }
}
