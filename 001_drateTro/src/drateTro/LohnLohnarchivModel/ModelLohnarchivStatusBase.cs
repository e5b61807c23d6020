/*
 * Shared base for the archive status pages: holds lazily created access rights, a start date that
 * begins at the first of the current month, and select and export commands that derived models
 * create and that Refresh and Export run.
 */
using drateTro.Global;
using drateTro.LohnLohnarchivPages;
using privoRo.Global;
using privoRo.Lohn;
using ReactiveUI;
using ReactiveUI.Primitives;
using System;

namespace drateTro.LohnLohnarchivModel
{
   public class ModelLohnarchivStatusBase : ModelLohnarchivBase
   {
      /// <summary>
      /// Zugriffsrechte auf Aktualisieren, Ausdrucken, Speichern, ...
      /// </summary>
      private MyZugriffsrechte _zugriffsrechte;

      public PageLohnLohnarchivAufgabenUebersicht ParentPage;
      private DateTime _datumVon;

      public ModelLohnarchivStatusBase()
      {
         _zugriffsrechte = new MyZugriffsrechte();
         DatumVon = MyDateTimeExtensions.BeginOfMonth(DateTime.Now);
      }


      public override void OnPageExit()
      {
      }


      public DateTime DatumVon
      {
         get { return _datumVon; }
         set { SetProperty(ref _datumVon, value); }
      }


      /// <summary>
      /// Recreated on demand if the field is null.
      /// </summary>
      public MyZugriffsrechte MyZugriffsrechte
      {
         get
         {
            if (_zugriffsrechte == null) _zugriffsrechte = new MyZugriffsrechte();
            return _zugriffsrechte;
         }
      }

      public ReactiveCommand<int, LohnResult> CommandSelect { get; set; }

      public ReactiveCommand<string, RxVoid> CommandExport { get; set; }
      public string ExportFileName { get; private set; }

      /// <summary>
      /// Both methods skip silently while the derived model has not set its command; subscribing is
      /// what starts the execution.
      /// </summary>
      public virtual void Export(string exportFileName)
      {
         CommandExport?.Execute(exportFileName).Subscribe();
      }

      public virtual void Refresh(int jahr)
      {
         CommandSelect?.Execute(jahr).Subscribe();
      }
   }
}
