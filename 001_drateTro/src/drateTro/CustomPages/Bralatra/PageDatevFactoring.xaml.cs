/*
 * Code-behind for a background-worker page that moves customer invoices between two lists, exports
 * bookings to DATEV and opens OBI payment-advice and defect-notice files. A
 * ModelFactoringZahlungen instance is both the page's DataContext and the base class's background
 * model. Its TableRechnungen and TableZahlungen collections feed the two grids directly. Loading
 * data goes through the base RefreshData with eAction.RefreshAuswertungen. Selection handlers move
 * each newly selected XmlRechnungKunde from one collection to the other. File loads ask for a
 * single .bak file, let the model parse it, and show the result in a modal dialog.
 */
using drateTro.Custom.Bralatra;
using drateTro.Global;
using drateTro.GlobalPages;
using privoRo.Global;
using Microsoft.Win32;
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;

namespace drateTro.CustomPages.Bralatra
{
    /// <summary>
    /// Interaktionslogik für PageDatevFactoring.xaml
    /// </summary>
    [MyPage(MenuItem = "Menu-BralatraDatevFactoring", ZugriffsrechtModul = privoRo.Global.MyGlobal.eModul.ExtrasBralatraDatevExport)]
    public partial class PageDatevFactoring : MyBackgroundWorkerPage, IMyPage
    {
        private ModelFactoringZahlungen _model { get; set; }

        public PageDatevFactoring()
        {
            _model = new ModelFactoringZahlungen();

            this.InitializeComponent();

            // Parent is set only after InitializeComponent, so the model gets a back reference to
            // the finished page.
            _model.Parent = this;

            // Registering the model with the base class lets background actions such as
            // RefreshData run against it.
            base._backgroundModel = _model;
            DataContext = _model;
            // Both grids share the model's collections, so adding to one and removing from the
            // other shows the move in both grids at once.
            GridRechnungen.ItemsSource = _model.TableRechnungen;
            GridZahlungen.ItemsSource = _model.TableZahlungen;

            this.Loaded += PageDatevFactoring_Loaded;
            this.Unloaded += PageDatevFactoring_Unloaded;
        }

        private void PageDatevFactoring_Loaded(object sender, RoutedEventArgs e)
        {
            // Records the feature use each time the page is loaded.
            MyTracking.TrackFeature("Custom.Bralatra.DatevFactoring");
            CheckButtons();
        }

        private void PageDatevFactoring_Unloaded(object sender, RoutedEventArgs e)
        {
        }

        private void Load_Click(object sender, RoutedEventArgs e)
        {
            RefreshData(eAction.RefreshAuswertungen);
        }

        /// <summary>
        /// For each newly selected invoice, it is added to TableZahlungen and then removed from
        /// TableRechnungen, so it moves between the lists.
        /// </summary>
        private void SelectRechnung_Click(object sender, SelectionChangedEventArgs e)
        {
            foreach (var item in e.AddedItems)
            {
                var rechnung = item as XmlRechnungKunde;
                if (item != null)
                {
                    _model.TableZahlungen.Add(rechnung);
                    _model.TableRechnungen.Remove(rechnung);
                }
            }
        }

        /// <summary>
        /// This is the reverse of SelectRechnung_Click: each newly selected invoice goes back from
        /// TableZahlungen to TableRechnungen.
        /// </summary>
        private void RemoveRechnung_Click(object sender, SelectionChangedEventArgs e)
        {
            foreach (var item in e.AddedItems)
            {
                var rechnung = item as XmlRechnungKunde;
                if (item != null)
                {
                    _model.TableRechnungen.Add(rechnung);
                    _model.TableZahlungen.Remove(rechnung);
                }
            }
        }

        private void Datev_Click(object sender, RoutedEventArgs e)
        {
            // The export runs synchronously, and the confirmation appears only after ExportDatev
            // returns; if it throws, no message is shown.
            _model.ExportDatev();
            MessageBox.Show("Buchungen wurden exportiert.");
        }


        private void LoadRemAdv_Click(object sender, RoutedEventArgs e)
        {
            OpenFileDialog openDialog = new OpenFileDialog();
            // Umgebungsvariable: My Documents, My Pictures, Recent usw.
            openDialog.CheckFileExists = true;
            // Accepts only one existing file, filtered to *.bak, starting in the user's documents
            // folder.
            openDialog.CheckPathExists = true;
            openDialog.Multiselect = false;
            openDialog.DefaultExt = "bak";
            openDialog.Filter = "OBI-Zahlungsavis (*.bak)|*.bak";
            openDialog.Title = "Bitte die OBI-Zahlungsavis auswählen";
            openDialog.InitialDirectory = Environment.GetFolderPath(Environment.SpecialFolder.Personal);

            // ShowDialog returns a nullable bool, so cancelling or closing the dialog skips
            // processing entirely.
            if (openDialog.ShowDialog(Application.Current.MainWindow) == true)
            {
                // The model parses the chosen file into a ModelRemAdv, which the modal dialog then
                // displays.
                ModelRemAdv data = _model.ProcessRemAdv(openDialog.FileName);
                DlgObiRemAdv dlg = new DlgObiRemAdv(data);
                dlg.ShowDialog();
            }
        }

        /// <summary>
        /// Follows the same flow as LoadRemAdv_Click, but parses a defect notice through
        /// ProcessRemAdvMaengel.
        /// </summary>
        private void LoadRemAdvMaengel_Click(object sender, RoutedEventArgs e)
        {
            OpenFileDialog openDialog = new OpenFileDialog();
            // Umgebungsvariable: My Documents, My Pictures, Recent usw.
            openDialog.CheckFileExists = true;
            openDialog.CheckPathExists = true;
            openDialog.Multiselect = false;
            openDialog.DefaultExt = "bak";
            openDialog.Filter = "OBI-Maengelanzeige (*.bak)|*.bak";
            openDialog.Title = "Bitte die OBI-Mängelanzeige auswählen";
            openDialog.InitialDirectory = Environment.GetFolderPath(Environment.SpecialFolder.Personal);

            if (openDialog.ShowDialog(Application.Current.MainWindow) == true)
            {
                ModelRemAdvMaengel data = _model.ProcessRemAdvMaengel(openDialog.FileName);
                DlgObiRemAdvMaengel dlg = new DlgObiRemAdvMaengel(data);
                dlg.ShowDialog();
            }
        }

        #region IMyPage (OnPageExit)
        /// <summary>
        /// Ereignisbehandlungsroutine, die während MyMainWindow.PageExit behandelt wird
        /// <remarks>Wird als IMyPage von MyMainWindow.Page_Exit aufgerufen</remarks>
        /// </summary>
        public void OnPageExit() { }
        #endregion IMyPage (OnPageExit)

        /// <summary>
        /// Adds nothing beyond the base behaviour; it is called on load.
        /// </summary>
        public override void CheckButtons()
        {
            base.CheckButtons();
        }

    }
}
