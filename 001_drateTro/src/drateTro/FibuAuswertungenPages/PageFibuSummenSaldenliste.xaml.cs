/*
 * Code-behind for a page with three linked views: a main grid of DataSusaZeile rows, a details
 * grid of documents for the selected row, and a viewer for the selected document. Loading goes
 * through RefreshData with three actions: RefreshAuswertungen for the main list, RefreshDetails
 * after a row is selected, and RefreshDocument after a document is selected. The model is both the
 * DataContext and the background model. The shared toolbar buttons are shown and wired on Loaded
 * and unwired and collapsed on Unloaded. Date and cost-centre changes reload the main list.
 */
using drateTro.FibuAuswertungenModel;
using drateTro.FibuPages;
using drateTro.Global;
using drateTro.GlobalPages;
using drateTro.TelerikExtensions;
using privoRo.DatevReweData;
using System;
using System.Windows;
using System.Windows.Controls;

namespace drateTro.FibuAuswertungenPages
{
    /// <summary>
    /// Interaktionslogik für PageFibuSummenSaldenliste.xaml
    /// </summary>
    public partial class PageFibuSummenSaldenliste : MyFibuAuswertungenPage
    {
        private readonly ModelFibuSummenSaldenliste _model;

        //***************
        //* C O N S T *
        //***************
        #region constructor
        public PageFibuSummenSaldenliste()
        {
            _model = new ModelFibuSummenSaldenliste();
            // The same model instance is the background model that RefreshData works on and the
            // DataContext set below.
            _backgroundModel = _model;
            InitializeComponent();
            _model.Parent = this;
            this.DataContext = _model;

            this.DateVon.Culture = MyGlobal.CloneCultureInfo;
            // ShortDatePattern is set on the culture object assigned to the picker, so the picker
            // shows the full month name and the year instead of a day date.
            this.DateVon.Culture.DateTimeFormat.ShortDatePattern = "MMMM yyyy";

            this.DateVon.SelectionChanged += OnDateChanged;
            // The grids are bound to the collection objects the model holds right now. If the
            // model later assigned new collections, these grids would still show the old ones.
            this.GridMain.ItemsSource = this._model.TableMain;
            this.GridDetails.ItemsSource = this._model.TableDetails;
            // Links the viewer to the details grid it shows documents for.
            this.MyViewer.ParentGridView = this.GridDetails;

            this.Loaded += PageFibuSummenSaldenliste_Loaded;
            this.Unloaded += PageFibuSummenSaldenliste_Unloaded;
        }
        #endregion

        //***************
        //* M E T H O D S *
        //***************
        #region methods
        private void PageFibuSummenSaldenliste_Loaded(object sender, RoutedEventArgs e)
        {
            MyTracking.TrackFeature("Fibu.Auswertung.SummenSaldenliste");

            this.ToolbarItems.BtnGear.Visibility = Visibility.Visible;
            this.ToolbarItems.BtnExportExcel.Visibility = Visibility.Visible;
            this.ToolbarItems.BtnPrint.Visibility = Visibility.Visible;
            this.ToolbarItems.BtnClipboardCopy.Visibility = Visibility.Visible;
            // The ListLabel button is shown only with debug access; CheckButtons applies the same
            // rule again.
            this.ToolbarItems.BtnListLabel.Visibility = this.IsAccessDebug ? Visibility.Visible : Visibility.Collapsed;

            this.ToolbarItems.BtnExportExcel.Click += BtnExport_Click;
            this.ToolbarItems.BtnPrint.Click += BtnPrint_Click;
            this.ToolbarItems.BtnClipboardCopy.Click += BtnClipboardCopy_Click;
            this.ToolbarItems.BtnListLabel.Click += BtnListLabel_Click;
            this.ToolbarItems.BtnGear.Click += BtnGear_Click;

            // Every Loaded event reloads the main list, including when the page is shown again.
            OnRefreshPage();
        }

        private void PageFibuSummenSaldenliste_Unloaded(object sender, RoutedEventArgs e)
        {
            // Handlers are removed here because Loaded adds them each time; without this, a page
            // loaded twice would export or print twice per click.
            this.ToolbarItems.BtnExportExcel.Click -= BtnExport_Click;
            this.ToolbarItems.BtnPrint.Click -= BtnPrint_Click;
            this.ToolbarItems.BtnClipboardCopy.Click -= BtnClipboardCopy_Click;
            this.ToolbarItems.BtnListLabel.Click -= BtnListLabel_Click;
            this.ToolbarItems.BtnGear.Click -= BtnGear_Click;

            // The buttons are collapsed again so that other pages do not show them.
            ToolbarItems.BtnExportExcel.Visibility = Visibility.Collapsed;
            ToolbarItems.BtnPrint.Visibility = Visibility.Collapsed;
            ToolbarItems.BtnClipboardCopy.Visibility = Visibility.Collapsed;
            ToolbarItems.BtnListLabel.Visibility = Visibility.Collapsed;
            ToolbarItems.BtnGear.Visibility = Visibility.Collapsed;
        }

        public void OnRefreshPage()
        {
            // Before the page is loaded nothing happens; the Loaded handler runs the first refresh
            // itself.
            if (this.IsLoaded)
            {
                this.RefreshData(MyPageBackgroundWorker.eAction.RefreshAuswertungen);
            }
        }

        private void OnDateChanged(object sender, SelectionChangedEventArgs e)
        {
            // The chosen month is saved before reloading so the refresh runs with the new period;
            // dates that the binding shows while the settings are still being loaded save nothing.
            if (!IsLoaded) return;
            EinstellungenSpeichern();
            OnRefreshPage();
        }

        private void GridMain_SelectionChanged(object sender, Telerik.Windows.Controls.SelectionChangeEventArgs e)
        {
            // Each added row becomes the current row and starts its own details refresh, so with
            // several rows added the last one remains current. CheckButtons runs even when rows
            // are only deselected.
            foreach (var zeile in e.AddedItems)
            {
                _model.AktSusaZeile = zeile as DataSusaZeile;
                RefreshData(MyPageBackgroundWorker.eAction.RefreshDetails);
            }

            CheckButtons();
        }

        private void GridDetails_SelectionChanged(object sender, Telerik.Windows.Controls.SelectionChangeEventArgs e)
        {
            // The last added item becomes the current document. An item that is not a
            // DataDmsDocumentKurzform sets it to null. With no added items, the previous document
            // stays current.
            foreach (var zeile in e.AddedItems)
            {
                _model.AktRechnung = zeile as privoRo.Dms.DataDmsDocumentKurzform;
            }

            // The document refresh runs even when nothing was added.
            RefreshData(MyPageBackgroundWorker.eAction.RefreshDocument);
        }

        private void BtnExport_Click(object sender, RoutedEventArgs e)
        {
            var auswahl = new DlgAuswahl("GlobalHeader-AuswahlExport");
            // Menu entries are enabled only when there is data. Entries 1 and 3 need rows in the
            // main table; entry 2 needs rows in the details table.
            auswahl.AddMenuItem("GlobalHeader-SummenSaldenliste", 1, this._model.TableMain.Count > 0);
            auswahl.AddMenuItem("GlobalHeader-Kontenblatt", 2, this._model.TableDetails.Count > 0);
            auswahl.AddMenuItem("GlobalHeader-Kontenblaetter", 3, this._model.TableMain.Count > 0);
            auswahl.ShowDialog();

            string dateiname;

            switch (auswahl.Auswahl)
            {
                case 1:
                    // Each file export asks for a file name first, and cancelling the file dialog
                    // exports nothing. Choice 3 asks for no file name here.
                    if (this.SelectDateinameExcel(out dateiname, null))
                    {
                        _model.ExportSummenSaldenliste(dateiname);
                    }
                    break;

                case 2:
                    if (this.SelectDateinameExcel(out dateiname, "GlobalHeader-Kontenblatt"))
                    {
                        _model.ExportKontenblatt(dateiname);
                    }
                    break;

                case 3:
                    _model.ExportKontenblaetter();
                    break;

                default:
                    return;
            }
        }

        private void BtnPrint_Click(object sender, RoutedEventArgs e)
        {
            // A document counts as present only when it exists and has a non-empty Id or
            // ContentId. CheckButtons uses the same test for the clipboard button.
            var hasAktRechnung = (this._model.AktRechnung != null && (this._model.AktRechnung.Id != Guid.Empty || this._model.AktRechnung.ContentId != Guid.Empty));

            var auswahl = new DlgAuswahl("GlobalHeader-AuswahlAusdruck");
            auswahl.AddMenuItem("GlobalHeader-SummenSaldenliste", 1, this._model.TableMain.Count > 0);
            auswahl.AddMenuItem("GlobalHeader-Kontenblatt", 2, this._model.TableDetails.Count > 0);
            auswahl.AddMenuItem("GlobalHeader-Dokument", 3, hasAktRechnung);
            auswahl.ShowDialog();

            switch (auswahl.Auswahl)
            {
                // Choices 1 and 2 fall through to a plain break and do nothing.
                case 1:
                case 2:
                    break;

                case 3:
                    this.MyViewer.PrintCurrentDocument();
                    break;

                default:
                    return;
            }
        }

        private void BtnClipboardCopy_Click(object sender, RoutedEventArgs e)
        {
            this.MyViewer.SaveCurrentToClipboard();
        }

        private void BtnListLabel_Click(object sender, RoutedEventArgs e)
        {
            var auswahl = new DlgAuswahl("GlobalHeader-AuswahlListLabel");
            auswahl.AddMenuItem("GlobalHeader-SummenSaldenliste", 1, true);
            auswahl.AddMenuItem("GlobalHeader-Kontenblatt", 2, true);
            auswahl.ShowDialog();
        }

        /// <summary>
        /// Lets the user pick a cost centre from the model's list, with the current one passed in.
        /// A null choice leaves the cost centre unchanged and skips the reload.
        /// </summary>
        private void OnKostenstelleClick(object sender, RoutedEventArgs e)
        {
            var dlg = new DlgKostenstelleAuswaehlen(this._model.TableKostenstellen, this._model.AktKostenstelle);
            dlg.ShowDialog();

            if (dlg.Auswahl != null)
            {
                this._model.AktKostenstelle = dlg.Auswahl;
                this.RefreshData(MyPageBackgroundWorker.eAction.RefreshAuswertungen);
            }
        }

        /// <summary>
        /// Sets which buttons are enabled from the current data. Export, print and ListLabel need
        /// at least one row in the main table. The clipboard copy needs a current document with an
        /// Id or ContentId. The base implementation runs last.
        /// </summary>
        public override void CheckButtons()
        {
            ToolbarItems.BtnListLabel.Visibility = this.IsAccessDebug ? Visibility.Visible : Visibility.Collapsed;
            ToolbarItems.BtnExportExcel.IsEnabled = this._model.TableMain.Count > 0;
            ToolbarItems.BtnPrint.IsEnabled = this._model.TableMain.Count > 0;
            ToolbarItems.BtnListLabel.IsEnabled = this._model.TableMain.Count > 0;
            ToolbarItems.BtnClipboardCopy.IsEnabled = (this._model.AktRechnung != null && (this._model.AktRechnung.Id != Guid.Empty || this._model.AktRechnung.ContentId != Guid.Empty));
            base.CheckButtons();
        }
        #endregion
    }

}
