/*
 * Carries the lookup parameters for a template query: the template type plus the Mandant and
 * Mitarbeiter keys, each set through SetProperty. No Clear is called, so both ints start at zero
 * and the type at enum value 0.
 */
using privoRo.Global;

namespace privoRo.Lohn.Dokumentvorlagen
{
    public class DataDokumentvorlageParams : Global.BindableBase
    {
        private int _fkMandantLfdNr;
        private int _fkMandantMitarbeiterLfdNr;
        private Global.MyGlobalEnums.eDokumentvorlageArt _dokumentVorlageArt;

        public DataDokumentvorlageParams()
        {
        }

        public Global.MyGlobalEnums.eDokumentvorlageArt DokumentvorlageArt
        {
            get => _dokumentVorlageArt;
            set => SetProperty(ref _dokumentVorlageArt, value);
        }

        public int FkMandantLfdNr
        {
            get => _fkMandantLfdNr;
            set => SetProperty(ref _fkMandantLfdNr, value);
        }

        public int FkMandantMitarbeiterLfdNr
        {
            get => _fkMandantMitarbeiterLfdNr;
            set => SetProperty(ref _fkMandantMitarbeiterLfdNr, value);
        }
    }
}
