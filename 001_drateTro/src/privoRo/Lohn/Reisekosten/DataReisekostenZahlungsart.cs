/*
 * Holds one payment method with a name, an account number and label, the flags IsAuszahlungLohn
 * and IsKreditorVisible, a decimal ZuschlagBankgebuehren, and a Zahlungsart value from
 * DataReisekostenStammReisekostenrichtlinie. Clear resets everything, and CopyFrom copies all
 * seven properties or resets on null. The list overload takes the first element. The class also
 * implements IBridalorArray of its own type.
 */
using privoRo.Global;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.ComponentModel;

namespace privoRo.Lohn.Reisekosten
{
    public class DataReisekostenZahlungsart : BindableBase, IBridalorArray<DataReisekostenZahlungsart>
    {
        #region Constructor

        public DataReisekostenZahlungsart()
        {
            Clear();
        }

        /// <summary>
        /// Strings become empty, Kontonummer and ZuschlagBankgebuehren become 0, both flags become
        /// false and Zahlungsart becomes Unbekannt.
        /// </summary>
        public void Clear()
        {
            Bezeichnung = "";
            Kontonummer = 0;
            Kontenbezeichnung = "";
            IsAuszahlungLohn = false;
            Zahlungsart = DataReisekostenStammReisekostenrichtlinie.eZahlungsart.Unbekannt;
            IsKreditorVisible = false;
            ZuschlagBankgebuehren = Decimal.Zero;
        }

        /// <summary>
        /// This class has no key field, so the copy consists of the seven properties alone.
        /// </summary>
        public void CopyFrom(DataReisekostenZahlungsart source)
        {
            if (source == null)
            {
                Clear();
                return;
            }
            Bezeichnung = source.Bezeichnung;
            Kontonummer = source.Kontonummer;
            Kontenbezeichnung = source.Kontenbezeichnung;
            IsAuszahlungLohn = source.IsAuszahlungLohn;
            Zahlungsart = source.Zahlungsart;
            IsKreditorVisible = source.IsKreditorVisible;
            ZuschlagBankgebuehren = source.ZuschlagBankgebuehren;
        }
        /// <summary>
        /// A list such as [a, b] results in a's values, and b is ignored. Null or empty lists clear
        /// the object.
        /// </summary>
        public void CopyFrom(List<DataReisekostenZahlungsart> liste)
        {
            if (liste == null || liste.Count < 1)
            {
                Clear();
                return;
            }
            CopyFrom(liste[0]);
        }
        #endregion


        #region Eigenschaften

        private string _bezeichnung = "";
        /// <summary>
        /// Include writes Bezeichnung to JSON even when it holds the empty default;
        /// Kontenbezeichnung below is handled the same way.
        /// </summary>
        [JsonProperty(DefaultValueHandling = DefaultValueHandling.Include)]
        [DefaultValue("")]
        public string Bezeichnung
        {
            get { return _bezeichnung; }
            set { SetProperty(ref _bezeichnung, value); }
        }

        private int _kontonummer;
        public int Kontonummer
        {
            get { return _kontonummer; }
            set { SetProperty(ref _kontonummer, value); }
        }

        private string _kontenbezeichnung = "";
        [JsonProperty(DefaultValueHandling = DefaultValueHandling.Include)]
        [DefaultValue("")]
        public string Kontenbezeichnung
        {
            get { return _kontenbezeichnung; }
            set { SetProperty(ref _kontenbezeichnung, value); }
        }

        private bool _isAuszahlungLohn;
        public bool IsAuszahlungLohn
        {
            get { return _isAuszahlungLohn; }
            set { SetProperty(ref _isAuszahlungLohn, value); }
        }

        private bool _isKreditorVisible;
        public bool IsKreditorVisible
        {
            get { return _isKreditorVisible; }
            set { SetProperty(ref _isKreditorVisible, value); }
        }

        /// <summary>
        /// The setter performs no range check, so any decimal, including a negative one, is stored
        /// as given.
        /// </summary>
        private decimal _zuschlagBankgebuehren;
        public decimal ZuschlagBankgebuehren
        {
            get { return _zuschlagBankgebuehren; }
            set { SetProperty(ref _zuschlagBankgebuehren, value); }
        }

        private DataReisekostenStammReisekostenrichtlinie.eZahlungsart _zahlungsart;
        public DataReisekostenStammReisekostenrichtlinie.eZahlungsart Zahlungsart
        {
            get { return _zahlungsart; }
            set { SetProperty(ref _zahlungsart, value); }
        }
        #endregion
    }
}
