/*
 * Code-behind for monthly wage-type corrections in salary planning. A grid shows the model's
 * TableKorrektur. New and existing corrections are edited in the same dialog, with a flag that
 * marks new ones. Removal comes from a selection event. The refresh and exit hooks go to the
 * model.
 */
using Kjs.AppLife.Update.Controller;
using drateTro.Global;
using drateTro.GlobalPages;
using drateTro.BridalorControls;
using drateTro.LohnEinstellungenModel.Planung;
using privoRo.Lohn.Gehaltsplanung;
using Microsoft.Win32;
using System.Windows;
using System.Windows.Controls;
using Telerik.Windows.Controls;
using Telerik.Windows.Controls.GridView;

namespace drateTro.LohnEinstellungenPages.Planung
{
    /// <summary>
    /// Interaction logic for PageLohnEinstellungenGehaltsplanungMonatLohnartKorrektur.xaml
    /// </summary>
    public partial class PageLohnEinstellungenGehaltsplanungMonatLohnartKorrektur : MyPageEinstellungen
    {
        /// <summary>
        /// Created before InitializeComponent and bound as DataContext.
        /// </summary>
        private ModelLohnEinstellungenGehaltsplanungMonatLohnartKorrektur _model;

        public PageLohnEinstellungenGehaltsplanungMonatLohnartKorrektur()
        {
            _model = new ModelLohnEinstellungenGehaltsplanungMonatLohnartKorrektur();

            InitializeComponent();
            _model.Parent = this;
            DataContext = _model;
            GridKorrektur.ItemsSource = _model.TableKorrektur;
        }

        private void OnClickNewKorrektur(object sender, RoutedEventArgs e)
        {
                                    // In read-only mode, no new correction is created.
                                    if (!_model.IsReadWrite) { return; }

            DataBridalorGehaltsplanungMonatLohnartKorrektur korrektur = _model.NewKorrektur();
            // The true flag opens the dialog for a correction just created by the model.
            DlgGehaltsplanungMonatLohnartKorrekturEdit dlg = new DlgGehaltsplanungMonatLohnartKorrekturEdit(_model, korrektur, true);
            dlg.ShowDialog();
        }

        private void GridKorrektur_RowActivated(object sender, RowEventArgs e)
        {
            // Row activation opens the dialog with false for an existing correction; rows holding
            // other items are ignored.
            DataBridalorGehaltsplanungMonatLohnartKorrektur korrektur = (e.Row as RadRowItem)?.Item as DataBridalorGehaltsplanungMonatLohnartKorrektur;
            if (korrektur != null)
            {
                DlgGehaltsplanungMonatLohnartKorrekturEdit dlg = new DlgGehaltsplanungMonatLohnartKorrekturEdit(_model, korrektur, false);
                dlg.ShowDialog();
            }
        }

        private void OnClickRemoveKorrektur(object sender, System.Windows.Controls.SelectionChangedEventArgs e)
        {
            // Every item added to the selection is removed through the model.
            foreach(DataBridalorGehaltsplanungMonatLohnartKorrektur korrektur in e.AddedItems)
            {
                _model.RemoveKorrektur(korrektur);
            }
        }


        /// <summary>
        /// The background worker's refresh steps are handed to the model.
        /// </summary>
        public override void BeginRefresh(MyPageBackgroundWorker.eAction action)
        {
            _model.BeginRefresh(action);
        }
        public override void EndRefresh(MyPageBackgroundWorker.eAction action)
        {
            _model.EndRefresh(action);
        }

        /// <summary>
        /// Lets the model run its own exit handling when the page is left.
        /// </summary>
        public override void OnPageExit()
        {
            _model.OnPageExit();
        }

    }
}
