/*
 * Dialog for editing the properties of a payroll document, driven entirely by a
 * ModelPersonalakteEditDokument that serves as its DataContext. The constructor binds the
 * document-type grid and the period combo box to the model's tables. The Loaded handler connects
 * the viewer's save event to the model, shows any existing document and preselects the grid row
 * whose key matches the model. Every grid selection or row activation writes the chosen type's key
 * into the model and re-evaluates the buttons. Activating a row can also save and close the dialog
 * at once.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using Telerik.Windows.Controls.GridView;
using drateTro.TelerikExtensions;
using drateTro.LohnPersonalakteModel;
using Telerik.Windows.Controls;
using privoRo.Lohn;
using drateTro.UserControls;
using drateTro.Global;
using drateTro.GlobalPages;
using privoRo.Global;
using MyGlobal = drateTro.Global.MyGlobal;

namespace drateTro.LohnPersonalaktePages
{
    public partial class DlgPersonalakteEditDocument : MyRadWindowBase
    {
        public DlgPersonalakteEditDocument(ModelPersonalakteEditDokument model)
        {
            this.Model = model;
            this.InitializeComponent();
            this.Owner = Application.Current.MainWindow;
            Model.ParentPage = this;
            this.DataContext = Model;
            GridAuswahl.ItemsSource = Model.TableDokumenttyp;
            GridAuswahl.RowActivated += GridAuswahl_RowActivated;
            CbZeitraum.ItemsSource = Model.TableZeitraum;
            // The pattern is set on the culture instance the picker now holds, so the assignment
            // date shows only the month name and a four-digit year.
            EdtDatumZuordnung.Culture = MyGlobal.CloneCultureInfo;
            EdtDatumZuordnung.Culture.DateTimeFormat.ShortDatePattern = @"MMMM yyyy";
            MyRadWindow.MyResize(this, 1600, 1000);
            this.Loaded += DlgPersonalakteEditDocument_Loaded;
        }

        private void GridAuswahl_RowActivated(object sender, RowEventArgs e)
        {
            // A null row gives a null item, and so does a row whose item is not a document type.
            // Both cases end the handler without touching the model.
            DataLohnBridalorDokumenttyp item = ((RadRowItem)e.Row)?.Item as DataLohnBridalorDokumenttyp;
            if (item == null)
            {
                return;
            }

            this.Model.LohnPersonalakteStichwortPostartLfdNr = item.FkLohnPersonalakteStichwortPostartLfdNr;
            this.Model.CheckButtons();
            // Activating a row saves at once only when a document date has been entered and the
            // viewer holds a document with a real Id; otherwise it only changes the selection.
            if (this.Model.DatumDokument != DateTime.MinValue)
            {
                // The null check is needed: when DmsDocumentBase is null, the lifted comparison
                // null != Guid.Empty is true and would pass on its own.
                if ((this.MyViewer?.DmsDocumentBase != null) && (this.MyViewer?.DmsDocumentBase?.Id != System.Guid.Empty))
                {
                    // Both arguments are null, which is harmless because OnSpeichernClick uses
                    // neither.
                    this.OnSpeichernClick(null, null);
                }
            }
        }

        private void DlgPersonalakteEditDocument_Loaded(object sender, RoutedEventArgs e)
        {
            // When there is no document, or the current period starts at DateTime.MinValue, the
            // first period entry is preselected.
            if ((Model.DmsDocumentLohn == null) || (Model.AktZeitraum.DatumVon == DateTime.MinValue))
            {
                CbZeitraum.SelectedIndex = 0;
            }
            MyViewer.MySaveFile += Model.OnSaveFile;
            // An existing document is shown only when its Id is not Guid.Empty; a new or unsaved
            // document leaves the viewer empty.
            if ((Model.DmsDocumentLohn != null) && (Model.DmsDocumentLohn.Id != Guid.Empty))
            {
                MyViewer.DmsDocumentBase = Model.DmsDocumentLohn;
            }
            EdtBezeichnung.SetToolTip(this, 1);
            CbZeitraum.SetToolTip(this, 1);
            TblFilter.SetToolTip(this, 1);
            EdtDatumDokument.SetToolTip(this, 1);
            EdtDatumZuordnung.SetToolTip(this, 1);
            // The loop does not break, so if several types share the model's key, the last one
            // ends up selected.
            foreach (DataLohnBridalorDokumenttyp item in Model.TableDokumenttyp)
            {
                if (item.FkLohnPersonalakteStichwortPostartLfdNr == Model.LohnPersonalakteStichwortPostartLfdNr)
                {
                    GridAuswahl.SelectedItem = item;
                }
            }
            this.EdtDatumDokument.Focus();
            // Runs after the preselection so that the button state reflects the restored type and
            // focus.
            this.Model.CheckButtons();
        }

        private void GridAuswahl_SelectionChanged(object sender, SelectionChangeEventArgs e)
        {
            // Removed items are ignored; if several items are added at once, the last one's key
            // wins.
            foreach (DataLohnBridalorDokumenttyp item in e.AddedItems)
            {
                Model.LohnPersonalakteStichwortPostartLfdNr = item.FkLohnPersonalakteStichwortPostartLfdNr;
            }
            Model.CheckButtons();
        }

        private void OnKategorieDeleteClick(object sender, RoutedEventArgs e)
        {
            // Clears the category with an empty string rather than null.
            Model.Kategorie = "";
            Model.CheckButtons();
        }
        public ModelPersonalakteEditDokument Model { get; set; }

        private void OnAbbrechenClick(object sender, RoutedEventArgs e)
        {
            // The dialog stays open when DeleteOnAbbrechen returns false, so the model can veto
            // the cancel.
            if (Model.DeleteOnAbbrechen())
            {
                this.Close();
            }
        }

        private void OnSpeichernClick(object sender, RoutedEventArgs e)
        {
            // The model's properties are written first, and the dialog then closes whatever the
            // outcome.
            Model.UpdateProperties();
            this.Close();
        }
    }
}
