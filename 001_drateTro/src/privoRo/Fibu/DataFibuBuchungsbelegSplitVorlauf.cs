/*
 * Bindable header of a split run: its kind, its date range, its creation and export dates, a
 * description and Vkz, plus a FkMandantLfdNr key. The constructor and a null CopyFrom both go
 * through Clear, so a new or reset object has zero keys, DateTime.MinValue dates and empty strings
 * rather than nulls. Setters only raise SetProperty's change notifications. Unlike the evaluation
 * settings, this class keeps no snapshot and has no IsModified.
 */
using Newtonsoft.Json;
using System;
using System.Collections.ObjectModel;
using static privoRo.Fibu.DataFibuAuswertungEinstellungen;

namespace privoRo.Fibu
{
    public class DataFibuBuchungsbelegSplitVorlauf : Global.BindableBase
    {
        #region Enumeration

        /// <summary>
        /// Kind of run. ArtVorlaufText is a separate string and is never derived from this value in
        /// this class.
        /// </summary>
        public enum eArtVorlauf : int
        {
            Unbekannt = 0,
            Lohn = 1,
            Urlaubsrueckstellung = 2,
        }
        #endregion

        #region Definition

        private int fibuBuchungsbelegSplitVorlaufLfdNr;
        private DateTime datumVon;
        private DateTime datumBis;
        private int fkMandantLfdNr;

        private eArtVorlauf artVorlauf;
        private string artVorlaufText;
        private DateTime datumAngelegt;
        private DateTime datumExportiert;


        private string beschreibung;
        private string vkz;

        #endregion

        #region Konstruktor

        public DataFibuBuchungsbelegSplitVorlauf()
        {
            Clear();
        }

        /// <summary>
        /// Resets every property through its setter, so bound views are notified of each value that
        /// differs from its default.
        /// </summary>
        public void Clear()
        {
            FibuBuchungsbelegSplitVorlaufLfdNr = 0;
            FkMandantLfdNr = 0;
            DatumVon = DateTime.MinValue;
            DatumBis = DateTime.MinValue;
            ArtVorlauf = eArtVorlauf.Unbekannt;
            ArtVorlaufText = "";
            DatumAngelegt = DateTime.MinValue;
            DatumExportiert = DateTime.MinValue;
            Beschreibung = "";
            Vkz = "";
        }

        public void CopyFrom(DataFibuBuchungsbelegSplitVorlauf source)
        {
            // A null source resets the object instead of throwing, so copying from nothing leaves
            // a cleared record.
            if (source == null) { Clear(); return; }
            FibuBuchungsbelegSplitVorlaufLfdNr = source.FibuBuchungsbelegSplitVorlaufLfdNr;
            FkMandantLfdNr = source.FkMandantLfdNr;
            DatumVon = source.DatumVon;
            DatumBis = source.DatumBis;
            ArtVorlauf = source.ArtVorlauf;
            ArtVorlaufText = source.ArtVorlaufText;
            DatumAngelegt = source.DatumAngelegt;
            DatumExportiert = source.DatumExportiert;
            Beschreibung = source.Beschreibung;
            Vkz = source.Vkz;
        }

        #endregion


        #region Eigenschaften

        public int FibuBuchungsbelegSplitVorlaufLfdNr
        {
            get => fibuBuchungsbelegSplitVorlaufLfdNr;
            set => SetProperty(ref fibuBuchungsbelegSplitVorlaufLfdNr, value);
        }
        public DateTime DatumVon
        {
            get => datumVon;
            set => SetProperty(ref datumVon, value);
        }
        public DateTime DatumBis
        {
            get => datumBis;
            set => SetProperty(ref datumBis, value);
        }
        public int FkMandantLfdNr
        {
            get => fkMandantLfdNr;
            set => SetProperty(ref fkMandantLfdNr, value);
        }

        public eArtVorlauf ArtVorlauf
        {
            get => artVorlauf;
            set => SetProperty(ref artVorlauf, value);
        }
        public string ArtVorlaufText
        {
            get => artVorlaufText;
            set => SetProperty(ref artVorlaufText, value);
        }
        public DateTime DatumAngelegt
        {
            get => datumAngelegt;
            set => SetProperty(ref datumAngelegt, value);
        }
        public DateTime DatumExportiert
        {
            get => datumExportiert;
            set => SetProperty(ref datumExportiert, value);
        }



        public string Beschreibung
        {
            get => beschreibung;
            set => SetProperty(ref beschreibung, value);
        }
        public string Vkz
        {
            get => vkz;
            set => SetProperty(ref vkz, value);
        }

        /// <summary>
        /// Builds a new item list on every read for a combobox. Each entry maps a value to a
        /// BezeichnungKey rather than to display text.
        /// </summary>
        [JsonIgnore] public static ObservableCollection<Global.DataCombobox<eArtVorlauf>> TableArt =>
               new ObservableCollection<Global.DataCombobox<eArtVorlauf>>()
               {
                new Global.DataCombobox<eArtVorlauf>() {Wert = eArtVorlauf.Unbekannt, BezeichnungKey = "Combobox-Unbekannt" },
                new Global.DataCombobox<eArtVorlauf>() {Wert = eArtVorlauf.Lohn, BezeichnungKey = "Combobox-Lohn" },
                new Global.DataCombobox<eArtVorlauf>() {Wert = eArtVorlauf.Urlaubsrueckstellung, BezeichnungKey = "Combobox-Urlaubsrueckstellung" },
               };

        #endregion
    }
}
