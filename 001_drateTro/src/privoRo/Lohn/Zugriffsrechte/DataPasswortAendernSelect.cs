/*
 * Carries a single eZweiterFaktor choice as a bindable property. CopyFrom falls back to Clear for
 * a null instance or a null or empty list, and otherwise takes only the first list element.
 */
using privoRo.Global;
using System;
using System.Collections.Generic;

namespace privoRo.Lohn.Zugriffsrechte
{
    /// <summary>
    /// Parameter für Password-Änderung bzw. Password-vergessen
    /// </summary>
    public class DataPasswortAendernSelect : BindableBase
    {
        public enum eZweiterFaktor
        {
            /// <summary>
            /// Kein zweiter Faktor, also keine 2-Faktor-Authentifizierung aber Passwort notwendig
            /// </summary>
            Keiner = 0,
            Sms = 1,
            Totp = 2
        }

        private eZweiterFaktor _zweiterFaktor;

        public DataPasswortAendernSelect()
        {
            Clear();
        }

        /// <summary>
        /// New and cleared instances hold Sms, not Keiner, even though Keiner is 0 and so the
        /// enum's default value. Code that tests for 0 to detect an unset choice will not see a
        /// fresh instance as unset.
        /// </summary>
        public virtual void Clear()
        {
            ZweiterFaktor = eZweiterFaktor.Sms;
        }

        public void CopyFrom(DataPasswortAendernSelect source)
        {
            if (source == null)
            {
                Clear();
                return;
            }

            ZweiterFaktor = source.ZweiterFaktor;
        }

        public void CopyFrom(List<DataPasswortAendernSelect> liste)
        {
            if (liste == null || liste.Count < 1)
            {
                Clear();
                return;
            }

            CopyFrom(liste[0]);
        }

        public eZweiterFaktor ZweiterFaktor
        {
            get { return _zweiterFaktor; }
            set { SetProperty(ref _zweiterFaktor, value); }
        }
    }
}
