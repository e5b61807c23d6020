/*
 * Model for the special flat-rate page whose only active behaviour is OnExport. OnExport opens a
 * save dialog preset for an Excel workbook: an .xlsx filter, a translated default file name and
 * the user's personal folder as the start directory. Refresh, button and page-exit hooks accept
 * the page's calls and do nothing.
 */
using drateTro.Global;
using drateTro.GlobalPages;
using drateTro.LohnEinstellungenPages.Reisekosten;
using privoRo.Lohn;
using privoRo.Global;
using privoRo.Lohn.Reisekosten;
using Telerik.Windows.Data;
using MyGlobal = drateTro.Global.MyGlobal;

namespace drateTro.LohnEinstellungenModel.Reisekosten
{
    public class ModelLohnEinstellungenReisekostenSonderpauschalen : BindableBase
    {
        private MyZugriffsrechte _zugriffsrechte = null!;

        public PageLohnEinstellungenReisekostenSonderpauschalen Parent { get; set; } = null!;

        public ModelLohnEinstellungenReisekostenSonderpauschalen()
        {
            _zugriffsrechte = new MyZugriffsrechte();
        }

        public void BeginRefresh(MyPageBackgroundWorker.eAction action)
        {
        }

        public void EndRefresh(MyPageBackgroundWorker.eAction action)
        {

        }

        public void OnExport()
        {
            Microsoft.Win32.SaveFileDialog saveFileDialog = new Microsoft.Win32.SaveFileDialog
            {
                Filter        = "Excel-Worksheet (*.xlsx)|*.xlsx",
                FileName      = MyGlobal.GetTranslation("GlobalHeader-Sonderpauschalen") + ".xlsx",
                FilterIndex   = 0,
                CreatePrompt  = false,
                OverwritePrompt = false,
                CheckPathExists = true,
                DefaultExt    = "xlsx",
                InitialDirectory = System.Environment.GetFolderPath(System.Environment.SpecialFolder.Personal),
            };
            bool? resultSave = saveFileDialog.ShowDialog();
            // Cancelling the dialog returns false, which ends the method.
            if (resultSave == false) return;
        }

        public void CheckButtons()
        {
        }

        public void OnPageExit()
        {
        }
    }

}
