/*
 * Loads the A1 overview for one calendar year from the payroll Web API into a table and keeps the
 * reply's raw content so it can be written to a file on export.
 */
using ReactiveUI.Primitives;
using ReactiveUI.Primitives.Signals;
using ReactiveUI;
using drateTro.Global;
using drateTro.GlobalPages;
using drateTro.TelerikExtensions;
using drateTro.WebApi;
using privoRo.Global;
using privoRo.Lohn;
using System;
using System.IO;
using Telerik.Windows.Data;
using privoRo.Lohn.Solratia;

namespace drateTro.LohnLohnarchivModel
{
   public class ModelLohnarchivStatusA1 : ModelLohnarchivStatusBase
   {
      private byte[] _content;
      public RadObservableCollection<DataUebersichtA1ZeileClient> TableA1Zeile { get; set; }


      public ModelLohnarchivStatusA1()
      {
         TableA1Zeile = new RadObservableCollection<DataUebersichtA1ZeileClient>();

         // The request covers the whole year: jahr 2023 gives 1 January 2023 to 31 December 2023.
         CommandSelect = ReactiveCommand.CreateFromObservable((int jahr) => Signal.Start(() =>
         {
            var request = new LohnRequest();
            request.DatumVon = new DateTime(jahr, 1, 1);
            request.DatumBis = new DateTime(jahr, 12, 31);
            return WebApiLohn.Execute(LohnRequestXamarin.eCommand.SelectLohnarchivUebersichtA1, request);
         }));

         // Results are applied on the main thread: access rights are set from the reply, table
         // rows replaced and content kept; a null reply passes null to both.
         CommandSelect.ObserveOn(RxSchedulers.MainThreadScheduler).Subscribe(result =>
         {
            MyZugriffsrechte.Init(result);
            Global.RadObservableCollectionExtension.Replace(TableA1Zeile, result?.UebersichtA1ZeileClient);
            _content = result?.Content;
         });

         CommandExport = ReactiveCommand.Create((string fileName) =>
         {
            // Export does nothing until a select has returned content, or when no file name is
            // given.
            if (_content == null || string.IsNullOrWhiteSpace(fileName))
            {
               return;
            }

            try
            {
               File.WriteAllBytes(fileName, _content);
               MyRadWindow.AlertAsync("GlobalMessage-DatenGespeichert");
            }
            catch (Exception ex)
            {
               DlgException.Fehler(Global.MyGlobal.GetTranslation("GlobalMessage-FehlerDatenSpeichern"), ex);
            }
         });
      }

      /// <summary>
      /// The constructor always sets CommandSelect, so no null check is used here.
      /// </summary>
      public override void Refresh(int jahr)
      {
         CommandSelect.Execute(jahr).Subscribe();
      }
   }
}
