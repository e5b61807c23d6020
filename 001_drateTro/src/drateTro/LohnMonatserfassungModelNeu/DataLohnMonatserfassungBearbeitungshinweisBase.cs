/*
 * Base class for the two kinds of entries shown in the monthly entry list. Each subclass
 * constructor sets Typ to tell a file from a hint. The class holds the shared display data: title,
 * date, status abbreviation and release flag.
 */
using privoRo.Global;
using privoRo.Lohn;
using privoRo.Lohn.Monatsdaten;
using System;

namespace drateTro.LohnMonatserfassungModelNeu;

public class DataLohnMonatserfassungBearbeitungshinweisBase : BindableBase
{
    public enum ElementTyp { Unbekannt, VorerfassungDatei, VorerfassungHinweis }

    public ElementTyp Typ { get; set; }

    /// <summary>
    /// Computed on read, formatting Datum with the pattern dd.MM.yyyy followed by " - " and the
    /// title. It raises no change notification of its own.
    /// </summary>
    public string TitelZeile => Datum.ToGermanDateString("dd.MM.yyyy") + " - " + Titel;

    private string _titel = "";
    public string Titel
    {
        get => _titel;
        set => SetProperty(ref _titel, value);
    }

    private string _statusAbkuerzung = "";
    public string StatusAbkuerzung
    {
        get => _statusAbkuerzung;
        set => SetProperty(ref _statusAbkuerzung, value);
    }

    private bool _isFreigegeben;
    public bool IsFreigegeben
    {
        get => _isFreigegeben;
        set => SetProperty(ref _isFreigegeben, value);
    }

    private DateTime _datum;
    public DateTime Datum
    {
        get => _datum;
        set => SetProperty(ref _datum, value);
    }

    public MyGlobalEnums.eFeldStatus FeldStatus { get; set; }
}
