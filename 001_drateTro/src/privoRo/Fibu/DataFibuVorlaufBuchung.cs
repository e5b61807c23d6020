/*
 * Bindable record holding its own key, a parent key, an FkAblageFileLfdNr key, two Guids, a
 * barcode and a SelfDataBuchungssatz. Clear, which the constructor runs, sets numbers to 0, both
 * Guids to Guid.Empty and Barcode to "". A null source passed to CopyFrom has the same effect as
 * Clear.
 */
using System;
using privoRo.Global;

namespace privoRo.Fibu {
   public class DataFibuVorlaufBuchung : BindableBase {
      #region Datenmodell
      public void Clear() {
         DatevFibuVorlaufBuchungLfdNr = 0;
         FkDatevFibuVorlaufLfdNr = 0;
         FkAblageFileLfdNr = 0;
         DmsDocumentInfoId = Guid.Empty;
         Id = Guid.Empty;
         Barcode = "";
         // Buchungssatz is the only member whose empty state is null, so code that reads a cleared
         // or new record must check it before use.
         Buchungssatz = null;
      }

      public DataFibuVorlaufBuchung() {
         Clear();
      }

      /// <summary>
      /// Copies the seven values through their setters. No new SelfDataBuchungssatz is built here:
      /// Buchungssatz receives the source's value exactly as the source holds it.
      /// </summary>
      public void CopyFrom(DataFibuVorlaufBuchung source) {
         if (source == null) {
            Clear();
            return;
         }
         DatevFibuVorlaufBuchungLfdNr = source.DatevFibuVorlaufBuchungLfdNr;
         FkDatevFibuVorlaufLfdNr = source.FkDatevFibuVorlaufLfdNr;
         FkAblageFileLfdNr = source.FkAblageFileLfdNr;
         DmsDocumentInfoId = source.DmsDocumentInfoId;
         Id = source.Id;
         Barcode = source.Barcode;
         Buchungssatz = source.Buchungssatz;
      }
      #endregion

      #region Binding
      private int datevFibuVorlaufBuchungLfdNr;
      public int DatevFibuVorlaufBuchungLfdNr {
         get { return datevFibuVorlaufBuchungLfdNr; }
         set { SetProperty<int>(ref datevFibuVorlaufBuchungLfdNr, value); }
      }

      private int fkDatevFibuVorlaufLfdNr;
      public int FkDatevFibuVorlaufLfdNr {
         get { return fkDatevFibuVorlaufLfdNr; }
         set { SetProperty<int>(ref fkDatevFibuVorlaufLfdNr, value); }
      }

      private int fkAblageFileLfdNr;
      public int FkAblageFileLfdNr {
         get { return fkAblageFileLfdNr; }
         set { SetProperty<int>(ref fkAblageFileLfdNr, value); }
      }

      private Guid DMS_DocumentInfoId;
      public Guid DmsDocumentInfoId {
         get { return DMS_DocumentInfoId; }
         set { SetProperty<Guid>(ref DMS_DocumentInfoId, value); }
      }

      /// <summary>
      /// Id and DmsDocumentInfoId are separate Guids; both start as Guid.Empty and CopyFrom sets
      /// each from its own counterpart.
      /// </summary>
      private Guid id;
      public Guid Id {
         get { return id; }
         set { SetProperty<Guid>(ref id, value); }
      }

      private string barcode;
      public string Barcode {
         get { return barcode; }
         set { SetProperty<string>(ref barcode, value); }
      }

      private SelfDataBuchungssatz buchungssatz;
      public SelfDataBuchungssatz Buchungssatz {
         get { return buchungssatz; }
         set { SetProperty<SelfDataBuchungssatz>(ref buchungssatz, value); }
      }
      #endregion
   }
}
