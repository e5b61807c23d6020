/*
 * Page for auditor access to payroll documents, showing a post-type list, a grid of short-form
 * documents and a viewer tied to that grid, all fed by one model that is also the page's
 * background-worker model. On load, it shows the year picker, year label and print button in the
 * toolbar, wires their events, seeds the model's year from the picker and runs a mandant-level
 * refresh. Changing the year, post type or document selection calls RefreshData with a matching
 * action. OnPageExit unhooks the toolbar events and hides those items again.
 */
using drateTro.GlobalPages;
using drateTro.LohnDmsModel;
using drateTro.Global;
using drateTro.UserControls;
using System;
using System.Windows;
using System.Windows.Controls;
using Telerik.Windows.Controls;
using privoRo.Dms;
using System.Windows.Media.Media3D;
using privoRo.Lohn;

namespace drateTro.LohnDmsPages
{
    [drateTro.GlobalPages.MyPage(MenuItem = "Menu-Prueferzugriff", ZugriffsrechtModul = privoRo.Global.MyGlobal.eModul.LohnPrueferzugriff)]
    public partial class PageLohnDmsBetriebspruefungMain : MyBackgroundWorkerPage, IMyPage
    {
        ModelLohnDmsBetriebspruefungMain _model;

        public PageLohnDmsBetriebspruefungMain()
        {
            _model = new ModelLohnDmsBetriebspruefungMain();
            _model.ParentPage = this;
            // The inherited _backgroundModel field receives the same instance, so the base page
            // and this page work on one model.
            _backgroundModel = _model;


            //
            // Initialize the component
            //
            InitializeComponent();
            this.DataContext = _model;


            LbPostarten.ItemsSource = _model.TablePostarten;
            GridDetails.ItemsSource = _model.TableDokumenteKurzform;
            // Linking the viewer to the details grid lets BtnPrint_Click print whichever document
            // the viewer currently shows.
            MyViewer.ParentGridView = GridDetails;


            this.Loaded += PageLohnDmsBetriebspruefungMain_Loaded;
        }


        private void PageLohnDmsBetriebspruefungMain_Loaded(object sender, RoutedEventArgs e)
        {
            MyTracking.TrackFeature("Lohn.Auswertung.Prüferzugriff");


            ToolbarItems.DateJahr.Visibility = Visibility.Visible;
            ToolbarItems.LblJahr.Visibility = Visibility.Visible;
            ToolbarItems.BtnPrint.Visibility = Visibility.Visible;
            ToolbarItems.LblJahr.Content = MyGlobal.GetTranslation("GlobalLabel-Jahr");

            //
            // Zuweisen der Events
            //
            ToolbarItems.BtnPrint.Click += BtnPrint_Click;
            ToolbarItems.DateJahr.SelectionChanged += DateJahr_SelectionChanged;

            //
            // Init model
            //          
            _model.Jahr = ToolbarItems.DateJahr.SelectedDate.Value.Year;
            // The post type is cleared and the all-VKZ flag reset on every load, so each entry
            // starts with no post type; the year comes from the picker just above, which must
            // already hold a date because SelectedDate.Value is read.
            _model.AktPostart = null;
            _model.IsAlleVkzAnzeigen = false;

            // RefreshMandant is the action used for year and version changes, while post-type and
            // document changes use RefreshAuswertungen and RefreshDocument.
            RefreshData(eAction.RefreshMandant);
        }

 



        private void DateJahr_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            //Jahr
            int jahr;
            // The year is parsed from the picker's text, not its date. If the text is not an
            // integer, the handler returns without a refresh. Text that parses to N sets Jahr to N
            // and moves the picker to 1 January of year N.
            if (!int.TryParse(ToolbarItems.DateJahr.CurrentDateTimeText, out jahr))
            {
                return;
            }
            _model.Jahr = jahr;
            ToolbarItems.DateJahr.SelectedDate = new DateTime(_model.Jahr, 1, 1);

            RefreshData(eAction.RefreshMandant);
        }


        private void OnPostartChanged(object sender, SelectionChangedEventArgs e)
        {
            // Only the last added post type is kept, and the refresh runs even when nothing was
            // added, for example when a selection is only cleared.
            foreach (DataDmsLohnPostart item in e.AddedItems)
            {
                _model.AktPostart = item;
            }

            RefreshData(eAction.RefreshAuswertungen);
        }

        private void GridDetails_SelectionChanged(object sender, SelectionChangeEventArgs e)
        {
            foreach (var item in e.AddedItems)
            {
                // The `as` cast yields null for items that are not DataDmsDocumentLohn, and with
                // several added items the last one wins. CheckButtons then enables printing based
                // on that value.
                _model.AktDmsDocumentLohn = item as DataDmsDocumentLohn;
            }

            RefreshData(eAction.RefreshDocument);
        }


        private void OnAlleVersionen(object sender, RoutedEventArgs e)
        {
            // The IsLoaded guard drops events raised before Loaded has seeded the year and wired
            // the toolbar.
            if (this.IsLoaded)
            {
                RefreshData(eAction.RefreshMandant);
            }
        }


        #region Toolbar


        private void BtnPrint_Click(object sender, RoutedEventArgs e)
        {
            MyViewer.PrintCurrentDocument();
        }

        /// <summary>
        /// Das Event wird aufgerufen wenn die Page terminiert wird.
        /// </summary>
        public void OnPageExit()
        {
            //
            // Events löschen
            //
            ToolbarItems.BtnPrint.Click -= BtnPrint_Click;
            // The handlers added in Loaded are removed here so that toolbar events stop reaching
            // this page after exit. Loaded adds them again on every load, so skipping this would
            // stack duplicate handlers.
            ToolbarItems.DateJahr.SelectionChanged -= DateJahr_SelectionChanged;


            //
            // Visibility
            //
            ToolbarItems.DateJahr.Visibility = Visibility.Hidden;
            ToolbarItems.LblJahr.Visibility = Visibility.Hidden;
            ToolbarItems.BtnPrint.Visibility = Visibility.Hidden;
        }




        public override void CheckButtons()
        {
            // Printing is enabled only while a document from the grid is selected.
            ToolbarItems.BtnPrint.IsEnabled = _model.AktDmsDocumentLohn != null;          
            base.CheckButtons();
        }

        #endregion Toolbar

    }//UserControl

}//Namespace
