/*
 * Dialog that lists the evaluation settings of a client the user picks and copies the selected
 * ones. The constructor sizes the window, creates ModelLohnAuswertungCopyFrom as data context and
 * background model and hands over the busy indicator, and Loaded starts a child-page refresh.
 * Picking a client through DlgMandantAuswaehlen shows that client's name and number in the picker
 * and tells the model which client to use. After confirmation, the copy button passes the LfdNr
 * values of the selected grid rows to the model and closes the dialog.
 */
using drateTro.Global;
using drateTro.BridalorControls;
using drateTro.LohnEinstellungenModel;
using drateTro.GlobalPages;
using drateTro.Session;
using drateTro.TelerikExtensions;
using privoRo.Lohn.Auswertungen.Einstellungen;
using System.Linq;
using System.Windows;
using Telerik.Windows.Controls;
using Telerik.Windows.Controls.GridView;
using Telerik.Windows.Data;


namespace drateTro.LohnEinstellungenPages
{
    /// <summary>
    /// Interaktionslogik für DlgPageLohnAuswertungCopyFrom
    /// </summary>
    public partial class DlgPageLohnAuswertungCopyFrom : MyRadWindowBase
    {
        #region Fields ------------------------------------------------------------------------------------------


        /// <summary>
        /// Set in the constructor and used as both data context and background model.
        /// </summary>
        private ModelLohnAuswertungCopyFrom _model;


        #endregion Fields ------------------------------------------------------------------------------------------


        #region Constructors --------------------------------------------------------------------------------------


        /// <summary>
        /// Standard-Constructor
        /// </summary>
        public DlgPageLohnAuswertungCopyFrom()
        {
            InitializeComponent();
            // The window gets a shadow and a size of 1600 by 1000 through the MyRadWindow helper.
            WindowBaseShadowEx.SetIsShadow(this, true); 
            MyRadWindow.MyResize(this, 1600, 1000);

            _model  = new ModelLohnAuswertungCopyFrom();
            _backgroundModel = _model;
            DataContext = _model;
            // The busy indicator comes from XAML, so it can be handed to the base field only after
            // InitializeComponent has run.
            _myBusyIndicator = busyIndicator;

            Loaded += DlgCopyWorkflowsFrom_Loaded;
            radGridWorkflows.SelectionChanged += RadGridView_SelectionChanged;
        }



        #endregion Constructors --------------------------------------------------------------------------------------


        #region Events Delegates --------------------------------------------------------------------------------------


        private void DlgCopyWorkflowsFrom_Loaded(object sender, RoutedEventArgs e)
        {
            // Refreshes with the RefreshChildPage action once the window is loaded.
            RefreshData(MyPageBackgroundWorker.eAction.RefreshChildPage);
        }

        
        /// <summary>
        /// Mandant auswählen
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void OnMandantAuswahlClick(object sender, RoutedEventArgs e)
        {
            // The client picker lists MySession.ListeMandanten and is owned by the main window.
            DlgMandantAuswaehlen dlg = new DlgMandantAuswaehlen(MySession.ListeMandanten)
            {
                Owner = Application.Current.MainWindow
            };
            dlg.ShowDialog();
            // A null Auswahl means the picker was closed without a choice; the text and the model
            // stay as they were.
            if (dlg.Auswahl == null)
                return;
        
            if (sender is BridalorStammdatenAuswahl ctrl)
            {
                // Shown as name followed by client number, for example a client "Betrieb A" with
                // number 17 appears as "Betrieb A (17)".
                ctrl.Text = string.Format("{0} ({1})", dlg.Auswahl.BezeichnungBetrieb, dlg.Auswahl.Mandantennummer);
            }

            // The null-conditional call sends nothing if the model is missing.
            _model?.OnMandantAusgewaehlt(dlg.Auswahl.MandantLfdNr);
        }
        private void RadGridView_SelectionChanged(object sender, SelectionChangeEventArgs e)
        {
            if (sender is not RadGridView)
                return;

            GetSelectedItems();
        }


    private RadObservableCollection<DataLohnAuswertungEinstellungenClient> GetSelectedItems()
    {
        // Builds a new collection on every call from the grid's current SelectedItems; the as cast
        // adds null for any item that is not a DataLohnAuswertungEinstellungenClient.
        RadObservableCollection<DataLohnAuswertungEinstellungenClient> _selectedItems = new();

        foreach (var item in radGridWorkflows.SelectedItems)
        {
            _selectedItems.Add(item as DataLohnAuswertungEinstellungenClient);
        }

        return _selectedItems;
    }
        /// <summary>
        /// Abbrechen
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void BtnCancel_Click(object sender, RoutedEventArgs e)
        {
            Close();
        }
        /// <summary>
        /// Auswertungen kopieren
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void BtnCopyAuswertung_Click(object sender, RoutedEventArgs e)
        {
            // The copy runs only after confirmation; declining keeps the dialog open with its
            // selection.
            if (MyRadWindow.Confirm("GlobalMsg-AuswertungenKopieren"))
            {
                RadObservableCollection<DataLohnAuswertungEinstellungenClient> selected = GetSelectedItems();
                // Only the LfdNr keys of the selected rows go to the model; with no selection an
                // empty list is passed.
                _model?.CopyAuswertungen(selected.Select(x => x.BridalorAuswertungenEinstellungenLfdNr).ToList());
                // The dialog closes right after the copy is handed to the model.
                Close();
            }
        }

        #endregion Events Delegates --------------------------------------------------------------------------------------
    
    }
}
