/*
 * Holds one history entry for a row, with a change date, period dates, login name, description,
 * request type and action, as bindable properties whose setters call SetProperty. The constructor
 * calls Clear, so every new instance starts with empty strings and DateTime.MinValue dates rather
 * than nulls. One CopyFrom overload takes the values of another entry. The list overload takes
 * only the first element, and both overloads fall back to Clear on null or empty input.
 */
using privoRo.Global;
using System;
using System.Collections.Generic;

namespace privoRo.Lohn.Fehlzeiten
{
    public class DataFehlzeitenArbeitsunfaehigHistorie : BindableBase
    {

        private int _fkFehlzeitenArbeitsunfaehigZeileLfdNr;
        /// <summary>
        /// Both the field initializers and Clear use empty strings, so these string properties are
        /// not null unless null is assigned to them.
        /// </summary>
        private string _beschreibung = "";
        private string _loginName = "";
        private DateTime _datumAenderung;
        private DateTime _datumVon;
        private DateTime _datumBis;
        private string _artAntrag = "";
        private string _aktion = "";


        public DataFehlzeitenArbeitsunfaehigHistorie()
        {
            this.Clear();
        }

        /// <summary>
        /// Assigns through the properties so that each reset goes through SetProperty. Dates go to
        /// DateTime.MinValue, the same value as an unassigned DateTime.
        /// </summary>
        public void Clear()
        {
            FkFehlzeitenArbeitsunfaehigZeileLfdNr = 0;
            Beschreibung = "";
            LoginName = "";
            DatumAenderung = DateTime.MinValue;
            DatumVon = DateTime.MinValue;
            DatumBis = DateTime.MinValue;
            ArtAntrag = "";
            Aktion = "";
        }

        /// <summary>
        /// Copies all eight properties, so after a non-null source this entry matches it member for
        /// member. A null source resets the entry instead.
        /// </summary>
        public void CopyFrom(DataFehlzeitenArbeitsunfaehigHistorie source)
        {
            if (source == null)
            {
                this.Clear();
                return;
            }

            FkFehlzeitenArbeitsunfaehigZeileLfdNr = source.FkFehlzeitenArbeitsunfaehigZeileLfdNr;
            Beschreibung = source.Beschreibung;
            LoginName = source.LoginName;
            DatumAenderung = source.DatumAenderung;
            DatumVon = source.DatumVon;
            DatumBis = source.DatumBis;
            ArtAntrag = source.ArtAntrag;
            Aktion = source.Aktion;
        }

        /// <summary>
        /// Example: a list of three entries copies liste[0] only and ignores the other two, while a
        /// null or empty list clears the entry. Which entry is first depends on the order in which
        /// the caller built the list.
        /// </summary>
        public void CopyFrom(List<DataFehlzeitenArbeitsunfaehigHistorie> liste)
        {
            if (liste == null || liste.Count < 1)
            {
                this.Clear();
                return;
            }
            CopyFrom(liste[0]);
        }

        public int FkFehlzeitenArbeitsunfaehigZeileLfdNr
        {
            get { return _fkFehlzeitenArbeitsunfaehigZeileLfdNr; }
            set { SetProperty(ref _fkFehlzeitenArbeitsunfaehigZeileLfdNr, value, "FkFehlzeitenArbeitsunfaehigZeileLfdNr"); }
        }
        public string Beschreibung
        {
            get { return _beschreibung; }
            set { SetProperty(ref _beschreibung, value, "Beschreibung"); }
        }
        public string LoginName
        {
            get { return _loginName; }
            set { SetProperty(ref _loginName, value, "LoginName"); }
        }
        public DateTime DatumAenderung
        {
            get { return _datumAenderung; }
            set { SetProperty(ref _datumAenderung, value, "DatumAenderung"); }
        }
        public DateTime DatumVon
        {
            get { return _datumVon; }
            set { SetProperty(ref _datumVon, value, "DatumVon"); }
        }
        public DateTime DatumBis
        {
            get { return _datumBis; }
            set { SetProperty(ref _datumBis, value, "DatumBis"); }
        }
        public string ArtAntrag
        {
            get { return _artAntrag; }
            set { SetProperty(ref _artAntrag, value, "ArtAntrag"); }
        }
        public string Aktion
        {
            get { return _aktion; }
            set { SetProperty(ref _aktion, value, "Aktion"); }
        }

    }
}
