/*
 * Code-behind for an onboarding page that shows employee master-data rows in a grid bound to the
 * model's TableMitarbeiter. Most user actions are passed straight to the model. The sync button is
 * enabled only while the selected cells include a row linked to a payroll employee that
 * IsMitarbeiterInGfosVorhanden does not yet mark as present. Finished edits in tagged columns
 * trigger a row update. The export handler stores the chosen file path on the model and then asks
 * the parent page to run an Export pass. The refresh and exit hooks go to the model.
 */
using drateTro.Global;
using drateTro.GlobalPages;
using drateTro.LohnEinstellungenModel.Onboarding;
using privoRo;
using privoRo.Lohn;
using privoRo.Lohn.Integrationen.Gfos;
using Microsoft.Win32;
using System;
using System.Windows;
using System.Windows.Controls;
using Telerik.Windows.Controls.GridView;

namespace drateTro.LohnEinstellungenPages.Onboarding
{
    /// <summary>
    /// Interaction logic for PageLohnEinstellungenOnboardingGfos.xaml
    /// </summary>
    public partial class PageLohnEinstellungenOnboardingGfos : MyPageEinstellungen
    {
        /// <summary>
        /// Holds the page's data and logic; created before InitializeComponent so the bindings find
        /// it once DataContext is set.
        /// </summary>
        private ModelLohnEinstellungenOnboardingGfos _model;

        public PageLohnEinstellungenOnboardingGfos()
        {
            _model = new ModelLohnEinstellungenOnboardingGfos();

            InitializeComponent();
            // Gives the model a back reference to the page.
            _model.Parent = this;
            DataContext = _model;
            GridMitarbeiter.ItemsSource = _model.TableMitarbeiter;

            // Stays disabled until a cell selection contains a row that qualifies.
            BtnSyncGfos.IsEnabled = false;

            this.Loaded += PageLohnEinstellungenOnboardingMandant_Loaded;
        }

        private void PageLohnEinstellungenOnboardingMandant_Loaded(object sender, RoutedEventArgs e)
        {
            // Records use of this feature each time the page is loaded.
            MyTracking.TrackFeature("Lohn.Einstellungen.Onboarding.Gfos");       
        }

        /// <summary>
        /// Checks every selected cell rather than just rows, so a row with several selected cells
        /// is checked more than once, which does not change the result.
        /// </summary>
        private void GridMitarbeiter_SelectedCellsChanged(object sender, GridViewSelectedCellsChangedEventArgs e)
        {
            // Becomes true when at least one selected row is linked (number 1 or more) and is not
            // yet marked as present.
            bool vorhanden = false;
            foreach (Telerik.Windows.Controls.GridViewCellInfo cell in GridMitarbeiter.SelectedCells)
            {
                DataGfosMitarbeiterStammdaten mit = cell.Item as DataGfosMitarbeiterStammdaten;
                if (mit != null)
                {
                    if (mit.FkInternetMandantLohnMitarbeiterLfdNr >= 1 && !mit.IsMitarbeiterInGfosVorhanden)
                    {
                        vorhanden = true;
                    }
                }
            }
            BtnSyncGfos.IsEnabled = vorhanden;
        }

        private void OnCellEditEnded(object sender, Telerik.Windows.Controls.GridViewCellEditEndedEventArgs e)
        {
            // The column's Tag names the edited field; columns without a string tag are ignored.
            string tag = (e.Cell as GridViewCell)?.Column?.Tag as string;
            if (tag != null)
            {
                DataGfosMitarbeiterStammdaten mit = e.Cell.DataContext as DataGfosMitarbeiterStammdaten;
                if (mit != null)
                {
                    // PersNr and Ausweis edits always update the row.
                    if (tag == "PersNr")
                    {
                        _model.UpdateZeile(mit);
                    }
                    if (tag == "Ausweis")
                    {
                        _model.UpdateZeile(mit);
                    }
                    // A Stichtag edit is stored only for rows not yet marked as present; for rows
                    // already present, the edit is not passed on.
                    if (tag == "Stichtag")
                    {
                        if (!mit.IsMitarbeiterInGfosVorhanden)
                        {
                            _model.UpdateZeile(mit);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Each combo-selection handler passes the event arguments to the model, which applies the
        /// chosen value.
        /// </summary>
        private void OnSelectOrgeinheitClick(object sender, SelectionChangedEventArgs e)
        {
            _model.SelectOrgeinheit(e);
        }

        private void OnSelectKalenderClick(object sender, SelectionChangedEventArgs e)
        {
            _model.SelectKalender(e);
        }

        private void OnSelectKopiervorlageClick(object sender, SelectionChangedEventArgs e)
        {
            _model.SelectKopiervorlage(e);
        }

        private void OnSelectZeitmodellClick(object sender, SelectionChangedEventArgs e)
        {
            _model.SelectZeitmodell(e);
        }

        private void OnSelectZeitgruppeClick(object sender, SelectionChangedEventArgs e)
        {
            _model.SelectZeitgruppe(e);
        }

        private void OnSelectAbteilung(object sender, SelectionChangedEventArgs e)
        {
            _model.SelectAbteilung(e);
        }
        private void OnSelectKostenstelle(object sender, SelectionChangedEventArgs e)
        {
            _model.SelectKostenstelle(e);
        }


        /// <summary>
        /// The model works out which rows to sync.
        /// </summary>
        private void OnSyncGfosClick(object sender, RoutedEventArgs e)
        {
            _model.SyncGfos();
        }

        private void OnnExportExcelClick(object sender, RoutedEventArgs e)
        {
            // With OverwritePrompt set to false, an existing file with the same name is replaced
            // without asking.
            SaveFileDialog dlg = new SaveFileDialog();
            dlg.Filter = "Excel-Worksheet (*.xlsx)|*.xlsx";
            dlg.FileName = MyGlobal.GetTranslation("GlobalHeader-GfosOnboarding") + ".xlsx";
            dlg.FilterIndex = 0;
            dlg.CreatePrompt = false;
            dlg.OverwritePrompt = false;
            dlg.CheckPathExists = true;
            dlg.DefaultExt = "xlsx";
            dlg.InitialDirectory = Environment.GetFolderPath(Environment.SpecialFolder.Personal);

            if (dlg.ShowDialog() == true)
            {
                // The chosen path is stored on the model before the parent page is asked to run
                // the Export action.
                _model.Dateiname = dlg.FileName;
                ParentPage.RefreshData(MyPageBackgroundWorker.eAction.Export);
            }
        }

        private void OnRefreshClick(object sender, RoutedEventArgs e)
        {
            // Reloads this child page through the parent page's background worker.
            ParentPage.RefreshData(MyPageBackgroundWorker.eAction.RefreshChildPage);
        }

        /// <summary>
        /// The background worker's refresh steps are handed to the model.
        /// </summary>
        public override void BeginRefresh(MyPageBackgroundWorker.eAction action)
        {
            _model.BeginRefresh(action);
        }
        public override void EndRefresh(MyPageBackgroundWorker.eAction action)
        {
            _model.EndRefresh(action);
        }

        /// <summary>
        /// Lets the model run its own exit handling when the page is left.
        /// </summary>
        public override void OnPageExit()
        {
            _model.OnPageExit();
        }


    }
}
