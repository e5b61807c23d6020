/*
 * Carries the result values of a Kurzarbeit comparison as Vorher and Nachher pairs for gross wage,
 * social insurance deduction, tax deduction, subtotal and net wage. Alongside these sit a
 * Kurzarbeitergeld amount, a net Aufstockungsbetrag for the after state, and an error text. The
 * class only stores values and holds no formulas linking them. The constructor calls Clear,
 * leaving every amount at 0m and Fehlermeldung empty. CopyFrom copies one instance or the first
 * list entry and clears on null or empty input, and each setter goes through SetProperty.
 */
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;

namespace privoRo.Lohn
{
    public class DataLohnKurzarbeitAusgabe : Global.BindableBase
    {
        /// <summary>
        /// Paired fields hold the same quantity for the Vorher and Nachher states; only
        /// Kurzarbeitergeld and Aufstockungsbetrag exist just for the after state.
        /// </summary>
        private decimal _bruttolohnVorher;
        private decimal _bruttolohnNachher;
        private decimal _aufstockungsbetragNetto;
        private decimal _abzugSozialversicherungVorher;
        private decimal _abzugSozialversicherungNachher;
        private decimal _abzugSteuerVorher;
        private decimal _abzugSteuerNachher;
        private decimal _kurzarbeitergeldNachher;
        private decimal _zwischensummeVorher;
        private decimal _zwischensummeNachher;
        private decimal _nettolohnVorher;
        private decimal _nettolohnNachher;
        private string _fehlermeldung;

        public DataLohnKurzarbeitAusgabe()
        {
            Clear();
        }

        /// <summary>
        /// Resets all thirteen properties through their setters; Fehlermeldung becomes an empty
        /// string, not null.
        /// </summary>
        public void Clear()
        {
            BruttolohnVorher = 0m;
            BruttolohnNachher = 0m;
            AbzugSozialversicherungVorher = 0m;
            AbzugSozialversicherungNachher = 0m;
            AbzugSteuerVorher = 0m;
            AbzugSteuerNachher = 0m;
            KurzarbeitergeldNachher = 0m;
            NettolohnVorher = 0m;
            NettolohnNachher = 0m;
            AufstockungsbetragNachherNetto = 0m;
            ZwischensummeVorher = 0m;
            ZwischensummeNachher = 0m;
            Fehlermeldung = "";
        }

        /// <summary>
        /// Copies all thirteen values in an order that differs from Clear, but each property is
        /// assigned exactly once. A null source resets instead.
        /// </summary>
        public void CopyFrom(DataLohnKurzarbeitAusgabe source)
        {
            if (source == null)
            {// leeren
                Clear();
                return;
            }

            // hier die Instanzvariablen kopieren
            BruttolohnVorher = source.BruttolohnVorher;
            BruttolohnNachher = source.BruttolohnNachher;
            AbzugSozialversicherungVorher = source.AbzugSozialversicherungVorher;
            AbzugSozialversicherungNachher = source.AbzugSozialversicherungNachher;
            AbzugSteuerVorher = source.AbzugSteuerVorher;
            AbzugSteuerNachher = source.AbzugSteuerNachher;
            KurzarbeitergeldNachher = source.KurzarbeitergeldNachher;
            NettolohnVorher = source.NettolohnVorher;
            NettolohnNachher = source.NettolohnNachher;
            ZwischensummeVorher = source.ZwischensummeVorher;
            ZwischensummeNachher = source.ZwischensummeNachher;
            AufstockungsbetragNachherNetto = source.AufstockungsbetragNachherNetto;
            Fehlermeldung = source.Fehlermeldung;
        }

        /// <summary>
        /// Uses only liste[0]: from a list of two results it copies the first and ignores the
        /// second.
        /// </summary>
        public void CopyFrom(List<DataLohnKurzarbeitAusgabe> liste)
        {
            if (liste == null || liste.Count < 1)
            {
              Clear();
              return;
            }

            CopyFrom(liste[0]);
        }

        /// <summary>
        /// The amounts are decimal, so a difference such as 2000.00m minus 123.45m comes out
        /// exactly as 1876.55m.
        /// </summary>
        public decimal BruttolohnVorher
        {
            get
            {
                return _bruttolohnVorher;
            }
            set
            {
                SetProperty(ref _bruttolohnVorher, value);
            }
        }

        public decimal BruttolohnNachher
        {
            get
            {
                return _bruttolohnNachher;
            }
            set
            {
                SetProperty(ref _bruttolohnNachher, value);
            }
        }

        /// <summary>
        /// Its backing field is named _aufstockungsbetragNetto, without Nachher, so a search for
        /// the property name does not find the field.
        /// </summary>
        public decimal AufstockungsbetragNachherNetto
        {
            get
            {
                return _aufstockungsbetragNetto;
            }
            set
            {
                SetProperty(ref _aufstockungsbetragNetto, value);
            }
        }

        public decimal AbzugSozialversicherungVorher
        {
            get
            {
                return _abzugSozialversicherungVorher;
            }
            set
            {
                SetProperty(ref _abzugSozialversicherungVorher, value);
            }
        }

        public decimal AbzugSozialversicherungNachher
        {
            get
            {
                return _abzugSozialversicherungNachher;
            }
            set
            {
                SetProperty(ref _abzugSozialversicherungNachher, value);
            }
        }

        public decimal AbzugSteuerVorher
        {
            get
            {
                return _abzugSteuerVorher;
            }
            set
            {
                SetProperty(ref _abzugSteuerVorher, value);
            }
        }

        public decimal AbzugSteuerNachher
        {
            get
            {
                return _abzugSteuerNachher;
            }
            set
            {
                SetProperty(ref _abzugSteuerNachher, value);
            }
        }

        /// <summary>
        /// It has no Vorher counterpart, but Clear and CopyFrom treat it like the other amounts.
        /// </summary>
        public decimal KurzarbeitergeldNachher
        {
            get
            {
                return _kurzarbeitergeldNachher;
            }
            set
            {
                SetProperty(ref _kurzarbeitergeldNachher, value);
            }
        }

        /// <summary>
        /// The Zwischensumme values are not derived from the other amounts; they hold whatever was
        /// assigned.
        /// </summary>
        public decimal ZwischensummeVorher
        {
            get
            {
                return _zwischensummeVorher;
            }
            set
            {
                SetProperty(ref _zwischensummeVorher, value);
            }
        }

        public decimal ZwischensummeNachher
        {
            get
            {
                return _zwischensummeNachher;
            }
            set
            {
                SetProperty(ref _zwischensummeNachher, value);
            }
        }

        public decimal NettolohnVorher
        {
            get
            {
                return _nettolohnVorher;
            }
            set
            {
                SetProperty(ref _nettolohnVorher, value);
            }
        }

        public decimal NettolohnNachher
        {
            get
            {
                return _nettolohnNachher;
            }
            set
            {
                SetProperty(ref _nettolohnNachher, value);
            }
        }

        /// <summary>
        /// Include makes Json.NET write Fehlermeldung even when it holds the empty default, so the
        /// key is present in output for a result without text.
        /// </summary>
        [JsonProperty(DefaultValueHandling = DefaultValueHandling.Include), DefaultValue("")]
        public string Fehlermeldung
        {
            get
            {
                return _fehlermeldung;
            }
            set
            {
                SetProperty(ref _fehlermeldung, value);
            }
        }
    }
}
