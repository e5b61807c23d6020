/*
 * Carries three text values as bindable properties: AltesPasswort, NeuesPasswort and
 * ZweiterFaktor. The class does no checking or transformation of them. Clear empties all three,
 * and CopyFrom copies them from an instance or from the first list element, clearing when nothing
 * is given.
 */
using privoRo.Global;
using System;
using System.Collections.Generic;

namespace privoRo.Lohn.Zugriffsrechte
{
    /// <summary>
    /// Parameter für Password-Änderung bzw. Password-vergessen
    /// </summary>
    public class DataPasswortAendernUpdate : BindableBase
    {
        private string _altesPasswort = "";
        private string _neuesPasswort = "";
        /// <summary>
        /// ZweiterFaktor is plain text here, unlike the eZweiterFaktor enum property of the same
        /// name in DataPasswortAendernSelect, so the two classes cannot be copied into each other
        /// property by property.
        /// </summary>
        private string _zweiterFaktor = "";

        public DataPasswortAendernUpdate()
        {
            Clear();
        }

        public virtual void Clear()
        {
            AltesPasswort = "";
            NeuesPasswort = "";
            ZweiterFaktor = "";
        }

        public void CopyFrom(DataPasswortAendernUpdate source)
        {
            if (source == null)
            {
                Clear();
                return;
            }

            AltesPasswort = source.AltesPasswort;
            NeuesPasswort = source.NeuesPasswort;
            ZweiterFaktor = source.ZweiterFaktor;
        }

        public void CopyFrom(List<DataPasswortAendernUpdate> liste)
        {
            if (liste == null || liste.Count < 1)
            {
                Clear();
                return;
            }

            CopyFrom(liste[0]);
        }

        public string AltesPasswort
        {
            get { return _altesPasswort; }
            set { SetProperty(ref _altesPasswort, value); }
        }

        public string NeuesPasswort
        {
            get { return _neuesPasswort; }
            set { SetProperty(ref _neuesPasswort, value); }
        }

        public string ZweiterFaktor
        {
            get { return _zweiterFaktor; }
            set { SetProperty(ref _zweiterFaktor, value); }
        }
    }
}
