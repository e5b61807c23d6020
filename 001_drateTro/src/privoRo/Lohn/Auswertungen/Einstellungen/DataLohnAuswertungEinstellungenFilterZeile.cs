/*
 * Represents one selectable entry of a filter list: a numeric key, a tenant number, a number text,
 * a description and a selection flag. Every instance starts at the defaults set by Clear. CopyFrom
 * copies all five stored values from another row, or from the first row of a list, and falls back
 * to Clear on null or empty input.
 */
using privoRo.Global;
using Newtonsoft.Json;
using System.Collections.Generic;
using System.ComponentModel;

namespace privoRo.Lohn.Auswertungen.Einstellungen
{
    public class DataLohnAuswertungEinstellungenFilterZeile : BindableBase
    {
        public DataLohnAuswertungEinstellungenFilterZeile()
        {
            this.Clear();
        }

        public virtual void Clear()
        {
            this.Primaerschluessel = 0;
            this.FkMandantLfdNr = 0;
            this.Nummer = "";
            this.Bezeichnung = "";
            this.IsSelected = false;
        }

        /// <summary>
        /// Copies value by value, so the two rows stay independent afterwards.
        /// </summary>
        public void CopyFrom(DataLohnAuswertungEinstellungenFilterZeile source)
        {
            if (source == null)
            {
                this.Clear();
                return;
            }

            this.Primaerschluessel = source.Primaerschluessel;
            this.FkMandantLfdNr = source.FkMandantLfdNr;
            this.Nummer = source.Nummer;
            this.Bezeichnung = source.Bezeichnung;
            this.IsSelected = source.IsSelected;
        }

        /// <summary>
        /// Only the first row of the list is copied.
        /// </summary>
        public void CopyFrom(List<DataLohnAuswertungEinstellungenFilterZeile> liste)
        {
            if (liste == null || liste.Count < 1)
            {
                this.Clear();
                return;
            }

            this.CopyFrom(liste[0]);
        }


        // Primärschlüssel
        private int _primaerschluessel;
        public int Primaerschluessel
        {
            get => _primaerschluessel;
            set => SetProperty(ref _primaerschluessel, value);
        }

        // Mandant
        private int _fkMandantLfdNr;
        public int FkMandantLfdNr
        {
            get => _fkMandantLfdNr;
            set => SetProperty(ref _fkMandantLfdNr, value);
        }

        // Nummer
        private string _nummer = "";
        /// <summary>
        /// Included in JSON even when empty, since DefaultValueHandling.Include writes the value
        /// whether or not it equals the declared default.
        /// </summary>
        [JsonProperty(DefaultValueHandling = DefaultValueHandling.Include), DefaultValue("")]
        public string Nummer
        {
            get => _nummer;
            set => SetProperty(ref _nummer, value);
        }
        /// <summary>
        /// Value that identifies the row: the primary key as text when it is 1 or more, otherwise
        /// Nummer. Example: key 42 gives "42", and key 0 with Nummer "A7" gives "A7". It is
        /// derived, so it is not serialized.
        /// </summary>
        [JsonIgnore]
        public string Wert
        {
            get
            {
                if (this.Primaerschluessel >= 1) return this.Primaerschluessel.ToString();

                return this.Nummer;
            }
        }

        // Bezeichnung
        private string _bezeichnung = "";
        [JsonProperty(DefaultValueHandling = DefaultValueHandling.Include), DefaultValue("")]
        public string Bezeichnung
        {
            get => _bezeichnung;
            set => SetProperty(ref _bezeichnung, value);
        }

        // IsSelected
        private bool _isSelected;
        public bool IsSelected
        {
            get => _isSelected;
            set => SetProperty(ref _isSelected, value);
        }
    }
}
