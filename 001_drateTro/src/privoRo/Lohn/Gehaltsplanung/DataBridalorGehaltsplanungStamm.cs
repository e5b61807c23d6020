/*
 * Holds one salary-planning settings record: integer reference numbers, the month the fiscal year
 * begins, how the overview is grouped, how many overview columns are frozen, and a map from
 * external field names to display labels. The constructor calls Clear, which zeroes every value
 * and sets an empty label map. CopyFrom takes values from another instance, or from the first
 * element of a list, and falls back to Clear on null or empty input. The label accessors read and
 * write the map by enum name or by string key. Every property except the map stores its value
 * through the base class's SetProperty.
 */
using System.Collections.Generic;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;
using privoRo.Global;


#nullable disable

namespace privoRo.Lohn.Gehaltsplanung;

public class DataBridalorGehaltsplanungStamm : BindableBaseBezeichnung
{
    //*********** Gruppierfeld für Übersicht ***********
    public enum eGruppierfeldUebersicht
    {
        Unbekannt = 0,
        Abteilung = 1,
        Kostenstelle = 2
    }

    /// <summary>
    /// JsonIgnore keeps this static option list out of serialized output. Each get builds a new
    /// three-entry list, so a caller that edits the result does not affect other callers.
    /// </summary>
    [JsonIgnore]
    public static List<DataCombobox<eGruppierfeldUebersicht>> TableGruppierfeldUebersicht
    {
        get
        {
            return new List<DataCombobox<eGruppierfeldUebersicht>>
            {
                new DataCombobox<eGruppierfeldUebersicht>
                {
                    Wert = eGruppierfeldUebersicht.Unbekannt,
                    BezeichnungKey = "Combobox-Unbekannt"
                },
                new DataCombobox<eGruppierfeldUebersicht>
                {
                    Wert = eGruppierfeldUebersicht.Abteilung,
                    BezeichnungKey = "Combobox-Abteilung"
                },
                new DataCombobox<eGruppierfeldUebersicht>
                {
                    Wert = eGruppierfeldUebersicht.Kostenstelle,
                    BezeichnungKey = "Combobox-Kostenstelle"
                }
            };
        }
    }



    //************************* CONSTRUCTION  ***************************************
    public DataBridalorGehaltsplanungStamm()
    {
        // Calling Clear here makes sure the label map is not null on a new instance, because the
        // property itself has no initializer.
        Clear();
    }

    public void Clear()
    {
        // The inherited members are reset first, then this class's own fields.
        ClearBezeichnung();
        BridalorGehaltsplanungStammLfdNr = 0;
        FkBridalorMandantGruppeLfdNr = 0;
        FkDatevLohnAggregationLfdNr = 0;
        FkDatevLohnFehlzeitenLfdNr = 0;
        FkLohnMonatserfassungStammMandantTemplateLfdNr = 0;
        MonatBeginnWirtschaftsjahr = 0;
        AnzahlSpaltenFreezeUebersicht = 0;
        GruppierfeldUebersicht = eGruppierfeldUebersicht.Unbekannt;
        BeschriftungFeldExtern = new Dictionary<string, string>();
    }

    public void CopyFrom(DataBridalorGehaltsplanungStamm source)
    {
        if (source == null)
        {
            Clear();
            return;
        }

        // The inherited members are copied before this class's own fields.
        base.CopyFrom(source);
        BridalorGehaltsplanungStammLfdNr = source.BridalorGehaltsplanungStammLfdNr;
        FkBridalorMandantGruppeLfdNr = source.FkBridalorMandantGruppeLfdNr;
        FkDatevLohnAggregationLfdNr = source.FkDatevLohnAggregationLfdNr;
        FkDatevLohnFehlzeitenLfdNr = source.FkDatevLohnFehlzeitenLfdNr;
        FkLohnMonatserfassungStammMandantTemplateLfdNr = source.FkLohnMonatserfassungStammMandantTemplateLfdNr;
        MonatBeginnWirtschaftsjahr = source.MonatBeginnWirtschaftsjahr;
        GruppierfeldUebersicht = source.GruppierfeldUebersicht;
        AnzahlSpaltenFreezeUebersicht = source.AnzahlSpaltenFreezeUebersicht;
        // Copies into a new dictionary so that later label edits on either instance do not show up
        // in the other; a null source map becomes an empty one.
        BeschriftungFeldExtern = source.BeschriftungFeldExtern == null ? new Dictionary<string, string>() : new Dictionary<string, string>(source.BeschriftungFeldExtern);
    }

    public void CopyFrom(List<DataBridalorGehaltsplanungStamm> liste)
    {
        if (liste == null || liste.Count < 1)
        {
            Clear();
            return;
        }
        // Only the first element is used. For a list of three records, the values come from
        // liste[0] and the other two are ignored.
        CopyFrom(liste[0]);
    }


    public string GetBeschriftungFeldExtern(DataBridalorGehaltsplanungStammVariable.eFeldExtern feldExtern)
    {
        // The enum value's name serves as the dictionary key, so the enum and string overloads
        // read and write the same entries.
        return GetBeschriftungFeldExtern(feldExtern.ToString());
    }

    public string GetBeschriftungFeldExtern(string feldExternName)
    {
        // Never returns null: a missing map, a blank name, an absent key or a stored null value
        // all give an empty string.
        if (BeschriftungFeldExtern == null || string.IsNullOrWhiteSpace(feldExternName))
        {
            return "";
        }

        if (!BeschriftungFeldExtern.TryGetValue(feldExternName, out string beschriftung))
        {
            return "";
        }

        return beschriftung ?? "";
    }

    public void SetBeschriftungFeldExtern(DataBridalorGehaltsplanungStammVariable.eFeldExtern feldExtern, string beschriftung)
    {
        SetBeschriftungFeldExtern(feldExtern.ToString(), beschriftung);
    }

    public void SetBeschriftungFeldExtern(string feldExternName, string beschriftung)
    {
        if (string.IsNullOrWhiteSpace(feldExternName))
        {
            return;
        }

        if (BeschriftungFeldExtern == null)
        {
            BeschriftungFeldExtern = new Dictionary<string, string>();
        }

        // A blank label removes the entry instead of storing it, so the getter returns "" for it
        // either way and the map holds only real labels.
        if (string.IsNullOrWhiteSpace(beschriftung))
        {
            BeschriftungFeldExtern.Remove(feldExternName);
            return;
        }

        // Only the label is trimmed, so "  Bonus " is stored as "Bonus". The key is not trimmed,
        // so " X" and "X" are separate entries under the default case-sensitive comparer.
        BeschriftungFeldExtern[feldExternName] = beschriftung.Trim();
    }


    //***********#####***********  PROPERTIES   ***********#####***********
    private int _bridalorGehaltsplanungStammLfdNr = 0;
    public int BridalorGehaltsplanungStammLfdNr
    {
        get { return _bridalorGehaltsplanungStammLfdNr; }
        set { SetProperty(ref _bridalorGehaltsplanungStammLfdNr, value); }
    }

    private int _fkBridalorMandantGruppeLfdNr = 0;
    public int FkBridalorMandantGruppeLfdNr
    {
        get { return _fkBridalorMandantGruppeLfdNr; }
        set { SetProperty(ref _fkBridalorMandantGruppeLfdNr, value); }
    }

    private int _fkDatevLohnAggregationLfdNr = 0;
    public int FkDatevLohnAggregationLfdNr
    {
        get { return _fkDatevLohnAggregationLfdNr; }
        set { SetProperty(ref _fkDatevLohnAggregationLfdNr, value); }
    }

    private int _fkDatevLohnFehlzeitenLfdNr = 0;
    public int FkDatevLohnFehlzeitenLfdNr
    {
        get { return _fkDatevLohnFehlzeitenLfdNr; }
        set { SetProperty(ref _fkDatevLohnFehlzeitenLfdNr, value); }
    }

    private int _fkLohnMonatserfassungStammMandantTemplateLfdNr = 0;
    public int FkLohnMonatserfassungStammMandantTemplateLfdNr
    {
        get { return _fkLohnMonatserfassungStammMandantTemplateLfdNr; }
        set { SetProperty(ref _fkLohnMonatserfassungStammMandantTemplateLfdNr, value); }
    }

    private int _monatBeginnWirtschaftsjahr = 0;
    public int MonatBeginnWirtschaftsjahr
    {
        get { return _monatBeginnWirtschaftsjahr; }
        set { SetProperty(ref _monatBeginnWirtschaftsjahr, value); }
    }

    private eGruppierfeldUebersicht _gruppierfeldUebersicht = eGruppierfeldUebersicht.Unbekannt;
    /// <summary>
    /// The grouping is serialized as the enum name, for example "Abteilung", rather than as its
    /// number 1.
    /// </summary>
    [JsonConverter(typeof(StringEnumConverter))]
    public eGruppierfeldUebersicht GruppierfeldUebersicht
    {
        get { return _gruppierfeldUebersicht; }
        set { SetProperty(ref _gruppierfeldUebersicht, value); }
    }

    private int _anzahlSpaltenFreezeUebersicht = 0;
    public int AnzahlSpaltenFreezeUebersicht
    {
        get { return _anzahlSpaltenFreezeUebersicht; }
        set { SetProperty(ref _anzahlSpaltenFreezeUebersicht, value); }
    }

    /// <summary>
    /// Unlike the other properties, this plain auto-property does not go through SetProperty.
    /// Callers or deserialization can set it to null, and the label accessors handle that case.
    /// </summary>
    public Dictionary<string, string> BeschriftungFeldExtern { get; set; }
}
