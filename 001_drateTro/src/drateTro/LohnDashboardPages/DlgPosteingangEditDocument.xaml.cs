/*
 * Edits the properties of one incoming document while an embedded viewer shows it: the user picks
 * a document type from a grid, a period and dates. All state lives in the model passed in, which
 * gets this window as ParentPage and serves as DataContext. The handlers write each choice into
 * the model and then call CheckButtons. Saving calls UpdateProperties and closes, and cancelling
 * only closes. Activating a type row saves at once when a document date is set and the viewer
 * holds a document with a non-empty Id.
 */
using drateTro.GlobalPages;
using drateTro.LohnDashboardModel;
using drateTro.TelerikExtensions;
using privoRo.Lohn;
using System;
using System.Windows;
using System.Windows.Controls;
using Telerik.Windows.Controls;

namespace drateTro.LohnDashboardPages
{
    /// <summary>
    /// Interaction logic for DlgPosteingangEditDocument.xaml
    /// </summary>
    public partial class DlgPosteingangEditDocument : MyRadWindowBase
    {
        public ModelPosteingangEditDokument Model { get; set; }

        public DlgPosteingangEditDocument(ModelPosteingangEditDokument model)
        {
            Model = model;
            InitializeComponent();
            Owner = (ContentControl)Application.Current.MainWindow;

            Model.ParentPage = this;
            DataContext = Model;

            this.SetIsShadow(true);

            GridAuswahl.ItemsSource = Model.TableDokumenttyp;
            GridAuswahl.RowActivated += GridAuswahl_RowActivated;

            CbZeitraum.ItemsSource = Model.TableZeitraum;
            EdtDatumZuordnung.Culture = Global.MyGlobal.CloneCultureInfo;
            // This changes the short date pattern of the culture object given to the assignment
            // date editor, so the editor shows only month and year.
            EdtDatumZuordnung.Culture.DateTimeFormat.ShortDatePattern = "MMMM yyyy";
            MyRadWindow.MyResize(this, 1600, 1000);

            Loaded += DlgPosteingangEditDocument_Loaded;
        }

        private void GridAuswahl_RowActivated(object sender, Telerik.Windows.Controls.GridView.RowEventArgs e)
        {
            // The result is null when the activated row is not a RadRowItem or its item is not a
            // document type, and the handler then does nothing.
            var dok = (e.Row as Telerik.Windows.Controls.RadRowItem)?.Item as DataLohnBridalorDokumenttyp;
            if (dok == null) return;

            Model.LohnPersonalakteStichwortPostartLfdNr = dok.FkLohnPersonalakteStichwortPostartLfdNr;
            Model.CheckButtons();

            if (Model.DatumDokument != DateTime.MinValue)
            {
                if (MyViewer?.DmsDocumentBase != null)
                {
                    if (MyViewer?.DmsDocumentBase?.Id != null &&
                        MyViewer?.DmsDocumentBase?.Id != Guid.Empty)
                    {
                        // The save handler ignores its arguments, so nulls are passed.
                        OnSpeichernClick(null, null);
                    }
                }
            }
        }

        private void DlgPosteingangEditDocument_Loaded(object sender, RoutedEventArgs e)
        {
            // The first period is preselected for a new document or when the current period has no
            // start date.
            if( Model.DashboardDocument == null ||
                Model.AktZeitraum.DatumVon == DateTime.MinValue )
            {
                CbZeitraum.SelectedIndex = 0;
            }

            // The viewer's save event is routed to the model.
            MyViewer.MySaveFile += Model.OnSaveFile;

            if (Model.DashboardDocument != null)
            {
                if (Model.DashboardDocument.Id != Guid.Empty)
                {
                    MyViewer.DmsDocumentBase = Model.DashboardDocument;
                }
            }

            Global.MyTooltipExtension.SetToolTip(EdtBezeichnung, this, 1);
            Global.MyTooltipExtension.SetToolTip(CbZeitraum, this, 1);
            Global.MyTooltipExtension.SetToolTip(TblFilter, this, 1);
            Global.MyTooltipExtension.SetToolTip(EdtDatumDokument, this, 1);
            Global.MyTooltipExtension.SetToolTip(EdtDatumZuordnung, this, 1);

            // This selects the grid row whose type matches the model's stored number, and with
            // duplicates the last match stays selected.
            foreach (var dok in Model.TableDokumenttyp)
            {
                if (dok.FkLohnPersonalakteStichwortPostartLfdNr == Model.LohnPersonalakteStichwortPostartLfdNr)
                {
                    GridAuswahl.SelectedItem = dok;
                }
            }

            EdtDatumDokument.Focus();

            Model.CheckButtons();
        }

        private void OnMitarbeiterClick(object sender, RoutedEventArgs e)
        {
            Model.SelectMitarbeiter();
        }

        private void GridAuswahl_SelectionChanged(object sender, Telerik.Windows.Controls.SelectionChangeEventArgs e)
        {
            // Each added row overwrites the number, so when several are added the last one wins.
            foreach(DataLohnBridalorDokumenttyp dok in e.AddedItems)
            {
                Model.LohnPersonalakteStichwortPostartLfdNr = dok.FkLohnPersonalakteStichwortPostartLfdNr;
            }
            Model.CheckButtons();
        }

        private void OnKategorieDeleteClick(object sender, RoutedEventArgs e)
        {
            Model.Kategorie = "";
            Model.CheckButtons();
        }

        private void OnAbbrechenClick(object sender, RoutedEventArgs e)
        {
            Close();
        }

        private void OnSpeichernClick(object sender, RoutedEventArgs e)
        {
            Model.UpdateProperties();
            Close();
        }
    }
}
