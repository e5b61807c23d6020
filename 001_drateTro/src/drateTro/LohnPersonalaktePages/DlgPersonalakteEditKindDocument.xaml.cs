/*
 * Dialog for editing the properties of a child-related payroll document through a
 * ModelPersonalakteEditKindDokument bound as its DataContext. The constructor binds the
 * document-type grid and the period list and sets the assignment date picker to a month-and-year
 * format. On load, the model is notified first, and only afterwards are the default period, the
 * viewer's document and the grid preselection derived from it. Choosing or activating a grid row
 * stores the type key in the model. Save pushes the edits into the model and closes, while cancel
 * always closes.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using Telerik.Windows.Controls.GridView;
using drateTro.TelerikExtensions;
using drateTro.LohnPersonalakteModel;
using Telerik.Windows.Controls;
using privoRo.Lohn;
using drateTro.Global;
using drateTro.GlobalPages;

namespace drateTro.LohnPersonalaktePages
{
    public partial class DlgPersonalakteEditKindDocument : MyRadWindowBase
    {
        public DlgPersonalakteEditKindDocument(ModelPersonalakteEditKindDokument model)
        {
            this.Model = model;
            this.InitializeComponent();
            this.Owner = Application.Current.MainWindow;
            Model.ParentPage = this;
            this.DataContext = Model;
            GridAuswahl.ItemsSource = Model.TableDokumenttyp;
            GridAuswahl.RowActivated += GridAuswahl_RowActivated;
            CbZeitraum.ItemsSource = Model.TableZeitraum;
            EdtDatumZuordnung.Culture = MyGlobal.CloneCultureInfo;
            // Only the month name and a four-digit year appear in the assignment date picker after
            // this pattern change.
            EdtDatumZuordnung.Culture.DateTimeFormat.ShortDatePattern = @"MMMM yyyy";
            MyRadWindow.MyResize(this, 1600, 1000);
            this.Loaded += DlgPersonalakteEditDocument_Loaded;
        }

        private void GridAuswahl_RowActivated(object sender, RowEventArgs e)
        {
            // The handler stops if the row is null or does not carry a document-type item.
            DataLohnBridalorDokumenttyp item = ((RadRowItem)e.Row)?.Item as DataLohnBridalorDokumenttyp;
            if (item == null)
            {
                return;
            }

            this.Model.LohnPersonalakteStichwortPostartLfdNr = item.FkLohnPersonalakteStichwortPostartLfdNr;
            this.Model.CheckButtons();
            // An immediate save needs both a document date and a viewer document whose Id is not
            // Guid.Empty.
            if (this.Model.DatumDokument != DateTime.MinValue)
            {
                // When DmsDocumentBase is null, the lifted comparison on Id yields true, so the
                // explicit null test is what blocks the save.
                if ((this.MyViewer?.DmsDocumentBase != null) && (this.MyViewer?.DmsDocumentBase?.Id != System.Guid.Empty))
                {
                    this.OnSpeichernClick(null, null);
                }
            }
        }

        private void DlgPersonalakteEditDocument_Loaded(object sender, RoutedEventArgs e)
        {
            MyViewer.MySaveFile += Model.OnSaveFile;
            // DialogLoaded runs before the period and document checks below, so any change it
            // makes to DmsDocumentLohn or AktZeitraum decides what they show.
            Model?.DialogLoaded();

            // With no document or a period starting at DateTime.MinValue, the combo box falls back
            // to its first entry.
            if ((Model.DmsDocumentLohn == null) || (Model.AktZeitraum.DatumVon == DateTime.MinValue))
            {
                CbZeitraum.SelectedIndex = 0;
            }
            if ((Model.DmsDocumentLohn != null) && (Model.DmsDocumentLohn.Id != Guid.Empty))
            {
                MyViewer.DmsDocumentBase = Model.DmsDocumentLohn;
            }

            EdtBezeichnung.SetToolTip(this, 1);
            CbZeitraum.SetToolTip(this, 1);
            TblFilter.SetToolTip(this, 1);
            EdtDatumDokument.SetToolTip(this, 1);
            EdtDatumZuordnung.SetToolTip(this, 1);
            // No break: among several types with the model's key, the last match stays selected.
            foreach (DataLohnBridalorDokumenttyp item in Model.TableDokumenttyp)
            {
                if (item.FkLohnPersonalakteStichwortPostartLfdNr == Model.LohnPersonalakteStichwortPostartLfdNr)
                {
                    GridAuswahl.SelectedItem = item;
                }
            }
            this.EdtDatumDokument.Focus();
            // Re-evaluated last, after the grid selection has been restored.
            this.Model.CheckButtons();
        }

        private void GridAuswahl_SelectionChanged(object sender, SelectionChangeEventArgs e)
        {
            // Keys from removed items are not used; with several added items the final one is
            // kept.
            foreach (DataLohnBridalorDokumenttyp item in e.AddedItems)
            {
                Model.LohnPersonalakteStichwortPostartLfdNr = item.FkLohnPersonalakteStichwortPostartLfdNr;
            }
            Model.CheckButtons();
        }

        private void OnKategorieDeleteClick(object sender, RoutedEventArgs e)
        {
            Model.Kategorie = "";
            Model.CheckButtons();
        }
        public ModelPersonalakteEditKindDokument Model { get; set; }

        private void OnAbbrechenClick(object sender, RoutedEventArgs e)
        {
            // The return value of DeleteOnAbbrechen is ignored, so the dialog closes whether or
            // not the model agreed.
            Model.DeleteOnAbbrechen();
            this.Close();
        }

        private void OnSpeichernClick(object sender, RoutedEventArgs e)
        {
            // UpdateProperties runs before Close, and closing does not depend on its outcome.
            Model.UpdateProperties();
            this.Close();
        }
    }
}
