/*
 * A settings page for keyword filters, held in ModelLohnEinstellungenDokumenteFilter. Its commands
 * create and delete filters and move DataDmsLohnStichwortPostart entries to either side through
 * SelectStichwortFilter and UnSelectStichwortFilter. The selection button opens
 * DlgLohnEinstellungenDokumentFilterEditieren modally with this same model instance, so whatever
 * the dialog saves or selects is already in the page's model when it closes. Refresh and exit are
 * forwarded to the model.
 */
using drateTro.LohnEinstellungenModel.Dokumente;
using drateTro.GlobalPages;
using System.Windows;
using privoRo.Dms;
using drateTro.Global;
using Telerik.Windows.Controls;
using System.Windows.Controls;
using privoRo.Lohn.Dokumenttyp;

namespace drateTro.LohnEinstellungenPages
{
    /// <summary>
    /// Interaction logic for PageLohnEinstellungenDokumenteFilter.xaml
    /// </summary>
    public partial class PageLohnEinstellungenDokumenteFilter : MyPageEinstellungen
    {
        #region Properties
        private ModelLohnEinstellungenDokumenteFilter _model;
        #endregion


        #region Lifecycle
        public PageLohnEinstellungenDokumenteFilter()
        {
            _model = new ModelLohnEinstellungenDokumenteFilter();

            InitializeComponent();
            _model.Parent = this;
            DataContext = _model;

            Loaded += PageLohnEinstellungenDokumenteDokumenttypen_Loaded;
        }

        private void PageLohnEinstellungenDokumenteDokumenttypen_Loaded(object sender, RoutedEventArgs e)
        {
            MyTracking.TrackFeature("Lohn.Einstellungen.DokumenteFilter");
        }

        private void OnAuswahlClick(object sender, RoutedEventArgs e)
        {
            // ShowDialog blocks until the dialog closes; its result is not read, because the
            // dialog works on the model directly.
            new DlgLohnEinstellungenDokumentFilterEditieren(_model).ShowDialog();
        }

        public override void BeginRefresh(MyPageBackgroundWorker.eAction action)
        {
            _model.BeginRefresh(action);
        }

        public override void EndRefresh(MyPageBackgroundWorker.eAction action)
        {
            _model.EndRefresh(action);
        }
        #endregion

        public override void OnPageExit()
        {
            _model.OnPageExit();
        }


        private void OnClickNewFilter(object sender, RoutedEventArgs e)
        {
            _model.NewStichwortFilter();
        }

        private void OnClickRemoveFilter(object sender, SelectionChangedEventArgs e)
        {
            // Every item in AddedItems is deleted, not just the first.
            foreach (DataBridalorStichwortFilter item in e.AddedItems)
            {
                _model.DeleteStichwortFilter(item);
            }
        }

        private void OnMoveToRight(object sender, SelectionChangedEventArgs e)
        {
            // Only the first added item is moved and any others are ignored; an empty list does
            // nothing, and an item of another type reaches the model as null through the `as`
            // cast.
            if (e.AddedItems.Count > 0)
            {
                _model.SelectStichwortFilter(e.AddedItems[0] as DataDmsLohnStichwortPostart);
            }
        }

        private void OnMoveToLeft(object sender, SelectionChangedEventArgs e)
        {
            if (e.AddedItems.Count > 0)
            {
                // Mirrors OnMoveToRight: only the first added item is moved back, with the same
                // handling of empty lists and other types.
                _model.UnSelectStichwortFilter(e.AddedItems[0] as DataDmsLohnStichwortPostart);
            }
        }
    }
}
