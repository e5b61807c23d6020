/*
 * Loads the Reisekosten Lohnart rows and the LuG Lohnart rows they can point to, lets the user
 * reassign one row, and exports or imports the whole set as a file. Work for a refresh is split by
 * action. BeginRefresh runs the server command and keeps the reply in _result. EndRefresh, called
 * with the same action, reads that reply into the bound tables or writes its Content to Dateiname.
 * LohnartWaehlen and Import call the server directly, and Import afterwards reloads the page
 * through Parent.
 */
using System;

namespace drateTro.LohnEinstellungenModel.Reisekosten
{
   public class ModelLohnEinstellungenReisekostenLohnarten : privoRo.Global.BindableBase
   {
      /// <summary>
      /// Target path for the Export action. It has to be set before EndRefresh runs with Export,
      /// because that step writes _result.Content to this path.
      /// </summary>
      public string Dateiname { get; set; }

      /// <summary>
      /// Rows offered in the LohnartWaehlen dialog, filled from the LohnLugLohnart part of the
      /// refresh reply.
      /// </summary>
      public Telerik.Windows.Data.RadObservableCollection<privoRo.Lohn.DataLohnLuGLohnart> TableLugLohnarten { get; set; }

      public Telerik.Windows.Data.RadObservableCollection<privoRo.Lohn.Reisekosten.DataReisekostenStammLohnart> TableLohnarten { get; set; }

      public LohnEinstellungenPages.PageLohnEinstellungenReisekostenLohnarten Parent { get; set; }

      private bool isEditEnabled;
      public bool IsEditEnabled
      {
         get { return isEditEnabled; }
         set { SetProperty(ref isEditEnabled, value); }
      }

      /// <summary>
      /// Reply shared between BeginRefresh and EndRefresh. Each Begin call overwrites it, so End
      /// always reads the reply of the most recent Begin call.
      /// </summary>
      private privoRo.Lohn.LohnResult _result;
      private Global.MyZugriffsrechte _zugriffsrechte;

      public ModelLohnEinstellungenReisekostenLohnarten()
      {
         _zugriffsrechte = new Global.MyZugriffsrechte();

         Dateiname = "";
         TableLohnarten = new Telerik.Windows.Data.RadObservableCollection<privoRo.Lohn.Reisekosten.DataReisekostenStammLohnart>();
         TableLugLohnarten = new Telerik.Windows.Data.RadObservableCollection<privoRo.Lohn.DataLohnLuGLohnart>();

         IsEditEnabled = true;
      }

      public void BeginRefresh(GlobalPages.MyPageBackgroundWorker.eAction action)
      {
         if (action == GlobalPages.MyPageBackgroundWorker.eAction.RefreshChildPage)
         {
            _result = null;
            privoRo.Lohn.LohnRequest request = new privoRo.Lohn.LohnRequest();
            request.MandantLfdNr = Session.MySession.AktMandant.MandantLfdNr;

            _result = WebApi.WebApiLohn.Execute(privoRo.Lohn.LohnRequestXamarin.eCommand.SelectAllReisekostenLohnarten, request);
            // Access rights are taken from the same reply that carries the rows.
            _zugriffsrechte.Init(_result);
         }

         if (action == GlobalPages.MyPageBackgroundWorker.eAction.Export)
         {
            privoRo.Lohn.LohnRequest request = new privoRo.Lohn.LohnRequest();
            _result = WebApi.WebApiLohn.Execute(privoRo.Lohn.LohnRequestXamarin.eCommand.ExportReisekostenLohnart, request);
         }
      }

      public void EndRefresh(GlobalPages.MyPageBackgroundWorker.eAction action)
      {
         if (action == GlobalPages.MyPageBackgroundWorker.eAction.RefreshChildPage)
         {
            // Both tables are emptied before filling, so a reply without rows leaves the page
            // empty rather than showing the previous rows.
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

         if (action == GlobalPages.MyPageBackgroundWorker.eAction.Export)
         {
            // Without content nothing is written and no message is shown.
            if (_result?.Content == null) { return; }

            try
            {
               // Write errors, such as an unusable path, are shown in the error dialog instead of
               // leaving the method.
               System.IO.File.WriteAllBytes(Dateiname, _result.Content);
               TelerikExtensions.MyRadWindow.AlertAsync("GlobalMessage-DatenGespeichert", false, null);
            }
            catch (Exception ex)
            {
               GlobalPages.DlgException.Fehler(Global.MyGlobal.GetTranslation("GlobalMessage-FehlerDatenSpeichern"), ex);
            }
         }
      }

      public void LohnartWaehlen(privoRo.Lohn.Reisekosten.DataReisekostenStammLohnart lohnart)
      {
         if (lohnart == null) { return; }

         // The dialog is handed the selectable rows and the row's current NummerLohnart. If
         // Auswahl comes back null, the row stays unchanged and nothing is sent.
         LohnEinstellungenPages.DlgLohnartAuswaehlenNeu dlg = new LohnEinstellungenPages.DlgLohnartAuswaehlenNeu(TableLugLohnarten, lohnart.NummerLohnart);
         dlg.Owner = System.Windows.Application.Current.MainWindow;
         dlg.ShowDialog();
         if (dlg.Auswahl == null) { return; }

         // The row is changed locally first and then sent whole as an update. The server reply is
         // not checked.
         lohnart.NummerLohnart = dlg.Auswahl.Nummer;
         lohnart.BezeichnungLohnart = dlg.Auswahl.BezeichnungDeutsch;

         privoRo.Lohn.LohnRequest request = new privoRo.Lohn.LohnRequest();
         request.ReisekostenStammLohnart = lohnart;
         WebApi.WebApiLohn.Execute(privoRo.Lohn.LohnRequestXamarin.eCommand.UpdateReisekostenLohnart, request);
      }

      public void Import(string dateiname)
      {
         privoRo.Lohn.LohnRequest request = new privoRo.Lohn.LohnRequest();
         try
         {
            // A read failure is reported and ends the import before the user is asked anything.
            request.Content = System.IO.File.ReadAllBytes(dateiname);
         }
         catch (Exception ex)
         {
            GlobalPages.DlgException.Fehler(Global.MyGlobal.GetTranslation("GlobalMessage-FehlerDatenLaden"), ex);
            return;
         }

         // The file content is sent only after the user confirms the overwrite. The page is then
         // reloaded so both tables show the imported data.
         if (!TelerikExtensions.MyRadWindow.Confirm("GlobalHeader-DatenUeberschreiben", false, null))
         {
            return;
         }

         WebApi.WebApiLohn.Execute(privoRo.Lohn.LohnRequestXamarin.eCommand.ImportReisekostenLohnart, request);
         Parent.ParentPage.RefreshData(GlobalPages.MyPageBackgroundWorker.eAction.RefreshChildPage);
      }

      public void OnPageExit()
      {
      }
   }
}
