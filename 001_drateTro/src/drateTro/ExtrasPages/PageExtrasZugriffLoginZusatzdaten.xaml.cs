/*
 * Page for editing additional login data, held in ModelExtrasZugriffLoginZusatzdaten, with
 * comboboxes for a notification setting and the language. The constructor wires the model as
 * DataContext and gives the comboboxes static item tables. Loaded records the use and loads the
 * data. Leaving the page through OnPageExit saves everything with SaveAll.
 */
using drateTro.ExtrasModel;
using drateTro.GlobalPages;
using System.Windows;
using privoRo.Global;
using privoRo.Session;
using Telerik.Windows.Data;
using drateTro.Global;

namespace drateTro.ExtrasPages
{
    /// <summary>
    /// Interaktionslogik für PageExtrasZugriffLoginZusatzdaten.xaml
    /// </summary>
    /******************************************************************************/
    public partial class PageExtrasZugriffLoginZusatzdaten : MyExtrasPage, IMyPage
    {
        /****************************************************************************/
        private ModelExtrasZugriffLoginZusatzdaten _model;

        /****************************************************************************/
        public string TitleBezeichnungKey { get; set; }

        /****************************************************************************/
        public string PageTitle { get; set; }

        
        /****************************************************************************/
        public PageExtrasZugriffLoginZusatzdaten()
        {
            // ModelSetup
            _model = new ModelExtrasZugriffLoginZusatzdaten();
            // The model gets its parent page before InitializeComponent runs.
            _model.Parent = this;

            // Ableitung
            _extrasModel = _model;

            // Init
            InitializeComponent();

            // Bindings in the XAML resolve against the model once this is set.
            this.DataContext = _model;

            // Initiales Füllen
            CbBenachrichtigungLohn.ItemsSource = DataUserLoginZusatzdaten.TableBenachrichtigung;
            // Both item lists are static tables, so they are filled once in the constructor and
            // not reloaded on refresh.
            CbSprache.ItemsSource = MyGlobalEnums.TableSprache;

            // The data load waits for Loaded, because OnRefreshPage does nothing before then.
            this.Loaded += PageExtrasZugriffLoginZusatzdaten_Loaded;
        }

        
        /****************************************************************************/
        private void PageExtrasZugriffLoginZusatzdaten_Loaded(object sender, RoutedEventArgs e)
        {
            // Runs on every load, so each visit records one use.
            MyTracking.TrackFeature("Extras.ZugriffLoginZusatzdaten");

            // IsLoaded is true here, so this always reaches RefreshData.
            OnRefreshPage();
        }

        /****************************************************************************/
        public void OnRefreshPage()
        {
            if (this.IsLoaded)
            {
                // Only RefreshMain is used here.
                RefreshData(eAction.RefreshMain);
            }
        }

        /****************************************************************************/
        public void OnPageExit()
        {
            // Leaving the page writes the data through the model; in the other pages shown,
            // leaving the page does not save.
            _model.SaveAll();
        }
        
        /****************************************************************************/
        public override void CheckButtons()
        {
            // Defers entirely to the base class.
            base.CheckButtons();
        }
    }
}
