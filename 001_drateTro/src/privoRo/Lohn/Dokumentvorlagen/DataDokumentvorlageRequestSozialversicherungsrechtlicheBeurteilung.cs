/*
 * Holds a document template request for a SvRechtlicheBeurteilung and adds no fields to the base
 * request. Clear and both CopyFrom overloads hand all work to the base class. A null source, a
 * null list or an empty list resets the object instead of copying. TableAblageFileSpecialFunction
 * names SvRechtlicheBeurteilung as the only special function for the Ablagefile.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using privoRo.Global;

namespace privoRo.Lohn.Dokumentvorlagen
{
    public class DataDokumentvorlageRequestSozialversicherungsrechtlicheBeurteilung : DataDokumentvorlageRequestBase
    {
        public DataDokumentvorlageRequestSozialversicherungsrechtlicheBeurteilung()
        {
            Clear();
        }

        public override void Clear()
        {
            base.Clear();
        }


        public void CopyFrom(DataDokumentvorlageRequestSozialversicherungsrechtlicheBeurteilung source)
        {
            if (source == null)
            {
                Clear();
                return;
            }

            base.CopyFrom(source);
        }

        public void CopyFrom(List<DataDokumentvorlageRequestSozialversicherungsrechtlicheBeurteilung> liste)
        {
            if (liste == null || liste.Count < 1)
            {
                Clear();
                return;
            }

            // Only the first entry is copied; any later entries in the list are ignored.
            CopyFrom(liste[0]);
        }

        /// <summary>
        /// Static, so every instance returns this same list object.
        /// </summary>
        private static List<MyGlobalEnums.eSpecialFunction> _specialFunctionsAblageFile = new List<MyGlobalEnums.eSpecialFunction>
        {
            MyGlobalEnums.eSpecialFunction.SvRechtlicheBeurteilung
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
