/*
 * Holds one Vorlauf record as a bindable object, declared in three partial parts of the same
 * class. The first part has the backing fields and the properties, and each property setter goes
 * through SetProperty from BindableBase. The second part has the eArtVorlauf enum and a static
 * list that pairs each enum value with a text key. The third part has the constructor and
 * CopyFrom, and both assign through the properties rather than writing the fields directly.
 */
using privoRo.Global;
using System;
using System.Collections.ObjectModel;

namespace privoRo.Lohn
{
    #region GridView

    public partial class DataLohnMonatsdatenVorerfassungVorlauf : BindableBase
    {
            private int lohnMonatsdatenVorerfassungLohnVorlaufLfdNr;
        private System.DateTime zeitraum;
        private int fkMandantLfdNr;
        private int fkLohnMonatsdatenVorerfassungMainLfdNr;
        /// <summary>
        /// Stored as the enum, while ArtVorlaufText is a separate string that nothing in this class
        /// derives from ArtVorlauf, so the two must be kept in step by whoever sets them.
        /// </summary>
        private DataLohnMonatsdatenVorerfassungVorlauf.eArtVorlauf artVorlauf;
        private string artVorlaufText;
        /// <summary>
        /// Both dates start at DateTime.MinValue in the constructor, so DatumExportiert still
        /// equals MinValue until some caller assigns another value.
        /// </summary>
        private System.DateTime datumAngelegt;
        private System.DateTime datumExportiert;
        private string beschreibung;
        public int LohnMonatsdatenVorerfassungLohnVorlaufLfdNr { get => lohnMonatsdatenVorerfassungLohnVorlaufLfdNr; set => this.SetProperty(ref lohnMonatsdatenVorerfassungLohnVorlaufLfdNr, value, nameof (LohnMonatsdatenVorerfassungLohnVorlaufLfdNr)); }
        public System.DateTime Zeitraum { get => zeitraum; set => SetProperty(ref zeitraum, value, nameof (Zeitraum)); }
        public int FkMandantLfdNr { get => fkMandantLfdNr; set => this.SetProperty(ref fkMandantLfdNr, value, nameof (FkMandantLfdNr)); }
        public int FkLohnMonatsdatenVorerfassungMainLfdNr { get => fkLohnMonatsdatenVorerfassungMainLfdNr; set => this.SetProperty(ref fkLohnMonatsdatenVorerfassungMainLfdNr, value, nameof (FkLohnMonatsdatenVorerfassungMainLfdNr)); }
        public DataLohnMonatsdatenVorerfassungVorlauf.eArtVorlauf ArtVorlauf { get => artVorlauf; set => this.SetProperty(ref artVorlauf, value, nameof (ArtVorlauf)); }
        public string ArtVorlaufText { get => artVorlaufText; set => this.SetProperty(ref artVorlaufText, value, nameof (ArtVorlaufText)); }
        public System.DateTime DatumAngelegt { get => datumAngelegt; set => SetProperty(ref datumAngelegt, value, nameof (DatumAngelegt)); }
        public System.DateTime DatumExportiert { get => datumExportiert; set => SetProperty(ref datumExportiert, value, nameof (DatumExportiert)); }
        public string Beschreibung { get => beschreibung; set => this.SetProperty(ref beschreibung, value, nameof (Beschreibung)); }
    }

    #endregion

    #region TableArt
    public partial class DataLohnMonatsdatenVorerfassungVorlauf : BindableBase
    {
        /// <summary>
        /// Explicit values 0 to 11 fix each member's number, so reordering or inserting members
        /// does not shift existing ones; Unbekannt = 0 is also what default(eArtVorlauf) yields and
        /// what the constructor assigns.
        /// </summary>
        public enum eArtVorlauf : int
        {
            Unbekannt = 0,
            ImportZeiterfassung = 1,
            ImportMonatsdaten = 2,
            ImportMahlzeiten = 3,
            Sachbezuege = 4,
            Reisekosten = 5,
            MonatsdatenAbschlag = 6,
            MonatsdatenAbruf1 = 7,
            MonatsdatenAbruf2 = 8,
            MonatsdatenAbruf3 = 9,
            ImportKurzarbeit = 10,
            ImportBaulohn = 11
        }

        /// <summary>
        /// The getter builds a new collection on every access, so a caller that adds, removes or
        /// reorders entries changes only its own copy. The list holds all twelve eArtVorlauf
        /// members in numeric order.
        /// </summary>
        public static ObservableCollection <DataCombobox<eArtVorlauf>> TableArt
        {
            get
            {
                ObservableCollection <DataCombobox<eArtVorlauf>> list = new ObservableCollection <DataCombobox<eArtVorlauf>>() {
                    new DataCombobox<eArtVorlauf> () {
                        // Each BezeichnungKey is "Combobox-" followed by the member name, for
                        // example ImportBaulohn pairs with "Combobox-ImportBaulohn"; a member
                        // added to the enum needs its own entry here or it is missing from
                        // TableArt.
                        Wert = eArtVorlauf.Unbekannt,
                        BezeichnungKey = "Combobox-Unbekannt" },
                    new DataCombobox<eArtVorlauf> () {
                        Wert = eArtVorlauf.ImportZeiterfassung,
                        BezeichnungKey = "Combobox-ImportZeiterfassung" },
                    new DataCombobox<eArtVorlauf> () {
                        Wert = eArtVorlauf.ImportMonatsdaten,
                        BezeichnungKey = "Combobox-ImportMonatsdaten" },
                    new DataCombobox<eArtVorlauf> () {
                        Wert = eArtVorlauf.ImportMahlzeiten,
                        BezeichnungKey = "Combobox-ImportMahlzeiten" },
                    new DataCombobox<eArtVorlauf> () {
                        Wert = eArtVorlauf.Sachbezuege,
                        BezeichnungKey = "Combobox-Sachbezuege" },
                    new DataCombobox<eArtVorlauf> () {
                        Wert = eArtVorlauf.Reisekosten,
                        BezeichnungKey = "Combobox-Reisekosten" },
                    new DataCombobox<eArtVorlauf> () {
                        Wert = eArtVorlauf.MonatsdatenAbschlag,
                        BezeichnungKey = "Combobox-MonatsdatenAbschlag" },
                    new DataCombobox<eArtVorlauf> () {
                        Wert = eArtVorlauf.MonatsdatenAbruf1,
                        BezeichnungKey = "Combobox-MonatsdatenAbruf1" },
                    new DataCombobox<eArtVorlauf> () {
                        Wert = eArtVorlauf.MonatsdatenAbruf2,
                        BezeichnungKey = "Combobox-MonatsdatenAbruf2" },
                    new DataCombobox<eArtVorlauf> () {
                        Wert = eArtVorlauf.MonatsdatenAbruf3,
                        BezeichnungKey = "Combobox-MonatsdatenAbruf3" },
                    new DataCombobox<eArtVorlauf> () {
                        Wert = eArtVorlauf.ImportKurzarbeit,
                        BezeichnungKey = "Combobox-ImportKurzarbeit" },
                    new DataCombobox<eArtVorlauf> () {
                        Wert = eArtVorlauf.ImportBaulohn,
                        BezeichnungKey = "Combobox-ImportBaulohn" }
                };
                return list;
            }
        }
    }

    #endregion

    #region public Class

    public partial class DataLohnMonatsdatenVorerfassungVorlauf : BindableBase
    {
        /// <summary>
        /// Assigns every property explicitly, so a new instance has empty strings instead of null
        /// and MinValue dates, with each assignment going through the property setter.
        /// </summary>
        public DataLohnMonatsdatenVorerfassungVorlauf()
        {
            this.LohnMonatsdatenVorerfassungLohnVorlaufLfdNr = 0;
            this.FkMandantLfdNr = 0;
            this.FkLohnMonatsdatenVorerfassungMainLfdNr = 0;
            this.Zeitraum = DateTime.MinValue;
            this.ArtVorlauf = eArtVorlauf.Unbekannt;
            this.ArtVorlaufText = "";
            this.DatumAngelegt = DateTime.MinValue;
            this.DatumExportiert = DateTime.MinValue;
            this.Beschreibung = "";

            return;
        }

        /// <summary>
        /// Copies all nine properties, including the record key, so afterwards this instance and
        /// source describe the same record. source must be non-null because its members are read
        /// without a check. A property added to the class must be added here too, or it keeps its
        /// old value after a copy.
        /// </summary>
        public void CopyFrom(DataLohnMonatsdatenVorerfassungVorlauf source)
        {
            this.LohnMonatsdatenVorerfassungLohnVorlaufLfdNr = source.LohnMonatsdatenVorerfassungLohnVorlaufLfdNr;
            this.FkMandantLfdNr = source.FkMandantLfdNr;
            this.FkLohnMonatsdatenVorerfassungMainLfdNr = source.FkLohnMonatsdatenVorerfassungMainLfdNr;
            this.Zeitraum = source.Zeitraum;
            this.ArtVorlauf = source.ArtVorlauf;
            this.ArtVorlaufText = source.ArtVorlaufText;
            this.DatumAngelegt = source.DatumAngelegt;
            this.DatumExportiert = source.DatumExportiert;
            this.Beschreibung = source.Beschreibung;

            return;
        }
    }
    #endregion
}
