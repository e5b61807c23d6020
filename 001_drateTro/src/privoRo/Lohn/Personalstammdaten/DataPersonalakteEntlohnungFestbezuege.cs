/*
 * Holds one fixed pay item from an employee's payroll data: a Lohnart number and name plus one
 * decimal amount per calendar month, January to December. Each property writes through SetProperty
 * of BindableBase, and the month setters pass their own name with nameof. Clear sets the number
 * and all amounts to 0 and the name to the empty string. The constructor starts from that state.
 * CopyFrom overwrites all fourteen values from another instance or from the first entry of a list.
 */
using privoRo.Global;
using Newtonsoft.Json;
using System.Collections.Generic;
using System.ComponentModel;

namespace privoRo.Lohn.Personalstammdaten;

/// <summary>
/// Feste Bezüge für alle Monate für die Mitarbeiterstammadaten unter Entlohnung.
/// </summary>
public class DataPersonalakteEntlohnungFestbezuege : BindableBase
{
    /// <summary>
    /// Lohnart number; Clear sets it to 0.
    /// </summary>
    private int _lohnartennummer;
    /// <summary>
    /// Starts as the empty string, so the name is only null if a caller assigns null.
    /// </summary>
    private string _lohnartenname = "";

    #region Monat 1

    /// <summary>
    /// Each month has its own field and region. No yearly total is kept here, so a total has to be
    /// added up from the twelve amounts.
    /// </summary>
    private decimal _januarBetrag;

    #endregion

    #region Monat 2

    private decimal _februarBetrag;

    #endregion

    #region Monat 3

    private decimal _maerzBetrag;

    #endregion

    #region Monat 4

    private decimal _aprilBetrag;

    #endregion

    #region Monat 5

    private decimal _maiBetrag;

    #endregion

    #region Monat 6

    private decimal _juniBetrag;

    #endregion

    #region Monat 7

    private decimal _juliBetrag;

    #endregion

    #region Monat 8

    private decimal _augustBetrag;

    #endregion

    #region Monat 9

    private decimal _septemberBetrag;

    #endregion

    #region Monat 10

    private decimal _oktoberBetrag;

    #endregion

    #region Monat 11

    private decimal _novemberBetrag;

    #endregion

    #region Monat 12

    private decimal _dezemberBetrag;

    #endregion
    
    /// <summary>
    /// Constructor
    /// </summary>
    public DataPersonalakteEntlohnungFestbezuege()
    {
        // Clear is not virtual in this class, so the constructor only resets the fields declared
        // here.
        Clear();
    }

    public void Clear()
    {
        Lohnartennummer = 0;
        Lohnartenname = "";
        JanuarBetrag = 0;
        FebruarBetrag = 0;
        MaerzBetrag = 0;
        AprilBetrag = 0;
        MaiBetrag = 0;
        JuniBetrag = 0;
        JuliBetrag = 0;
        AugustBetrag = 0;
        SeptemberBetrag = 0;
        OktoberBetrag = 0;
        NovemberBetrag = 0;
        DezemberBetrag = 0;
    }

    /// <summary>
    /// DataPersonalakteEntlohnungFestbezuege mit Feldern einer anderen Liste füllen
    /// </summary>
    /// <param name="source"></param>
    public void CopyFrom(DataPersonalakteEntlohnungFestbezuege source)
    {
        // A null source empties the item instead of keeping the previous values.
        if (source == null)
        {
            Clear();
            return;
        }

        // Lohnartenname is a string and strings are immutable, so sharing the reference leaves the
        // two items independent.
        Lohnartennummer = source.Lohnartennummer;
        Lohnartenname = source.Lohnartenname;
        JanuarBetrag = source.JanuarBetrag;
        FebruarBetrag = source.FebruarBetrag;
        MaerzBetrag = source.MaerzBetrag;
        AprilBetrag = source.AprilBetrag;
        MaiBetrag = source.MaiBetrag;
        JuniBetrag = source.JuniBetrag;
        JuliBetrag = source.JuliBetrag;
        AugustBetrag = source.AugustBetrag;
        SeptemberBetrag = source.SeptemberBetrag;
        OktoberBetrag = source.OktoberBetrag;
        NovemberBetrag = source.NovemberBetrag;
        DezemberBetrag = source.DezemberBetrag;
    }

    /// <summary>
    /// Liste kopieren
    /// </summary>
    /// <param name="liste"></param>
    public void CopyFrom(List<DataPersonalakteEntlohnungFestbezuege> liste)
    {
        // Only the first entry is taken. A null or empty list clears the item, and a null first
        // entry clears it through CopyFrom(source).
        if (liste == null || liste.Count < 1)
        {
            Clear();
            return;
        }

        CopyFrom(liste[0]);
    }

    // Properties
    public int Lohnartennummer
    {
        get => _lohnartennummer;
        set => SetProperty(ref _lohnartennummer, value);
    }

    /// <summary>
    /// DefaultValue("") combined with DefaultValueHandling.Include makes Newtonsoft.Json write the
    /// name even when it is empty, so serialized output always carries the key.
    /// </summary>
    [DefaultValue("")]
    [JsonProperty(DefaultValueHandling = DefaultValueHandling.Include)]
    public string Lohnartenname
    {
        get => _lohnartenname;
        set => SetProperty(ref _lohnartenname, value);
    }

    #region Monat 1

    /// <summary>
    /// Betrag 
    /// </summary>
    public decimal JanuarBetrag
    {
        get { return _januarBetrag; }
        set
        {
            // nameof passes the property name to SetProperty, so renaming the property also
            // updates the argument.
            SetProperty(ref _januarBetrag, value, nameof(JanuarBetrag));
        }
    }

    #endregion

    #region Monat 2

    /// <summary>
    /// Betrag 
    /// </summary>
    public decimal FebruarBetrag
    {
        get { return _februarBetrag; }
        set
        {
            SetProperty(ref _februarBetrag, value, nameof(FebruarBetrag));
        }
    }

    #endregion

    #region Monat 3

    /// <summary>
    /// Betrag 
    /// </summary>
    public decimal MaerzBetrag
    {
        get { return _maerzBetrag; }
        set
        {
            SetProperty(ref _maerzBetrag, value, nameof(MaerzBetrag));
        }
    }

    #endregion

    #region Monat 4

    /// <summary>
    /// Betrag 
    /// </summary>
    public decimal AprilBetrag
    {
        get { return _aprilBetrag; }
        set
        {
            // April follows the same pattern as the other months: the backing field is written
            // only through SetProperty.
            SetProperty(ref _aprilBetrag, value, nameof(AprilBetrag));
        }
    }

    #endregion

    #region Monat 5

    /// <summary>
    /// Betrag 
    /// </summary>
    public decimal MaiBetrag
    {
        get { return _maiBetrag; }
        set
        {
            SetProperty(ref _maiBetrag, value, nameof(MaiBetrag));
        }
    }

    #endregion

    #region Monat 6

    /// <summary>
    /// Betrag 
    /// </summary>
    public decimal JuniBetrag
    {
        get { return _juniBetrag; }
        set
        {
            SetProperty(ref _juniBetrag, value, nameof(JuniBetrag));
        }
    }

    #endregion

    #region Monat 7

    /// <summary>
    /// Betrag 
    /// </summary>
    public decimal JuliBetrag
    {
        get { return _juliBetrag; }
        set
        {
            SetProperty(ref _juliBetrag, value, nameof(JuliBetrag));
        }
    }

    #endregion

    #region  Monat 8

    /// <summary>
    /// Betrag 
    /// </summary>
    public decimal AugustBetrag
    {
        get { return _augustBetrag; }
        set
        {
            // The two-space region label has no effect on the code; the setter matches the other
            // months.
            SetProperty(ref _augustBetrag, value, nameof(AugustBetrag));
        }
    }

    #endregion

    #region Monat 9

    /// <summary>
    /// Betrag 
    /// </summary>
    public decimal SeptemberBetrag
    {
        get { return _septemberBetrag; }
        set
        {
            SetProperty(ref _septemberBetrag, value, nameof(SeptemberBetrag));
        }
    }

    #endregion

    #region Monat 10

    /// <summary>
    /// Betrag 
    /// </summary>
    public decimal OktoberBetrag
    {
        get { return _oktoberBetrag; }
        set
        {
            SetProperty(ref _oktoberBetrag, value, nameof(OktoberBetrag));
        }
    }

    #endregion

    #region  Monat 11

    /// <summary>
    /// Betrag 
    /// </summary>
    public decimal NovemberBetrag
    {
        get { return _novemberBetrag; }
        set
        {
            SetProperty(ref _novemberBetrag, value, nameof(NovemberBetrag));
        }
    }

    #endregion

    #region Monat 12

    /// <summary>
    /// Betrag 
    /// </summary>
    public decimal DezemberBetrag
    {
        get { return _dezemberBetrag; }
        set
        {
            // December closes the twelve-month set. Any added month field must also be added to
            // Clear and to CopyFrom(source), or it will be neither reset nor copied.
            SetProperty(ref _dezemberBetrag, value, nameof(DezemberBetrag));
        }
    }

    #endregion

}
