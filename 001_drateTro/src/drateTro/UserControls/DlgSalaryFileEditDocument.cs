using drateTro.Global;
using drateTro.GlobalPages;
using drateTro.TelerikExtensions;
using privoRo.Global;
using privoRo.Lohn;
using System;
using System.Windows;
using Telerik.Windows.Controls;
using Telerik.Windows.Controls.GridView;
using Telerik.Windows.Data;
using MyGlobal = drateTro.Global.MyGlobal;

namespace drateTro.UserControls
{
    /// <summary>
    /// Interaction logic for DlgSalaryFileEditDocument.xaml
    /// </summary>
    public partial class DlgSalaryFileEditDocument : MyRadWindowBase
    {
        #region Constructor

        /// <summary>
		/// Konstruktor des Dialog
        /// </summary>
        /// <param name="model">Model</param>
		public DlgSalaryFileEditDocument(ModelSalaryFileEditDokument model)
        {            
            //
            // Modelzuweisung
            this.Model = model;
            //
            // Designer Initialisierung
            InitializeComponent();
            //
            // Anzeigezentrierung
            this.Owner = Application.Current.MainWindow;
            //
            // 
            Model.ParentPage = this;
            //
            //
            this.DataContext = this.Model;
            //
            // Auswahl
            this.GridAuswahl.ItemsSource = this.Model.TableDokumenttyp;
            // Activating a row can save and close at once, see GridAuswahl_RowActivated.
            this.GridAuswahl.RowActivated += GridAuswahl_RowActivated;
            //
            //
            this.EdtDatumZuordnung.Culture = MyGlobal.CloneCultureInfo;
            // The culture is cloned first, so changing its pattern to month and year does not
            // affect the global culture.
            this.EdtDatumZuordnung.Culture.DateTimeFormat.ShortDatePattern = "MMMM yyyy";
            //
            //
            this.MyResize(1600, 1000);
            //
            //
            this.Loaded += DlgSalaryFileEditDocument_Loaded;
        }



        #endregion


        #region Ereignisdethoden

        /// <summary>
        /// Schnellauswahl eines Dokumenttyps, gespeichert wird nur, wenn ein Datum steht
        /// </summary>
        /// <param name="sender">Control, welches die Aktion ausgelöst hat</param>
        /// <param name="e">Optionale Eventargumente</param>
        private void GridAuswahl_RowActivated(object? sender, RowEventArgs e)
        {
            // Rows that are not a document type are ignored.
            DataLohnBridalorDokumenttyp? item = ((RadRowItem)e.Row).Item as DataLohnBridalorDokumenttyp;
            if (item == null)
            {
                return;
            }
            //
            this.Model.LohnPersonalakteStichwortPostartLfdNr = item.FkLohnPersonalakteStichwortPostartLfdNr;
            // CheckButtons runs after the type is set so button state follows the new type.
            this.Model.CheckButtons();
            //
            // Gleich speichern
            if (Model.DatumDokument != DateTime.MinValue)
            {
                // Auto-save needs a document date and a loaded viewer document with a non-empty
                // Id; otherwise only the type changes.
                if (this.MyViewer?.DmsDocumentBase != null)
                {
                    if ((this.MyViewer?.DmsDocumentBase?.Id ?? Guid.Empty) != Guid.Empty)
                    {
                        // Runs the same path as the save button: write properties, then close.
                        OnSpeichernClick(null, null);
                    }
                }
            }
        }


        /// <summary>
        /// Der Dialog wurde angezeigt
        /// </summary>
        /// <param name="sender">Control, welches die Aktion ausgelöst hat</param>
        /// <param name="e">Optionale Eventargumente</param>
        private void DlgSalaryFileEditDocument_Loaded(object? sender, RoutedEventArgs e)
        {
            // Event für Save der Datei
            MyViewer.MySaveFile += this.Model.OnSaveFile;
            // Zuweisung File
            if (this.Model.DmsDocumentLohn != null)
            {
                // Only a document with a non-empty Id is put into the viewer.
                if (this.Model.DmsDocumentLohn.Id != Guid.Empty)
                {
                    MyViewer.DmsDocumentBase  = this.Model.DmsDocumentLohn;
                }
            }
            //
            // Tooltipps
            EdtBezeichnung.SetToolTip(this, ReportColumn.Txt_001);
            // TblFilter is bound to Kategorie.
            TblFilter.SetToolTip(this, ReportColumn.Txt_001);
            EdtDatumDokument.SetToolTip(this, ReportColumn.Txt_001);
            EdtDatumZuordnung.SetToolTip(this, ReportColumn.Txt_001);
            //
            // Listenselektion anzeigen
            foreach (DataLohnBridalorDokumenttyp lohnDokumenttyp in this.Model.TableDokumenttyp)
            {
                // No break: if several types share the key, the last match stays selected.
                if (lohnDokumenttyp.FkLohnPersonalakteStichwortPostartLfdNr == this.Model.LohnPersonalakteStichwortPostartLfdNr)
                {
                    // Setting SelectedItem fires SelectionChanged, which writes the same key back
                    // to the model.
                    GridAuswahl.SelectedItem = lohnDokumenttyp;
                }
            }
            //
            // Datumseingabe erhält den Fokus
            this.EdtDatumDokument.Focus();
            //
            //
            Model.CheckButtons();
        }

        /// <summary>
        /// Aktualiserung
        /// </summary>
        /// <param name="sender">Control, welches die Aktion ausgelöst hat</param>
        /// <param name="e">Optionale Eventargumente</param>
        private void GridAuswahl_SelectionChanged(object? sender, SelectionChangeEventArgs e)
        {
            // Single selection mode gives at most one added item; on deselect the key stays
            // unchanged.
            foreach (DataLohnBridalorDokumenttyp item in e.AddedItems)
            {
                Model.LohnPersonalakteStichwortPostartLfdNr = item.FkLohnPersonalakteStichwortPostartLfdNr;
            }
            Model.CheckButtons();
        }


        /// <summary>
        /// Kategorie löschen
        /// </summary>
        /// <param name="sender">Control, welches die Aktion ausgelöst hat</param>
        /// <param name="e">Optionale Eventargumente</param>
        private void OnKategorieDeleteClick(object sender, RoutedEventArgs e)
        {
            // Kategorie leeren
            this.Model.Kategorie = String.Empty;
            // Knöpfe einstelle
            this.Model.CheckButtons();
        }

        /// <summary>
        /// Speicherung abbrechen
        /// </summary>
        /// <param name="sender">Control, welches die Aktion ausgelöst hat</param>
        /// <param name="e">Optionale Eventargumente</param>
        private void OnAbbrechenClick(object sender, RoutedEventArgs e)
        {
            // Datei löschen
            this.Model.DeleteOnAbbrechen();
            // Schliessen
            this.Close();
        }

        /// <summary>
        /// Speicherung vornehmen
        /// </summary>
        /// <param name="sender">Control, welches die Aktion ausgelöst hat</param>
        /// <param name="e">Optionale Eventargumente</param>
        private void OnSpeichernClick(object? sender, RoutedEventArgs e)
        {
            // Einstellungen speichern
            this.Model.UpdateProperties();
            // Schliessen
            this.Close();
        }


        #endregion

        #region Eigenschaften

        /// <summary>
        /// Viewmodel des Dialogs
        /// </summary>
        public ModelSalaryFileEditDokument Model { get; set; }


        #endregion

    }


}
