/*
 * Keeps the contact data of one person as bindable properties with JSON defaults. Clear, run by
 * the constructor, resets every stored field. CopyFrom copies them all from one instance or from
 * the first element of a list, and falls back to Clear on null or empty input. The setters of the
 * two name fields and the two street fields pass SetPropertyEx the name of the computed property
 * built from them. The class also implements Global.IImageDelete and has an ImageDelete string
 * that Clear sets to "blank16".
 */
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.ComponentModel;

namespace privoRo.Lohn.Betriebsveranstaltung
{
    /// <summary>
    /// An external guest with contact data, belonging to the client group given by
    /// FkBridalorMandantGruppeLfdNr. Kurzname and StrasseHausnummer are computed from the name and
    /// address fields and are not serialised.
    /// </summary>
    public class DataBridalorPersonExtern : Global.BindableBase, Global.IImageDelete
    {
        #region Constructor
        public DataBridalorPersonExtern()
        {
            Clear();
        }

        /// <summary>
        /// All strings reset to empty rather than null. GueltigBis gets the same value as its
        /// initializer and its DefaultValue attribute.
        /// </summary>
        public void Clear()
        {
            BridalorPersonExternLfdNr = 0;
            FkBridalorMandantGruppeLfdNr = 0;
            FkWohnortLandLfdNr = 0;
            GueltigBis = new DateTime(2099, 12, 31);
            Vorname = "";
            Familienname = "";
            Strasse = "";
            Hausnummer = "";
            Postleitzahl = "";
            Ort = "";
            Bemerkung = "";
            Anrede = "";
            Telefon = "";
            Email = "";

            ImageDelete = "blank16";
        }

        public void CopyFrom(DataBridalorPersonExtern source)
        {
            // Null clears rather than keeping the old contact data.
            if (source == null) { Clear(); return; }

            BridalorPersonExternLfdNr = source.BridalorPersonExternLfdNr;
            FkBridalorMandantGruppeLfdNr = source.FkBridalorMandantGruppeLfdNr;
            FkWohnortLandLfdNr = source.FkWohnortLandLfdNr;
            GueltigBis = source.GueltigBis;
            Vorname = source.Vorname;
            Familienname = source.Familienname;
            Strasse = source.Strasse;
            Hausnummer = source.Hausnummer;
            Postleitzahl = source.Postleitzahl;
            Ort = source.Ort;
            Bemerkung = source.Bemerkung;
            Anrede = source.Anrede;
            Telefon = source.Telefon;
            Email = source.Email;
            // ImageDelete is copied as well. The computed properties need no copying because they
            // are rebuilt from the copied fields on each read.
            ImageDelete = source.ImageDelete;
        }

        /// <summary>
        /// Only liste[0] is taken. Null or an empty list clears the object.
        /// </summary>
        public void CopyFrom(List<DataBridalorPersonExtern> liste)
        {
            if (liste == null) { Clear(); return; }
            if (liste.Count < 1) { Clear(); return; }

            CopyFrom(liste[0]);
        }
        #endregion

        #region properties
        private int _bridalorPersonExternLfdNr = 0;
        public int BridalorPersonExternLfdNr
        {
            get { return _bridalorPersonExternLfdNr; }
            set { SetProperty(ref _bridalorPersonExternLfdNr, value); }
        }

        private int _fkBridalorMandantGruppeLfdNr = 0;
        public int FkBridalorMandantGruppeLfdNr
        {
            get { return _fkBridalorMandantGruppeLfdNr; }
            set { SetProperty(ref _fkBridalorMandantGruppeLfdNr, value); }
        }

        private int _fkWohnortLandLfdNr = 0;
        public int FkWohnortLandLfdNr
        {
            get { return _fkWohnortLandLfdNr; }
            set { SetProperty(ref _fkWohnortLandLfdNr, value); }
        }

        /// <summary>
        /// Include makes Newtonsoft.Json write and read the date even when it equals the
        /// DefaultValue. The string is converted by the DateTime type converter.
        /// </summary>
        private DateTime _gueltigBis = new DateTime(2099, 12, 31);
        [DefaultValue(typeof(DateTime), "2099-12-31")]
        [JsonProperty(DefaultValueHandling = DefaultValueHandling.Include)]
        public DateTime GueltigBis
        {
            get => _gueltigBis;
            set => SetProperty(ref _gueltigBis, value);
        }

        private string _vorname = "";
        /// <summary>
        /// Because of DefaultValueHandling.Include, each string field is written as "" even though
        /// that equals its DefaultValue.
        /// </summary>
        [DefaultValue("")]
        [JsonProperty(DefaultValueHandling = DefaultValueHandling.Include)]
        public string Vorname
        {
            get { return _vorname; }
            // SetPropertyEx also receives nameof(Kurzname), the computed property that reads this
            // field.
            set { SetPropertyEx(ref _vorname, value, nameof(Kurzname)); }
        }

        private string _familienname = "";
        [DefaultValue("")]
        [JsonProperty(DefaultValueHandling = DefaultValueHandling.Include)]
        public string Familienname
        {
            get { return _familienname; }
            set { SetPropertyEx(ref _familienname, value, nameof(Kurzname)); }
        }

        private string _strasse = "";
        [DefaultValue("")]
        [JsonProperty(DefaultValueHandling = DefaultValueHandling.Include)]
        public string Strasse
        {
            get { return _strasse; }
            // Passes nameof(StrasseHausnummer), the computed property that joins this field with
            // Hausnummer.
            set { SetPropertyEx(ref _strasse, value, nameof(StrasseHausnummer)); }
        }

        private string _hausnummer = "";
        [DefaultValue("")]
        [JsonProperty(DefaultValueHandling = DefaultValueHandling.Include)]
        public string Hausnummer
        {
            get { return _hausnummer; }
            set { SetPropertyEx(ref _hausnummer, value, nameof(StrasseHausnummer)); }
        }

        private string _postleitzahl = "";
        [DefaultValue("")]
        [JsonProperty(DefaultValueHandling = DefaultValueHandling.Include)]
        public string Postleitzahl
        {
            get { return _postleitzahl; }
            set { SetProperty(ref _postleitzahl, value); }
        }

        private string _ort = "";
        [DefaultValue("")]
        [JsonProperty(DefaultValueHandling = DefaultValueHandling.Include)]
        public string Ort
        {
            get { return _ort; }
            set { SetProperty(ref _ort, value); }
        }

        private string _bemerkung = "";
        [DefaultValue("")]
        [JsonProperty(DefaultValueHandling = DefaultValueHandling.Include)]
        public string Bemerkung
        {
            get { return _bemerkung; }
            set { SetProperty(ref _bemerkung, value); }
        }

        private string _anrede = "";
        [DefaultValue("")]
        [JsonProperty(DefaultValueHandling = DefaultValueHandling.Include)]
        public string Anrede
        {
            get { return _anrede; }
            set { SetProperty(ref _anrede, value); }
        }

        private string _email = "";
        [DefaultValue("")]
        [JsonProperty(DefaultValueHandling = DefaultValueHandling.Include)]
        public string Email
        {
            get { return _email; }
            set { SetProperty(ref _email, value); }
        }

        private string _telefon = "";
        [DefaultValue("")]
        [JsonProperty(DefaultValueHandling = DefaultValueHandling.Include)]
        public string Telefon
        {
            get { return _telefon; }
            set { SetProperty(ref _telefon, value); }
        }

        /// <summary>
        /// With Populate, JSON without this key yields "blank16", the same value as the initializer
        /// and Clear.
        /// </summary>
        private string _imageDelete = "blank16";
        [DefaultValue("blank16")]
        [JsonProperty(DefaultValueHandling = DefaultValueHandling.Populate)]
        public string ImageDelete
        {
            get { return _imageDelete; }
            set { SetProperty(ref _imageDelete, value); }
        }
        #endregion

        #region Json Dummies
        /// <summary>
        /// Recomputed on each read and never stored. Trim removes spaces at both ends. For example,
        /// Strasse "" and Hausnummer "5" give " 5", which is trimmed to "5", and two empty fields
        /// give "".
        /// </summary>
        [JsonIgnore]
        public string StrasseHausnummer
        {
            get { return (Strasse + " " + Hausnummer).Trim(); }
        }

        /// <summary>
        /// Built as Familienname, a comma and a space, then Vorname, and trimmed only at the end.
        /// "Muster" and "Max" give "Muster, Max". "Muster" with an empty Vorname gives "Muster, ",
        /// which is trimmed to "Muster," with the comma kept.
        /// </summary>
        [JsonIgnore]
        public string Kurzname
        {
            get { return (Familienname + ", " + Vorname).TrimEnd(); }
        }
        #endregion
    }
}
