/*
 * Describes a request to generate a staff letter. It adds to the request base a fixed list of
 * special functions for the filed output and a fixed list of six mail-merge field names. Both
 * lists are static, so every instance shares them. Clear and CopyFrom only pass through to the
 * base fields.
 */
using privoRo.Global;
using System.Collections.Generic;

namespace privoRo.Lohn.Dokumentvorlagen
{
    public class DataDokumentvorlageRequestAnschreibenMitarbeiter : DataDokumentvorlageRequestBase
    {
        private static List<Global.MyGlobalEnums.eSpecialFunction> _specialFunctionsAblageFile = new List<Global.MyGlobalEnums.eSpecialFunction>()
        {
        Global.MyGlobalEnums.eSpecialFunction.AnschreibenMitarbeiterGeneriert,
        };

        private static List<string> _seriendruckfelder = new List<string>()
        {
        "Vorname",
        "Familienname",
        "StrasseHausnummer",
        "PostleitzahlOrt",
        "Abteilung",
        "Mitarbeiternummer",
        };

        public DataDokumentvorlageRequestAnschreibenMitarbeiter()
        {
            Clear();
        }

        public override void Clear()
        {
            base.Clear();
        }

        public void CopyFrom(DataDokumentvorlageRequestAnschreibenMitarbeiter source)
        {
            if (source == null) { Clear(); return; }
            base.CopyFrom(source);
        }

        public void CopyFrom(List<DataDokumentvorlageRequestAnschreibenMitarbeiter> liste)
        {
            if (liste == null || liste.Count < 1) { Clear(); return; }
            CopyFrom(liste[0]);
        }

        public override List<Global.MyGlobalEnums.eSpecialFunction> TableAblageFileSpecialFunction
        {
            get
            {
                // If the shared list was set to null, it is rebuilt with its single entry, so the
                // getter never returns null. Callers get the shared list itself, not a copy.
                if (_specialFunctionsAblageFile == null) { _specialFunctionsAblageFile = new List<Global.MyGlobalEnums.eSpecialFunction>() { Global.MyGlobalEnums.eSpecialFunction.AnschreibenMitarbeiterGeneriert }; }
                return _specialFunctionsAblageFile;
            }
        }

        public static List<string> TableSeriendruckfelder
        {
            get => _seriendruckfelder;
        }
    }
}
