/*
 * Carries three values for a document entry: the int FkInternetMandantLohnMitarbeiterLfdNr, a
 * Dateiname string and a Hash string, each set through SetProperty.
 */
using System.Security.Cryptography;
using Newtonsoft.Json;
using privoRo.Global;

namespace privoRo.Lohn.Onboarding
{
    /// <summary>
    /// Unlike the sibling classes, it has no Clear or CopyFrom, and its string fields have no
    /// initializer, so Dateiname and Hash are null until they are assigned.
    /// </summary>
    public class DataBridalorOnboardingPersonalakteMitarbeiterDokument : BindableBase
    {
        private int _fkInternetMandantLohnMitarbeiterLfdNr;
        private string _dateiname;
        private string _hash;

        public DataBridalorOnboardingPersonalakteMitarbeiterDokument()
        {
        }

        public int FkInternetMandantLohnMitarbeiterLfdNr
        {
            get
            {
                return _fkInternetMandantLohnMitarbeiterLfdNr;
            }
            set
            {
                SetProperty(ref _fkInternetMandantLohnMitarbeiterLfdNr, value);
            }
        }

        public string Dateiname
        {
            get
            {
                return _dateiname;
            }
            set
            {
                SetProperty(ref _dateiname, value);
            }
        }

        public string Hash
        {
            get
            {
                return _hash;
            }
            set
            {
                SetProperty(ref _hash, value);
            }
        }
    }
}
