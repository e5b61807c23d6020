/*
 * Host page for the payroll settings area, whose model also serves as its background worker model.
 * On load it clears the toolbar and refreshes for the current mandant. On each menu tree selection
 * it lets the model react to the new items and refreshes the child page. It then decides whether
 * the content needs a background, and either wraps MyFrame in a scroll viewer or places it
 * directly inside ContentBorder.
 */
using System.Windows;
using System.Windows.Controls;
using drateTro.Global;
using drateTro.GlobalPages;
using drateTro.LohnEinstellungenModel;
using privoRo.Global;
using Telerik.Windows.Controls;

namespace drateTro.LohnEinstellungenPages
{
    [MyPage(MenuItem = "Menu-LohnEinstellungen", ZugriffsrechtModul = privoRo.Global.MyGlobal.eModul.LohnAuswertungenAdmin)]
    public partial class PageLohnEinstellungenMain : MyPageBackgroundWorker, IMyPage
    {
        private ModelLohnEinstellungenMain _model;
        private Border _contentBorder;

        /// <summary>
        /// This is null while MyFrame sits directly in the border, which is the case whenever
        /// HasBackground was false at the last update.
        /// </summary>
        public ScrollViewer MyFrameScrolled => _contentBorder?.Child as ScrollViewer;

        public PageLohnEinstellungenMain()
        {
            _model = new ModelLohnEinstellungenMain();
            TitleBezeichnungKey = "Menu-LohnEinstellungen";

            InitializeComponent();

            _contentBorder = (Border)this.FindName("ContentBorder");

            this.DataContext = _model;
            _model.Parent = this;
            // Registers the model with the background worker base class, next to its role as data
            // context.
            _backgroundModel = _model;

            this.Loaded += PageLohnEinstellungenMain_Loaded;
        }

        private void PageLohnEinstellungenMain_Loaded(object sender, RoutedEventArgs e)
        {
            MyTracking.TrackFeature("Lohn.Einstellungen");

            ToolbarItems.Reset();
            RefreshData(MyPageBackgroundWorker.eAction.RefreshMandant);
        }

        private void MyMenuTree_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // Only added items count, so a change that just clears the selection skips the child
            // page refresh.
            bool HasChanged = false;
            foreach (RadTreeViewItem Item in e.AddedItems)
            {
                _model.SelectionChanged(Item);
                HasChanged = true;
            }

            if (HasChanged)
            {
                RefreshData(MyPageBackgroundWorker.eAction.RefreshChildPage);
            }

            // HasBackground is recomputed only when a node is selected, otherwise the previous
            // value stays. It is true when the node's parent item has the FullPath
            // "Integrationen", or when its Tag is one of the two Monatserfassung menu points.
            // Example: a child of Integrationen gives true, while a node with neither condition
            // gives false.
            if (_model?.Parent.MyMenuTree?.SelectedItem != null)
            {
                RadTreeViewItem SelectedNode = _model?.Parent.MyMenuTree?.SelectedItem as RadTreeViewItem;
                if (SelectedNode != null)
                {
                    _model.HasBackground = SelectedNode?.ParentOfType<RadTreeViewItem>()?.FullPath == "Integrationen";

                    if ((SelectedNode.Tag is DataRadTreeViewItem.eMenupunkt eMenuPunkt) && (eMenuPunkt == DataRadTreeViewItem.eMenupunkt.MonatserfassungVorerfassungFelder))
                    {
                        _model.HasBackground = true;
                    }
                    if ((SelectedNode.Tag is DataRadTreeViewItem.eMenupunkt eMenu) && (eMenu == DataRadTreeViewItem.eMenupunkt.MonatserfassungMitarbeiterMappeTemplate))
                    {
                        _model.HasBackground = true;
                    }
                }
            }

            UpdateScrollViewer();
        }

        public override void OnPageExit()
        {
            _model.OnPageExit();
        }

        /// <summary>
        /// A WPF element can have only one parent. MyFrame is therefore detached from its current
        /// holder, the border or the old scroll viewer, before it is placed in the other; otherwise
        /// the reassignment would fail. The early return keeps an existing scroll viewer, so
        /// repeated selections do not rebuild it.
        /// </summary>
        private void UpdateScrollViewer()
        {
            if (_model.HasBackground)
            {
                if (_contentBorder.Child is ScrollViewer)
                    return;

                _contentBorder.Child = null;

                var scrollViewer = new ScrollViewer
                {
                    BorderThickness = new Thickness(0),
                    HorizontalScrollBarVisibility = ScrollBarVisibility.Auto,
                    VerticalScrollBarVisibility = ScrollBarVisibility.Auto,
                    Content = MyFrame
                };
                _contentBorder.Child = scrollViewer;
            }
            else
            {
                if (_contentBorder.Child is ScrollViewer viewer)
                    viewer.Content = null;

                _contentBorder.Child = MyFrame;
            }
        }
    }
}
