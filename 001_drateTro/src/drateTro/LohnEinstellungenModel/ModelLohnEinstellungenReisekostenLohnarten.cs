/*
 * Backs the travel-cost wage-type settings page, where each travel-cost wage type can be given a
 * LuG wage type and the data can be exported to or imported from a file. BeginRefresh stores the
 * web API result in _result, and EndRefresh reads it. On RefreshChildPage it fills the wage-type
 * grid and the LuG list; on Export it writes the returned content to Dateiname. LohnartWaehlen and
 * Import send their changes to the server at once, and Import then reloads the page.
 */
using drateTro.GlobalPages;
using drateTro.Session;
using drateTro.TelerikExtensions;
using drateTro.WebApi;
using privoRo.Lohn;
using privoRo.Lohn.Reisekosten;
using Telerik.Windows.Data;
using System.IO;

namespace drateTro.LohnEinstellungenModel
{
    public class ModelLohnEinstellungenReisekostenLohnarten : privoRo.Global.BindableBase
    {

        /// <summary>
        /// Shared between BeginRefresh and EndRefresh for both actions, so EndRefresh must read it
        /// before another BeginRefresh replaces it; after an export it holds the export result.
        /// </summary>
        LohnResult _result = null;
        Global.MyZugriffsrechte _zugriffsrechte = null;

        public ModelLohnEinstellungenReisekostenLohnarten()
        {
            _zugriffsrechte = new Global.MyZugriffsrechte();
            Dateiname = "";
            TableLohnarten = new RadObservableCollection<DataReisekostenStammLohnart>();
            TableLugLohnarten = new RadObservableCollection<DataLohnLuGLohnart>();
            // Set here and not changed anywhere in this class.
            IsEditEnabled = true;
        }

        public void BeginRefresh(drateTro.GlobalPages.MyPageBackgroundWorker.eAction action)
        {
            if (action == MyPageBackgroundWorker.eAction.RefreshChildPage)
            {
                // Reset first so nothing from an earlier refresh or export survives if the request
                // throws.
                _result = null;
                LohnRequest requ = new LohnRequest();
                requ.MandantLfdNr = MySession.AktMandant.MandantLfdNr;
                _result = WebApi.WebApiLohn.Execute(
                    LohnRequestXamarin.eCommand.SelectAllReisekostenLohnarten,
                    requ);
                _zugriffsrechte.Init(_result);
            }
            // The export result replaces the refresh data in _result; EndRefresh takes only
            // Content from it.
            if (action == MyPageBackgroundWorker.eAction.Export)
            {
                LohnRequest requ = new LohnRequest();
                _result = WebApi.WebApiLohn.Execute(
                    LohnRequestXamarin.eCommand.ExportReisekostenLohnart,
                    requ);
            }
        }

        public void EndRefresh(drateTro.GlobalPages.MyPageBackgroundWorker.eAction action)
        {
            if (action == MyPageBackgroundWorker.eAction.RefreshChildPage)
            {
                TableLohnarten.Clear();
                TableLugLohnarten.Clear();
                if (_result?.ReisekostenStammLohnart != null)
                {
                    TableLohnarten.AddRange(_result.ReisekostenStammLohnart);
                }
                if (_result?.LohnLugLohnart != null)
                {
                    TableLugLohnarten.AddRange(_result.LohnLugLohnart);
                }
            }
            if (action == MyPageBackgroundWorker.eAction.Export)
            {
                // With no content, the export ends silently without a message.
                if (_result?.Content == null)
                {
                    return;
                }
                try
                {
                    // Dateiname must be set before the export; an empty or invalid path makes
                    // WriteAllBytes throw, and the error is caught and shown in a dialog.
                    System.IO.File.WriteAllBytes(Dateiname, _result.Content);
                    MyRadWindow.Alert("GlobalMessage-DatenGespeichert");
                }
                catch (System.Exception ex)
                {
                    DlgException.Fehler(
                        Global.MyGlobal.GetTranslation("GlobalMessage-FehlerDatenSpeichern"), ex);
                }
            }
        }

        /// <summary>
        /// Opens the wage-type picker on the LuG list, preset to the row's current number. On
        /// cancel nothing changes; otherwise the row takes the chosen number and German name and is
        /// sent as an update at once.
        /// </summary>
        public void LohnartWaehlen(DataReisekostenStammLohnart lohnart)
        {
            if (lohnart == null)
            {
                return;
            }
            LohnEinstellungenPages.DlgLohnartAuswaehlenNeu dlg = new LohnEinstellungenPages.DlgLohnartAuswaehlenNeu(
                TableLugLohnarten, lohnart.NummerLohnart);
            dlg.Owner = System.Windows.Application.Current.MainWindow;
            dlg.ShowDialog();
            if (dlg.Auswahl == null)
            {
                return;
            }
            lohnart.NummerLohnart = dlg.Auswahl.Nummer;
            lohnart.BezeichnungLohnart = dlg.Auswahl.BezeichnungDeutsch;
            LohnRequest requ = new LohnRequest();
            requ.ReisekostenStammLohnart = lohnart;
            WebApi.WebApiLohn.Execute(
                LohnRequestXamarin.eCommand.UpdateReisekostenLohnart,
                requ);
        }
        /// <summary>
        /// The file is read before asking, so a read failure stops with an error and no prompt.
        /// Only after confirmation are its bytes sent for import and the page reloaded.
        /// </summary>
        public void Import(string dateiname)
        {
            LohnRequest requ = new LohnRequest();
            try
            {
                requ.Content = System.IO.File.ReadAllBytes(dateiname);
            }
            catch (System.Exception ex)
            {
                DlgException.Fehler(
                    Global.MyGlobal.GetTranslation("GlobalMessage-FehlerDatenLaden"), ex);
                return;
            }
            if (!MyRadWindow.Confirm("GlobalHeader-DatenUeberschreiben"))
            {
                return;
            }
            WebApi.WebApiLohn.Execute(
                LohnRequestXamarin.eCommand.ImportReisekostenLohnart,
                requ);
            // Reloads from the server so the grid shows the imported data.
            Parent.ParentPage.RefreshData(MyPageBackgroundWorker.eAction.RefreshChildPage);
        }

        /// <summary>
        /// Nothing to save here, because LohnartWaehlen sends each change when it is made.
        /// </summary>
        public void OnPageExit()
        {
        }

        private bool isEditEnabled;
        public bool IsEditEnabled
        {
            get { return isEditEnabled; }
            set { SetProperty(ref isEditEnabled, value); }
        }

        /// <summary>
        /// Target path for Export; it starts empty.
        /// </summary>
        public string Dateiname { get; set; }

        public RadObservableCollection<DataLohnLuGLohnart> TableLugLohnarten { get; set; }
        public RadObservableCollection<DataReisekostenStammLohnart> TableLohnarten { get; set; }

        public drateTro.LohnEinstellungenPages.PageLohnEinstellungenReisekostenLohnarten Parent { get; set; }
    }
}
