/*
 * Stores one document template record on top of the DMS document base: the Mandant and filing
 * keys, the template type, a designation and an old-version flag. The constructor runs Clear, so
 * every field starts from the empty state. Both CopyFrom overloads end in the single-record copy,
 * which copies the base part first and then the fields declared here.
 */
using privoRo.Global;
using System;
using System.Collections.Generic;

namespace privoRo.Lohn.Dokumentvorlagen
{
    public class DataDokumentvorlage : DataDmsDocumentBase
    {
        private int _ablageFileLfdNr;
        private int _fkMandantLfdNr;
        private Global.MyGlobalEnums.eDokumentvorlageArt _dokumentVorlageArt;
        private string _bezeichnung = "";

        private bool _isAlteVersion;

        public DataDokumentvorlage()
        {
            Clear();
        }

        /// <summary>
        /// DokumentvorlageArt is reset to Unbekannt, the value it has on construction.
        /// </summary>
        public override void Clear()
        {
            base.Clear();

            FkMandantLfdNr = 0;
            AblageFileLfdNr = 0;
            DokumentvorlageArt = Global.MyGlobalEnums.eDokumentvorlageArt.Unbekannt;
            Bezeichnung = "";
            IsAlteVersion = false;
        }

        public void CopyFrom(DataDokumentvorlage source)
        {
            // The null check comes before the base copy, so a null source only clears and never
            // reaches the base copy.
            if (source == null) { Clear(); return; }
            base.CopyFrom(source);

            FkMandantLfdNr = source.FkMandantLfdNr;
            AblageFileLfdNr = source.AblageFileLfdNr;
            DokumentvorlageArt = source.DokumentvorlageArt;
            Bezeichnung = source.Bezeichnung;
            IsAlteVersion = source.IsAlteVersion;
        }

        public void CopyFrom(List<DataDokumentvorlage> liste)
        {
            // Only the first element is copied: with a list of three templates the other two are
            // ignored. A null or empty list clears this object.
            if (liste == null || liste.Count < 1) { Clear(); return; }

            CopyFrom(liste[0]);
            return;
        }

        public int FkMandantLfdNr
        {
            get => _fkMandantLfdNr;
            set => SetProperty(ref _fkMandantLfdNr, value);
        }

        public int AblageFileLfdNr
        {
            get => _ablageFileLfdNr;
            set => SetProperty(ref _ablageFileLfdNr, value);
        }

        public Global.MyGlobalEnums.eDokumentvorlageArt DokumentvorlageArt
        {
            get => _dokumentVorlageArt;
            set => SetProperty(ref _dokumentVorlageArt, value);
        }

        public string Bezeichnung
        {
            get => _bezeichnung;
            set => SetProperty(ref _bezeichnung, value);
        }

        public bool IsAlteVersion
        {
            get => _isAlteVersion;
            set => SetProperty(ref _isAlteVersion, value);
        }
    }
}
