/*
 * Describes a request to generate an employment contract. It adds to the request base one special
 * function for the filed output and four mail-merge field names for name and address. Both lists
 * are static and shared across instances. Clear and CopyFrom only reach the base fields, as this
 * class keeps no state of its own.
 */
using privoRo.Global;
using System;
using System.Collections.Generic;
using System.Linq;

namespace privoRo.Lohn.Dokumentvorlagen
{
    public class DataDokumentvorlageRequestArbeitsvertrag : DataDokumentvorlageRequestBase
    {
        private static List<Global.MyGlobalEnums.eSpecialFunction> _specialFunctionsAblageFile = new List<Global.MyGlobalEnums.eSpecialFunction>()
        {
        Global.MyGlobalEnums.eSpecialFunction.ArbeitsvertragGeneriert,
        };

        private static List<string> _seriendruckfelder = new List<string>()
        {
        "Vorname",
        "Familienname",
        "StrasseHausnummer",
        "PostleitzahlOrt",
        };

        public DataDokumentvorlageRequestArbeitsvertrag()
        {
            Clear();
        }

        public override void Clear()
        {
            base.Clear();
        }

        public void CopyFrom(DataDokumentvorlageRequestArbeitsvertrag source)
        {
            if (source == null) { Clear(); return; }
            base.CopyFrom(source);
        }

        public void CopyFrom(List<DataDokumentvorlageRequestArbeitsvertrag> liste)
        {
            // A null or empty list clears; otherwise just the first request is copied.
            if (liste == null || liste.Count < 1) { Clear(); return; }
            CopyFrom(liste[0]);
        }

        public override List<Global.MyGlobalEnums.eSpecialFunction> TableAblageFileSpecialFunction
        {
            get => _specialFunctionsAblageFile;
        }

        public static List<string> TableSeriendruckfelder
        {
            get => _seriendruckfelder;
        }
    }
}
