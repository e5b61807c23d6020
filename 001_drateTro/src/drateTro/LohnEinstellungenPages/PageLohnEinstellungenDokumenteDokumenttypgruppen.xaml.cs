/*
 * A settings page for document type groups, with a group grid and two pairs of
 * not-selected/selected grids, one pair for document type rows and one for licenses, all bound to
 * tables of ModelLohnEinstellungenDokumenteDokumenttypgruppen. The model's AktGruppe is a working
 * copy of the selected group. When the selection leaves a group, the name from the grid row is put
 * into AktGruppe, the row is filled from AktGruppe, and AktGruppe is passed to Update. The newly
 * selected group is then copied into AktGruppe and a details refresh is requested. Select and
 * unselect commands move rows and licenses between the pairs through the model.
 */
using drateTro.LohnEinstellungenModel.Dokumente;
using drateTro.GlobalPages;
using System.Windows.Controls;
using System.Windows;
using Telerik.Windows.Controls;
using drateTro.Global;
using drateTro.LohnEinstellungenModel;
using privoRo.Lohn;
using privoRo.Lohn.Dokumenttyp;
using privoRo.Global;
using privoRo.Extras;
using drateTro.TelerikExtensions;

namespace drateTro.LohnEinstellungenPages
{
    /// <summary>
    /// Interaction logic for PageLohnEinstellungenDokumenteDokumenttypgruppen.xaml
    /// </summary>
    public partial class PageLohnEinstellungenDokumenteDokumenttypgruppen : MyPageEinstellungen
    {
        #region Properties
        private ModelLohnEinstellungenDokumenteDokumenttypgruppen _model;
        #endregion


        #region Lifecycle
        public PageLohnEinstellungenDokumenteDokumenttypgruppen()
        {
            _model = new ModelLohnEinstellungenDokumenteDokumenttypgruppen();

            InitializeComponent();
            _model.Parent = this;
            DataContext = _model;

            GridGruppen.ItemsSource = _model.TableGruppen;
            GridNotSelected.ItemsSource = _model.TableZeilenNichtAusgewaehlt;
            GridSelected.ItemsSource = _model.TableZeilenAusgewaehlt;
            GridLizenzenNotSelected.ItemsSource = _model.TableLizenzenNotSelected;
            GridLizenzenSelected.ItemsSource = _model.TableLizenzenSelected;

            CbKategorie.ItemsSource = MyGlobalEnums.TableBereichZuordnung;

            Loaded += PageLohnEinstellungenDokumenteDokumenttypgruppen_Loaded;
        }

        private void PageLohnEinstellungenDokumenteDokumenttypgruppen_Loaded(object sender, RoutedEventArgs e)
        {
            MyTracking.TrackFeature("Lohn.Einstellungen.DokumenteDokumenttypgruppen");

            (GridGruppen.Columns[2] as GridViewComboBoxColumn).ItemsSource = MyGlobalEnums.TableBereichZuordnung;
            (GridSelected.Columns[3] as GridViewComboBoxColumn).ItemsSource = DataLohnBridalorDokumenttypGruppeZuordnung.TableLoeschregel;
        }
        #endregion


        #region Event Handling
        private void GridGruppen_SelectionChanged(object sender, SelectionChangeEventArgs e)
        {
            foreach (DataLohnBridalorDokumenttypGruppe item in e.RemovedItems)
            {
                // The row being left is written back only while AktGruppe still stands for it:
                // AktGruppe is non-null, its LfdNr is above zero and equal to the row's. For
                // example, leaving group 7 while AktGruppe holds LfdNr 7 saves it, but an
                // AktGruppe with LfdNr 0 is never saved here.
                if (item != null && _model.AktGruppe != null && _model.AktGruppe.BridalorDokumenttypGruppeLfdNr > 0 && _model.AktGruppe.BridalorDokumenttypGruppeLfdNr == item.BridalorDokumenttypGruppeLfdNr)
                {
                    // The name typed in the grid row goes into AktGruppe before the row is filled
                    // from AktGruppe, so that name is the one Update receives.
                    _model.AktGruppe.BezeichnungGlobal = item.BezeichnungGlobal;
                    item.CopyFrom(_model.AktGruppe);
                    _model.Update(_model.AktGruppe);
                }
            }

            foreach (var item in e.AddedItems)
            {
                // AktGruppe must already exist here; if the added item is not a group, CopyFrom
                // receives null.
                _model.AktGruppe.CopyFrom(item as DataLohnBridalorDokumenttypGruppe);
            }

            // A details refresh is requested after every selection change, even when no row was
            // added or removed.
            ParentPage.RefreshData(MyPageBackgroundWorker.eAction.RefreshDetails);
        }

        private void OnClickKanzleidaten(object sender, RoutedEventArgs e)
        {
            ParentPage.RefreshData(MyPageBackgroundWorker.eAction.RefreshChildPage);
        }

        private void OnClickNewGruppe(object sender, RoutedEventArgs e)
        {
            _model.OnClickNewGruppe();
        }

        private void OnClickRemoveGruppe(object sender, SelectionChangedEventArgs e)
        {
            foreach (DataLohnBridalorDokumenttypGruppe item in e.AddedItems)
            {
                // The user is asked once for each removed item; declining skips only that item,
                // and the child page is refreshed either way.
                if (MyRadWindow.Confirm("GlobalLabel-GruppeLoeschen"))
                {
                    _model.Remove(item);
                }
            }

            ParentPage.RefreshData(MyPageBackgroundWorker.eAction.RefreshChildPage);
        }

        private void GridSelected_SelectionChanged(object sender, SelectionChangeEventArgs e)
        {
            foreach (DataLohnBridalorDokumenttypEx item in e.RemovedItems)
            {
                // Rows of the selected grid are saved when the selection leaves them, so edits
                // made in a row, such as the TableLoeschregel column, are written once another row
                // is chosen.
                _model.Update(item);
            }
        }

        private void OnSelectDokumenttyp_Click(object sender, SelectionChangedEventArgs e)
        {
            foreach (DataLohnBridalorDokumenttypEx item in e.AddedItems)
            {
                // Each item in AddedItems is passed on, so several rows can be moved with one
                // command; the three handlers below work the same way.
                _model.SelectZeile(item);
            }
        }
        private void OnUnSelectDokumenttyp_Click(object sender, SelectionChangedEventArgs e)
        {
            foreach (DataLohnBridalorDokumenttypEx item in e.AddedItems)
            {
                _model.UnSelectZeile(item);
            }
        }

        private void OnSelectLizenz_Click(object sender, SelectionChangedEventArgs e)
        {
            foreach (DataExtrasLizenz item in e.AddedItems)
            {
                _model.SelectLizenz(item);
            }
        }

        private void OnUnSelectLizenz_Click(object sender, SelectionChangedEventArgs e)
        {
            foreach (DataExtrasLizenz item in e.AddedItems)
            {
                _model.UnSelectLizenz(item);
            }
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
            // The name is copied only if the selected grid row is the group AktGruppe holds. A
            // name edited in the grid but not yet taken over by a selection change is then part of
            // AktGruppe when OnPageExit runs.
            if (GridGruppen.SelectedItem is DataLohnBridalorDokumenttypGruppe gruppe && _model.AktGruppe != null && gruppe.BridalorDokumenttypGruppeLfdNr == _model.AktGruppe.BridalorDokumenttypGruppeLfdNr)
            {
                _model.AktGruppe.BezeichnungGlobal = gruppe.BezeichnungGlobal;
            }
            _model.OnPageExit();
        }
    }
}
