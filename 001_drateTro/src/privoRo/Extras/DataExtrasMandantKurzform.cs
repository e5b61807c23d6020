/*
 * Represents a client in short form for grids and lists: running number, client number, name,
 * first name, street and town. It also exposes two derived, read-only values. Kurzname combines
 * name, first name and client number into one label, and RowBackground picks a text color from the
 * client number. The setters of the values these depend on also announce the derived names, so
 * bound views refresh both.
 */
using System.Collections.Generic;
using System.ComponentModel;
using privoRo.Global;
using Newtonsoft.Json;

namespace privoRo.Extras;

public class DataExtrasMandantKurzform : Global.BindableBase, IGridViewRowColor
{
    private int _mandantLfdNr;
    private int _mandantennummer;
    private string _name = "";
    private string _vorname = "";
    private string _strasse = "";
    private string _ort = "";

    public DataExtrasMandantKurzform()
    {
        Clear();
    }

    public void Clear()
    {
        MandantLfdNr = 0;
        Mandantennummer = 0;
        Name = "";
        Vorname = "";
        Strasse = "";
        Ort = "";
    }

    public void CopyFrom(DataExtrasMandantKurzform source)
    {
        if (source == null)
        {
            Clear();
            return;
        }

        Mandantennummer = source.Mandantennummer;
        MandantLfdNr = source.MandantLfdNr;
        Name = source.Name;
        Ort = source.Ort;
        Strasse = source.Strasse;
        Vorname = source.Vorname;
    }

    public void CopyFrom(List<DataExtrasMandantKurzform> liste)
    {
        if (liste == null || liste.Count < 1)
        {
            Clear();
            return;
        }
        CopyFrom(liste[0]);
    }

    public int MandantLfdNr
    {
        get { return _mandantLfdNr; }
        set { SetProperty(ref _mandantLfdNr, value); }
    }

    public int Mandantennummer
    {
        get { return _mandantennummer; }
        // SetPropertyEx receives the names of Kurzname and RowBackground, because both are
        // computed from the client number.
        set { SetPropertyEx(ref _mandantennummer, value, nameof(Kurzname), nameof(RowBackground)); }
    }

    [DefaultValue("")]
    [JsonProperty(DefaultValueHandling = DefaultValueHandling.Populate)]
    public string Name
    {
        get { return _name; }
        // Kurzname is announced only when SetProperty returns true, because the label is built
        // from this value.
        set { if (SetProperty(ref _name, value)) { OnPropertyChanged(nameof(Kurzname)); } }
    }

    [DefaultValue("")]
    [JsonProperty(DefaultValueHandling = DefaultValueHandling.Populate)]
    public string Vorname
    {
        get { return _vorname; }
        set { if (SetProperty(ref _vorname, value)) { OnPropertyChanged(nameof(Kurzname)); } }
    }

    [DefaultValue("")]
    [JsonProperty(DefaultValueHandling = DefaultValueHandling.Populate)]
    public string Strasse
    {
        get { return _strasse; }
        set { SetProperty(ref _strasse, value); }
    }

    [DefaultValue("")]
    [JsonProperty(DefaultValueHandling = DefaultValueHandling.Populate)]
    public string Ort
    {
        get { return _ort; }
        set { SetProperty(ref _ort, value); }
    }

    /// <summary>
    /// Derived from Mandantennummer and excluded from JSON, so it is neither written nor read back.
    /// </summary>
    [JsonIgnore]
    public MyGlobalEnums.eColor RowBackground
    {
        get
        {
            // Client numbers of 90,000 and above get SchriftGrau and all lower ones get Schwarz,
            // so 89,999 is still Schwarz.
            if (Mandantennummer >= 90_000)
            {
                return MyGlobalEnums.eColor.SchriftGrau;
            }

            return MyGlobalEnums.eColor.Schwarz;
        }
    }

    [JsonIgnore]
    public string Kurzname
    {
        get
        {
            string name;

            // A blank first name leaves only the trimmed name: Name "Alpha " with Vorname "  "
            // gives "Alpha", while Vorname "B" gives "Alpha, B".
            if (string.IsNullOrWhiteSpace(Vorname))
            {
                name = Name.Trim();
            }
            else
            {
                name = Name.Trim() + ", " + Vorname.Trim();
            }
            // Only number 0 together with a blank name yields an empty string. Number 0 with name
            // "Alpha" still gives "Alpha (0)", and a blank name with number 12 gives " (12)".
            if (Mandantennummer == 0 && string.IsNullOrWhiteSpace(name))
            {
                return "";
            }
            return name + " (" + Mandantennummer.ToString() + ")";
        }
    }

}
