/*
 * Loads the colour palettes from the web API in two ordered steps: BeginRefresh keeps the result
 * in _result, and EndRefresh copies it into TablePaletten. A new palette is inserted on the server
 * at once and shown only if a number came back. Selecting a palette reloads its full record in
 * place. Saving applies only to stored palettes and runs on page exit for the grid's selection.
 * Deletion asks for confirmation, then has the parent page refresh the table.
 */
using drateTro.Global;
using drateTro.GlobalPages;
using drateTro.LohnEinstellungenPages;
using drateTro.TelerikExtensions;
using drateTro.WebApi;
using privoRo.Global;
using privoRo.Lohn;
using Telerik.Windows.Data;

namespace drateTro.LohnEinstellungenModel
{
    public class ModelLohnEinstellungenFarbePalette : BindableBase
    {
        public ModelLohnEinstellungenFarbePalette()
        {
            _zugriffsrechte = new MyZugriffsrechte();

            TablePaletten = new RadObservableCollection<DataBridalorFarbePalette>();
        }

        public void BeginRefresh(MyPageBackgroundWorker.eAction action)
        {
            _result = null;

            if (action == MyPageBackgroundWorker.eAction.RefreshChildPage)
            {
                LohnRequest request = new LohnRequest();
                request.MandantLfdNr = Session.MySession.AktMandant.MandantLfdNr;
                // The palettes are requested for the current Mandant's MandantLfdNr.
                _result = WebApiLohn.Execute(LohnRequestXamarin.eCommand.SelectAllEinstellungenBridalorFarbePalette, request);

                // Access rights come from the same result and are set even when it is null.
                _zugriffsrechte.Init(_result);
            }
        }

        public void EndRefresh(MyPageBackgroundWorker.eAction action)
        {
            if (action == MyPageBackgroundWorker.eAction.RefreshChildPage)
            {
                // Copies only when the action is RefreshChildPage; any other action leaves the
                // table as it was.
                TablePaletten.Replace(_result?.BridalorFarbePalette);
            }
        }

        public void NewPalette()
        {
            DataBridalorFarbePalette newPalette = new DataBridalorFarbePalette();

            LohnRequest request = new LohnRequest();
            request.BridalorFarbePalette = newPalette;

            LohnResult lohnResult = WebApiLohn.Execute(LohnRequestXamarin.eCommand.InsertEinstellungenBridalorFarbePalette, request);
            // The server's answer is copied into the local instance, so the instance carries the
            // assigned number if the insert worked.
            newPalette.CopyFrom(lohnResult?.BridalorFarbePalette);

            // A LfdNr still below 1 means no stored palette came back, so nothing is added or
            // selected.
            if (newPalette.BridalorFarbePaletteLfdNr < 1)
            {
                return;
            }

            TablePaletten.Add(newPalette);
            // Selecting the new row in the grid makes it the record that OnPageExit saves.
            Parent.GridPaletten.SelectedItem = newPalette;
        }

        public void SelectPalette(DataBridalorFarbePalette palette)
        {
            LohnRequest request = new LohnRequest();
            request.BridalorFarbePalette = palette;

            LohnResult lohnResult = WebApiLohn.Execute(LohnRequestXamarin.eCommand.SelectEinstellungenBridalorFarbePalette, request);

            // Refreshes the same instance the grid holds, so the row updates without being
            // replaced.
            palette.CopyFrom(lohnResult?.BridalorFarbePalette);

            CheckButtons();
        }

        public void SavePalette(DataBridalorFarbePalette palette)
        {
            // Unstored palettes (LfdNr below 1) are never sent as updates.
            if (palette == null || palette.BridalorFarbePaletteLfdNr < 1)
            {
                return;
            }

            LohnRequest request = new LohnRequest();
            request.BridalorFarbePalette = palette;

            WebApiLohn.Execute(LohnRequestXamarin.eCommand.UpdateEinstellungenBridalorFarbePalette, request);
        }

        public void DeletePalette(DataBridalorFarbePalette palette)
        {
            if (palette == null || !TelerikExtensions.MyRadWindow.Confirm("GlobalHeader-FarbpaletteLoeschen"))
            {
                return;
            }

            LohnRequest request = new LohnRequest();
            request.BridalorFarbePalette = palette;

            WebApiLohn.Execute(LohnRequestXamarin.eCommand.RemoveEinstellungenBridalorFarbePalette, request);

            // The deleted palette is not removed locally; the parent page reloads the whole table.
            Parent.ParentPage.RefreshData(MyPageBackgroundWorker.eAction.RefreshChildPage);
        }

        public void CheckButtons()
        {
        }

        public void OnPageExit()
        {
            // Sends the grid's current selection as an update; a null selection is skipped by
            // SavePalette.
            SavePalette(Parent.GridPaletten.SelectedItem as DataBridalorFarbePalette);
        }


        #region Privat

        private MyZugriffsrechte _zugriffsrechte;
        private LohnResult _result;

        public RadObservableCollection<DataBridalorFarbePalette> TablePaletten { get; set; }

        public PageLohnEinstellungenFarbePalette Parent { get; set; }

        #endregion
    }
}
