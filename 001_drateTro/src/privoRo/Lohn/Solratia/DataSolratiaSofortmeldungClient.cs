/*
 * Holds one immediate report: its ids, the status and description texts, the creation, processing
 * and send dates, and an optional linked DMS document. All values except DmsDocument go through
 * SetProperty of BindableBase. The constructor calls Clear, so a new object starts with 0, "",
 * DateTime.MinValue and null. CopyFrom overwrites everything from a source or clears on null, and
 * its list overload uses only the first element.
 */
using System;
using System.Collections.Generic;

namespace privoRo.Lohn.Solratia
{
    /// <summary>
    /// Daten zu Sofortmeldung Client
    /// </summary>
    public class DataSolratiaSofortmeldungClient : Global.BindableBase
    {
        #region Properties
        private int _solratiaFormularIdLfdNr;
        public int SolratiaFormularIdLfdNr
        {
            get { return _solratiaFormularIdLfdNr; }
            set { SetProperty(ref _solratiaFormularIdLfdNr, value); }
        }

        private int _fkAblageFileLFdNr;
        public int FkAblageFileLfdNr
        {
            get { return _fkAblageFileLFdNr; }
            set { SetProperty(ref _fkAblageFileLFdNr, value); }
        }

        private int _fkMandantLfdNr;
        public int FkMandantLfdNr
        {
            get { return _fkMandantLfdNr; }
            set { SetProperty(ref _fkMandantLfdNr, value); }
        }
        private int _fkInternetMandantMitarbeiterLfdNr;
        public int FkInternetMandantMitarbeiterLfdNr
        {
            get { return _fkInternetMandantMitarbeiterLfdNr; }
            set { SetProperty(ref _fkInternetMandantMitarbeiterLfdNr, value); }
        }

        /// <summary>
        /// There is no initializer here, so the field is null until the constructor's Clear sets
        /// "".
        /// </summary>
        private string _bezeichnungStatus;
        public string BezeichnungStatus
        {
            get { return _bezeichnungStatus; }
            set { SetProperty(ref _bezeichnungStatus, value); }
        }

        private string _bezeichnung;
        public string Bezeichnung
        {
            get { return _bezeichnung; }
            set { SetProperty(ref _bezeichnung, value); }
        }

        private DateTime _erstellungsdatum;
        public DateTime Erstellungsdatum
        {
            get => this._erstellungsdatum;
            set => SetProperty(ref _erstellungsdatum, value);
        }
        private DateTime _verarbeitungsdatum;
        public DateTime Verarbeitungsdatum
        {
            get => this._verarbeitungsdatum;
            set => SetProperty(ref _verarbeitungsdatum, value);
        }
        private DateTime _sendedatum;
        public DateTime Sendedatum
        {
            get => this._sendedatum;
            set => SetProperty(ref _sendedatum, value);
        }

        /// <summary>
        /// An auto-property that bypasses SetProperty, so assigning a new document raises no change
        /// notification, unlike every other property here.
        /// </summary>
        public DataDmsDocumentLohn? DmsDocument { get; set; }

        #endregion

        #region ConstructorAndMethods
        public DataSolratiaSofortmeldungClient()
        {
            Clear();
        }

        public void Clear()
        {
            // Every field is reset, so an object cleared by a null source or an empty list in
            // CopyFrom keeps none of its previous values.
            SolratiaFormularIdLfdNr = 0;
            FkAblageFileLfdNr = 0;
            // DmsDocument is the only value reset to null and not to 0, "" or DateTime.MinValue.
            DmsDocument = null;
            FkMandantLfdNr = 0;
            FkInternetMandantMitarbeiterLfdNr = 0;
            BezeichnungStatus = "";
            Bezeichnung = "";
            // DateTime.MinValue serves as the empty value for all three dates.
            Erstellungsdatum = DateTime.MinValue;
            Sendedatum = DateTime.MinValue;
            Verarbeitungsdatum = DateTime.MinValue;
        }
        /// <summary>
        /// DmsDocument is copied by reference, so both objects share one document instance.
        /// FkAblageFileLfdNr is copied together with the document.
        /// </summary>
        public void CopyFrom(DataSolratiaSofortmeldungClient? source)
        {
            if (source == null)
            {
                Clear();
                return;
            }
            SolratiaFormularIdLfdNr = source.SolratiaFormularIdLfdNr;
            FkAblageFileLfdNr = source.FkAblageFileLfdNr;
            FkMandantLfdNr = source.FkMandantLfdNr;
            FkInternetMandantMitarbeiterLfdNr = source.FkInternetMandantMitarbeiterLfdNr;
            BezeichnungStatus = source.BezeichnungStatus;
            Bezeichnung = source.Bezeichnung;
            Erstellungsdatum = source.Erstellungsdatum;
            Sendedatum = source.Sendedatum;
            Verarbeitungsdatum = source.Verarbeitungsdatum;
            DmsDocument = source.DmsDocument;
        }
        /// <summary>
        /// Only liste[0] is copied and further elements are ignored. A null or empty list clears
        /// the object.
        /// </summary>
        public void CopyFrom(List<DataSolratiaSofortmeldungClient> liste)
        {
            if (liste == null || liste.Count < 1)
            {
                Clear();
                return;
            }
            CopyFrom(liste[0]);
        }
        #endregion

    }
}
