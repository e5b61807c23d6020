/*
 * List entry for an editing hint: the constructor sets Typ to VorerfassungHinweis, and Hinweis
 * carries the hint record with change notification.
 */
using privoRo.Lohn.Monatsdaten;

namespace drateTro.LohnMonatserfassungModelNeu;

public class DataLohnMonatserfassungHinweis : DataLohnMonatserfassungBearbeitungshinweisBase
{
    public DataLohnMonatserfassungHinweis()
    {
        Typ = ElementTyp.VorerfassungHinweis;
    }

    private DataLohnMonatsdatenVorerfassungBearbeitungshinweis? _hinweis;
    public DataLohnMonatsdatenVorerfassungBearbeitungshinweis? Hinweis
    {
        get => _hinweis;
        set => SetProperty(ref _hinweis, value);
    }
}
