/*
 * Describes one mapping table entry for a Bridalor field: the property name, field name and
 * description on the Bridalor side, plus the target data type and the integer
 * FkBridalorMandantGruppeLfdNr. Construction clears it to zeros, empty strings and the Unbekannt
 * data type, and CopyFrom takes every value from another entry or from the first entry of a list.
 * The static TableDatentyp supplies the data type choices. Its first choice uses the same
 * Unbekannt value that Clear assigns, so a fresh entry lines up with the empty choice.
 */
using privoRo.Global;
using privoRo.Lohn.Datenabgleich;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.ComponentModel;

namespace privoRo.Lohn.Integrationen
{
    /// <summary>
    /// Enthält alle FeldLohntypen was Bridalor Zugänglich ist
    /// </summary>
    public class DataBridalorIntegrationUeberleitungTabelle : BindableBaseBezeichnung
    {
        private int _bridalorIntegrationUeberleitungTabelleLfdNr;
        private int _fkBridalorMandantGruppeLfdNr;
        private string _propertyNameBridalor;
        private string _feldnameBridalor;
        private string _feldBeschreibungBridalor;
        private privoRo.Lohn.Datenabgleich.DataLohnDatenabgleichFeldBridalor.eDatentyp _datentypZiel;

        public DataBridalorIntegrationUeberleitungTabelle()
        {
            Clear();
        }

        public void Clear()
        {
            ClearBezeichnung();
            BridalorIntegrationUeberleitungTabelleLfdNr = 0;
            FkBridalorMandantGruppeLfdNr = 0;
            DatentypZiel = DataLohnDatenabgleichFeldBridalor.eDatentyp.Unbekannt;
            PropertyNameBridalor = "";
            FeldnameBridalor = "";
            FeldBeschreibungBridalor = "";
        }

        /// <summary>
        /// Copies the inherited fields through base.CopyFrom before the own ones; a null source
        /// clears the object instead.
        /// </summary>
        public void CopyFrom(DataBridalorIntegrationUeberleitungTabelle source)
        {
            if (source == null)
            {
                Clear();
                return;
            }
            base.CopyFrom(source);
            BridalorIntegrationUeberleitungTabelleLfdNr = source.BridalorIntegrationUeberleitungTabelleLfdNr;
            FkBridalorMandantGruppeLfdNr = source.FkBridalorMandantGruppeLfdNr;
            DatentypZiel = source.DatentypZiel;
            PropertyNameBridalor = source.PropertyNameBridalor;
            FeldnameBridalor = source.FeldnameBridalor;
            FeldBeschreibungBridalor = source.FeldBeschreibungBridalor;
        }

        /// <summary>
        /// If the list holds several entries, only liste[0] is copied; a null or empty list clears
        /// the object.
        /// </summary>
        public void CopyFrom(List<DataBridalorIntegrationUeberleitungTabelle> liste)
        {
            if (liste == null || liste.Count < 1)
            {
                Clear();
                return;
            }
            CopyFrom(liste[0]);
        }

        public int BridalorIntegrationUeberleitungTabelleLfdNr
        {
            get => _bridalorIntegrationUeberleitungTabelleLfdNr;
            set => SetProperty(ref _bridalorIntegrationUeberleitungTabelleLfdNr, value);
        }

        public int FkBridalorMandantGruppeLfdNr
        {
            get => _fkBridalorMandantGruppeLfdNr;
            set => SetProperty(ref _fkBridalorMandantGruppeLfdNr, value);
        }

        /// <summary>
        /// Include writes these string properties to JSON even when they hold the empty default.
        /// </summary>
        [JsonProperty(DefaultValueHandling = DefaultValueHandling.Include)]
        [DefaultValue("")]
        public string PropertyNameBridalor
        {
            get => _propertyNameBridalor;
            set => SetProperty(ref _propertyNameBridalor, value);
        }

        [JsonProperty(DefaultValueHandling = DefaultValueHandling.Include)]
        [DefaultValue("")]
        public string FeldnameBridalor
        {
            get => _feldnameBridalor;
            set => SetProperty(ref _feldnameBridalor, value);
        }

        [JsonProperty(DefaultValueHandling = DefaultValueHandling.Include)]
        [DefaultValue("")]
        public string FeldBeschreibungBridalor
        {
            get => _feldBeschreibungBridalor;
            set => SetProperty(ref _feldBeschreibungBridalor, value);
        }

        /// <summary>
        /// Unlike the strings, this property has no JSON attribute, so it is serialized under the
        /// serializer settings alone; Clear sets it to Unbekannt.
        /// </summary>
        public privoRo.Lohn.Datenabgleich.DataLohnDatenabgleichFeldBridalor.eDatentyp DatentypZiel
        {
            get => _datentypZiel;
            set => SetProperty(ref _datentypZiel, value);
        }

        /// <summary>
        /// Each read of this getter builds a new list of three entries. Changes made to a returned
        /// list are therefore not kept between reads, and two reads never return the same instance.
        /// </summary>
        [JsonIgnore]
        public static List<DataCombobox<privoRo.Lohn.Datenabgleich.DataLohnDatenabgleichFeldBridalor.eDatentyp>> TableDatentyp
        {
            get => new List<DataCombobox<privoRo.Lohn.Datenabgleich.DataLohnDatenabgleichFeldBridalor.eDatentyp>>()
            {
                new DataCombobox<privoRo.Lohn.Datenabgleich.DataLohnDatenabgleichFeldBridalor.eDatentyp>()
                {
                    // The Unbekannt entry comes first with the key Combobox-Empty. The Integer and
                    // Zeichenkette entries follow with keys of the same form, each pairing an enum
                    // value with its BezeichnungKey.
                    Wert = DataLohnDatenabgleichFeldBridalor.eDatentyp.Unbekannt, BezeichnungKey =  "Combobox-Empty"
                },
                new DataCombobox<privoRo.Lohn.Datenabgleich.DataLohnDatenabgleichFeldBridalor.eDatentyp>()
                {
                    Wert = DataLohnDatenabgleichFeldBridalor.eDatentyp.Integer, BezeichnungKey =  "Combobox-Integer"
                },
                new DataCombobox<privoRo.Lohn.Datenabgleich.DataLohnDatenabgleichFeldBridalor.eDatentyp>()
                {
                    Wert = DataLohnDatenabgleichFeldBridalor.eDatentyp.Zeichenkette, BezeichnungKey =  "Combobox-Zeichenkette"
                }
            };
        }
    }
}
