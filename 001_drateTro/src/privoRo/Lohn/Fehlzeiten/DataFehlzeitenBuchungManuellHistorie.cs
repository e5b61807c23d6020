/*
 * Holds one history entry for a manual absence booking. The entry records the booking key
 * FkFehlzeitenBuchungManuellLfdNr, a description, a login name, a change date, the booked date
 * range, an absence name and an action text. The constructor runs Clear, and CopyFrom copies from
 * another instance or from the first list entry, clearing on null input. The string fields also
 * start as empty at declaration, so they are not null even before Clear runs.
 */
using System;
using System.Collections.Generic;

using privoRo.Global;

namespace privoRo.Lohn.Fehlzeiten
{
    public class DataFehlzeitenBuchungManuellHistorie : BindableBase
    {
        public DataFehlzeitenBuchungManuellHistorie()
        {
            Clear();
        }
        /// <summary>
        /// Resets the key to zero, every string to empty and all three dates to DateTime.MinValue,
        /// each through its setter.
        /// </summary>
        public void Clear()
        {
            FkFehlzeitenBuchungManuellLfdNr = 0;
            Beschreibung = "";
            LoginName = "";
            DatumAenderung = DateTime.MinValue;
            DatumVon = DateTime.MinValue;
            DatumBis = DateTime.MinValue;
            Fehlzeitenname = "";
            Aktion = "";
        }

        /// <summary>
        /// A null source clears this instance rather than throwing.
        /// </summary>
        public void CopyFrom(DataFehlzeitenBuchungManuellHistorie source)
        {
            if (source == null)
            {
                Clear();
                return;
            }
            FkFehlzeitenBuchungManuellLfdNr = source.FkFehlzeitenBuchungManuellLfdNr;
            Beschreibung = source.Beschreibung;
            LoginName = source.LoginName;
            DatumAenderung = source.DatumAenderung;
            DatumVon = source.DatumVon;
            DatumBis = source.DatumBis;
            Fehlzeitenname = source.Fehlzeitenname;
            Aktion = source.Aktion;
        }

        /// <summary>
        /// Unlike the manual booking's list overload, this one has no flag, so a null or empty list
        /// always clears. When the list has several entries, only liste[0] is copied.
        /// </summary>
        public void CopyFrom(List<DataFehlzeitenBuchungManuellHistorie> liste)
        {
            if (liste == null || liste.Count < 1)
            {
                Clear();
                return;
            }
            CopyFrom(liste[0]);
        }
        private int _fkFehlzeitenBuchungManuellLfdNr;
        private DateTime _datumAenderung;
        private DateTime _datumVon;
        private DateTime _datumBis;
        private string _beschreibung = "";
        private string _loginName = "";
        private string _fehlzeitenname = "";
        private string _aktion = "";

        public int FkFehlzeitenBuchungManuellLfdNr
        {
            get { return _fkFehlzeitenBuchungManuellLfdNr; }
            set { SetProperty(ref _fkFehlzeitenBuchungManuellLfdNr, value); }
        }
        public string Beschreibung
        {
            get { return _beschreibung; }
            set { SetProperty(ref _beschreibung, value); }
        }
        public string LoginName
        {
            get { return _loginName; }
            set { SetProperty(ref _loginName, value); }
        }

        public DateTime DatumAenderung
        {
            get { return _datumAenderung; }
            set { SetProperty(ref _datumAenderung, value); }
        }
        public DateTime DatumVon
        {
            get { return _datumVon; }
            set { SetProperty(ref _datumVon, value); }
        }
        public DateTime DatumBis
        {
            get { return _datumBis; }
            set { SetProperty(ref _datumBis, value); }
        }
        public string Fehlzeitenname
        {
            get { return _fehlzeitenname; }
            set { SetProperty(ref _fehlzeitenname, value); }
        }
        public string Aktion
        {
            get { return _aktion; }
            set { SetProperty(ref _aktion, value); }
        }
    }
}
