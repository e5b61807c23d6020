/*
 * Describes a request for the pension insurance exemption document. It adds to the request base
 * only a static one-entry list of special functions for the filed output. Unlike the letter
 * requests it has no mail-merge field list, and Clear and CopyFrom only touch the base fields.
 */
using privoRo.Global;
using System;
using System.Collections.Generic;
using System.Linq;

namespace privoRo.Lohn.Dokumentvorlagen
{
    public class DataDokumentvorlageRequestBefreiungRentenversicherung : DataDokumentvorlageRequestBase
    {
        private static List<Global.MyGlobalEnums.eSpecialFunction> _specialFunctionsAblageFile = new List<Global.MyGlobalEnums.eSpecialFunction>()
        {
        Global.MyGlobalEnums.eSpecialFunction.BefreiungRentenversicherung,
        };

        public DataDokumentvorlageRequestBefreiungRentenversicherung()
        {
            Clear();
        }

        public override void Clear()
        {
            base.Clear();
        }

        public void CopyFrom(DataDokumentvorlageRequestBefreiungRentenversicherung source)
        {
            if (source == null) { Clear(); return; }
            base.CopyFrom(source);
        }

        public void CopyFrom(List<DataDokumentvorlageRequestBefreiungRentenversicherung> liste)
        {
            // Copies only the first request; a null or empty list clears.
            if (liste == null || liste.Count < 1) { Clear(); return; }
            CopyFrom(liste[0]);
        }

        public override List<Global.MyGlobalEnums.eSpecialFunction> TableAblageFileSpecialFunction
        {
            get => _specialFunctionsAblageFile;
        }
    }
}
