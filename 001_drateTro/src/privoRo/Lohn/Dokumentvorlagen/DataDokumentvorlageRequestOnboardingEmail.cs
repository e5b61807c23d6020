/*
 * Describes a request to generate an onboarding email. It adds to the request base one special
 * function for the filed output and five mail-merge field names, among them Geschlecht. Both lists
 * are static, so all instances share them, and Clear and CopyFrom carry no fields beyond the base.
 */
using privoRo.Global;
using System.Collections.Generic;

namespace privoRo.Lohn.Dokumentvorlagen
{
    public class DataDokumentvorlageRequestOnboardingEmail : DataDokumentvorlageRequestBase
    {
        private static List<Global.MyGlobalEnums.eSpecialFunction> _specialFunctionsAblageFile = new List<Global.MyGlobalEnums.eSpecialFunction>()
        {
        Global.MyGlobalEnums.eSpecialFunction.OnboardingEmailGeneriert,
        };

        private static List<string> _seriendruckfelder = new List<string>()
        {
        "Vorname",
        "Familienname",
        "StrasseHausnummer",
        "PostleitzahlOrt",
        "Geschlecht",
        };

        public DataDokumentvorlageRequestOnboardingEmail()
        {
            Clear();
        }

        public override void Clear()
        {
            base.Clear();
        }

        public void CopyFrom(DataDokumentvorlageRequestOnboardingEmail source)
        {
            // The null check comes first, so a null source only clears and the base copy never
            // sees it.
            if (source == null) { Clear(); return; }
            base.CopyFrom(source);
        }

        public void CopyFrom(List<DataDokumentvorlageRequestOnboardingEmail> liste)
        {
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
