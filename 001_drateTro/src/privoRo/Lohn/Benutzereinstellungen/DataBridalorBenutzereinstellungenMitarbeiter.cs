/*
 * Holds one employee's settings within a client, using the same Clear and CopyFrom pattern as the
 * client-wide settings record. The constructor runs Clear, and CopyFrom takes a single instance or
 * the first element of a list. Null or empty input falls back to Clear. Unlike the client-wide
 * record, the two optional links start at -1, and JSON deserialisation also supplies -1 when their
 * keys are missing. So an unset link reads the same whether the object was built in code or loaded
 * from JSON. IsMonatskalenderAdditivVerwenden is an extra flag with no counterpart in the
 * client-wide record.
 */
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.ComponentModel;

namespace privoRo.Lohn.Benutzereinstellungen
{
    public class DataBridalorBenutzereinstellungenMitarbeiter : Global.BindableBase
    {
        #region Constructor
        public DataBridalorBenutzereinstellungenMitarbeiter()
        {
            Clear();
        }

        /// <summary>
        /// Keys that must be present reset to 0, and the two optional links reset to -1. Clear,
        /// CopyFrom and the property list are kept in step by hand, so a new field has to be added
        /// in all three.
        /// </summary>
        public void Clear()
        {
            BridalorBenutzereinstellungenMitarbeiterLfdNr = 0;  // PK
            FkMandantLfdNr = 0;  // FK
            FkInternetMandantLohnMitarbeiterLfdNr = 0; // FK
            FkBridalorBenutzereinstellungenMitarbeiterMonatskalenderLfdNr = -1; // FK kleiner 0 wenn Null
            FkBridalorBenutzereinstellungenStammdatenAppLfdNr = -1; // FK kleiner 0 wenn Null
            IsMonatskalenderAdditivVerwenden = false;
            MonatlichFestschreibenAb = DateTime.MinValue;
            FaelligNachTagen = 0;
        }

        public void CopyFrom(DataBridalorBenutzereinstellungenMitarbeiter source)
        {
            // A null source clears instead of keeping the previous values.
            if (source == null) { Clear(); return; }

            BridalorBenutzereinstellungenMitarbeiterLfdNr = source.BridalorBenutzereinstellungenMitarbeiterLfdNr;  // PK
            FkMandantLfdNr = source.FkMandantLfdNr;
            FkInternetMandantLohnMitarbeiterLfdNr = source.FkInternetMandantLohnMitarbeiterLfdNr;
            // Every field, the primary key included, is assigned exactly once in this method, so
            // the copy is complete even though the order differs from Clear.
            FkBridalorBenutzereinstellungenMitarbeiterMonatskalenderLfdNr = source.FkBridalorBenutzereinstellungenMitarbeiterMonatskalenderLfdNr;
            IsMonatskalenderAdditivVerwenden = source.IsMonatskalenderAdditivVerwenden;
            FkBridalorBenutzereinstellungenStammdatenAppLfdNr = source.FkBridalorBenutzereinstellungenStammdatenAppLfdNr;
            MonatlichFestschreibenAb = source.MonatlichFestschreibenAb;
            FaelligNachTagen = source.FaelligNachTagen;
        }

        /// <summary>
        /// Only the first element counts. A list of two records copies the first and ignores the
        /// second, and null or Count 0 clears.
        /// </summary>
        public void CopyFrom(List<DataBridalorBenutzereinstellungenMitarbeiter> liste)
        {
            if (liste == null) { Clear(); return; }
            if (liste.Count < 1) { Clear(); return; }

            CopyFrom(liste[0]);
        }
        #endregion

        #region properties

        private int _bridalorBenutzereinstellungenMitarbeiterLfdNr = 0; // PK
        public int BridalorBenutzereinstellungenMitarbeiterLfdNr
        {
            get { return _bridalorBenutzereinstellungenMitarbeiterLfdNr; }
            set { SetProperty(ref _bridalorBenutzereinstellungenMitarbeiterLfdNr, value); }
        }

        private int _fkMandantLfdNr = 0; // FK
        public int FkMandantLfdNr
        {
            get { return _fkMandantLfdNr; }
            set { SetProperty(ref _fkMandantLfdNr, value); }
        }

        private int _fkInternetMandantLohnMitarbeiterLfdNr = 0; // FK
        public int FkInternetMandantLohnMitarbeiterLfdNr
        {
            get { return _fkInternetMandantLohnMitarbeiterLfdNr; }
            set { SetProperty(ref _fkInternetMandantLohnMitarbeiterLfdNr, value); }
        }

        /// <summary>
        /// DefaultValue(-1) together with DefaultValueHandling.Populate makes Newtonsoft.Json set
        /// -1 when the JSON has no such key. With Populate the value is still written when
        /// serialising, even when it equals -1.
        /// </summary>
        private int _fkBridalorBenutzereinstellungenMitarbeiterMonatskalenderLfdNr = -1;
        [DefaultValue(-1)]
        [JsonProperty(DefaultValueHandling = DefaultValueHandling.Populate)]
        public int FkBridalorBenutzereinstellungenMitarbeiterMonatskalenderLfdNr
        {
            get { return _fkBridalorBenutzereinstellungenMitarbeiterMonatskalenderLfdNr; }
            set { SetProperty(ref _fkBridalorBenutzereinstellungenMitarbeiterMonatskalenderLfdNr, value); }
        }

        private bool _isMonatskalenderAdditivVerwenden = false;
        public bool IsMonatskalenderAdditivVerwenden
        {
            get { return _isMonatskalenderAdditivVerwenden; }
            set { SetProperty(ref _isMonatskalenderAdditivVerwenden, value); }
        }

        /// <summary>
        /// Same -1 handling as the calendar link above, for the link named StammdatenApp.
        /// </summary>
        private int _fkBridalorBenutzereinstellungenStammdatenAppLfdNr = -1;
        [DefaultValue(-1)]
        [JsonProperty(DefaultValueHandling = DefaultValueHandling.Populate)]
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
