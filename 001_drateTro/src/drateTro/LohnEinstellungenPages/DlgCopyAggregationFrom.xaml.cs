/*
 * Lets the user pick payroll aggregations from another Mandant's data and copy them. The
 * constructor creates the model, makes it the data context and hands it and the busy indicator
 * from the XAML to the inherited background-worker fields. Loading the window and choosing a
 * Mandant both call the inherited RefreshData with the child-page action. The copy button asks for
 * confirmation, gathers the grid's selected rows and passes them to the model, then closes.
 */
using System.Windows;
using drateTro.GlobalPages;
using drateTro.LohnEinstellungenModel;
using drateTro.TelerikExtensions;
using privoRo.Global;
using privoRo.Lohn;
using Telerik.Windows.Data;

namespace drateTro.LohnEinstellungenPages
{
    /// <summary>
    /// Interaktionslogik fuer DlgCopyAggregationFrom.xaml
    /// </summary>
    public partial class DlgCopyAggregationFrom : MyRadWindowBase
    {
        /// <summary>
        /// Model
        /// </summary>
        private ModelLohnEinstellungCopyAggregationFrom _model;

        /// <summary>Constructor </summary>
        public DlgCopyAggregationFrom()
        {
            InitializeComponent();
            this.SetIsShadow(true);
            this.MyResize(800, 600);
            _model = new ModelLohnEinstellungCopyAggregationFrom();
            // The same model instance is stored as DataContext and as the inherited background
            // model, so the grid bindings and RefreshData work on one object.
            _backgroundModel = _model;
            DataContext = _model;
            _myBusyIndicator = busyIndicator;
            Loaded += DlgCopyAggregationFrom_Loaded;
        }

        //.   Loaded
        private void DlgCopyAggregationFrom_Loaded(object sender, RoutedEventArgs e)
        {
            RefreshData(MyPageBackgroundWorker.eAction.RefreshChildPage);
        }

        //.   BtnMandant
        private void BtnMandant_Click(object sender, RoutedEventArgs e)
        {
            // If the model is null, the Mandant choice is skipped but RefreshData still runs.
            _model?.ChooseMandant();
            RefreshData(MyPageBackgroundWorker.eAction.RefreshChildPage);
        }

        //.   GetSelectedItems
        private RadObservableCollection<DataLohnAggregation> GetSelectedItems()
        {
            RadObservableCollection<DataLohnAggregation> result = new RadObservableCollection<DataLohnAggregation>();
            // Every selected grid row is read, so a multi-row selection is copied in one call.
            foreach (var item in radGridWorkflows.SelectedItems)
            {
                if (item != null) result.Add(item as DataLohnAggregation);
            }

            return result;
        }


        //.   BtnCancel
        private void BtnCancel_Click(object sender, RoutedEventArgs e)
        {
            Close();
        }   //.   BtnCancel


        //.   BtnCopyAggregationen
        private void BtnCopyAggregationen_Click(object sender, RoutedEventArgs e)
        {
            // If the user declines, nothing is collected or copied and the dialog stays open.
            if (MyRadWindow.Confirm("GlobalMsg-AggregationenKopieren"))
            {
                // The selection is read only after confirmation, so rows picked while the prompt
                // is open are not lost.
                RadObservableCollection < DataLohnAggregation > listeZeiten = GetSelectedItems();
                _model?.CopyAggregationen(listeZeiten);
                Close();
            }
        }   //.   BtnCopyAggregationen


    }
}
