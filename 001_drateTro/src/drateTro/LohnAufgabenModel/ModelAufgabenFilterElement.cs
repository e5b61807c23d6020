/*
 * One selectable filter entry with a label, an integer key and a selection flag, each raising
 * change notifications via SetProperty so bound UI follows changes; Bezeichnung starts as an empty
 * string rather than null.
 */
using privoRo.Global;

namespace drateTro.LohnAufgabenModel
{
    /// <summary>
    /// Datenmodell, um angezeigte Felder des Modells anzupassen
    /// </summary>
    public class ModelAufgabenFilterElement : BindableBase
    {
        string _bezeichnung = "";
        public string Bezeichnung
        {
            get => _bezeichnung;
            set => this.SetProperty(ref _bezeichnung, value);
        }

        bool _isSelected;
        public bool IsSelected
        {
            get => _isSelected;
            set => this.SetProperty(ref _isSelected, value);
        }

        int _key;
        public int Key
        {
            get => _key;
            set => this.SetProperty(ref _key, value);
        }
    }
}
