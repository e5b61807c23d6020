/*
 * Code-behind for the general travel-cost settings page, bound to
 * ModelLohnEinstellungenReisekostenAllgemein. On Loaded it records a feature-tracking event,
 * resets the parent page's toolbar, and shows and wires the Excel export button. OnPageExit
 * unwires and hides that button again. An export asks for a target file, stores the path on the
 * model, and starts the parent page's refresh with the Export action. BeginRefresh and EndRefresh
 * are forwarded to the model for any action.
 */
using drateTro.GlobalPages;
using drateTro.LohnEinstellungenModel.Reisekosten;
using System;
using System.Windows;
using System.Windows.Controls;

namespace drateTro.LohnEinstellungenPages
{
    /// <summary>
    /// Interaction logic for PageLohnEinstellungenReisekostenAllgemein.xaml
    /// </summary>
    public partial class PageLohnEinstellungenReisekostenAllgemein : MyPageEinstellungen
    {
        ModelLohnEinstellungenReisekostenAllgemein _model;

        public PageLohnEinstellungenReisekostenAllgemein()
        {
            _model = new ModelLohnEinstellungenReisekostenAllgemein();

            InitializeComponent();

            _model.Parent = this;

            DataContext = _model;

            Loaded += PageLohnEinstellungenReisekostenAllgemein_Loaded;
        }

        private void PageLohnEinstellungenReisekostenAllgemein_Loaded(object sender, RoutedEventArgs e)
        {
            // Tracking
            Global.MyTracking.TrackFeature("Lohn.Einstellungen.ReisekostenAllgemein");

            // Toolbar
            ParentPage.ToolbarItems.Reset();
            ParentPage.ToolbarItems.BtnExportExcel.Visibility = Visibility.Visible;
            ParentPage.ToolbarItems.BtnExportExcel.Click += BtnExportExcel_Click;
        }

        private void BtnExportExcel_Click(object sender, RoutedEventArgs e)
        {
            Microsoft.Win32.SaveFileDialog dlg = new Microsoft.Win32.SaveFileDialog();
            dlg.Filter = "Excel-Worksheet (*.xlsx)|*.xlsx";
            // The suggested name is the translated text for GlobalHeader-Reisekosten plus .xlsx,
            // placed in the user's documents folder.
            dlg.FileName = Global.MyGlobal.GetTranslation("GlobalHeader-Reisekosten") + ".xlsx";
            dlg.FilterIndex = 0;
            dlg.CreatePrompt = false;
            // With OverwritePrompt off, choosing an existing file asks for no confirmation.
            dlg.OverwritePrompt = false;
            dlg.CheckPathExists = true;
            dlg.DefaultExt = "xlsx";
            dlg.InitialDirectory = Environment.GetFolderPath(Environment.SpecialFolder.Personal);
            // ShowDialog returns a nullable bool, and only an explicit true starts the export;
            // cancel leaves the model untouched.
            if (dlg.ShowDialog() == true)
            {
                _model.Dateiname = dlg.FileName;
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

        public override void OnPageExit()
        {
            // Removing the handler undoes the subscription made in Loaded, so after leaving the
            // page the shared toolbar button no longer runs this page's export.
            ParentPage.ToolbarItems.BtnExportExcel.Click -= BtnExportExcel_Click;
            ParentPage.ToolbarItems.BtnExportExcel.Visibility = Visibility.Collapsed;
            _model.OnPageExit();
        }
    }
}
