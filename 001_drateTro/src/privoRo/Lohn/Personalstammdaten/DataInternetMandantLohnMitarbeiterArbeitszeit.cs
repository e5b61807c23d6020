/*
 * Holds one working-time record for an employee: keys to a Mandant, an employee and a processing
 * note, status flags, a start date and nine decimal hour values (seven weekdays, Vollzeit and
 * Woche). Every property writes through SetProperty of BindableBase, so Clear and the copy methods
 * assign through the properties, not the fields. Clear defines the empty state. The copy methods
 * overwrite this instance from another one or from the head of a list. The two comparison methods
 * decide whether the whole record or only its hours differ.
 */
using privoRo.Global;
using System;
using System.Collections.Generic;

namespace privoRo.Lohn.Personalstammdaten;

public class DataInternetMandantLohnMitarbeiterArbeitszeit : BindableBase
{
    /// <summary>
    /// Primary sequence number of the record. CopyFrom copies it, but IsEqual leaves it out, so two
    /// rows with different numbers can still compare equal.
    /// </summary>
    private int _internetMandantLohnMitarbeiterArbeitszeitLfdNr;
    private int _fkMandantLfdNr;
    private int _fkInternetMandantMitarbeiterLfdNr;
    private int _fkLohnMonatsdatenVorerfassungBearbeitungshinweisLfdNr;
    private bool _isDeleted;
    private bool _isInDatevVorhanden;
    /// <summary>
    /// IsFound is reset and copied like the other fields, but IsEqual does not compare it.
    /// </summary>
    private bool _isFound;
    private DateTime _gueltigAb;
    /// <summary>
    /// Hours are stored per weekday as decimal. ArbeitszeitWoche and ArbeitszeitVollzeit are
    /// separate stored values; nothing in this class sums them from the day fields.
    /// </summary>
    private decimal _arbeitszeitDienstag;
    private decimal _arbeitszeitDonnerstag;
    private decimal _arbeitszeitFreitag;
    private decimal _arbeitszeitMittwoch;
    private decimal _arbeitszeitMontag;
    private decimal _arbeitszeitSamstag;
    private decimal _arbeitszeitSonntag;
    private decimal _arbeitszeitVollzeit;
    private decimal _arbeitszeitWoche;

    public DataInternetMandantLohnMitarbeiterArbeitszeit()
    {
        // Clear is virtual, so a subclass override runs here, during base construction and before
        // the subclass constructor body.
        Clear();
    }

    public virtual void Clear()
    {
        InternetMandantLohnMitarbeiterArbeitszeitLfdNr = 0;
        FkMandantLfdNr = 0;
        FkInternetMandantMitarbeiterLfdNr = 0;
        FkLohnMonatsdatenVorerfassungBearbeitungshinweisLfdNr = 0;
        IsDeleted = false;
        IsInDatevVorhanden = false;
        IsFound = false;
        // DateTime.MinValue stands for "no start date" in the empty state.
        GueltigAb = DateTime.MinValue;
        ArbeitszeitMontag = 0;
        ArbeitszeitDienstag = 0;
        ArbeitszeitMittwoch = 0;
        ArbeitszeitDonnerstag = 0;
        ArbeitszeitFreitag = 0;
        ArbeitszeitSamstag = 0;
        ArbeitszeitSonntag = 0;
        ArbeitszeitVollzeit = 0;
        ArbeitszeitWoche = 0;
    }

    public void CopyFrom(DataInternetMandantLohnMitarbeiterArbeitszeit source)
    {
        // A null source resets every field instead of keeping the old values, so the caller always
        // ends with a defined record.
        if (source == null)
        {
            Clear();
            return;
        }

        // The primary number and IsFound are copied as well, so after this call the instance is a
        // full duplicate, not only equal in the IsEqual sense.
        InternetMandantLohnMitarbeiterArbeitszeitLfdNr = source.InternetMandantLohnMitarbeiterArbeitszeitLfdNr;
        FkMandantLfdNr = source.FkMandantLfdNr;
        FkInternetMandantMitarbeiterLfdNr = source.FkInternetMandantMitarbeiterLfdNr;
        FkLohnMonatsdatenVorerfassungBearbeitungshinweisLfdNr = source.FkLohnMonatsdatenVorerfassungBearbeitungshinweisLfdNr;
        IsDeleted = source.IsDeleted;
        IsInDatevVorhanden = source.IsInDatevVorhanden;
        IsFound = source.IsFound;
        GueltigAb = source.GueltigAb;
        ArbeitszeitMontag = source.ArbeitszeitMontag;
        ArbeitszeitDienstag = source.ArbeitszeitDienstag;
        ArbeitszeitMittwoch = source.ArbeitszeitMittwoch;
        ArbeitszeitDonnerstag = source.ArbeitszeitDonnerstag;
        ArbeitszeitFreitag = source.ArbeitszeitFreitag;
        ArbeitszeitSamstag = source.ArbeitszeitSamstag;
        ArbeitszeitSonntag = source.ArbeitszeitSonntag;
        ArbeitszeitVollzeit = source.ArbeitszeitVollzeit;
        ArbeitszeitWoche = source.ArbeitszeitWoche;
    }
    /// <summary>
    /// Copies only the nine hour values; keys, flags and GueltigAb stay as they were.
    /// </summary>
    public void CopyFromArbeitszeit(DataInternetMandantLohnMitarbeiterArbeitszeit source)
    {
        // Unlike the normal path, a null source clears the whole record, keys and flags included,
        // not just the hours.
        if (source == null)
        {
            Clear();
            return;
        }

        ArbeitszeitMontag = source.ArbeitszeitMontag;
        ArbeitszeitDienstag = source.ArbeitszeitDienstag;
        ArbeitszeitMittwoch = source.ArbeitszeitMittwoch;
        ArbeitszeitDonnerstag = source.ArbeitszeitDonnerstag;
        ArbeitszeitFreitag = source.ArbeitszeitFreitag;
        ArbeitszeitSamstag = source.ArbeitszeitSamstag;
        ArbeitszeitSonntag = source.ArbeitszeitSonntag;
        ArbeitszeitVollzeit = source.ArbeitszeitVollzeit;
        ArbeitszeitWoche = source.ArbeitszeitWoche;
    }

    public void CopyFrom(List<DataInternetMandantLohnMitarbeiterArbeitszeit> liste)
    {
        // Only the first entry is used. A null or empty list clears the record, and a null first
        // entry also clears it through CopyFrom(source).
        if (liste == null || liste.Count < 1)
        {
            Clear();
            return;
        }

        CopyFrom(liste[0]);
    }

    public bool IsEqual(DataInternetMandantLohnMitarbeiterArbeitszeit compare)
    {
        // compare must not be null, because its members are read directly and a null argument
        // throws NullReferenceException. Decimal == compares values regardless of scale, so 8.0m
        // and 8.00m count as equal.
        return FkMandantLfdNr == compare.FkMandantLfdNr &&
               FkInternetMandantMitarbeiterLfdNr == compare.FkInternetMandantMitarbeiterLfdNr &&
               FkLohnMonatsdatenVorerfassungBearbeitungshinweisLfdNr == compare.FkLohnMonatsdatenVorerfassungBearbeitungshinweisLfdNr &&
               IsDeleted == compare.IsDeleted &&
               IsInDatevVorhanden == compare.IsInDatevVorhanden &&      
               GueltigAb == compare.GueltigAb &&
               ArbeitszeitMontag == compare.ArbeitszeitMontag &&
               ArbeitszeitDienstag == compare.ArbeitszeitDienstag  &&
               ArbeitszeitMittwoch == compare.ArbeitszeitMittwoch  &&
               ArbeitszeitDonnerstag == compare.ArbeitszeitDonnerstag  &&
               ArbeitszeitFreitag == compare.ArbeitszeitFreitag &&
               ArbeitszeitSamstag == compare.ArbeitszeitSamstag  &&
               ArbeitszeitSonntag == compare.ArbeitszeitSonntag  &&
               ArbeitszeitVollzeit == compare.ArbeitszeitVollzeit  &&
               ArbeitszeitWoche == compare.ArbeitszeitWoche;
    }

    public bool IsEqualArbeitszeit(DataInternetMandantLohnMitarbeiterArbeitszeit compare)
    {
        // Compares exactly the nine fields that CopyFromArbeitszeit copies, so after
        // a.CopyFromArbeitszeit(b), a.IsEqualArbeitszeit(b) is true even when keys and GueltigAb
        // differ.
        return ArbeitszeitMontag == compare.ArbeitszeitMontag &&
               ArbeitszeitDienstag == compare.ArbeitszeitDienstag &&
               ArbeitszeitMittwoch == compare.ArbeitszeitMittwoch &&
               ArbeitszeitDonnerstag == compare.ArbeitszeitDonnerstag &&
               ArbeitszeitFreitag == compare.ArbeitszeitFreitag &&
               ArbeitszeitSamstag == compare.ArbeitszeitSamstag &&
               ArbeitszeitSonntag == compare.ArbeitszeitSonntag &&
               ArbeitszeitVollzeit == compare.ArbeitszeitVollzeit &&
               ArbeitszeitWoche == compare.ArbeitszeitWoche;
    }

    // Properties
    public int InternetMandantLohnMitarbeiterArbeitszeitLfdNr { get => _internetMandantLohnMitarbeiterArbeitszeitLfdNr; set => SetProperty(ref _internetMandantLohnMitarbeiterArbeitszeitLfdNr, value); }
    public int FkMandantLfdNr { get => _fkMandantLfdNr; set => SetProperty(ref _fkMandantLfdNr, value); }
    public int FkInternetMandantMitarbeiterLfdNr { get => _fkInternetMandantMitarbeiterLfdNr; set => SetProperty(ref _fkInternetMandantMitarbeiterLfdNr, value); }
    public int FkLohnMonatsdatenVorerfassungBearbeitungshinweisLfdNr { get => _fkLohnMonatsdatenVorerfassungBearbeitungshinweisLfdNr; set => SetProperty(ref _fkLohnMonatsdatenVorerfassungBearbeitungshinweisLfdNr, value); }
    public bool IsDeleted { get => _isDeleted; set => SetProperty(ref _isDeleted, value); }
    public bool IsInDatevVorhanden { get => _isInDatevVorhanden; set => SetProperty(ref _isInDatevVorhanden, value); }
    public bool IsFound { get => _isFound; set => SetProperty(ref _isFound, value); }

    public DateTime GueltigAb
    {
        get => _gueltigAb;
        // The property name is passed explicitly here; the other setters leave it to SetProperty.
        set => SetProperty(ref _gueltigAb, value, "GueltigAb");
    }
    public decimal ArbeitszeitMontag { get => _arbeitszeitMontag; set => SetProperty(ref _arbeitszeitMontag, value); }
    public decimal ArbeitszeitDienstag { get => _arbeitszeitDienstag; set => SetProperty(ref _arbeitszeitDienstag, value); }
    public decimal ArbeitszeitMittwoch { get => _arbeitszeitMittwoch; set => SetProperty(ref _arbeitszeitMittwoch, value); }
    public decimal ArbeitszeitDonnerstag { get => _arbeitszeitDonnerstag; set => SetProperty(ref _arbeitszeitDonnerstag, value); }
    public decimal ArbeitszeitFreitag { get => _arbeitszeitFreitag; set => SetProperty(ref _arbeitszeitFreitag, value); }
    public decimal ArbeitszeitSamstag { get => _arbeitszeitSamstag; set => SetProperty(ref _arbeitszeitSamstag, value); }
    public decimal ArbeitszeitSonntag { get => _arbeitszeitSonntag; set => SetProperty(ref _arbeitszeitSonntag, value); }
    public decimal ArbeitszeitVollzeit { get => _arbeitszeitVollzeit; set => SetProperty(ref _arbeitszeitVollzeit, value); }
    public decimal ArbeitszeitWoche { get => _arbeitszeitWoche; set => SetProperty(ref _arbeitszeitWoche, value); }
}
