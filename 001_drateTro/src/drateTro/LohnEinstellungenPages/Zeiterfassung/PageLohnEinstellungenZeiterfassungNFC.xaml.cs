/*
 * Page that lists NFC tokens in a grid and edits the selected one through
 * ModelLohnEinstellungenZeiterfassungNfc. It also adds an Excel export button to the parent page's
 * toolbar. Moving the selection saves the token that was left before the new one is selected, and
 * that order keeps pending edits from being lost. The export button is subscribed when the page
 * loads and unsubscribed on OnPageExit.
 */
using drateTro.GlobalPages;
using Telerik.Windows.Controls;
using privoRo.Lohn.Zeiterfassung;
using drateTro.LohnEinstellungenModel.Zeiterfassung;


namespace drateTro.LohnEinstellungenPages.Zeiterfassung
{
    /// <summary>
    /// Interaktionslogik für PageLohnEinstellungenZeiterfassungNFC.xaml
    /// </summary>
    public partial class PageLohnEinstellungenZeiterfassungNFC : MyPageEinstellungen
    {
        public PageLohnEinstellungenZeiterfassungNFC()
        {
            _model = new ModelLohnEinstellungenZeiterfassungNfc();
            InitializeComponent();

            _model.Parent = this;
            DataContext = _model;
            // The grid shows the model's token collection itself, and the type combo box gets the
            // static TableArtNfcToken list.
            GridNFCToken.ItemsSource = _model.TableZeiterfassungStammNfcToken;
            CbArtNfcToken.ItemsSource = DataZeiterfassungStammNfcToken.TableArtNfcToken;

            this.Loaded += PageLohnEinstellungenZeiterfassungNFC_Loaded;
        }

        void PageLohnEinstellungenZeiterfassungNFC_Loaded(object sender, System.Windows.RoutedEventArgs e)
        {
            ParentPage.ToolbarItems.BtnExportExcel.Visibility = System.Windows.Visibility.Visible;
            // The toolbar belongs to ParentPage, so the handler is attached only once the page has
            // loaded.
            ParentPage.ToolbarItems.BtnExportExcel.Click += BtnExportExcel_Click;
        }

        void BtnExportExcel_Click(object sender, System.Windows.RoutedEventArgs e)
        {
            Microsoft.Win32.SaveFileDialog dialog = new Microsoft.Win32.SaveFileDialog();
            dialog.Filter = "Excel-Worksheet (*.xlsx)|*.xlsx";
            // The suggested file name is the translated header text plus ".xlsx".
            dialog.FileName = Global.MyGlobal.GetTranslation("GlobalHeader-NFCToken") + ".xlsx";
            dialog.FilterIndex = 0;
            dialog.CreatePrompt = false;
            // With OverwritePrompt off, choosing an existing file asks for no confirmation.
            dialog.OverwritePrompt = false;
            dialog.CheckPathExists = true;
            dialog.DefaultExt = "xlsx";
            // The dialog starts in the user's Personal folder.
            dialog.InitialDirectory = System.Environment.GetFolderPath(System.Environment.SpecialFolder.Personal);
            if (dialog.ShowDialog() == true)
            {
                // The model exports only when the user confirms a file name; cancelling does
                // nothing.
                _model.ExportExcel(dialog.FileName);
            }
        }

        void GridNFCToken_SelectionChanged(object sender, SelectionChangeEventArgs e)
        {
            // Tokens leaving the selection are saved first, and only then is the new token
            // selected, so the old token's edits are stored before the model moves on.
            foreach (DataZeiterfassungStammNfcToken nfcToken in e.RemovedItems)
            {
                _model.SaveNFCToken(nfcToken);
            }
            foreach (DataZeiterfassungStammNfcToken nfcToken in e.AddedItems)
            {
                _model.SelectNFCToken(nfcToken);
            }
        }

        void OnClickNewNFCToken(object sender, System.Windows.RoutedEventArgs e)
        {
            _model?.NewNFCToken();
        }

        private void OnClickRemoveNFCToken(object sender, System.Windows.Controls.SelectionChangedEventArgs e)
        {
            // Only the first entry in AddedItems is removed.
            if (e.AddedItems.Count > 0)
            {
                DataZeiterfassungStammNfcToken nfcToken = e.AddedItems[0] as DataZeiterfassungStammNfcToken;
                if (nfcToken != null)
                {
                    _model?.RemoveNFCToken(nfcToken);
                }
            }
        }

        #region MyPageBackgroundWorker

        public override void BeginRefresh(MyPageBackgroundWorker.eAction action)
        {
            this._model.BeginRefresh(action);
        }

        public override void EndRefresh(MyPageBackgroundWorker.eAction action)
        {
            this._model.EndRefresh(action);
        }

        public override void OnPageExit()
        {
            // Unsubscribing here matches the subscription made in Loaded, so the shared toolbar
            // button does not keep calling this page.
            ParentPage.ToolbarItems.BtnExportExcel.Click -= BtnExportExcel_Click;
            ParentPage.ToolbarItems.BtnExportExcel.Visibility = System.Windows.Visibility.Collapsed;
            this._model.OnPageExit();
        }
        #endregion

        #region MyNotifyPropertyChanged
        ModelLohnEinstellungenZeiterfassungNfc _model;
        #endregion


    }
}
