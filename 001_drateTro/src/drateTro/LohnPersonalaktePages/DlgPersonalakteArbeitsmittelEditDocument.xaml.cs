/*
 * Dialog that ties a document to an Arbeitsmittel entry. The user picks a document type from
 * GridAuswahl, sets dates and works with the document in MyViewer. The constructor passes the
 * issue date into the model and sets up the grid and the month picker. Loaded connects the viewer
 * to the model, then refreshes details. Activating a row can save at once, cancelling removes the
 * viewer's document from the model, and saving pushes the values with UpdateProperties.
 */
using drateTro.Global;
using drateTro.GlobalPages;
using drateTro.LohnPersonalakteModel;
using drateTro.TelerikExtensions;
using privoRo.Lohn;
using System;
using System.Windows;
using System.Windows.Controls;
using Telerik.Windows.Controls;

namespace drateTro.LohnPersonalaktePages
{
    /// <summary>
    /// Interaktionslogik für DlgPersonalakteArbeitsmittelEditDocument.xaml
    /// </summary>
    public partial class DlgPersonalakteArbeitsmittelEditDocument
    {
        public DlgPersonalakteArbeitsmittelEditDocument(ModelPersonalakteArbeitsmittelDokumentEdit model, DateTime datumAusgabe)
        {
            Model = model;
            _backgroundModel = model;
            InitializeComponent();
            this.Owner = Application.Current.MainWindow;
            Model.ParentPage = this;
            // DatumAusgabe comes from the caller, not from the model's own data.
            Model.DatumAusgabe = datumAusgabe;
            this.DataContext = Model;
            GridAuswahl.ItemsSource = Model.TableDokumenttyp;
            GridAuswahl.RowActivated += GridAuswahl_RowActivated;
            // ShortDatePattern is changed on the culture object now held by the picker, so the
            // "MMMM yyyy" pattern makes it show full month name and four-digit year.
            EdtDatumZuordnung.Culture = MyGlobal.CloneCultureInfo;
            EdtDatumZuordnung.Culture.DateTimeFormat.ShortDatePattern = "MMMM yyyy";
            this.MyResize(1600, 1000);
            Loaded += DlgPersonalakteArbeitsmittelEditDocument_Loaded;
        }

        private void GridAuswahl_RowActivated(object sender, Telerik.Windows.Controls.GridView.RowEventArgs e)
        {
            // Rows that are not RadRowItem, or items of another type, give null and the handler
            // stops.
            var t = (e.Row as RadRowItem)?.Item as DataLohnBridalorDokumenttyp;
            if (t == null) return;
            Model.LohnPersonalakteStichwortPostartLfdNr = t.FkLohnPersonalakteStichwortPostartLfdNr;
            Model.CheckButtons();

            // Activating a row acts as a shortcut to saving, but only once a document date is set
            // and the viewer holds a document with a non-empty Id; otherwise only the type and
            // buttons change.
            if (Model.DatumDokument != DateTime.MinValue)
            {
                if (MyViewer?.DmsDocumentBase != null && MyViewer?.DmsDocumentBase?.Id != Guid.Empty)
                {
                    // Null sender and args are fine, since OnSpeichernClick uses neither.
                    OnSpeichernClick(null, null);
                }
            }
        }

        public ModelPersonalakteArbeitsmittelDokumentEdit Model { get; set; }

        private void DlgPersonalakteArbeitsmittelEditDocument_Loaded(object sender, RoutedEventArgs e)
        {
            // With no document, or no start date in the current period, the first period entry is
            // preselected.
            if (Model.Document == null || Model.AktZeitraum.DatumVon == DateTime.MinValue)
            {
                CbZeitraum.SelectedIndex = 0;
            }
            // The handler is attached before the existing document is handed to the viewer, so
            // files saved in the viewer reach the model.
            MyViewer.MySaveFile += Model.OnSaveFile;
            if (Model.Document != null && Model.Document.Id != Guid.Empty)
            {
                MyViewer.DmsDocumentBase = Model.Document;
            }

            EdtBezeichnung.SetToolTip(this);
            CbZeitraum.SetToolTip(this);
            TblFilter.SetToolTip(this);
            EdtDatumDokument.SetToolTip(this);
            EdtDatumZuordnung.SetToolTip(this);

            RefreshData(MyPageBackgroundWorker.eAction.RefreshDetails);
            EdtDatumDokument.Focus();
            // Runs again after refresh and focus so button states match the loaded data.
            Model.CheckButtons();
        }

        private void GridAuswahl_SelectionChanged(object sender, Telerik.Windows.Controls.SelectionChangeEventArgs e)
        {
            // With several added items the last one's number wins.
            foreach (DataLohnBridalorDokumenttyp t in e.AddedItems)
            {
                Model.LohnPersonalakteStichwortPostartLfdNr = t.FkLohnPersonalakteStichwortPostartLfdNr;
            }
            Model.CheckButtons();
        }

        private void OnMitarbeiterClick(object sender, RoutedEventArgs e)
        {
            Model.SelectMitarbeiter();
        }

        private void OnKategorieDeleteClick(object sender, RoutedEventArgs e)
        {
            // Clearing sets a new empty Dokumenttyp object rather than null.
            Model.SelectedDokumenttyp = new DataLohnBridalorDokumenttyp();
            Model.CheckButtons();
        }

        private void OnAbbrechenClick(object sender, RoutedEventArgs e)
        {
            // Cancelling removes the viewer's document, if any, from the model; the as cast passes
            // null when it is not DataDmsDocumentLohn.
            if (MyViewer != null && MyViewer.DmsDocumentBase != null && MyViewer.DmsDocumentBase.Id != Guid.Empty)
            {
                Model.RemoveDocument(MyViewer.DmsDocumentBase as DataDmsDocumentLohn);
            }
            this.Close();
        }

        private void OnSpeichernClick(object sender, RoutedEventArgs e)
        {
            // Closes without checking any result, unlike the Save handling in the other edit
            // dialog.
            Model.UpdateProperties();
            this.Close();
        }
    }
}
