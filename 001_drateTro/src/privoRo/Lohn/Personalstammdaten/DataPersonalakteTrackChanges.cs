/*
 * Collects a list of field-level change entries for one employee of one Mandant. Each
 * DataPersonalakteFeld names a field by technical name and label. Each entry holds an old value, a
 * requested value and a new value as strings, plus a date, an int value and a selection flag. The
 * outer CopyFrom refills its own Felder list with the source's entries, so both lists then hold
 * the same entry objects. The nested class copies value by value.
 */
using privoRo.Global;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.ComponentModel;

namespace privoRo.Lohn.Personalstammdaten;

/// <summary>
/// Track Changes für ein einzelnen Mitarbeiter und dessen Felder
/// </summary>
public class DataPersonalakteTrackChanges : BindableBase
{
    private int _fkMandantLfdNr;
    private int _fkInternetMandantMitarbeiterLfdNr;

    /// <summary>
    /// Constructor
    /// </summary>
    public DataPersonalakteTrackChanges()
    {
        // Felder has to exist before Clear runs, because Clear calls Felder.Clear().
        Felder = new List<DataPersonalakteFeld>();
        Clear();
    }

    public void Clear()
    {
        FkMandantLfdNr = 0;
        FkInternetMandantMitarbeiterLfdNr = 0;
        // Felder has a public setter. It must not be set to null, otherwise Clear and CopyFrom
        // throw on the list calls.
        Felder.Clear();
    }

    /// <summary>
    /// DataPersonalakteTrackChanges mit Feldern einer anderen Liste füllen
    /// </summary>
    /// <param name="source"></param>
    public void CopyFrom(DataPersonalakteTrackChanges source)
    {
        if (source == null)
        {
            Clear();
            return;
        }

        FkMandantLfdNr = source.FkMandantLfdNr;
        FkInternetMandantMitarbeiterLfdNr = source.FkInternetMandantMitarbeiterLfdNr;
        // The existing list is kept and refilled, so anyone holding this Felder reference sees the
        // new entries. The entries are shared with the source, not cloned, so changing one also
        // changes the source's entry.
        Felder.Clear();
        Felder.AddRange(source.Felder);
    }

    /// <summary>
    /// Liste kopieren
    /// </summary>
    /// <param name="liste"></param>
    public void CopyFrom(List<DataPersonalakteTrackChanges> liste)
    {
        if (liste == null || liste.Count < 1)
        {
            Clear();
            return;
        }

        // Only the first list entry is copied. A null or empty list clears the object, and a null
        // first entry clears it through CopyFrom(source).
        CopyFrom(liste[0]);
    }

    // Properties
    public int FkMandantLfdNr
    {
        get => _fkMandantLfdNr;
        set => SetProperty(ref _fkMandantLfdNr, value);
    }

    public int FkInternetMandantMitarbeiterLfdNr
    {
        get => _fkInternetMandantMitarbeiterLfdNr;
        set => SetProperty(ref _fkInternetMandantMitarbeiterLfdNr, value);
    }

    /// <summary>
    /// Feld-Liste
    /// </summary>
    public List<DataPersonalakteFeld> Felder { get; set; }


    /// <summary>
    /// Class für ein einzelnen Mitarbeiter und dessen Felder
    /// </summary>
    public class DataPersonalakteFeld : BindableBase
    {
        private bool _isSelected;
        private string _feldnameBeschriftung = "";
        private string _feldname = "";
        private string _wertAlt = "";
        private string _wertAngefordert = "";
        private string _wertNeu = "";
        /// <summary>
        /// DateTime.MinValue marks "no date", matching what Clear sets.
        /// </summary>
        private DateTime _wertDatum = DateTime.MinValue;
        /// <summary>
        /// -1 marks "no int value"; Clear and the DefaultValue attribute use the same -1.
        /// </summary>
        private int _wertInt = -1;

        /// <summary>
        /// Constructor
        /// </summary>
        public DataPersonalakteFeld()
        {
            // The constructor resets through the properties, so every field holds the same start
            // values that the initializers above already set.
            Clear();
        }

        public void Clear()
        {
            Feldname = "";
            FeldnameBeschriftung = "";
            WertAlt = "";
            WertNeu = "";
            WertAngefordert = "";
            WertDatum = DateTime.MinValue;
            WertInt = -1;
            IsSelected = false;
        }

        /// <summary>
        /// DataPersonalakteFeld mit Feldern einer anderen Liste füllen
        /// </summary>
        /// <param name="source"></param>
        public void CopyFrom(DataPersonalakteFeld source)
        {
            if (source == null)
            {
                Clear();
                return;
            }

            // Every field is copied, including IsSelected, so a copied entry keeps its selection
            // state.
            Feldname = source.Feldname;
            FeldnameBeschriftung = source.FeldnameBeschriftung;
            WertAlt = source.WertAlt;
            WertNeu = source.WertNeu;
            IsSelected = source.IsSelected;
            WertAngefordert = source.WertAngefordert;
            WertDatum = source.WertDatum;
            WertInt = source.WertInt;
        }

        /// <summary>
        /// Liste kopieren
        /// </summary>
        /// <param name="liste"></param>
        public void CopyFrom(List<DataPersonalakteFeld> liste)
        {
            if (liste == null || liste.Count < 1)
            {
                Clear();
                return;
            }

            CopyFrom(liste[0]);
        }


        /// <summary>
        /// DefaultValue("") with DefaultValueHandling.Include makes Newtonsoft.Json write these
        /// strings even when they are empty.
        /// </summary>
        [DefaultValue("")]
        [JsonProperty(DefaultValueHandling = DefaultValueHandling.Include)]
        public string Feldname
        {
            get => _feldname;
            set => SetProperty(ref _feldname, value);
        }

        [DefaultValue("")]
        [JsonProperty(DefaultValueHandling = DefaultValueHandling.Include)]
        public string FeldnameBeschriftung
        {
            get => _feldnameBeschriftung;
            set => SetProperty(ref _feldnameBeschriftung, value);
        }

        [DefaultValue("")]
        [JsonProperty(DefaultValueHandling = DefaultValueHandling.Include)]
        public string WertAlt
        {
            get => _wertAlt;
            set => SetProperty(ref _wertAlt, value);
        }

        [DefaultValue("")]
        [JsonProperty(DefaultValueHandling = DefaultValueHandling.Include)]
        public string WertAngefordert
        {
            get => _wertAngefordert;
            set => SetProperty(ref _wertAngefordert, value);
        }

        [DefaultValue("")]
        [JsonProperty(DefaultValueHandling = DefaultValueHandling.Include)]
        public string WertNeu
        {
            get => _wertNeu;
            set => SetProperty(ref _wertNeu, value);
        }

        public DateTime WertDatum
        {
            get => _wertDatum;
            set => SetProperty(ref _wertDatum, value, "WertDatum");
        }

        /// <summary>
        /// With Include, Newtonsoft.Json also writes -1, so an entry without an int value still
        /// carries WertInt in its JSON.
        /// </summary>
        [DefaultValue(-1)]
        [JsonProperty(DefaultValueHandling = DefaultValueHandling.Include)]
        public int WertInt
        {
            get => _wertInt;
            set => SetProperty(ref _wertInt, value);
        }

        /// <summary>
        /// IsSelected has no JSON attributes, so it is serialized with Newtonsoft.Json's default
        /// handling.
        /// </summary>
        public bool IsSelected
        {
            get => _isSelected;
            set => SetProperty(ref _isSelected, value);
        }
    }
}
