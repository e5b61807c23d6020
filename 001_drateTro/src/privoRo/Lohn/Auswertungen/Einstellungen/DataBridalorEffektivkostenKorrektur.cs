/*
 * Holds one amount (Betrag) with a validity range from GueltigVon to GueltigBis, a description and
 * three integer links to other records, as a bindable object whose setters all go through the base
 * class's SetProperty. Construction runs Clear, so a new instance starts with 0 in every number,
 * DateTime.MinValue in both dates, a zero amount and empty strings. The two CopyFrom overloads
 * overwrite the fields from another instance or from the first item of a list, and fall back to
 * Clear when there is nothing to copy. LohnartBezeichnung is left out of System.Text.Json
 * serialization.
 */
using privoRo.Global;
using System;
using System.Collections.Generic;
using System.Text.Json.Serialization;

namespace privoRo.Lohn.Auswertungen.Einstellungen
{
    public class DataBridalorEffektivkostenKorrektur : BindableBaseBezeichnung
    {

        private int _bridalorEffektivkostenKorrekturLfdNr;
        private int _fkMandantLfdNr;
        private int _fkInternetMandantLohnMitarbeiterLfdNr;
        private int _fkBridalorLohnartFiktivLfdNr;
        private DateTime _gueltigVon;
        private DateTime _gueltigBis;
        private decimal _betrag;
        private string _beschreibung = "";
        private string _lohnartBezeichnung = "";



        public DataBridalorEffektivkostenKorrektur()
        {
            Clear();
        }



        /// <summary>
        /// Resets the base-class data through ClearBezeichnung and then each property declared
        /// here. Both dates become DateTime.MinValue rather than a real date, so a cleared object
        /// can be recognized by that value in GueltigVon and GueltigBis.
        /// </summary>
        public void Clear()
        {
            ClearBezeichnung();

            BridalorEffektivkostenKorrekturLfdNr = 0;
            FkMandantLfdNr = 0;
            FkInternetMandantLohnMitarbeiterLfdNr = 0;
            FkBridalorLohnartFiktivLfdNr = 0;
            GueltigVon = DateTime.MinValue;
            GueltigBis = DateTime.MinValue;
            Betrag = decimal.Zero;
            Beschreibung = "";
            LohnartBezeichnung = "";
        }


        /// <summary>
        /// A null source clears this object instead of throwing. Otherwise base.CopyFrom takes the
        /// base-class data first, and then the fields below are copied one by one. A field added to
        /// this class keeps its old value after a copy until a line for it is added here.
        /// </summary>
        public void CopyFrom(DataBridalorEffektivkostenKorrektur source)
        {
            if (source == null)
            {
                Clear();
                return;
            }

            base.CopyFrom(source);

            BridalorEffektivkostenKorrekturLfdNr = source.BridalorEffektivkostenKorrekturLfdNr;
            FkMandantLfdNr = source.FkMandantLfdNr;
            FkInternetMandantLohnMitarbeiterLfdNr = source.FkInternetMandantLohnMitarbeiterLfdNr;
            FkBridalorLohnartFiktivLfdNr = source.FkBridalorLohnartFiktivLfdNr;
            GueltigVon = source.GueltigVon;
            GueltigBis = source.GueltigBis;
            Betrag = source.Betrag;
            Beschreibung = source.Beschreibung;
            Betrag = source.Betrag;
            LohnartBezeichnung = source.LohnartBezeichnung;
        }


        /// <summary>
        /// Copies only liste[0], and any further items are ignored. A null list and an empty list
        /// (Count below 1) both end in Clear, so no values from before the call are left behind.
        /// </summary>
        public void CopyFrom(List<DataBridalorEffektivkostenKorrektur> liste)
        {
            if (liste == null || liste.Count < 1)
            {
                Clear();
                return;
            }

            CopyFrom(liste[0]);
        }



        public int BridalorEffektivkostenKorrekturLfdNr
        {
            get { return _bridalorEffektivkostenKorrekturLfdNr; }
            set { SetProperty(ref _bridalorEffektivkostenKorrekturLfdNr, value); }
        }


        public int FkMandantLfdNr
        {
            get { return _fkMandantLfdNr; }
            set { SetProperty(ref _fkMandantLfdNr, value); }
        }


        public int FkInternetMandantLohnMitarbeiterLfdNr
        {
            get { return _fkInternetMandantLohnMitarbeiterLfdNr; }
            set { SetProperty(ref _fkInternetMandantLohnMitarbeiterLfdNr, value); }
        }


        public int FkBridalorLohnartFiktivLfdNr
        {
            get { return _fkBridalorLohnartFiktivLfdNr; }
            set { SetProperty(ref _fkBridalorLohnartFiktivLfdNr, value); }
        }


        public DateTime GueltigVon
        {
            get { return _gueltigVon; }
            set { SetProperty(ref _gueltigVon, value); }
        }


        public DateTime GueltigBis
        {
            get { return _gueltigBis; }
            set { SetProperty(ref _gueltigBis, value); }
        }


        public decimal Betrag
        {
            get { return _betrag; }
            set { SetProperty(ref _betrag, value); }
        }


        public string Beschreibung
        {
            get { return _beschreibung; }
            set { SetProperty(ref _beschreibung, value); }
        }


        /// <summary>
        /// System.Text.Json skips this property on both writing and reading. After deserialization
        /// it therefore holds the empty string set by the constructor's Clear and has to be filled
        /// separately.
        /// </summary>
        [JsonIgnore]
        public string LohnartBezeichnung
        {
            get { return _lohnartBezeichnung; }
            set { SetProperty(ref _lohnartBezeichnung, value); }
        }


    }
}
