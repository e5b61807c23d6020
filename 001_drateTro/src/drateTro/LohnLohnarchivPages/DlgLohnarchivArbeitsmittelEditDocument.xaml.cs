/*
 * Code-behind for a dialog that edits a document record held by
 * ModelLohnarchivArbeitsmittelDokumentEdit. The constructor makes the model the data context and
 * fills the selection grid with the model's document types. On Loaded, the viewer's save event is
 * routed to the model, an existing document with a non-empty id is shown, and a details refresh
 * runs. Picking a document type writes its key into the model and re-evaluates the buttons.
 * Activating a row also saves and closes once a document date is set and the viewer holds a stored
 * document.
 */
using System;
using System.Linq;

namespace drateTro.LohnLohnarchivPages
{
    public partial class DlgLohnarchivArbeitsmittelEditDocument
    {
        public DlgLohnarchivArbeitsmittelEditDocument(LohnLohnarchivModel.ModelLohnarchivArbeitsmittelDokumentEdit model)
        {
            Model = model;
            // The same instance is also kept in _backgroundModel, so both names refer to one
            // model.
            _backgroundModel = model;
            InitializeComponent();
            Owner = (System.Windows.Controls.ContentControl?)System.Windows.Application.Current.MainWindow;
            Model.ParentPage = this;
            DataContext = Model;
            GridAuswahl.ItemsSource = Model.TableDokumenttyp;
            GridAuswahl.RowActivated += GridAuswahl_RowActivated;
            EdtDatumZuordnung.Culture = Global.MyGlobal.CloneCultureInfo;
            // The pattern is set on the culture object the picker was just given, so the
            // assignment date is shown as month name plus four-digit year, without a day.
            EdtDatumZuordnung.Culture.DateTimeFormat.ShortDatePattern = "MMMM yyyy";
            TelerikExtensions.MyRadWindow.MyResize(this, 1600, 1000);
            Loaded += DlgArbeitsmittelEditDocument_Loaded;
        }

        public LohnLohnarchivModel.ModelLohnarchivArbeitsmittelDokumentEdit Model { get; set; }

        private void GridAuswahl_RowActivated(object? sender, Telerik.Windows.Controls.GridView.RowEventArgs e) {
            // A null row, or an item that is not a document type, ends the handler with no change.
            if (e.Row?.Item is not privoRo.Lohn.DataLohnBridalorDokumenttyp item) {
                return;
            }

            Model.LohnPersonalakteStichwortPostartLfdNr = item.FkLohnPersonalakteStichwortPostartLfdNr;
            Model.CheckButtons();

            // Auto-save needs both a document date, where DateTime.MinValue counts as unset, and a
            // viewer document whose Id is not Guid.Empty. OnSpeichernClick is then called with
            // null sender and arguments, so it must not rely on them.
            if (Model.DatumDokument != DateTime.MinValue) {
                if ((MyViewer?.DmsDocumentBase != null) && (MyViewer?.DmsDocumentBase?.Id != Guid.Empty)) {
                    OnSpeichernClick(null, null);
                }
            }
        }

        private void DlgArbeitsmittelEditDocument_Loaded(object sender, System.Windows.RoutedEventArgs e) {
            // With no document or an unset period start, the period combo falls back to its first
            // entry.
            if (Model.Document == null || Model.AktZeitraum.DatumVon == DateTime.MinValue) {
                this.CbZeitraum.SelectedIndex = 0;
            }

            this.MyViewer.MySaveFile += Model.OnSaveFile;
            // A document with an empty Guid is not handed to the viewer.
            if ((Model.Document != null) && (Model.Document.Id != Guid.Empty)) {
                this.MyViewer.DmsDocumentBase = Model.Document;
            }

            Global.MyTooltipExtension.SetToolTip(this.EdtBezeichnung, this, Global.DelLanguageSwitch.eImageType.Help);
            Global.MyTooltipExtension.SetToolTip(this.CbZeitraum, this, Global.DelLanguageSwitch.eImageType.Help);
            Global.MyTooltipExtension.SetToolTip(this.TblFilter, this, Global.DelLanguageSwitch.eImageType.Help);
            Global.MyTooltipExtension.SetToolTip(this.EdtDatumDokument, this, Global.DelLanguageSwitch.eImageType.Help);
            Global.MyTooltipExtension.SetToolTip(this.EdtDatumZuordnung, this, Global.DelLanguageSwitch.eImageType.Help);

            RefreshData(GlobalPages.MyPageBackgroundWorker.eAction.RefreshDetails);
            this.EdtDatumDokument.Focus();
            // Buttons are re-checked last, after the refresh has started and the viewer has been
            // filled.
            Model.CheckButtons();
        }

        private void GridAuswahl_SelectionChanged(object sender, Telerik.Windows.Controls.SelectionChangeEventArgs e) {
            // Each added item overwrites the key, so with several added items the last one wins.
            // The cast throws if an item is not a document type.
            foreach (var item in e.AddedItems.Cast<privoRo.Lohn.DataLohnBridalorDokumenttyp>()) {
                Model.LohnPersonalakteStichwortPostartLfdNr = item.FkLohnPersonalakteStichwortPostartLfdNr;
            }

            Model.CheckButtons();
        }

        private void OnMitarbeiterClick(object sender, System.Windows.RoutedEventArgs e) {
            Model.SelectMitarbeiter();
        }

        private void OnKategorieDeleteClick(object sender, System.Windows.RoutedEventArgs e) {
            // Clearing the category changes what CheckButtons sees, so it runs right after.
            Model.Kategorie = "";
            Model.CheckButtons();
        }

        private void OnAbbrechenClick(object sender, System.Windows.RoutedEventArgs e) {
            Close();
        }

        private void OnSpeichernClick(object sender, System.Windows.RoutedEventArgs e) {
            Model.UpdateProperties();
            Close();
        }

        private void RadioButton_Checked(object sender, System.Windows.RoutedEventArgs e) {
            if (sender is System.Windows.Controls.RadioButton) {
                // Every radio button check, whichever option it is, triggers the same details
                // refresh.
                RefreshData(GlobalPages.MyPageBackgroundWorker.eAction.RefreshDetails);
            }
        }
    }
}
