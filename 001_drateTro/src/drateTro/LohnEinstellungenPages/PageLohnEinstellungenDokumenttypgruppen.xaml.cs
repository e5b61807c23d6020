/*
 * Settings page that edits Dokumenttypgruppen through one
 * ModelLohnEinstellungenDokumenttypgruppen, which is its DataContext and supplies the tables
 * behind GridGruppen, GridNotSelected and GridSelected. Choosing a group writes the previously
 * held AktGruppe back through DmsLohnStichwortGruppe.Update, copies the new row into AktGruppe and
 * asks ParentPage for a RefreshDetails reload. Row handlers move entries between the two row grids
 * through SelectZeile and UnSelectZeile. BeginRefresh, EndRefresh and OnPageExit are passed
 * straight to the model.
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
	public partial class PageLohnEinstellungenDokumenttypgruppen : MyPageEinstellungen
	{

        /// <summary>
        /// The constructor makes this page the model's Parent, so model and page refer to each
        /// other.
        /// </summary>
        private ModelLohnEinstellungenDokumenttypgruppen _model = new ModelLohnEinstellungenDokumenttypgruppen();

        public PageLohnEinstellungenDokumenttypgruppen()
        {
            InitializeComponent();

            _model.Parent = this;
            this.DataContext = _model;

            this.DataContext = _model;
            GridGruppen.ItemsSource = _model.TableGruppen;
            GridNotSelected.ItemsSource = _model.TableZeilenNichtAusgewaehlt;
            GridSelected.ItemsSource = _model.TableZeilenAusgewaehlt;


            // Category choices come from the static TableGruppenart list rather than from the
            // model.
            CbKategorie.ItemsSource = DataDmsLohnStichwortGruppe.TableGruppenart;
            this.Loaded += PageLohnEinstellungenDokumenttypgruppen_Loaded;
        }

        private void PageLohnEinstellungenDokumenttypgruppen_Loaded(object sender, RoutedEventArgs e)
        {
            MyTracking.TrackFeature("Lohn.Einstellungen.Dokumenttypgruppen");
        }


        /// <summary>
        /// Update must run before CopyFrom, because AktGruppe still holds the group being left and
        /// afterwards holds the new row's values. A key of zero or below skips the save. Example:
        /// moving from key 5 to key 7 saves 5, refreshes both rows and leaves AktGruppe with 7's
        /// values.
        /// </summary>
        private void GridGruppen_SelectionChanged(object sender, Telerik.Windows.Controls.SelectionChangeEventArgs e)
        {
            if (_model.AktGruppe.PrimaryKey > 0)
            {
                _model.DmsLohnStichwortGruppe.Update(_model.AktGruppe,false);
            }


          
            foreach (var zeile in e.RemovedItems)
            {
                _model.DmsLohnStichwortGruppe.RefreshRow(zeile);
            }

            foreach (var zeile in e.AddedItems)
            {
                _model.DmsLohnStichwortGruppe.RefreshRow(zeile);
                _model.AktGruppe.CopyFrom(zeile as DataDmsLohnStichwortGruppe);
        }

            ParentPage.RefreshData(MyPageBackgroundWorker.eAction.RefreshDetails);
        }

        private void OnClickNewGruppe(object sender, RoutedEventArgs e)
        {
            _model.OnClickNewGruppe();
            }

        /// <summary>
        /// Bound to a selection change, so each newly added item is removed only when the user
        /// confirms the GlobalLabel-GruppeLoeschen prompt, and declining keeps it. The details
        /// refresh runs afterwards in either case, even when nothing was removed.
        /// </summary>
        private void OnClickRemoveGruppe(object sender, SelectionChangedEventArgs e)
        {

            foreach (var zeile in e.AddedItems)
            {
                if (MyRadWindow.Confirm("GlobalLabel-GruppeLoeschen", false))
                {
                    _model.RemoveGruppe(zeile);
                }

            }

            ParentPage.RefreshData(MyPageBackgroundWorker.eAction.RefreshDetails);
        }

        private void OnSelectLohnart_Click(object sender, SelectionChangedEventArgs e)
        {
            foreach (var zeile in e.AddedItems)
            {
                // The target group is whatever GridGruppen has selected at this moment, not
                // AktGruppe.
                _model.SelectZeile(zeile, GridGruppen.SelectedItem);
            }
        }

        private void OnUnSelectLohnart_Click(object sender, SelectionChangedEventArgs e)
    {
            foreach (var zeile in e.AddedItems)
        {
                _model.UnSelectZeile(zeile);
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
