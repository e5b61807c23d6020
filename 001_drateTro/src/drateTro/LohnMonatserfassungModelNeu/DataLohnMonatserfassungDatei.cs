/*
 * List entry for an attached file: the constructor sets Typ to VorerfassungDatei, and Document
 * holds the DMS document with change notification.
 */
using privoRo.Lohn;
using privoRo.Lohn.Monatsdaten;
using System.Windows;

namespace drateTro.LohnMonatserfassungModelNeu;

public class DataLohnMonatserfassungDatei : DataLohnMonatserfassungBearbeitungshinweisBase
{
    public DataLohnMonatserfassungDatei()
    {
        Typ = ElementTyp.VorerfassungDatei;
    }

    private DataDmsDocumentLohn? _document;
    public DataDmsDocumentLohn? Document
    {
        get => _document;
        set => SetProperty(ref _document, value);
    }
}
