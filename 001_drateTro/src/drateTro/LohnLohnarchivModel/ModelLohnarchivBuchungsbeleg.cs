/*
 * Fetches the SelectFibuLohnBuchungsvorlauf result for the month of the row selected on the main
 * model and lets the user save its file bytes to disk. BeginRefresh stores the response in
 * _result, and OnSave later writes its Content, taking the file filter and suggested name from the
 * same response.
 */
using drateTro.Global;
using drateTro.GlobalPages;
using drateTro.TelerikExtensions;
using drateTro.WebApi;
using privoRo.Global;
using MyGlobal = drateTro.Global.MyGlobal;
using privoRo.Lohn;
using Microsoft.Win32;
using System;
using System.IO;

namespace drateTro.LohnLohnarchivModel
{
    public class ModelLohnarchivBuchungsbeleg : ModelLohnarchivBase
    {
        private LohnResult _result;
        private MyZugriffsrechte _zugriffsrechte;
        public LohnLohnarchivPages.PageLohnLohnarchivBuchungsbeleg ParentPage;

        public ModelLohnarchivBuchungsbeleg()
        {
            _zugriffsrechte = new MyZugriffsrechte();
        }

        public override void BeginRefresh()
        {
            _result = null;
            // Without a selected row there is nothing to load and _result stays null, which makes
            // OnSave do nothing.
            if (this.ParentPage?.MainModel?.AktZeile == null)
                return;

            int jahrmonat = this.ParentPage.MainModel.AktZeile.JahrMonat;
            // JahrMonat is read as yyyymm: 202403 gives year 2024, month 3, so 2024-03-01; values
            // outside 200000 to 299900 fall back to DateTime.MinValue.
            var datum = jahrmonat >= 200000 && jahrmonat <= 299900 ? new DateTime(jahrmonat / 100, jahrmonat % 100, 1) : DateTime.MinValue;
            if (this.BackgroundAction == MyBackgroundWorkerPage.eAction.RefreshChildPage)
            {
                // The request spans the month of that date, from BeginOfMonth to EndOfMonth.
                LohnRequest request = new LohnRequest()
                {
                    DatumVon = datum.BeginOfMonth(),
                    DatumBis = datum.EndOfMonth()
                };

                _result = WebApiLohn.Execute(LohnRequestXamarin.eCommand.SelectFibuLohnBuchungsvorlauf, request);
                _zugriffsrechte.Init(_result);
            }
        }
        public override void EndRefresh()
        {
        }

        public override void OnSave()
        {
            // Saving needs the file bytes from the last refresh.
            if (_result?.Content == null)
                return;

            try
            {
                var dlg = new SaveFileDialog();
                {
                    // The filter string and suggested file name come from the server, and the
                    // default extension is taken from that name.
                    dlg.Filter = _result.WertString01;
                    dlg.FileName = _result.WertString02;
                    dlg.FilterIndex = 0;
                    dlg.CreatePrompt = false;
                    dlg.OverwritePrompt = false;
                    dlg.CheckPathExists = true;
                    dlg.DefaultExt = Path.GetExtension(_result.WertString02);
                    // The dialog starts in the user's Personal folder.
                    dlg.InitialDirectory = System.Environment.GetFolderPath(System.Environment.SpecialFolder.Personal);
                }

                if (dlg.ShowDialog() == true)
                {
                    // The bytes are written unchanged; with OverwritePrompt off, an existing file
                    // is replaced without asking.
                    File.WriteAllBytes(dlg.FileName, _result.Content);
                    MyRadWindow.AlertAsync("GlobalMessage-DatenGespeichert");
                }
            }
            catch (Exception ex)
            {
                // Errors from the dialog or the write are shown to the user instead of
                // propagating.
                DlgException.Fehler(MyGlobal.GetTranslation("GlobalMessage-FehlerDatenSpeichern"), ex);
            }
        }

        public override void OnPageExit()
        { }
    }
}
