/*
 * Holds a document template request for a Sofortmeldung: the base request data plus one flag,
 * IsMeldungStornieren, which says whether the SV-Meldung is to be cancelled. The constructor calls
 * Clear, so a new object starts with the base data reset and the flag false. Both CopyFrom
 * overloads reset the object instead of copying when given nothing to copy.
 * TableAblageFileSpecialFunction names Sofortmeldung as the only special function for the
 * Ablagefile.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using privoRo.Global;

namespace privoRo.Lohn.Dokumentvorlagen
{
    public class DataDokumentvorlageRequestSofortmeldung : DataDokumentvorlageRequestBase
    {
        public DataDokumentvorlageRequestSofortmeldung()
        {
            Clear();
        }

        public override void Clear()
        {
            base.Clear();

            IsMeldungStornieren = false;
        }


        public void CopyFrom(DataDokumentvorlageRequestSofortmeldung source)
        {
            if (source == null)
            {
                Clear();
                return;
            }

            // Copies the shared request data first, then the flag below, so the target ends up
            // matching the source in both.
            base.CopyFrom(source);

            IsMeldungStornieren = source.IsMeldungStornieren;
        }

        public void CopyFrom(List<DataDokumentvorlageRequestSofortmeldung> liste)
        {
            if (liste == null || liste.Count < 1)
            {
                Clear();
                return;
            }

            // Only the first entry is copied; for a list of three requests, entries two and three
            // are ignored.
            CopyFrom(liste[0]);
        }

        private bool _isMeldungStornieren;
        /// <summary>
        /// Soll die SV-Meldung storniert werden.
        /// </summary>
        public bool IsMeldungStornieren
        {
            get { return _isMeldungStornieren; }
            set { SetProperty(ref _isMeldungStornieren, value); }
        }

        /// <summary>
        /// Static, so every instance returns this same list object.
        /// </summary>
        private static List<MyGlobalEnums.eSpecialFunction> _specialFunctionsAblageFile = new List<MyGlobalEnums.eSpecialFunction>
        {
            MyGlobalEnums.eSpecialFunction.Sofortmeldung
        };
        /// <summary>
        /// Liefert die für diese Table möglichen SpecialFunctions für das Ablagefile zurück
        /// </summary>
        public override List<MyGlobalEnums.eSpecialFunction> TableAblageFileSpecialFunction
        {
            get
            {
                return _specialFunctionsAblageFile;
            }
        }
    }
}
