/*
 * Handles absence records of type DataFehlzeitenArbeitsunfaehig in the monthly pre-entry. The page
 * creates its own model, binds GridFehlzeiten to the model's TableArbeitsunfaehig and hands grid
 * and button events to that model. ParentPage must be set before the page loads, because the
 * Loaded handler trims that page's toolbar to the refresh button. The IMyPageLohnMonatsdaten
 * members forward to model methods of the same name, except OnClock, which does nothing.
 */
using Telerik.Windows.Controls.GridView;
using drateTro.LohnModel;
using drateTro.GlobalPages;
using privoRo.Lohn.Fehlzeiten;
using System.Windows;
using System.Windows.Controls;
using privoRo.Lohn;
using static privoRo.Global.MyGlobalEnums;
using Telerik.Windows.Controls;


namespace drateTro.LohnPages
{
    /// <summary>
    /// Interaktionslogik für PageLohnMonatsdatenVorerfassungArbeitsunfaehig.xaml
    /// </summary>
    public partial class PageLohnMonatsdatenVorerfassungArbeitsunfaehig : Page, IMyPageLohnMonatsdaten
    {
        /// <summary>
        /// Position of the combobox columns in GridFehlzeiten, in the order of the XAML columns.
        /// </summary>
        public enum eGridFehlzeitenArbeitsunfaeig
        {
            /// <summary>
            /// These values are cast to column indexes in the Loaded handler, so their order must
            /// match the XAML columns of GridFehlzeiten: Mitarbeiter is column 0 and Fehlzeitenart
            /// is column 1.
            /// </summary>
            Mitarbeiter,
            Fehlzeitenart
        }

        public PageLohnMonatsdatenVorerfassungArbeitsunfaehig()
        {
            // The model exists before InitializeComponent and learns its ParentPage before it
            // becomes the DataContext.
            _model = new ModelLohnMonatsdatenVorerfassungArbeitsunfaehig();
            InitializeComponent();

            // Model anhängen
            _model.ParentPage = this;
            DataContext = _model;

            // Binde an die Model-Table
            GridFehlzeiten.ItemsSource = _model.TableArbeitsunfaehig;

            GridFehlzeiten.RowActivated += GridFehlzeiten_RowActivated;

            Loaded += PageLohnMonatsdatenVorerfassungArbeitsunfaehig_Loaded;
        }
        private void GridFehlzeiten_RowActivated(object sender, RowEventArgs e)
        {
            if (e.Row == null) return;
            // The as cast yields null for an item of any other type, and that null is passed on to
            // the model unchanged.
            _model.UpdateArbeitsunfaehigkeit(e.Row.Item as DataFehlzeitenArbeitsunfaehig);
        }
        
        /// <summary>
        /// The combo columns get their lists only here. The columns at these indexes must be
        /// GridViewComboBoxColumn and ParentPage must already be set, or the casts and toolbar
        /// access throw NullReferenceException.
        /// </summary>
        private void PageLohnMonatsdatenVorerfassungArbeitsunfaehig_Loaded(object sender, RoutedEventArgs e)
        {
            (GridFehlzeiten.Columns[(int)eGridFehlzeitenArbeitsunfaeig.Mitarbeiter] as GridViewComboBoxColumn).ItemsSource = _model.TableMitarbeiter;
            (GridFehlzeiten.Columns[(int)eGridFehlzeitenArbeitsunfaeig.Fehlzeitenart] as GridViewComboBoxColumn).ItemsSource = _model.TableFehlzeitenart;

            // Of the ten toolbar buttons touched, only Refresh is left visible.
            ParentPage.ToolbarItems.BtnPrint.Visibility = Visibility.Collapsed;
            ParentPage.ToolbarItems.BtnSave.Visibility = Visibility.Collapsed;
            ParentPage.ToolbarItems.BtnOpenClock.Visibility = Visibility.Collapsed;
            ParentPage.ToolbarItems.BtnCook.Visibility = Visibility.Collapsed;
            ParentPage.ToolbarItems.BtnTableEdit.Visibility = Visibility.Collapsed;
            ParentPage.ToolbarItems.BtnImportExcel.Visibility = Visibility.Collapsed;
            ParentPage.ToolbarItems.BtnFilter.Visibility = Visibility.Collapsed;
            ParentPage.ToolbarItems.BtnListLabel.Visibility = Visibility.Collapsed;
            ParentPage.ToolbarItems.BtnRefresh.Visibility = Visibility.Visible;
            ParentPage.ToolbarItems.BtnTravel.Visibility = Visibility.Collapsed;
        }

       
        //--- LeftButtons - Feldvorgaben  --------------------------------------
        
        private void OnClickNewArbeitsunfaehigkeit(object sender, RoutedEventArgs e)
        {
            _model.CreateArbeitsunfaehigkeit();
        }

        #region Feldstatus

        /// <summary>
        /// Handles a SelectionChanged event: each item newly selected in that change is passed to
        /// RemoveArbeitsunfaehigkeit, one call per item.
        /// </summary>
        private void OnClickRemoveArbeitsunfaehigkeit(object sender, SelectionChangedEventArgs e)
        {
            foreach(DataFehlzeitenArbeitsunfaehig dataTmp in e.AddedItems)
                _model.RemoveArbeitsunfaehigkeit(dataTmp);
        }

        /// <summary>
        /// Each item in AddedItems goes to the model's OnFeldStatusClick; items that were only
        /// deselected are ignored.
        /// </summary>
        private void OnFeldStatusClick(object sender, SelectionChangedEventArgs e)
        {
            foreach(DataFehlzeitenArbeitsunfaehig dataTmp in e.AddedItems)
                _model.OnFeldStatusClick(dataTmp);
        }
        #endregion

        #region IMyPageLohnMonatsdaten

        /// <summary>
        /// Background refresh is split into a begin call and an end call, and both go straight to
        /// the model with the same action.
        /// </summary>
        public void BeginRefresh(MyBackgroundWorkerPage.eAction action)
        {
            _model.BeginRefresh(action);
        }
        public void EndRefresh(MyBackgroundWorkerPage.eAction action)
        {
            _model.EndRefresh(action);
        }
        public void OnPageExit()
        {
            _model.OnPageExit();
        }

        public void OnPrint()
        {
            _model.OnPrint();
        }
        public void OnListLabel()
        {
            _model.OnListLabel();
        }
        public void OnOpenZeiterfassung()
        {
            _model.OnOpenZeiterfassung();
        }
        public void OnProcess()
        {
            _model.OnProcess();
        }
        public void OnCook()
        {
            _model.OnCook();
        }
        public void OnClock()
        {
        }
        public void OnTravel()
        {
            _model.OnTravel();
        }
        public void OnTableEdit()
        {
            _model.OnTableEdit();
        }
        public void OnRefresh()
        {
            _model.OnRefresh();
        }
        public void OnFilter()
        {
            _model.OnFilter();
        }
        public void OnImportExcel()
        {
            _model.OnImportExcel();
        }
        public void CheckButtons()
        {
            _model.CheckButtons();
        }
        public void OnSave()
        {
            _model.OnSave();
        }
        public void OnExportExcel()
        {
            _model.OnExportExcel();
        }
        /// <summary>
        /// Not assigned in this class; the Loaded handler reads its ToolbarItems.
        /// </summary>
        public PageLohnMonatsdatenVorerfassungMain ParentPage { get; set; }
        public ModelLohnMonatsdatenVorerfassungMain MainModel { get; set; }
        /// <summary>
        /// Holds the model created in the constructor, which every forwarding member uses.
        /// </summary>
        private ModelLohnMonatsdatenVorerfassungArbeitsunfaehig _model { get; set; }
        #endregion
    }
}
