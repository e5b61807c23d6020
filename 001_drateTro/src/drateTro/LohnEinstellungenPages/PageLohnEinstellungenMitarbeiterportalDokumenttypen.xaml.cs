/*
 * Settings page that edits DataLohnMitarbeiterportalDokumenttypGruppe records through
 * ModelLohnEinstellungenMitarbeiterportalDokumenttypen, which is its DataContext and supplies the
 * tables for GridGruppen, GridNotSelected and GridSelected. Choosing a group writes the held
 * AktGruppe back through LohnMitarbeiterportalDokumenttypGruppe.Update and refreshes the affected
 * rows through LohnMitarbeiterportalDokumenttypGruppeZuordnung. It then copies the new group into
 * AktGruppe and asks ParentPage for a RefreshDetails reload. Rows move between the two row grids
 * through SelectZeile and UnSelectZeile, and a row leaving the GridSelected selection is handed to
 * UpdateZeile.
 */
using System.Windows.Controls;
using System.Resources;
using System.Windows;
using System.Security.Principal;
using Telerik.Windows.Controls.Data.PropertyGrid;
using drateTro.TelerikExtensions;
using drateTro.Global;
using drateTro.GlobalPages;
using drateTro.LohnEinstellungenModel;
using privoRo.Global;
using privoRo.Lohn;
using privoRo.Dms;
using privoRo.Lohn.Fehlzeiten;
using Telerik.Windows.Documents.Fixed.FormatProviders.Rtf.Working;
using Telerik.Windows.Documents.Fixed.Model.Editing.Flow;
namespace drateTro.LohnEinstellungenPages
{
	public partial class PageLohnEinstellungenMitarbeiterportalDokumenttypen : MyPageEinstellungen
	{

        private ModelLohnEinstellungenMitarbeiterportalDokumenttypen _model = new ModelLohnEinstellungenMitarbeiterportalDokumenttypen();

        public PageLohnEinstellungenMitarbeiterportalDokumenttypen()
        {
            InitializeComponent();

            _model.Parent = this;
            this.DataContext = _model;

            this.DataContext = _model;
            GridGruppen.ItemsSource = _model.TableGruppen;
            GridNotSelected.ItemsSource = _model.TableZeilenNichtAusgewaehlt;
            GridSelected.ItemsSource = _model.TableZeilenAusgewaehlt;


            this.Loaded += PageLohnEinstellungenMitarbeiterportalDokumenttypen_Loaded;
        }

        private void PageLohnEinstellungenMitarbeiterportalDokumenttypen_Loaded(object sender, RoutedEventArgs e)
        {
            MyTracking.TrackFeature("Lohn.Einstellungen.MitarbeiterportalDokumenttypen");
        }


        /// <summary>
        /// Update must come before CopyFrom, because afterwards AktGruppe holds the newly chosen
        /// group instead of the one being left. A key of zero or below skips the save. Example:
        /// going from key 3 to key 8 saves 3, and then AktGruppe takes 8's values.
        /// </summary>
        private void GridGruppen_SelectionChanged(object sender, Telerik.Windows.Controls.SelectionChangeEventArgs e)
        {
            if (_model.AktGruppe.PrimaryKey > 0)
            {
                _model.LohnMitarbeiterportalDokumenttypGruppe.Update(_model.AktGruppe, false);
            }

           

            foreach (var zeile in e.RemovedItems)
            {
                // Row refreshes go through the Zuordnung object, while the save above goes through
                // the group object.
                _model.LohnMitarbeiterportalDokumenttypGruppeZuordnung.RefreshRow(zeile);
            }

            // Added items are cast to DataLohnMitarbeiterportalDokumenttypGruppe, so another type
            // throws InvalidCastException.
            foreach (DataLohnMitarbeiterportalDokumenttypGruppe zeile in e.AddedItems)
            {
                _model.LohnMitarbeiterportalDokumenttypGruppeZuordnung.RefreshRow(zeile);
                _model.AktGruppe.CopyFrom(zeile);
            }

            ParentPage.RefreshData(MyPageBackgroundWorker.eAction.RefreshDetails);
        }

        private void OnClickNewGruppe(object sender, RoutedEventArgs e)
        {
            _model.OnClickNewGruppe();
        }

        private void OnClickRemoveGruppe(object sender, SelectionChangedEventArgs e)
        {

            // Bound to a selection change, so each newly added group is removed only after the
            // user confirms. The details refresh follows in every case.
            foreach (var zeile in e.AddedItems)
            {
                if (MyRadWindow.Confirm("GlobalLabel-GruppeLoeschen", false))
                {
                    _model.RemoveGruppe(zeile);
                }

            }

            ParentPage.RefreshData(MyPageBackgroundWorker.eAction.RefreshDetails);
        }

        private void OnSelectDokumenttyp_Click(object sender, SelectionChangedEventArgs e)
        {
            foreach (var zeile in e.AddedItems)
            {
                // Assigns the row to the group GridGruppen currently has selected, not to
                // AktGruppe.
                _model.SelectZeile(zeile, GridGruppen.SelectedItem);
        }
        }

        private void OnUnSelectDokumenttyp_Click(object sender, SelectionChangedEventArgs e)
    {
            foreach (var zeile in e.AddedItems)
        {
                _model.UnSelectZeile(zeile);
            }
        }

        private void GridSelected_SelectionChanged(object sender, Telerik.Windows.Controls.SelectionChangeEventArgs e)
        {
            // Only rows leaving the selection reach UpdateZeile, so changes made in a row are
            // handed to the model when the user moves on to another row.
            foreach (var zeile in e.RemovedItems)
            {
                _model.UpdateZeile(zeile);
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


        public override void OnPageExit()
    {
        _model.OnPageExit();
        }
    }
}
