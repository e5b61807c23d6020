/*
 * Wraps one compliance employee record as a selectable, bindable row. The constructor copies four
 * identifying values once. Toggling IsSelected raises change notification and then calls the
 * optional callback, so an owner can react to selection changes.
 */
using privoRo.Global;
using privoRo.Lohn;
using System;

namespace drateTro.LohnLohnarchivModel;

public class ComplianceMitarbeiterEmpfaenger : BindableBase
{
    private readonly Action _onSelectionChanged;
    private bool _isSelected;

    public ComplianceMitarbeiterEmpfaenger(DataLohnMitarbeiterlisteCompliance mitarbeiter, Action onSelectionChanged = null)
    {
        _onSelectionChanged = onSelectionChanged;
        InternetMandantLohnMitarbeiterLfdNr = mitarbeiter.InternetMandantLohnMitarbeiterLfdNr;
        Mitarbeiternummer = mitarbeiter.Mitarbeiternummer;
        Vorname = mitarbeiter.Vorname;
        Familienname = mitarbeiter.Familienname;
    }

    public int InternetMandantLohnMitarbeiterLfdNr { get; }

    public int Mitarbeiternummer { get; }

    public string Vorname { get; }

    public string Familienname { get; }

    /// <summary>
    /// For example, Familienname "Meier" and Vorname "Anna" give "Meier, Anna"; a null part just
    /// leaves that side empty.
    /// </summary>
    public string VollerName => Familienname + ", " + Vorname;

    public bool IsSelected
    {
        get => _isSelected;
        set
        {
            // The callback runs only when SetProperty returns true, so it is not called when the
            // same value is assigned again.
            if (SetProperty(ref _isSelected, value))
            {
                _onSelectionChanged?.Invoke();
            }
        }
    }
}
