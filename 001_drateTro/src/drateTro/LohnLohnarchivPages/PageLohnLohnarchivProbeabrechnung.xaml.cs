/*
 * Code-behind for the Probeabrechnung page: a grid of DataDmsDocumentLohn rows plus a chat control
 * that both read the model's TableDokumente. The constructor creates one model, stores it as both
 * _backgroundModel and Model, and wires the grid and chat to it. A document picked in the grid or
 * in the chat reaches the model through SelectDocument; a pick in the chat also moves the grid's
 * selection and scroll position. The checkbox writes MainModel.IsAlleVkzAnzeigen and asks the main
 * page for a RefreshMandant reload. The pop-out button moves the chat control into its own topmost
 * window, and closing that window puts it back.
 */
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using drateTro.Global;
using drateTro.GlobalPages;
using drateTro.LohnLohnarchivModel;
using drateTro.LohnTicketPages;
using drateTro.LohnTicketPages.Control;
using drateTro.UserControls;
using privoRo.Lohn;
using Telerik.Windows.Controls;
using Telerik.Windows.Controls.GridView;

namespace drateTro.LohnLohnarchivPages
{
    /// <summary>
    ///     Lohnabrechnung Archiv
    /// </summary>
    public partial class PageLohnLohnarchivProbeabrechnung : MyLohnarchivBasePage
    {
        /// <summary>
        /// The open pop-out window, or null while the chat sits inline; the Closed handler sets it
        /// back to null.
        /// </summary>
        private Window _popOutWindow;

        public PageLohnLohnarchivProbeabrechnung(PageLohnLohnarchivMain mainPage, ModelLohnarchivMain modelLohnarchivMain)
           : base(mainPage, modelLohnarchivMain)
        {
            ModelLohnarchivProbeabrechnungen model = new ModelLohnarchivProbeabrechnungen();
            _backgroundModel = model;
            Model    = model;

            // Named elements such as GridDetails and MyChat exist only after InitializeComponent,
            // so the wiring below must follow it.
            InitializeComponent();

            model.ParentPage = this;
            GridDetails.ItemsSource = model.TableDokumente;
            // Grid and chat get the same table instance, so documents the chat refers to are rows
            // of the grid.
            MyChat.TableDokumente = model.TableDokumente;
            MyChat.PopOutClicked += OnPopOutChat;

            Loaded += PageLohnLohnarchivProbeabrechnung_Loaded;
        }

        private void PageLohnLohnarchivProbeabrechnung_Loaded(object sender, RoutedEventArgs e)
        {
            // The main page's toolbar is shared with the other archive pages, so this page sets
            // the visibility of each button it cares about on every load.
            MainPage.ToolbarItems.BtnPrint.Visibility        = Visibility.Visible;
            MainPage.ToolbarItems.BtnPrintGear.Visibility    = Visibility.Collapsed;
            MainPage.ToolbarItems.BtnSavePdf.Visibility      = Visibility.Visible;
            MainPage.ToolbarItems.BtnSave.Visibility         = Visibility.Collapsed;
            MainPage.ToolbarItems.BtnClipboardCopy.Visibility = Visibility.Visible;
            MainPage.ToolbarItems.BtnListLabel.Visibility    = Visibility.Collapsed;
            MainPage.ToolbarItems.BtnFilter.Visibility       = Visibility.Collapsed;
            MainPage.ToolbarItems.BtnImportExcel.Visibility  = Visibility.Collapsed;
            MainPage.ToolbarItems.BtnExportExcel.Visibility  = Visibility.Collapsed;
            MainPage.ToolbarItems.BtnCalc.Visibility         = Visibility.Collapsed;
            MainPage.ToolbarItems.BtnRefresh.Visibility      = Visibility.Collapsed;
            MainPage.ToolbarItems.BtnSort.Visibility      = Visibility.Visible;
            MainPage.ToolbarItems.BtnDebug.Visibility      = Visibility.Collapsed;

            // Loads the checkbox from the main model so it matches the current setting.
            CbAlleVersionen.IsChecked = MainModel.IsAlleVkzAnzeigen;

            MainPage.ToolbarItems.BtnPrint.SetToolTip(    this, align: 1);
            MainPage.ToolbarItems.BtnSavePdf.SetToolTip(  this, align: 1);
            MainPage.ToolbarItems.BtnClipboardCopy.SetToolTip(this, align: 1);
            MainPage.ToolbarItems.BtnSort.SetToolTip(this, align: 1);
        }

        private void GridDetails_SelectionChanged(object sender, SelectionChangeEventArgs e)
        {
            // Only newly added items are handled, so deselecting rows makes no model call; if
            // several rows are added at once, each is passed in turn.
            foreach (DataDmsDocumentLohn eachDocument in e.AddedItems)
            {
                ((ModelLohnarchivProbeabrechnungen)Model).SelectDocument(eachDocument);
            }
        }

        private void OnAlleVersionen(object sender, RoutedEventArgs e)
        {
            var cb = e.Source as CheckBox;
            // A missing sender or an unset (null) check state counts as false.
            MainModel.IsAlleVkzAnzeigen = cb?.IsChecked ?? false;
            MainPage.RefreshData(MyBackgroundWorkerPage.eAction.RefreshMandant);
        }

        private void MyChat_DocumentSelected(object sender, DataDmsDocumentLohn doc)
        {
            // Setting SelectedItem, CurrentItem and ScrollIntoView together highlights the row,
            // moves the grid's cursor to it and brings it on screen.
            GridDetails.SelectedItem = doc;
            GridDetails.CurrentItem  = doc;
            GridDetails.ScrollIntoView( doc );
            ((ModelLohnarchivProbeabrechnungen)Model).SelectDocument(doc);
        }

        private void OnPopOutChat(object sender, System.EventArgs e)
        {
            // A second pop-out click while the window is open only brings that window to the front
            // instead of creating another.
            if (_popOutWindow != null)
            {
                _popOutWindow.Activate();
                return;
            }

            // Remove Chat from inline container
            ChatContainer.Visibility = Visibility.Collapsed;
            // A WPF element can have only one logical parent, so the chat must leave ChatContainer
            // before it is added to popOutGrid; otherwise Add throws.
            ChatContainer.Children.Remove(MyChat);
            MyChat.IsPopOut = true;
            // NaN is WPF's automatic size, so the chat fills the width of the pop-out grid.
            MyChat.Width    = double.NaN; // let Grid column size the chat

            var popOutGrid = new Grid { Margin = new Thickness(0, 16, 16, 0) };
            popOutGrid.Children.Add(MyChat);

            _popOutWindow = new Window
            {
                Title   = MyGlobal.GetTranslation("GlobalHeader-AnmerkungenProbeabrechnungen"),
                Width   = 1024,
                Height  = 960,
                Content = popOutGrid,
                Topmost = true,
            };

            // The reverse of the steps above: detach from popOutGrid, restore the inline width of
            // 500, show the container and insert the chat first in it, then clear the field so the
            // next click builds a new window.
            _popOutWindow.Closed += (s, _) =>
            {
                // Return Chat to inline container
                popOutGrid.Children.Remove(MyChat);
                MyChat.IsPopOut = false;
                MyChat.Width    = 500;
                ChatContainer.Visibility = Visibility.Visible;
                ChatContainer.Children.Insert(0, MyChat);
                _popOutWindow = null;
            };

            // Show is non-modal, so the page stays usable while the chat window is open.
            _popOutWindow.Show();
        }
    }
}
