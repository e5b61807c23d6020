/*
 * Main page of the finance area, which uses ModelLohnFibuMain as its background model and shows
 * one child page in its frame. When the page loads, it shows the year controls in the toolbar,
 * hooks the save buttons and the year picker, takes the year from the picker, builds the child
 * page and requests a refresh. A change in the year picker updates the model's year and refreshes
 * the child page again. OnPageExit removes the handlers and hides the toolbar controls again.
 */
using drateTro.GlobalPages;
using System.Windows;
using System.Windows.Controls;

namespace drateTro.LohnFibu
{
    [MyPageAttribute(MenuItem = "Menu-Finanzbuchhaltung")]
    public partial class PageLohnFibuMain : MyBackgroundWorkerPage, IMyPage
    {
        private ModelLohnFibuMain _model;

        public string TitleBezeichnungKey { get; set; }
        public string PageTitle { get; set; }

        public PageLohnFibuMain()
        {
            _model = new ModelLohnFibuMain();
            // Registered with the base page as its background model.
            _backgroundModel = _model;
            TitleBezeichnungKey = "Menu-Finanzbuchhaltung";

            InitializeComponent();
            // Set before Loaded can fire, because CreateChildPage writes to this page's frame
            // through ParentPage.
            _model.ParentPage = this;
            Loaded += PageLohnFibuMain_Loaded;
        }

        private void PageLohnFibuMain_Loaded(object sender, RoutedEventArgs e)
        {
            // Loaded can fire more than once, and each time adds these handlers again; OnPageExit
            // removes them.
            ToolbarItems.LblJahr.Visibility = Visibility.Visible;
            ToolbarItems.DateJahr.Visibility = Visibility.Visible;
            ToolbarItems.BtnSave.Click += OnSaveClick;
            ToolbarItems.BtnSavePdf.Click += OnSavePdfClick;

            ToolbarItems.DateJahr.SelectionChanged += DateJahr_SelectionChanged;
            // The year has to be in the model before CreateChildPage, whose refresh reads it.
            _model.Jahr = ToolbarItems.DateJahr.SelectedDate.Value.Year;

            _model.CreateChildPage();

            // CreateChildPage has already requested a RefreshChildPage refresh, so this line asks
            // for the same action a second time.
            RefreshData(MyBackgroundWorkerPage.eAction.RefreshChildPage);
        }

        private void DateJahr_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            foreach (var element in e.AddedItems)
            {
                // A null date in the picker is skipped; each added date replaces the year, and
                // the last one wins.
                if (element is System.DateTime date)
                    _model.Jahr = date.Year;
            }

            // The refresh runs even when no date was added; Jahr then keeps its previous value.
            RefreshData(MyBackgroundWorkerPage.eAction.RefreshChildPage);
        }
        private void OnSaveClick(object sender, RoutedEventArgs e)
        {
            _model.OnSave();
        }
        private void OnSavePdfClick(object sender, RoutedEventArgs e)
        {
            _model.OnSavePdf();
        }
        private void OnSaveBelegtransferClick(object sender, RoutedEventArgs e)
        {
            _model.OnSaveBelegtransfer();
        }

        /// <summary>
        /// The base page updates its own buttons first, then the model lets the child page adjust
        /// the buttons.
        /// </summary>
        public override void CheckButtons()
        {
            base.CheckButtons();
            _model.CheckButtons();
        }

        public void OnPageExit()
        {
            // Without this removal, a later Loaded would add the same handlers again and one click
            // would save twice.
            ToolbarItems.BtnSave.Click -= OnSaveClick;
            ToolbarItems.BtnSavePdf.Click -= OnSavePdfClick;

            ToolbarItems.DateJahr.SelectionChanged -= DateJahr_SelectionChanged;

            ToolbarItems.LblJahr.Visibility = Visibility.Hidden;
            ToolbarItems.DateJahr.Visibility = Visibility.Hidden;
            ToolbarItems.BtnSave.Visibility = Visibility.Hidden;
            ToolbarItems.BtnSavePdf.Visibility = Visibility.Hidden;
        }
    }
}
