/*
 * Tab page of the payroll archive that passes every lifecycle and toolbar call of its interface
 * straight to its own model, which is linked to the shared archive main model given to the
 * constructor. The page keeps no state besides that model. Loading calls the model's OnPageEntry,
 * and refresh, clear, print, save, clipboard, list-label, button-check and exit calls are
 * forwarded unchanged.
 */
using drateTro.Global;
using drateTro.GlobalPages;
using drateTro.LohnDmsModel;
using System.Windows;
using System.Windows.Controls;

namespace drateTro.LohnDmsPages
{
    /// <summary>
    /// Interaction logic for PageLohnDmsLohnarchivBase.xaml
    /// </summary>
    public partial class PageLohnDmsLohnarchivBase : Page, IPageLohnDmsLohnarchiv
    {

        ModelLohnDmsLohnarchivBase _model;

        public PageLohnDmsLohnarchivBase(ModelLohnDmsLohnarchivMain mainModel)
        {
            _model = new ModelLohnDmsLohnarchivBase();
            // MainModel is set before InitializeComponent and before the data context, so the
            // model can already reach the shared archive state when bindings resolve and when
            // OnPageEntry runs.
            _model.MainModel = mainModel;

            this.InitializeComponent();
            this.DataContext = _model;

            this.Loaded += PageLohnDmsLohnarchivBase_Loaded;
        }




        private void PageLohnDmsLohnarchivBase_Loaded(object sender, RoutedEventArgs e)
        {
            _model.OnPageEntry();
        }




        /// <summary>
        /// Begin and end refresh pass on the action value unchanged, so the model can react to each
        /// refresh kind separately.
        /// </summary>
        public void OnBeginRefresh(MyBackgroundWorkerPage.eAction action)
        {
            _model.OnBeginRefresh(action);
        }

        public void OnEndRefresh(MyBackgroundWorkerPage.eAction action)
        {
            _model.OnEndRefresh(action);
        }

        public void OnClearPage()
        {
            _model.OnClearPage();
        }

        /// <summary>
        /// Criteria Auswertung drucken.
        /// </summary>
        public void OnPrint()
        {
            _model.OnPrint();
        }

        /// <summary>
        /// PrintGear drucken
        /// </summary>
        public void OnPrintGear()
        {
            _model.OnPrintGear();
        }

        public void OnSavePdf()
        {
            _model.OnSavePdf();
        }

        public void OnSave()
        {
            _model.OnSave();
        }

        public void OnClipboard()
        {
            _model.OnClipboard();
        }

       

        public void OnListLabel()
        {
            _model.OnListLabel();
        }

        public void OnCheckButtons()
        {
            _model.OnCheckButtons();
        }
        /// <summary>
        /// Das Event wird aufgerufen wenn die Page terminiert wird.
        /// </summary>
        public void OnPageExit()
        {
            _model.OnPageExit();
        }
    }//UserControl

}//Namespace
