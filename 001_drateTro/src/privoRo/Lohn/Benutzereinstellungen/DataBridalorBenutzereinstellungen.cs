/*
 * Holds one client's settings as bindable fields: a primary key, a client key, two further keys, a
 * date and a day count. The constructor runs Clear, so a new instance and a cleared one start in
 * the same state. CopyFrom fills the fields from another instance or from the first element of a
 * list. It falls back to Clear when there is nothing to copy.
 */
using System;
using System.Collections.Generic;

namespace privoRo.Lohn.Benutzereinstellungen
{
    public class DataBridalorBenutzereinstellungen : Global.BindableBase
    {
        #region Constructor
        public DataBridalorBenutzereinstellungen()
        {
            Clear();
        }

        /// <summary>
        /// Sets the keys and FaelligNachTagen to 0 and the date to DateTime.MinValue, which matches
        /// the field initializers. Each assignment goes through its property setter, not straight
        /// to the backing field.
        /// </summary>
        public void Clear()
        {
            BridalorBenutzereinstellungenLfdNr = 0;  // PK
            FkMandantLfdNr = 0;  // FK
            FkBridalorBenutzereinstellungenMonatskalenderLfdNr = 0; // FK
            FkBridalorBenutzereinstellungenStammdatenAppLfdNr = 0; // FK
            MonatlichFestschreibenAb = DateTime.MinValue;
            FaelligNachTagen = 0;
        }

        public void CopyFrom(DataBridalorBenutzereinstellungen source)
        {
            // A null source resets this object instead of leaving the old values in place.
            if (source == null) { Clear(); return; }

            // The primary key is copied too, so afterwards both instances carry the same key.
            BridalorBenutzereinstellungenLfdNr = source.BridalorBenutzereinstellungenLfdNr;  // PK
            FkMandantLfdNr = source.FkMandantLfdNr;
            FkBridalorBenutzereinstellungenMonatskalenderLfdNr = source.FkBridalorBenutzereinstellungenMonatskalenderLfdNr;
            FkBridalorBenutzereinstellungenStammdatenAppLfdNr = source.FkBridalorBenutzereinstellungenStammdatenAppLfdNr;
            MonatlichFestschreibenAb = source.MonatlichFestschreibenAb;
            FaelligNachTagen = source.FaelligNachTagen;
        }

        /// <summary>
        /// Only liste[0] is used. With three elements the result equals CopyFrom of the first, and
        /// the other two are ignored. A null list and an empty list both end in Clear.
        /// </summary>
        public void CopyFrom(List<DataBridalorBenutzereinstellungen> liste)
        {
            if (liste == null) { Clear(); return; }
            if (liste.Count < 1) { Clear(); return; }

            CopyFrom(liste[0]);
        }
        #endregion

        #region properties
        private int _bridalorBenutzereinstellungenLfdNr = 0;
        public int BridalorBenutzereinstellungenLfdNr
        {
            get { return _bridalorBenutzereinstellungenLfdNr; }
            set { SetProperty(ref _bridalorBenutzereinstellungenLfdNr, value); }
        }

        private int _fkMandantLfdNr = 0;
        public int FkMandantLfdNr
        {
            get { return _fkMandantLfdNr; }
            set { SetProperty(ref _fkMandantLfdNr, value); }
        }

        private int _fkBridalorBenutzereinstellungenMonatskalenderLfdNr = 0;
        public int FkBridalorBenutzereinstellungenMonatskalenderLfdNr
        {
            get { return _fkBridalorBenutzereinstellungenMonatskalenderLfdNr; }
            set { SetProperty(ref _fkBridalorBenutzereinstellungenMonatskalenderLfdNr, value); }
        }

        private int _fkBridalorBenutzereinstellungenStammdatenAppLfdNr = 0;
        public int FkBridalorBenutzereinstellungenStammdatenAppLfdNr
        {
            get { return _fkBridalorBenutzereinstellungenStammdatenAppLfdNr; }
            set { SetProperty(ref _fkBridalorBenutzereinstellungenStammdatenAppLfdNr, value); }
        }

        private DateTime _monatlichFestschreibenAb = DateTime.MinValue;
        public DateTime MonatlichFestschreibenAb
        {
            get { return _monatlichFestschreibenAb; }
            set { SetProperty(ref _monatlichFestschreibenAb, value); }
        }

        private int _faelligNachTagen = 0;
        public int FaelligNachTagen
        {
            get { return _faelligNachTagen; }
            set { SetProperty(ref _faelligNachTagen, value); }
        }
        #endregion
    }
}
