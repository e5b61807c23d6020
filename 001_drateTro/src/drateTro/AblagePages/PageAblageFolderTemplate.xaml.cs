/*
 * Lets the user maintain folder templates in an editable grid bound to the model's template table,
 * with area and type picked from two shared lookup tables. A row is written back through Update
 * when the selection leaves it, and the row still selected is written when the page unloads.
 * Loading the page records a usage feature and reinitialises the model.
 */
using System.Windows;
using drateTro.AblageModel;
using drateTro.Global;
using drateTro.GlobalPages;
using drateTro.TelerikExtensions;
using privoRo.Ablage;
using Telerik.Windows.Controls;
using Telerik.Windows.Controls.GridView;

namespace drateTro.AblagePages
{
    public partial class PageAblageFolderTemplate : IMyPage
    {
        private ModelAblageFolderTemplate _model;
        
        public PageAblageFolderTemplate()
        {
            _model = new ModelAblageFolderTemplate();

            InitializeComponent();
            DataContext = _model;

            GridOrdnerTemplate.ItemsSource = _model.AblageFolderTemplate.Table;

            // die ComboBox der Bereiche und Typen
            CbBereich.ItemsSource = DataAblageFolder.TableFolderBereich;
            CbTyp.ItemsSource = DataAblageFolder.TableFolderType;

            // die ComboBox im Grid
            var gridComboBoxBereich = GridOrdnerTemplate.Columns[1] as GridViewComboBoxColumn;
            // Columns 1 and 2 are taken to be the area and type combo columns; if either is not a
            // GridViewComboBoxColumn the as-cast yields null and that column gets no item source.
            var gridComboBoxType = GridOrdnerTemplate.Columns[2] as GridViewComboBoxColumn;
            if (null != gridComboBoxBereich) gridComboBoxBereich.ItemsSource = DataAblageFolder.TableFolderBereich;
            if (null != gridComboBoxType) gridComboBoxType.ItemsSource = DataAblageFolder.TableFolderType;

            //**
            // Events
            //**
            Loaded += PageAblageFolderTemplate_Loaded;
            // Unloaded saves the row that is still selected, since no selection change fires for
            // it when the page goes away.
            Unloaded += PageAblageFolderTemplate_Unloaded;
        }

        private void PageAblageFolderTemplate_Loaded(object sender, RoutedEventArgs e)
        {
            MyTracking.TrackFeature("Ablage.Stammdaten.FolderTemplates");

            //**
            // die Seite aktualisieren und die Daten vorbereiten
            //**
            OnRefreshPage();
        }

        private void PageAblageFolderTemplate_Unloaded(object sender, RoutedEventArgs e)
        {
            _model.AblageFolderTemplate.Update(GridOrdnerTemplate.SelectedItem, false);
        }

        public void OnRefreshPage()
        {
            // Calls made before the page is loaded do nothing; Loaded calls this again once
            // IsLoaded is true, and only then is the model initialised.
            if (IsLoaded)
            {
                _model.Init();
            }
        }

        private void GridOrdnerTemplate_SelectionChanged(object sender, Telerik.Windows.Controls.SelectionChangeEventArgs e)
        {
            // Rows losing selection are written back first, then newly selected rows are reloaded
            // through RefreshRow.
            foreach (var obj in e.RemovedItems)
            {
                _model.AblageFolderTemplate.Update(obj, false);
            }
            foreach (var obj in e.AddedItems)
            {
                _model.AblageFolderTemplate.RefreshRow(obj);
            }
        }


        private void OnClickNewTemplate(object sender, RoutedEventArgs e)
        {
            // Selecting the new row raises SelectionChanged, which saves the previously selected
            // row and refreshes the new one.
            GridOrdnerTemplate.SelectedItem = _model.AblageFolderTemplate.Add(0);
        }

        private void OnClickRemoveTemplate(object sender, System.Windows.Controls.SelectionChangedEventArgs e)
        {
            // Each newly selected item of the triggering control is one removal request with its
            // own confirmation; declining leaves that template in place.
            foreach (var obj in e.AddedItems)
            {
                if (MyRadWindow.Confirm("GlobalHeader-FolderTemplateLoeschen", false, null))
                {
                    _model.AblageFolderTemplate.Remove(obj);
                }
            }
        }



        #region IMyPage implementation
        public void OnPageExit()
        {
        }

        public MyToolbarItems ToolbarItems { get; set; }
        public string TitleBezeichnungKey { get; set; }
        public string PageTitle { get; set; }
        #endregion
    }
}
