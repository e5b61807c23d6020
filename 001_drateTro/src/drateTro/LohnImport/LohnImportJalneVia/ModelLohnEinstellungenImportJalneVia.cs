/*
 * Loads the client's import settings through the Web API when the child page is refreshed and
 * writes the JalneVia part back when the page is left. EndRefresh fetches all settings records,
 * keeps the first as ModelEinstellungen and copies its JalneVia part into AktEinstellungen, the
 * object the page edits. OnPageExit copies AktEinstellungen back into that record and sends the
 * whole record with an update command. It only writes after a refresh that found a record.
 */
using drateTro.GlobalPages;
using drateTro.Session;
using drateTro.WebApi;
using privoRo.Lohn;
using privoRo.Session;
using Telerik.Windows.Data;
using System;
using System.Linq;
using static drateTro.GlobalPages.MyPageBackgroundWorker;

namespace drateTro.LohnImport.LohnImportJalneVia
{
   /// <summary>
   /// Keeps the JalneVia import settings of the client: loaded on refresh, written back when the
   /// page is left.
   /// </summary>
   public class ModelLohnEinstellungenImportJalneVia
   {
      /// <summary>
      /// Both properties start non-null, so EndRefresh can clear or copy into AktEinstellungen on
      /// the first refresh.
      /// </summary>
      public ModelLohnEinstellungenImportJalneVia()
      {
         ModelEinstellungen = new DataLohnImportEinstellungen();
         AktEinstellungen = new DataLohnImportEinstellungen.DataImportJalneVia();
      }

      public void BeginRefresh(MyPageBackgroundWorker.eAction action)
      {
      }

      public void EndRefresh(MyPageBackgroundWorker.eAction action)
      {
         // Only a RefreshChildPage action loads data; any other action leaves both properties as
         // they are.
         if (action == MyPageBackgroundWorker.eAction.RefreshChildPage)
         {
            LohnResult result = SelectAllLohnImportEinstellungen();
            // No settings record on the server: the edit copy is reset, and ModelEinstellungen
            // is set to null so OnPageExit writes nothing.
            if ((result.LohnImportEinstellungen?.Count ?? 0) < 1)
            {
               ModelEinstellungen = null;
               AktEinstellungen.Clear();
               return;
            }

            // Only the first returned record is kept; further records are neither shown nor
            // written back.
            ModelEinstellungen = result.LohnImportEinstellungen[0];
            DataLohnImportEinstellungen einstellungen = ModelEinstellungen;
            if (einstellungen.ImportJalneVia == null)
            {
               AktEinstellungen.Clear();
               return;
            }
            
            // The AktEinstellungen reference itself is not replaced here; the loaded values are
            // copied into the existing object.
            AktEinstellungen.CopyFrom(einstellungen.ImportJalneVia);
         }
      }

      private LohnResult SelectAllLohnImportEinstellungen()
      {
         LohnRequest request = new LohnRequest();
         return (WebApiLohn.Execute(LohnRequestXamarin.eCommand.SelectAllLohnImportEinstellungen, request));
      }

      private void UpdateLohnimportEinstellungen(DataLohnImportEinstellungen data)
      {
         LohnRequest request = new LohnRequest();
         request.LohnImportEinstellungen = data;
         WebApiLohn.Execute(LohnRequestXamarin.eCommand.UpdateLohnImportEinstellungen, request);
      }

      public void OnPageExit()
      {
         if (ModelEinstellungen != null)
         {
            DataLohnImportEinstellungen einstellungen = ModelEinstellungen;
            // A record without JalneVia part gets one, so the copy has somewhere to go.
            if (einstellungen.ImportJalneVia == null)
               einstellungen.ImportJalneVia = new DataLohnImportEinstellungen.DataImportJalneVia();
            einstellungen.ImportJalneVia.CopyFrom(AktEinstellungen);

            // Sends the record loaded at refresh, with only its JalneVia part replaced by the
            // edited values.
            UpdateLohnimportEinstellungen(einstellungen);
         }
      }

      public DataLohnImportEinstellungen.DataImportJalneVia AktEinstellungen { get; set; }
      public DataLohnImportEinstellungen ModelEinstellungen { get; set; } = null;
      public PageLohnEinstellungenImportJalneVia Parent { get; set; }
   }
}
