/*
 * Holds one form record for binding: row dates, status enums, display labels, key numbers and a
 * linked feedback object, each exposed as a property whose setter goes through
 * BindableBase.SetProperty. Clear resets the key numbers, row dates, form status, display status,
 * both labels and the linked object to empty values. CopyFrom takes that same set from another
 * instance, or clears when given null. The three Ereignis properties are outside both methods, so
 * they keep whatever was last assigned to them.
 */
using privoRo.Global;
using System;

namespace privoRo.Lohn.Fehlzeiten
{
    public class DataFehlzeitenArbeitsunfaehigFormularClient : BindableBase
    {
        /// <summary>
        /// Unbekannt is listed first, so it has value 0 and is what an untouched _formularStatus
        /// holds before any assignment.
        /// </summary>
        public enum eFehlzeitenArbeitsunfaehigFormularStatus { Unbekannt, BereitZumVersenden, Versendet, VersendetRueckmeldungFehlerhaft, VersendetRueckmeldungErfolg, SendenFehlerhaft, Erstellt }
        /// <summary>
        /// As with the form status, Unbekannt is value 0 and is the default of _anzeigeArtClient.
        /// </summary>
        public enum eAUAnzeigeArtClientStatus { Unbekannt, Info, Erfolgreich, Fehler }

        private DataFehlzeitenArbeitsunfaehigEauRueckmeldung _fehlzeitenArbeitsunfaehigEauRueckmeldung;
        private eFehlzeitenArbeitsunfaehigFormularStatus _formularStatus;
        private DateTime _zeileDatumVon;
        private DateTime _zeileDatumBis;
        private DateTime _ereignisDatum;
        private string _bezeichnungKennzeichenRueckmeldung;
        private string _bezeichnungArtBescheinigung;
        private string _ereignisTitle;
        private string _ereignisBezeichnung;
        private eAUAnzeigeArtClientStatus _anzeigeArtClient;

        private int _fehlzeitenArbeitsunfaehigEauRueckmeldungLfdNr;
        private int _fkMandantLfdNr;
        private int _fkInternetMandantMitarbeiterLfdNr;
        private int _fkSolratiaDakotaRueckmeldungLfdNr;

        /// <summary>
        /// The constructor assigns nothing, so a fresh instance has null strings and
        /// DateTime.MinValue dates, whereas Clear sets the two label strings to empty strings
        /// instead of null.
        /// </summary>
        public DataFehlzeitenArbeitsunfaehigFormularClient()
        {

        }

        /// <summary>
        /// Every reset runs through the property setters rather than the fields, so each change
        /// passes through SetProperty. EreignisDatum, EreignisTitle and EreignisBezeichnung are not
        /// reset here.
        /// </summary>
        public void Clear()
        {
            FehlzeitenArbeitsunfaehigEauRueckmeldungLfdNr = 0;
            FkInternetMandantMitarbeiterLfdNr = 0;
            FkSolratiaDakotaRueckmeldungLfdNr = 0;
            FkMandantLfdNr = 0;
            // new DateTime() equals DateTime.MinValue, the same value an unassigned date field
            // holds.
            ZeileDatumVon = new DateTime();
            ZeileDatumBis = new DateTime();
            FormularStatus = eFehlzeitenArbeitsunfaehigFormularStatus.Unbekannt;
            BezeichnungKennzeichenRueckmeldung = "";
            BezeichnungArtBescheinigung = "";
            AnzeigeArtClientStatus = eAUAnzeigeArtClientStatus.Unbekannt;
            FehlzeitenArbeitsunfaehigEauRueckmeldung = null;
        }

        /// <summary>
        /// A null source is treated as a reset, so CopyFrom(null) leaves the instance in the same
        /// state as after Clear.
        /// </summary>
        public void CopyFrom(DataFehlzeitenArbeitsunfaehigFormularClient source)
        {
            if (source == null)
            {
                Clear();
                return;
            }

            // Copies exactly the members that Clear resets, so the two methods cover the same set.
            // The three Ereignis properties keep this instance's own values.
            FehlzeitenArbeitsunfaehigEauRueckmeldungLfdNr = source.FehlzeitenArbeitsunfaehigEauRueckmeldungLfdNr;
            FkInternetMandantMitarbeiterLfdNr = source.FkInternetMandantMitarbeiterLfdNr;
            FkSolratiaDakotaRueckmeldungLfdNr = source.FkSolratiaDakotaRueckmeldungLfdNr;
            FkMandantLfdNr = source.FkMandantLfdNr;
            ZeileDatumVon = source.ZeileDatumVon;
            ZeileDatumBis = source.ZeileDatumBis;
            FormularStatus = source.FormularStatus;
            BezeichnungKennzeichenRueckmeldung = source.BezeichnungKennzeichenRueckmeldung;
            BezeichnungArtBescheinigung = source.BezeichnungArtBescheinigung;
            AnzeigeArtClientStatus = source.AnzeigeArtClientStatus;
            // The linked feedback object is assigned directly from the source; no new object is
            // built here.
            FehlzeitenArbeitsunfaehigEauRueckmeldung = source.FehlzeitenArbeitsunfaehigEauRueckmeldung;
        }


        public int FehlzeitenArbeitsunfaehigEauRueckmeldungLfdNr
        {
            get { return _fehlzeitenArbeitsunfaehigEauRueckmeldungLfdNr; }
            set { SetProperty(ref _fehlzeitenArbeitsunfaehigEauRueckmeldungLfdNr, value, "FehlzeitenArbeitsunfaehigEauRueckmeldungLfdNr"); }
        }

        public int FkInternetMandantMitarbeiterLfdNr
        {
            get { return _fkInternetMandantMitarbeiterLfdNr; }
            set { SetProperty(ref _fkInternetMandantMitarbeiterLfdNr, value, "FkInternetMandantMitarbeiterLfdNr"); }
        }
        public int FkMandantLfdNr
        {
            get { return _fkMandantLfdNr; }
            set { SetProperty(ref _fkMandantLfdNr, value, "FkMandantLfdNr"); }
        }
        public int FkSolratiaDakotaRueckmeldungLfdNr
        {
            get { return _fkSolratiaDakotaRueckmeldungLfdNr; }
            set { SetProperty(ref _fkSolratiaDakotaRueckmeldungLfdNr, value, "FkSolratiaDakotaRueckmeldungLfdNr"); }
        }

        public DateTime ZeileDatumVon
        {
            get { return _zeileDatumVon; }
            set { SetProperty(ref _zeileDatumVon, value, "ZeileDatumVon"); }
        }
        public DateTime ZeileDatumBis
        {
            get { return _zeileDatumBis; }
            set { SetProperty(ref _zeileDatumBis, value, "ZeileDatumBis"); }
        }
        public DateTime EreignisDatum
        {
            get { return _ereignisDatum; }
            set { SetProperty(ref _ereignisDatum, value, "EreignisDatum"); }
        }

        public eFehlzeitenArbeitsunfaehigFormularStatus FormularStatus
        {
            get { return _formularStatus; }
            set { SetProperty(ref _formularStatus, value, "FormularStatus"); }
        }

        public DataFehlzeitenArbeitsunfaehigEauRueckmeldung FehlzeitenArbeitsunfaehigEauRueckmeldung
        {
            get { return _fehlzeitenArbeitsunfaehigEauRueckmeldung; }
            set { SetProperty(ref _fehlzeitenArbeitsunfaehigEauRueckmeldung, value, "FehlzeitenArbeitsunfaehigEauRueckmeldung"); }
        }

        public string BezeichnungKennzeichenRueckmeldung
        {
            get { return _bezeichnungKennzeichenRueckmeldung; }
            set { SetProperty(ref _bezeichnungKennzeichenRueckmeldung, value, "BezeichnungKennzeichenRueckmeldung"); }
        }
        public string BezeichnungArtBescheinigung
        {
            get { return _bezeichnungArtBescheinigung; }
            set { SetProperty(ref _bezeichnungArtBescheinigung, value, "BezeichnungArtBescheinigung"); }
        }
        /// <summary>
        /// Backed by _anzeigeArtClient, but the change is reported under the property's own name,
        /// AnzeigeArtClientStatus.
        /// </summary>
        public eAUAnzeigeArtClientStatus AnzeigeArtClientStatus
        {
            get { return _anzeigeArtClient; }
            set { SetProperty(ref _anzeigeArtClient, value, "AnzeigeArtClientStatus"); }
        }

        public string EreignisTitle
        {
            get { return _ereignisTitle; }
            set { SetProperty(ref _ereignisTitle, value, "EreignisTitle"); }
        }
        public string EreignisBezeichnung
        {
            get { return _ereignisBezeichnung; }
            set { SetProperty(ref _ereignisBezeichnung, value, "EreignisBezeichnung"); }
        }
    }
}
