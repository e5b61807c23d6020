/*
 * Holds a document category as a designation plus a DokumentvorlageArt. Clear resets both and runs
 * from the constructor. CopyFrom copies the base fields first, then the Art.
 */
namespace privoRo.Lohn.Dokumentvorlagen
{
    public class DataDokumentKategorie : Global.BindableBaseBezeichnung
    {
        private Global.MyGlobalEnums.eDokumentvorlageArt _dokumentVorlageArt;

        public DataDokumentKategorie()
        {
            Clear();
        }

        public virtual void Clear()
        {
            ClearBezeichnung();

            DokumentvorlageArt = Global.MyGlobalEnums.eDokumentvorlageArt.Unbekannt;
        }

        public void CopyFrom(DataDokumentKategorie source)
        {
            base.CopyFrom(source);
            // A null source ends with Clear, so the Art falls back to Unbekannt.
            if (source == null) { Clear(); return; }

            DokumentvorlageArt = source.DokumentvorlageArt;
        }

        public Global.MyGlobalEnums.eDokumentvorlageArt DokumentvorlageArt
        {
            get => _dokumentVorlageArt;
            set => SetProperty(ref _dokumentVorlageArt, value);
        }
    }
}
