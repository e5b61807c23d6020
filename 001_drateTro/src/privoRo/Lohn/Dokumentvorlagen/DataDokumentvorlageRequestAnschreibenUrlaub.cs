/*
 * Describes a request to generate a leave letter. It adds to the request base one special function
 * for the filed output and seven mail-merge field names, including remaining and planned leave
 * days. Both lists are static and shared by all instances, and Clear and CopyFrom do nothing
 * beyond the base fields.
 */
using privoRo.Global;
using System.Collections.Generic;

namespace privoRo.Lohn.Dokumentvorlagen
{
    public class DataDokumentvorlageRequestAnschreibenUrlaub : DataDokumentvorlageRequestBase
    {
        private static List<Global.MyGlobalEnums.eSpecialFunction> _specialFunctionsAblageFile = new List<Global.MyGlobalEnums.eSpecialFunction>()
        {
        Global.MyGlobalEnums.eSpecialFunction.AnschreibenUrlaubGeneriert,
        };

        private static List<string> _seriendruckfelder = new List<string>()
        {
        "Vorname",
        "Familienname",
        "StrasseHausnummer",
        "PostleitzahlOrt",
        "UrlaubstageResturlaubOhneGeplantHeute",
        "UrlaubstageResturlaubMitGeplantHeute",
        "UrlaubstageGeplantHeute",
        };

        public DataDokumentvorlageRequestAnschreibenUrlaub()
        {
            Clear();
        }

        public override void Clear()
        {
            base.Clear();
        }

        public void CopyFrom(DataDokumentvorlageRequestAnschreibenUrlaub source)
        {
            if (source == null) { Clear(); return; }
            base.CopyFrom(source);
        }

        public void CopyFrom(List<DataDokumentvorlageRequestAnschreibenUrlaub> liste)
        {
            if (liste == null || liste.Count < 1) { Clear(); return; }
            CopyFrom(liste[0]);
        }

        public override List<Global.MyGlobalEnums.eSpecialFunction> TableAblageFileSpecialFunction
        {
            // Returns the shared static list itself, so adding to it changes the result for every
            // instance of this class.
            get => _specialFunctionsAblageFile;
        }

        public static List<string> TableSeriendruckfelder
        {
            get => _seriendruckfelder;
        }
    }
}
