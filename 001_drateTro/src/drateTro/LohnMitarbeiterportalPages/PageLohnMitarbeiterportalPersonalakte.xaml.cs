/*
 * Backs the personnel-file page, which pairs a document tree with a child page that is built for
 * the selected tree node. On load the page shows the toolbar's year label and picker, sets the
 * label text from a translation, wires the print, PDF, clipboard and year handlers, copies the
 * picked year into the model and refreshes. When the tree selection changes, the model closes the
 * current child page for each deselected node and then creates a page for each newly selected one.
 * OnPageExit runs the model's exit, then removes every handler added on load and hides those
 * toolbar controls.
 */
using drateTro.GlobalPages;
using drateTro.LohnMitarbeiterportalModel;
using System;
using System.Windows;
using System.Windows.Controls;
using Telerik.Windows.Controls;

namespace drateTro.LohnMitarbeiterportalPages
{
    /// <summary>
    /// Interaction logic for PageLohnMitarbeiterportalPersonalakte.xaml
    /// </summary>
    public partial class PageLohnMitarbeiterportalPersonalakte : MyBackgroundWorkerPage, IMyPage
    {

        private ModelMitarbeiterportalPersonalakte _model = null;
        public PageLohnMitarbeiterportalPersonalakte()
        {
            this._model = new ModelMitarbeiterportalPersonalakte();
            this._model.MainPage = this;
            this._backgroundModel = this._model;

            this.TitleBezeichnungKey = "Menu-Personalakte";
            InitializeComponent();
            this.DataContext = this._model;

            this.TreeDokumente.ItemsSource = this._model.TableTreeDokumente;

            this.Loaded += PageLohnMitarbeiterportalMainV2_Loaded;
        }


        private void PageLohnMitarbeiterportalMainV2_Loaded(object sender, RoutedEventArgs e)
        {
            Global.MyTracking.TrackFeature("Lohn.Mitarbeiterportal");

            //Visibility einstellen
            this.ToolbarItems.LblJahr.Visibility = System.Windows.Visibility.Visible;
            this.ToolbarItems.DateJahr.Visibility = System.Windows.Visibility.Visible;

            this.ToolbarItems.LblJahr.Content = Global.MyGlobal.GetTranslation("GlobalLabel-Jahr");

            //Ereignis-Handler zuweisen
            this.ToolbarItems.BtnPrint.Click += BtnPrint_Click;
            this.ToolbarItems.BtnSavePdf.Click += BtnSavePdf_Click;
            this.ToolbarItems.BtnClipboardCopy.Click += BtnClipboardCopy_Click;
            this.ToolbarItems.DateJahr.SelectionChanged += DateJahr_SelectionChanged;

            // DateJahr must already have a selected date, because .Value on an empty nullable
            // throws InvalidOperationException. The model's year therefore matches the picker
            // before the first refresh.
            this._model.Jahr = this.ToolbarItems.DateJahr.SelectedDate.Value.Year;

            this.RefreshData(MyBackgroundWorkerPage.eAction.RefreshMitarbeiter);
        }


        private void DateJahr_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // Items arrive as DateTime?, and a null item would throw at .Value. If several dates
            // are added, the last one's year is kept. For example, 1 January 2024 gives Jahr 2024.
            foreach (DateTime? dateTime in e.AddedItems)
            {
                this._model.Jahr = dateTime.Value.Year;
            }

            this.RefreshData(MyBackgroundWorkerPage.eAction.RefreshMitarbeiter);
        }


        private void OnTreeDokumenteSelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            //Exit der Childpage aufrufen. Nicht löschen
            foreach (object currdoc in e.RemovedItems)
            {
                var radTreeViewItem = (RadTreeViewItem)currdoc;
                this._model.OnExitChildPage();
            }

            //Page und Model (DataContext) anzeigen
            foreach (RadTreeViewItem currdoc in e.AddedItems)
            {
                // The node's DataContext is handed over as the data for the child page. A null
                // node passes null.
                this._model.OnCreateChildPage(currdoc?.DataContext);
            }
        }


        private void BtnSavePdf_Click(object sender, RoutedEventArgs e)
        {
            this._model.OnSavePdf();
        }

        private void BtnPrint_Click(object sender, RoutedEventArgs e)
        {
            this._model.OnPrint();
        }

        private void BtnClipboardCopy_Click(object sender, RoutedEventArgs e)
        {
            this._model.OnClipboardCopy();
        }

        public override void CheckButtons()
        {
            this._model.CheckButtons();
        }

        public void OnPageExit()
        {
            // The model's exit runs before the toolbar is cleared. The handlers removed below are
            // exactly those added in the Loaded handler, so toolbar clicks stop reaching this page
            // once it has been left.
            this._model.OnPageExit();

            //Event Handler entfernen
            this.ToolbarItems.BtnPrint.Click -= BtnPrint_Click;
            this.ToolbarItems.BtnSavePdf.Click -= BtnSavePdf_Click;
            this.ToolbarItems.BtnClipboardCopy.Click -= BtnClipboardCopy_Click;
            this.ToolbarItems.DateJahr.SelectionChanged -= DateJahr_SelectionChanged;

            // These controls are hidden, not collapsed, so they keep their layout space in the
            // toolbar.
            this.ToolbarItems.BtnPrint.Visibility = Visibility.Hidden;
            this.ToolbarItems.BtnSavePdf.Visibility = Visibility.Hidden;
            this.ToolbarItems.BtnClipboardCopy.Visibility = Visibility.Hidden;
            this.ToolbarItems.DateJahr.Visibility = Visibility.Hidden;
            this.ToolbarItems.LblJahr.Visibility = Visibility.Hidden;
        }

        public string TitleBezeichnungKey { get; set; }
        public string PageTitle { get; set; }
    }
}
