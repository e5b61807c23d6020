/*
 * Code-behind of a search page: a grid of DataDmsDocumentKurzform rows from
 * ModelFibuVolltextsuche, plus a viewer that prints or copies the current document. Loaded hooks
 * the print and clipboard buttons and starts a refresh, and Unloaded unhooks them and hides them
 * again. Picking a row sets the model's current document and starts a document refresh in the
 * background, while a search click reloads the list. CheckButtons enables both buttons only for a
 * document with an identifier.
 */
using drateTro.FibuAuswertungenModel;
using drateTro.Global;
using drateTro.GlobalPages;
using privoRo.Dms;
using System;
using System.Windows;
using Telerik.Windows.Controls;

namespace drateTro.FibuAuswertungenPages
{
    /// <summary>
    /// Interaction logic for PageFibuVolltextsuche.xaml
    /// </summary>
    public partial class PageFibuVolltextsuche : MyFibuAuswertungenPage
    {
        #region Felder

        /// <summary>
        /// The model serves as background model and data context.
        /// </summary>
        private ModelFibuVolltextsuche _model;

        #endregion Felder

        public PageFibuVolltextsuche()
        {
            this._model = new ModelFibuVolltextsuche();
            base._backgroundModel = this._model;
            this.InitializeComponent();
            this._model.Parent = this;
            this.DataContext = this._model;
            this.GridDetails.ItemsSource = this._model.TableDetails;
            // The viewer is linked to the grid whose rows it shows.
            this.MyViewer.ParentGridView = this.GridDetails;
            this.Loaded += new RoutedEventHandler(PageFibuVolltextsuche_Loaded);
            // The toolbar handlers are added on each Loaded and removed on each Unloaded, so
            // repeated loads do not stack them.
            this.Unloaded += new RoutedEventHandler(PageFibuVolltextsuche_Unloaded);
        }

        #region Event-Handler

        private void PageFibuVolltextsuche_Loaded(object sender, RoutedEventArgs e)
        {
            MyTracking.TrackFeature("Fibu.Auswertung.Volltextsuche");
            this.ToolbarItems.BtnPrint.Visibility = Visibility.Visible;
            this.ToolbarItems.BtnClipboardCopy.Visibility = Visibility.Visible;
            this.ToolbarItems.BtnPrint.Click += new RoutedEventHandler(BtnPrint_Click);
            this.ToolbarItems.BtnClipboardCopy.Click += new RoutedEventHandler(BtnClipboardCopy_Click);
            this.OnRefreshPage();
        }

        private void PageFibuVolltextsuche_Unloaded(object sender, RoutedEventArgs e)
        {
            // A new delegate for the same method removes the earlier one, since delegates compare
            // by target and method.
            this.ToolbarItems.BtnPrint.Click -= new RoutedEventHandler(BtnPrint_Click);
            this.ToolbarItems.BtnClipboardCopy.Click -= new RoutedEventHandler(BtnClipboardCopy_Click);
            this.ToolbarItems.BtnPrint.Visibility = Visibility.Collapsed;
            this.ToolbarItems.BtnClipboardCopy.Visibility = Visibility.Collapsed;
        }

        #endregion Event-Handler

        /// <summary>
        /// Does nothing until the page is loaded.
        /// </summary>
        public void OnRefreshPage()
        {
            if (this.IsLoaded)
            {
                this.RefreshData(MyPageBackgroundWorker.eAction.RefreshAuswertungen);
            }
        }

        private void GridDetails_SelectionChanged(object sender, SelectionChangeEventArgs e)
        {
            // With several added rows, the last one wins. With none, AktRechnung keeps its old
            // value, but a document refresh still starts.
            foreach (object item in e.AddedItems)
            {
                // A row of any other type sets AktRechnung to null.
                this._model.AktRechnung = item as DataDmsDocumentKurzform;
            }
            this.RefreshData(MyPageBackgroundWorker.eAction.RefreshDocument);
        }

        /// <summary>
        /// A search click refreshes directly, without the IsLoaded check that OnRefreshPage makes.
        /// </summary>
        private void OnSearchClick(object sender, RoutedEventArgs e)
        {
            this.RefreshData(MyPageBackgroundWorker.eAction.RefreshAuswertungen);
        }

        private void BtnClipboardCopy_Click(object sender, RoutedEventArgs e)
        {
            this.MyViewer.SaveCurrentToClipboard();
        }

        private void BtnPrint_Click(object sender, RoutedEventArgs e)
        {
            this.MyViewer.PrintCurrentDocument();
        }

        public override void CheckButtons()
        {
            // Needs a current document with at least one non-empty Guid. For example, an empty Id
            // with a set ContentId still enables the buttons, while both empty disables them.
            this.ToolbarItems.BtnPrint.IsEnabled = this._model.AktRechnung != null && (this._model.AktRechnung.Id != Guid.Empty || this._model.AktRechnung.ContentId != Guid.Empty);
            this.ToolbarItems.BtnClipboardCopy.IsEnabled = this._model.AktRechnung != null && (this._model.AktRechnung.Id != Guid.Empty || this._model.AktRechnung.ContentId != Guid.Empty);
            base.CheckButtons();
        }

        #region Properties

        public string TitleBezeichnungKey { get; set; }

        #endregion Properties

        #region LanguagePack

        public string PageTitle
        {
            get;
            set;
        }
        #endregion
    }
}
