/*
 * Dialog for giving a payroll archive document, shown in an embedded viewer, a document type, a
 * period and dates. The constructor binds the window to the passed model and fills the type grid
 * and the period combo box from the model's tables. On load, files saved by the viewer are routed
 * to the model, and any stored document and type are restored. Changes to the type or category are
 * followed by Model.CheckButtons. The dialog closes either through Model.UpdateProperties or
 * through Model.DeleteOnAbbrechen.
 */
using System;
using System.Windows;
using drateTro.GlobalPages;
using drateTro.Global;
using drateTro.LohnLohnarchivModel;
using drateTro.TelerikExtensions;
using Telerik.Windows.Controls;
using drateTro.UserControls;
using privoRo.Lohn;

namespace drateTro.LohnLohnarchivPages
{
    /// <summary>
    /// Interaktionslogik für DlgLohnarchivEditDocument.xaml
    /// </summary>
    public partial class DlgLohnarchivEditDocument
    {
        /// <summary>
        /// Assigned first in the constructor and also used as the DataContext, so bindings and
        /// handlers all work on this one instance.
        /// </summary>
        public ModelLohnarchivEditDokument Model { get; set; }


        public DlgLohnarchivEditDocument(ModelLohnarchivEditDokument model)
        {
            Model = model;
            InitializeComponent();
            Owner = (System.Windows.Controls.ContentControl)Application.Current.MainWindow;
            // The model gets a back reference to this dialog before the DataContext is set.
            Model.ParentPage = this;
            DataContext = Model;
            GridAuswahl.ItemsSource = Model.TableDokumenttyp;
            GridAuswahl.RowActivated += GridAuswahl_RowActivated;
            this.CbZeitraum.ItemsSource = Model.TableZeitraum;
            this.EdtDatumZuordnung.Culture = MyGlobal.CloneCultureInfo;
            // The culture obtained from MyGlobal.CloneCultureInfo gets a month-and-year short
            // pattern, so the assignment date field shows only month name and year.
            this.EdtDatumZuordnung.Culture.DateTimeFormat.ShortDatePattern = "MMMM yyyy";
            this.MyResize(1600, 1000);
            Loaded += DlgLohnarchivEditDocument_Loaded;
        }

        private void GridAuswahl_RowActivated(object sender, Telerik.Windows.Controls.GridView.RowEventArgs e)
        {
            // Activating anything other than a document type row does nothing.
            if (((e.Row as Telerik.Windows.Controls.RadRowItem)?.Item ?? null) is not DataLohnBridalorDokumenttyp dokumentTyp)
            {
                return;
            }

            // Stichwort setzen
            Model.LohnLohnarchivStichwortPostartLfdNr = dokumentTyp.FkLohnPersonalakteStichwortPostartLfdNr;

            Model.CheckButtons();

            // Wenn ein datum vorhanden ist kann einfach gespeichert werden
            if (Model.DatumDokument != DateTime.MinValue)
            {
                if (this.MyViewer?.DmsDocumentBase != null)
                {
                    if (this.MyViewer?.DmsDocumentBase?.Id != Guid.Empty)
                    {
                        // Saved
                        this.OnSpeichernClick(null, null);
                    }
                }
            }
        }

        private void DlgLohnarchivEditDocument_Loaded(object sender, RoutedEventArgs e)
        {
            // Ersten Zeitraum vorauswählen wenn keins angegeben ist
            if (Model.DmsDocumentLohn == null || Model.AktZeitraum.DatumVon == DateTime.MinValue)
            {
                CbZeitraum.SelectedIndex = 0;
            }

            // Speichern der Datei an das Model weiterleiten
            this.MyViewer.MySaveFile += Model.OnSaveFile;

            // Hat schon was gespeichert, das Anzeigen
            if (Model.DmsDocumentLohn != null)
            {
                // A document with an empty Id is left out of the viewer.
                if (Model.DmsDocumentLohn.Id != Guid.Empty)
                {
                    this.MyViewer.DmsDocumentBase = Model.DmsDocumentLohn;
                }
            }


            // Alle Tooltips setzen
            EdtBezeichnung.SetToolTip(this);
            CbZeitraum.SetToolTip(this);
            TblFilter.SetToolTip(this);
            EdtDatumDokument.SetToolTip(this);
            EdtDatumZuordnung.SetToolTip(this);

            // Den Dokumenttyp auswählen wenn schon vorhanden
            foreach (DataLohnBridalorDokumenttyp dataLohnBridalorDokumenttyp in Model.TableDokumenttyp)
            {
                // The loop does not stop at a match; if several types share the keyword number,
                // the last one stays selected.
                if (dataLohnBridalorDokumenttyp.FkLohnPersonalakteStichwortPostartLfdNr == Model.LohnLohnarchivStichwortPostartLfdNr)
                {
                    GridAuswahl.SelectedItem = dataLohnBridalorDokumenttyp;
                }
            }

            // Datum Dokument Fokus
            EdtDatumDokument.Focus();

            // Ob der Dokumenttyp schon zwingend ist mit Speicher freigabe
            Model.CheckButtons();
        }

        private void GridAuswahl_SelectionChanged(object sender, Telerik.Windows.Controls.SelectionChangeEventArgs e)
        {
            // Den Dokumenttyp hoch packen für den Speichern button
            foreach (DataLohnBridalorDokumenttyp dataLohnBridalorDokumenttyp in e.AddedItems)
            {
                // If several items are added at once, the last one's keyword number is kept.
                Model.LohnLohnarchivStichwortPostartLfdNr = dataLohnBridalorDokumenttyp.FkLohnPersonalakteStichwortPostartLfdNr;

            }

            Model.CheckButtons();
        }

        private void OnKategorieDeleteClick(object sender, RoutedEventArgs e)
        {
            // The category is cleared to an empty string, not to null.
            Model.Kategorie = "";
            Model.CheckButtons();
        }

        private void OnAbbrechenClick(object sender, RoutedEventArgs e)
        {
            // The model's cancel handling runs before the window closes.
            Model.DeleteOnAbbrechen();

            // Fenster schliessen
            Close();
        }

        private void OnSpeichernClick(object sender, RoutedEventArgs e)
        {
            // Also reached from GridAuswahl_RowActivated with null arguments, which this handler
            // does not use.
            Model.UpdateProperties();

            // Fenster schliessen
            Close();
        }
    }
}
