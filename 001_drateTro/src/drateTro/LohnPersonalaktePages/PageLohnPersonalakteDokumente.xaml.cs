/*
 * Code-behind for the documents page of the payroll personnel file: it shows the model's document
 * table in a grid, sets the toolbar shown through MainPage when loaded, and sends row activation,
 * selection and context-menu commands to ModelPersonalakteDokumente. The model is created and
 * assigned before InitializeComponent, and the grid is bound after it. The context menu uses two
 * handlers: Opened decides which tagged entries are visible for the clicked row, and Click
 * resolves that row's document again and acts on it.
 */
using System.Windows.Controls;
using Telerik.Windows.Controls;
using drateTro.Global;
using drateTro.GlobalPages;
using drateTro.LohnPersonalakteModel;
using Microsoft.Win32;


namespace drateTro.LohnPersonalaktePages
{
    /// <summary>
    /// Interaktionslogik für PageLohnPersonalakteDokumente.xaml
    /// </summary>
    public partial class PageLohnPersonalakteDokumente : MyPagePersonalakte
    {
        public PageLohnPersonalakteDokumente() {
            // The model must already be assigned to Model before InitializeComponent, and it gets
            // its ParentPage back-reference only afterwards.
            var model = new ModelPersonalakteDokumente();
            Model = model;
            this.InitializeComponent();
            model.ParentPage = this;
            GridDetails.ItemsSource = model.TableDokumente;
            GridDetails.RowActivated += GridDetails_RowActivated;
            this.Loaded += PageLohnPersonalakteDokumente_Loaded;
        }

        /// <summary>
        /// Runs on every load, so this page's toolbar layout is set again each time it is shown.
        /// </summary>
        private void PageLohnPersonalakteDokumente_Loaded(object sender, System.Windows.RoutedEventArgs e) {

            MyTracking.TrackFeature("Lohn.Personalakte.Dokumente");

            // Print, PDF, clipboard and document delete are shown, while gear, Excel import and
            // export, and calc are collapsed.
            MainPage.ToolbarItems.BtnGear.Visibility = System.Windows.Visibility.Collapsed;
            MainPage.ToolbarItems.BtnPrint.Visibility = System.Windows.Visibility.Visible;
            MainPage.ToolbarItems.BtnSavePdf.Visibility = System.Windows.Visibility.Visible;
            MainPage.ToolbarItems.BtnClipboardCopy.Visibility = System.Windows.Visibility.Visible;
            MainPage.ToolbarItems.BtnImportExcel.Visibility = System.Windows.Visibility.Collapsed;
            MainPage.ToolbarItems.BtnExportExcel.Visibility = System.Windows.Visibility.Collapsed;
            MainPage.ToolbarItems.BtnDocumentDelete.Visibility = System.Windows.Visibility.Visible;
            MainPage.ToolbarItems.BtnCalc.Visibility = System.Windows.Visibility.Collapsed;

            // Tooltips are attached only to the four buttons this page makes visible.
            MyTooltipExtension.SetToolTip(MainPage.ToolbarItems.BtnPrint, this, MyGlobalEnumsCW.eTooltipPlacement.Top);
            MyTooltipExtension.SetToolTip(MainPage.ToolbarItems.BtnSavePdf, this, MyGlobalEnumsCW.eTooltipPlacement.Top);
            MyTooltipExtension.SetToolTip(MainPage.ToolbarItems.BtnClipboardCopy, this, MyGlobalEnumsCW.eTooltipPlacement.Top);
            MyTooltipExtension.SetToolTip(MainPage.ToolbarItems.BtnDocumentDelete, this, MyGlobalEnumsCW.eTooltipPlacement.Top);
        }

        /// <summary>
        /// Each newly selected row is passed to SelectDocument in selection order; the foreach cast
        /// requires every added item to be a DataDmsDocumentLohn.
        /// </summary>
        private void GridDetails_SelectionChanged(object sender, SelectionChangeEventArgs e) {
            foreach (privoRo.Lohn.DataDmsDocumentLohn item in e.AddedItems) {
                ((ModelPersonalakteDokumente)Model).SelectDocument(item);
            }
        }

        private void GridDetails_RowActivated(object sender, Telerik.Windows.Controls.GridView.RowEventArgs e) {
            // doc is null when the row is not a RadRowItem or its item is not a
            // DataDmsDocumentLohn, and it is passed on to EditDocument as it is.
            privoRo.Lohn.DataDmsDocumentLohn? doc = ((RadRowItem?)e.Row)?.Item as privoRo.Lohn.DataDmsDocumentLohn;

            (Model as ModelPersonalakteDokumente)?.EditDocument(doc);
        }

        private void GridDetailsContextMenu_Opened(object sender, System.Windows.RoutedEventArgs e) {
            var menu = GridDetailsContextMenu;

            var row = menu.GetClickedElement<Telerik.Windows.Controls.GridView.GridViewRow>();
            // Without a clicked row the method returns before any entry is touched, so entry
            // visibility stays as it was the last time the menu opened.
            if (row is null) {
                return;
            }

            var doc = (row as System.Windows.FrameworkElement)?.DataContext as privoRo.Lohn.DataDmsDocumentLohn;

            bool isEntwicklungEnabled = MainModel.IsAcces("Lohn#Personalakte#Dokumente#Entwicklung");
            // True only for a document with Write access that IsFestgeschrieben; a null doc yields
            // false because the comparison with Write fails first.
            bool isSealedDocument = (doc?.Zugriff == privoRo.Global.MyGlobalEnums.eZugriff.Write && doc.IsFestgeschrieben);
            // Fixed to true, so KindZuweisen shows whenever a row was clicked.
            bool isDocumentChild = true;

            // Every entry starts collapsed, so an entry without a string tag, or whose tag matches
            // no rule, is always hidden; the cast requires all menu items to be RadMenuItem.
            foreach (RadMenuItem item in menu.Items) {
                System.Windows.Visibility visibility = System.Windows.Visibility.Collapsed;

                string? tag = item.Tag as string;

                if (tag is not null) {
                    // Information and WiedervorlageFreieAufgabe both depend on the same access
                    // right.
                    if (tag == "Information" && isEntwicklungEnabled) {
                        visibility = System.Windows.Visibility.Visible;
                    }
                    if (tag == "FestschreibungAufheben" && isSealedDocument) {
                        visibility = System.Windows.Visibility.Visible;
                    }
                    if (tag == "KindZuweisen" && isDocumentChild) {
                        visibility = System.Windows.Visibility.Visible;
                    }
                    if (tag == "WiedervorlageFreieAufgabe" && isEntwicklungEnabled) {
                        visibility = System.Windows.Visibility.Visible;
                    }
                }

                item.Visibility = visibility;
            }



        }

        /// <summary>
        /// Only clicks whose source is a RadMenuItem with a string Tag are handled; doc comes from
        /// the clicked row and may be null.
        /// </summary>
        private void GridDetailsContextMenu_Click(object sender, Telerik.Windows.RadRoutedEventArgs e) {
            if (e.OriginalSource is RadMenuItem item) {
                string? tag = item.Tag as string;
                if (tag is not null) {
                    var row = GridDetailsContextMenu.GetClickedElement<Telerik.Windows.Controls.GridView.GridViewRow>();
                    var doc = (row as System.Windows.FrameworkElement)?.DataContext as privoRo.Lohn.DataDmsDocumentLohn;

                    if (tag == "FestschreibungAufheben") {
                        ((ModelPersonalakteDokumente)Model).UnsealDocument(doc);
                    }

                    if (tag == "KindZuweisen") {
                        // The dialog's return value is not checked: the assignment happens
                        // whenever a SelectedStammKind is set after the dialog closes.
                        DlgKindVerwalten dialog = new DlgKindVerwalten();
                        dialog.ShowDialog();
                        if (dialog.KinderViewModel?.SelectedStammKind is not null) {
                            ((ModelPersonalakteDokumente)Model).ZuordnungDokumentZuKind(doc, dialog.KinderViewModel?.SelectedStammKind);
                        }
                    }

                    if (tag == "WiedervorlageFreieAufgabe") {
                        // Resolves the clicked row's document again, in the same way as doc above.
                        var rowDocument = GridDetailsContextMenu.GetClickedElement<Telerik.Windows.Controls.GridView.GridViewRow>();
                        var document = (rowDocument as System.Windows.FrameworkElement)?.DataContext as privoRo.Lohn.DataDmsDocumentLohn;

                        // Creates a follow-up task of kind AufgabeWiedervorlageAnTeam under the
                        // translated header and attaches the document before showing the dialog
                        // modally; the dialog's result is not used here.
                        var dlg = new DlgPersonalakteAufgabeErstellen(MyGlobal.GetTranslation("GlobalHeader-Wiedervorlage"),
                            privoRo.Lohn.Workflow.DataBridalorFreieAufgabe.eArtFreieAufgabe.AufgabeWiedervorlageAnTeam);
                        dlg.AddDocument(document);
                        dlg.ShowDialog();
                    }

                }
            }
        }
    }
}
