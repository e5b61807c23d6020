/*
 * Employee group settings page. Two grids show the model's selected and unselected employees, and
 * selection events move entries by calling the model. While the page is shown, it borrows the
 * parent page's Excel export button: the click is hooked on load, then unhooked and hidden on
 * exit. An export asks for a file name, stores it on the model and then starts the Export action
 * through the parent page. The page's BeginRefresh and EndRefresh overrides pass such actions on
 * to the model.
 */
using drateTro.Global;
using drateTro.GlobalPages;
using drateTro.LohnEinstellungenModel;
using privoRo.Lohn;
using Microsoft.Win32;
using System;
using Telerik.Windows.Controls;

namespace drateTro.LohnEinstellungenPages
{
    public partial class PageLohnEinstellungenMitarbeitergruppen : MyPageEinstellungen
    {
        /// <summary>
        /// Kept as a private property rather than a field; it is set only in the constructor.
        /// </summary>
        private ModelLohnEinstellungenMitarbeitergruppen _model { get; set; }

        public PageLohnEinstellungenMitarbeitergruppen()
        {
            _model = new ModelLohnEinstellungenMitarbeitergruppen();

            InitializeComponent();

            this.DataContext = _model;
            _model.Parent = this;
            GridSelected.ItemsSource = _model.TableMitarbeiterSelected;
            GridNotSelected.ItemsSource = _model.TableMitarbeiterNotSelected;

            Loaded += PageLohnEinstellungenMitarbeitergruppen_Loaded;
        }

        /// <summary>
        /// The toolbar is shared with other sub-pages, so Reset clears what they left before the
        /// export button is shown and wired.
        /// </summary>
        private void PageLohnEinstellungenMitarbeitergruppen_Loaded(object sender, System.Windows.RoutedEventArgs e)
        {
            MyTracking.TrackFeature("Lohn.Einstellungen.Mitarbeitergruppen");

            ParentPage.ToolbarItems.Reset();
            ParentPage.ToolbarItems.BtnExportExcel.Visibility = System.Windows.Visibility.Visible;
            ParentPage.ToolbarItems.BtnExportExcel.Click += BtnExportExcel_Click;
        }

        // XAML Button Click
        private void OnMitarbeitergruppeClick(object sender, System.Windows.RoutedEventArgs e)
        {
            _model.OnMitarbeitergruppe();
        }

        /// <summary>
        /// Every item newly added to the sender's selection is passed to SelectMitarbeiter, and
        /// removed items are ignored.
        /// </summary>
        private void OnSelectMitarbeiterClick(object sender, System.Windows.Controls.SelectionChangedEventArgs e)
        {
            foreach (DataLohnBridalorMitarbeitergruppeMitarbeiter mitarbeiter in e.AddedItems)
            {
                _model.SelectMitarbeiter(mitarbeiter);
            }
        }

        /// <summary>
        /// Mirror of selecting: each added item goes to UnSelectMitarbeiter.
        /// </summary>
        private void OnUnselectMitarbeiterClick(object sender, System.Windows.Controls.SelectionChangedEventArgs e)
        {
            foreach (DataLohnBridalorMitarbeitergruppeMitarbeiter mitarbeiter in e.AddedItems)
            {
                _model.UnSelectMitarbeiter(mitarbeiter);
            }
        }

        // XAML Click Event
        private void OnAusgeschiedenClick(object sender, System.Windows.RoutedEventArgs e)
        {
            // Nothing is filtered here. The parent page reruns its RefreshDetails action so the
            // data is reloaded with the current bound settings.
            ParentPage.RefreshData(MyPageBackgroundWorker.eAction.RefreshDetails);
        }

        /// <summary>
        /// The suggested file name is the translated header plus .xlsx, and the dialog starts in
        /// the user's Documents folder. OverwritePrompt is off, so picking an existing file asks
        /// for no confirmation. The name is stored on the model before the Export action starts,
        /// and cancelling the dialog starts nothing.
        /// </summary>
        private void BtnExportExcel_Click(object sender, System.Windows.RoutedEventArgs e)
        {
            SaveFileDialog SaveFileDialog = new SaveFileDialog();
            SaveFileDialog.Filter = "Excel-Worksheet (*.xlsx)|*.xlsx";
            SaveFileDialog.FileName = Global.MyGlobal.GetTranslation("GlobalHeader-Mitarbeitergruppen") + ".xlsx";
            SaveFileDialog.FilterIndex = 0;
            SaveFileDialog.CreatePrompt = false;
            SaveFileDialog.OverwritePrompt = false;
            SaveFileDialog.CheckPathExists = true;
            SaveFileDialog.DefaultExt = "xlsx";
            SaveFileDialog.InitialDirectory = Environment.GetFolderPath(Environment.SpecialFolder.Personal);
            if (SaveFileDialog.ShowDialog() == true)
            {
                _model.Dateiname = SaveFileDialog.FileName;
                ParentPage.RefreshData(MyPageBackgroundWorker.eAction.Export);
            }
        }

        public override void BeginRefresh(MyPageBackgroundWorker.eAction action)
        {
            _model.BeginRefresh(action);
        }

        public override void EndRefresh(MyPageBackgroundWorker.eAction action)
        {
            _model.EndRefresh(action);
        }

        /// <summary>
        /// Undoes what the Loaded handler set up, so the next sub-page gets the toolbar button
        /// without this page's handler still attached.
        /// </summary>
        public override void OnPageExit()
        {
            ParentPage.ToolbarItems.BtnExportExcel.Click -= BtnExportExcel_Click;
            ParentPage.ToolbarItems.BtnExportExcel.Visibility = System.Windows.Visibility.Collapsed;
            _model.OnPageExit();
        }
    }
}
