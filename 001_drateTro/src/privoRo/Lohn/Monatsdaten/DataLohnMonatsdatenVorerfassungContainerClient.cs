/*
 * Extends the key container with display data: three per-status document counts plus a total count
 * field, a label, a sort string, two bool master-data flags, a period date and an eSpalte value.
 * Clear and CopyFrom first handle the five inherited keys through the base class and then the
 * fields declared here. AnzahlDokumenteGesamt is derived from the three per-status counts, which
 * is why their setters pass its name to SetPropertyEx.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;

namespace privoRo.Lohn.Monatsdaten
{
    public class DataLohnMonatsdatenVorerfassungContainerClient : DataLohnMonatsdatenVorerfassungContainer
    {
        /// <summary>
        /// Each member has an explicit number, so reordering them does not change the number behind
        /// a name; Unbekannt is 0 and so is the value of an unset eSpalte, while the field
        /// initializer and Clear use InBearbeitung instead.
        /// </summary>
        public enum eSpalte
        {
            Unbekannt=0,
            SpaetereMonate=1,
            Folgemonat=2,
            InBearbeitung=3,
            Freigegeben=4,
            Festgeschrieben=5,
        }

        public DataLohnMonatsdatenVorerfassungContainerClient()
        {
            // The base constructor has already run this override once; this second call repeats
            // the same reset.
            Clear();
        }

        public override void Clear()
        {
            // The base reset runs first so the five key fields are zeroed before the fields
            // declared here.
            base.Clear();
            this.AnzahlDokumente = 0;
            this.AnzahlDokumenteFestgeschrieben = 0;
            this.AnzahlDokumenteFreigegeben = 0;
            this.AnzahlDokumenteInBearbeitung = 0;
            this.Beschriftung = "";
            this.IsStammdatenUnvollstaendig = false;
            this.IsStammdatenaenderungVorhanden = false;
            this.Sortierung = "";
            this.Spalte = eSpalte.InBearbeitung;
            this.Zeitraum = DateTime.MinValue;
        }
        /// <summary>
        /// Only an argument typed as this client class reaches this overload; passing a plain
        /// DataLohnMonatsdatenVorerfassungContainer selects the base CopyFrom, which copies the
        /// five keys and leaves the counts, label, flags, Spalte and Zeitraum unchanged.
        /// </summary>
        public void CopyFrom(DataLohnMonatsdatenVorerfassungContainerClient source)
        {
            if (source == null)
            {
                Clear();
                return;
            }
            // Copies the five key fields; the null check above has already run, so the base
            // method's null branch is not reached from here.
            base.CopyFrom(source);
            this.AnzahlDokumente = source.AnzahlDokumente;
            this.AnzahlDokumenteFestgeschrieben = source.AnzahlDokumenteFestgeschrieben;
            this.AnzahlDokumenteFreigegeben = source.AnzahlDokumenteFreigegeben;
            this.AnzahlDokumenteInBearbeitung = source.AnzahlDokumenteInBearbeitung;
            this.Beschriftung = source.Beschriftung;
            this.IsStammdatenUnvollstaendig = source.IsStammdatenUnvollstaendig;
            this.IsStammdatenaenderungVorhanden = source.IsStammdatenaenderungVorhanden;
            this.Sortierung = source.Sortierung;
            this.Spalte = source.Spalte;
            this.Zeitraum = source.Zeitraum;
        }
        public void CopyFrom(List<DataLohnMonatsdatenVorerfassungContainerClient> liste)
        {
            // Only liste[0] is copied; a null or empty list resets every field through the
            // overridden Clear.
            if (liste == null || liste.Count < 1)
            {
                Clear();
                return;
            }
            CopyFrom(liste[0]);
        }

        #region Properties

        private bool _isStammdatenUnvollstaendig = false;
        private bool _isStammdatenaenderungVorhanden = false;
        private int _anzahlDokumente = 0;
        private int _anzahlDokumenteFestgeschrieben = 0;
        private int _anzahlDokumenteFreigegeben = 0;
        private int _anzahlDokumenteInBearbeitung = 0;
        private DateTime _zeitraum;
        private string _beschriftung = "";
        private string _sortierung = "";
        private eSpalte _spalte = eSpalte.InBearbeitung;

        /// <summary>
        /// AnzahlDokumente is set on its own and is not part of AnzahlDokumenteGesamt, so the two
        /// numbers can differ.
        /// </summary>
        public int AnzahlDokumente
        {
            get { return _anzahlDokumente; }
            set { SetProperty(ref _anzahlDokumente, value); }
        }
        public int AnzahlDokumenteFestgeschrieben
        {
            get { return _anzahlDokumenteFestgeschrieben; }
            // Each of the three status counts passes AnzahlDokumenteGesamt to SetPropertyEx
            // because that total is computed from them; a new count added to the total needs the
            // same argument.
            set { SetPropertyEx(ref _anzahlDokumenteFestgeschrieben, value, "AnzahlDokumenteGesamt"); }
        }
        public int AnzahlDokumenteFreigegeben
        {
            get { return _anzahlDokumenteFreigegeben; }
            set { SetPropertyEx(ref _anzahlDokumenteFreigegeben, value, "AnzahlDokumenteGesamt"); }
        }
        public int AnzahlDokumenteInBearbeitung
        {
            get { return _anzahlDokumenteInBearbeitung; }
            set { SetPropertyEx(ref _anzahlDokumenteInBearbeitung, value, "AnzahlDokumenteGesamt"); }
        }
        [Newtonsoft.Json.JsonIgnore]
        public int AnzahlDokumenteGesamt
        {
            // Festgeschrieben 2, Freigegeben 1 and InBearbeitung 4 give 7; the sum is recomputed
            // on each read and kept out of the JSON.
            get { return AnzahlDokumenteFestgeschrieben + AnzahlDokumenteFreigegeben + AnzahlDokumenteInBearbeitung; }
        }
        [DefaultValue("")]
        [Newtonsoft.Json.JsonProperty(DefaultValueHandling = Newtonsoft.Json.DefaultValueHandling.Include)]
        public string Beschriftung
        {
            get { return _beschriftung; }
            set { SetProperty(ref _beschriftung, value); }
        }
        [DefaultValue("")]
        [Newtonsoft.Json.JsonProperty(DefaultValueHandling = Newtonsoft.Json.DefaultValueHandling.Include)]
        public string Sortierung
        {
            get { return _sortierung; }
            set { SetProperty(ref _sortierung, value); }
        }
        /// <summary>
        /// With DefaultValueHandling.Include, InBearbeitung is still written to JSON even though it
        /// equals the declared default value.
        /// </summary>
        [DefaultValue(eSpalte.InBearbeitung)]
        [Newtonsoft.Json.JsonProperty(DefaultValueHandling = Newtonsoft.Json.DefaultValueHandling.Include)]
        public eSpalte Spalte
        {
            get { return _spalte; }
            set { SetProperty(ref _spalte, value); }
        }
        public bool IsStammdatenUnvollstaendig
        {
            get { return _isStammdatenUnvollstaendig; }
            set { SetProperty(ref _isStammdatenUnvollstaendig, value); }
        }
        public bool IsStammdatenaenderungVorhanden
        {
            get { return _isStammdatenaenderungVorhanden; }
            set { SetProperty(ref _isStammdatenaenderungVorhanden, value); }
        }
        public DateTime Zeitraum
        {
            get { return _zeitraum; }
            set { SetProperty(ref _zeitraum, value); }
        }

        #endregion
    }
}
