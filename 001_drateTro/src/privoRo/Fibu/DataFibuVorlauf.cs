/*
 * Bindable header record made of its own key, two foreign keys, a date range, a kind with a text,
 * a document link style, creation and export dates, a description, a file name and a version.
 * Clear puts every field into its empty state, and the constructor relies on it. CopyFrom copies
 * field by field through the setters and treats a null source as a request to clear. Two nested
 * enums describe the kind and the link style, and TableArt offers the kinds as drop-down entries.
 * Unlike DataFibuKontenueberleitungZeile, it has no snapshot and no change tracking.
 */
using System;
using System.Collections.ObjectModel;
using privoRo.Global;

namespace privoRo.Fibu {
   public class DataFibuVorlauf : Global.BindableBase {
      #region Datenmodell
      /// <summary>
      /// DateTime is a value type and cannot be null, so DateTime.MinValue serves as the empty
      /// state for all five dates. An empty record therefore has DatumVon equal to DatumBis, both
      /// MinValue, rather than no range at all. Version starts at 700, not 0.
      /// </summary>
      public void Clear() {
         DatevFibuVorlaufLfdNr = 0;
         FkMandantLfdNr = 0;
         FkLohnMonatsdatenVorerfassungLohnVorlaufLfdNr = 0;
         DatumVon = DateTime.MinValue;
         DatumBis = DateTime.MinValue;
         ArtVorlauf = eArtVorlauf.Unbekannt;
         ArtVorlaufText = "";
         Belegverknuepfung = eBelegverknuepfung.Keine;
         DatumAngelegt = DateTime.MinValue;
         DatumExportiert = DateTime.MinValue;
         DatumExportiertBelege = DateTime.MinValue;
         Beschreibung = "";
         Dateiname = "";
         Version = 700;
      }


      public DataFibuVorlauf() {
         Clear();
      }

      /// <summary>
      /// A null source does not throw; it resets this record to the Clear state, Version 700
      /// included. Each value goes through its setter, so only fields that actually differ are
      /// reported as changed.
      /// </summary>
      public void CopyFrom(DataFibuVorlauf source) {
         if (source == null) {
            Clear();
            return;
         }

         DatevFibuVorlaufLfdNr = source.DatevFibuVorlaufLfdNr;
         FkMandantLfdNr = source.FkMandantLfdNr;
         FkLohnMonatsdatenVorerfassungLohnVorlaufLfdNr = source.FkLohnMonatsdatenVorerfassungLohnVorlaufLfdNr;
         DatumVon = source.DatumVon;
         DatumBis = source.DatumBis;
         ArtVorlauf = source.ArtVorlauf;
         ArtVorlaufText = source.ArtVorlaufText;
         Belegverknuepfung = source.Belegverknuepfung;
         DatumAngelegt = source.DatumAngelegt;
         DatumExportiert = source.DatumExportiert;
         DatumExportiertBelege = source.DatumExportiertBelege;
         Beschreibung = source.Beschreibung;
         Dateiname = source.Dateiname;
         Version = source.Version;
      }
      #endregion

      #region Binding
      private int datevFibuVorlaufLfdNr;
      public int DatevFibuVorlaufLfdNr {
         get { return datevFibuVorlaufLfdNr; }
         set { SetProperty<int>(ref datevFibuVorlaufLfdNr, value); }
      }

      private DateTime datumVon;
      public DateTime DatumVon {
         get { return datumVon; }
         set { SetProperty<DateTime>(ref datumVon, value); }
      }

      private DateTime datumBis;
      public DateTime DatumBis {
         get { return datumBis; }
         set { SetProperty<DateTime>(ref datumBis, value); }
      }

      private int fkMandantLfdNr;
      public int FkMandantLfdNr {
         get { return fkMandantLfdNr; }
         set { SetProperty<int>(ref fkMandantLfdNr, value); }
      }

      private int fkLohnMonatsdatenVorerfassungLohnVorlaufLfdNr;
      public int FkLohnMonatsdatenVorerfassungLohnVorlaufLfdNr {
         get { return fkLohnMonatsdatenVorerfassungLohnVorlaufLfdNr; }
         set { SetProperty<int>(ref fkLohnMonatsdatenVorerfassungLohnVorlaufLfdNr, value); }
      }

      /// <summary>
      /// Set on its own; nothing here derives ArtVorlaufText from it, so the two stay consistent
      /// only when Clear or CopyFrom sets both.
      /// </summary>
      private eArtVorlauf artVorlauf;
      public eArtVorlauf ArtVorlauf {
         get { return artVorlauf; }
         set { SetProperty<eArtVorlauf>(ref artVorlauf, value); }
      }

      private eBelegverknuepfung belegverknuepfung;
      public eBelegverknuepfung Belegverknuepfung {
         get { return belegverknuepfung; }
         set { SetProperty<eBelegverknuepfung>(ref belegverknuepfung, value); }
      }

      private string artVorlaufText;
      public string ArtVorlaufText {
         get { return artVorlaufText; }
         set { SetProperty<string>(ref artVorlaufText, value); }
      }

      private DateTime datumAngelegt;
      public DateTime DatumAngelegt {
         get { return datumAngelegt; }
         set { SetProperty<DateTime>(ref datumAngelegt, value); }
      }

      private DateTime datumExportiert;
      public DateTime DatumExportiert {
         get { return datumExportiert; }
         set { SetProperty<DateTime>(ref datumExportiert, value); }
      }

      private DateTime datumExportiertBelege;
      public DateTime DatumExportiertBelege {
         get { return datumExportiertBelege; }
         set { SetProperty<DateTime>(ref datumExportiertBelege, value); }
      }

      /// <summary>
      /// Clear sets 700, and CopyFrom takes the source's value as it is, 0 included.
      /// </summary>
      private int version;
      public int Version {
         get { return version; }
         set { SetProperty<int>(ref version, value); }
      }

      private string beschreibung;
      public string Beschreibung {
         get { return beschreibung; }
         set { SetProperty<string>(ref beschreibung, value); }
      }

      private string dateiname;
      public string Dateiname {
         get { return dateiname; }
         set { SetProperty<string>(ref dateiname, value); }
      }
      #endregion

      #region Konfiguration
      /// <summary>
      /// Values are implicit from 0, so Unbekannt is 0 and the Clear default. LohnBuchungsbeleg is
      /// declared last and has the value 10, yet TableArt lists it sixth, right after
      /// ImportKassendaten. Inserting a member anywhere but at the end renumbers the members after
      /// it.
      /// </summary>
      public enum eArtVorlauf {
         Unbekannt,
         ImportAusgangsrechnungen,
         ImportEingangsrechnungen,
         ImportBuchungssaetze,
         ImportKassendaten,
         Reisekosten,
         Personenkonten,
         Debitoren,
         Kreditoren,
         ImportMittagessen,
         LohnBuchungsbeleg,
      }

      /// <summary>
      /// Expression-bodied, so each read builds a new ObservableCollection with new entries. All
      /// eleven kinds appear once, in this list's order, each keyed "Combobox-" plus the member
      /// name.
      /// </summary>
      public static ObservableCollection<DataCombobox<DataFibuVorlauf.eArtVorlauf>> TableArt =>
         new ObservableCollection<DataCombobox<DataFibuVorlauf.eArtVorlauf>>() {
            new DataCombobox<DataFibuVorlauf.eArtVorlauf>{
               Wert = DataFibuVorlauf.eArtVorlauf.Unbekannt,
               BezeichnungKey = "Combobox-Unbekannt"},
            new DataCombobox<DataFibuVorlauf.eArtVorlauf>{
               Wert = DataFibuVorlauf.eArtVorlauf.ImportAusgangsrechnungen,
               BezeichnungKey = "Combobox-ImportAusgangsrechnungen"},
            new DataCombobox<DataFibuVorlauf.eArtVorlauf>{
               Wert = DataFibuVorlauf.eArtVorlauf.ImportEingangsrechnungen,
               BezeichnungKey = "Combobox-ImportEingangsrechnungen"},
            new DataCombobox<DataFibuVorlauf.eArtVorlauf>{
               Wert = DataFibuVorlauf.eArtVorlauf.ImportBuchungssaetze,
               BezeichnungKey = "Combobox-ImportBuchungssaetze"},
            new DataCombobox<DataFibuVorlauf.eArtVorlauf>{
               Wert = DataFibuVorlauf.eArtVorlauf.ImportKassendaten,
               BezeichnungKey = "Combobox-ImportKassendaten"},
            new DataCombobox<DataFibuVorlauf.eArtVorlauf>{
               Wert = DataFibuVorlauf.eArtVorlauf.LohnBuchungsbeleg,
               BezeichnungKey = "Combobox-LohnBuchungsbeleg"},
            new DataCombobox<DataFibuVorlauf.eArtVorlauf>{
               Wert = DataFibuVorlauf.eArtVorlauf.Reisekosten,
               BezeichnungKey = "Combobox-Reisekosten"},
            new DataCombobox<DataFibuVorlauf.eArtVorlauf>{
               Wert = DataFibuVorlauf.eArtVorlauf.Personenkonten,
               BezeichnungKey = "Combobox-Personenkonten"},
            new DataCombobox<DataFibuVorlauf.eArtVorlauf>{
               Wert = DataFibuVorlauf.eArtVorlauf.Debitoren,
               BezeichnungKey = "Combobox-Debitoren"},
            new DataCombobox<DataFibuVorlauf.eArtVorlauf>{
               Wert = DataFibuVorlauf.eArtVorlauf.Kreditoren,
               BezeichnungKey = "Combobox-Kreditoren"},
            new DataCombobox<DataFibuVorlauf.eArtVorlauf>{
               Wert = DataFibuVorlauf.eArtVorlauf.ImportMittagessen,
               BezeichnungKey = "Combobox-ImportMittagessen"},
         };

      /// <summary>
      /// Keine is 0 and the Clear default. Unlike eArtVorlauf, this enum has no drop-down table
      /// here.
      /// </summary>
      public enum eBelegverknuepfung {
         Keine,
         Barcode,
         AblageFileLfdNr,
         DatevBeleglink,
      }


      #endregion
   }
}
