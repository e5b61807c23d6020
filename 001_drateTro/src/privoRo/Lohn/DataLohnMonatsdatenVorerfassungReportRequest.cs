/*
 * Holds the settings for a report: a LohnMonatsdatenVorerfassungMainLfdNr, an Abrechnungsart
 * filter and five switches. Each value is written through its property, so every change passes
 * through the base class's SetProperty, and that includes the defaults that Clear sets. The
 * constructor calls Clear, so a new instance starts with the same defaults that CopyFrom applies
 * when it gets a null source, a null list or an empty list. CopyFrom copies the values one by one
 * into this existing instance and does not replace the instance.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using privoRo.Global;

namespace privoRo.Lohn
{
    public class DataLohnMonatsdatenVorerfassungReportRequest : BindableBase
    {
        int _lohnMonatsdatenVorerfassungMainLfdNr;
        MyGlobalEnums.eAbrechnungsart _abrechnungsart;
        bool _isAutomatischUebernommeneWerteAusgeben;
        bool _isManuelleWerteAusgeben;
        bool _isAnmerkungenAusgeben;
        bool _isDateinamenAusgeben;
        bool _isStammdatenaenderungAusgeben;

        public DataLohnMonatsdatenVorerfassungReportRequest() : base()
        {
            // Clear must run here because three of the switches default to true, while a bare bool
            // field would start as false.
            Clear();
        }
        public void Clear()
        {
            // Zero is the starting number until a caller or CopyFrom sets a real one.
            LohnMonatsdatenVorerfassungMainLfdNr = 0;
            Abrechnungsart = MyGlobalEnums.eAbrechnungsart.Alle;
            // Of the five switches, only IsAutomatischUebernommeneWerteAusgeben starts as false;
            // the other four start as true.
            IsAutomatischUebernommeneWerteAusgeben = false;
            IsManuelleWerteAusgeben = true;
            IsAnmerkungenAusgeben = true;
            IsDateinamenAusgeben = true;
            IsStammdatenaenderungAusgeben = true;
        }

        public void CopyFrom(DataLohnMonatsdatenVorerfassungReportRequest source)
        {
            // A null source resets this instance to the Clear defaults instead of throwing.
            if (source == null)
            {
                Clear();
                return;
            }

            // The values are copied property by property, so this object keeps its identity and
            // the source object stays separate from it.
            LohnMonatsdatenVorerfassungMainLfdNr = source.LohnMonatsdatenVorerfassungMainLfdNr;
            Abrechnungsart = source.Abrechnungsart;
            IsAutomatischUebernommeneWerteAusgeben = source.IsAutomatischUebernommeneWerteAusgeben;
            IsManuelleWerteAusgeben = source.IsManuelleWerteAusgeben;
            IsAnmerkungenAusgeben = source.IsAnmerkungenAusgeben;
            IsDateinamenAusgeben = source.IsDateinamenAusgeben;
            IsStammdatenaenderungAusgeben = source.IsStammdatenaenderungAusgeben;
        }
        public void CopyFrom(List<DataLohnMonatsdatenVorerfassungReportRequest> liste)
        {
            // A null or empty list is handled the same way as a null source and resets the
            // instance to the defaults.
            if (liste == null || liste.Count < 1)
            {
                Clear();
                return;
            }
            // Only the first element is used and any further elements are ignored; for example, a
            // list of three requests gives the values of liste[0].
            CopyFrom(liste[0]);
        }

        public int LohnMonatsdatenVorerfassungMainLfdNr
        {
            get
            {
                return _lohnMonatsdatenVorerfassungMainLfdNr;
            }
            set
            {
                // This setter, like the other six, passes the backing field by ref together with
                // the property name to the base class's SetProperty.
                SetProperty(ref _lohnMonatsdatenVorerfassungMainLfdNr, value, nameof(LohnMonatsdatenVorerfassungMainLfdNr));
            }
        }
        public MyGlobalEnums.eAbrechnungsart Abrechnungsart
        {
            get
            {
                return _abrechnungsart;
            }
            set
            {
                SetProperty(ref _abrechnungsart, value, nameof(Abrechnungsart));
            }
        }
        public bool IsAutomatischUebernommeneWerteAusgeben
        {
            get
            {
                return _isAutomatischUebernommeneWerteAusgeben;
            }
            set
            {
                SetProperty(ref _isAutomatischUebernommeneWerteAusgeben, value, nameof(IsAutomatischUebernommeneWerteAusgeben));
            }
        }
        public bool IsManuelleWerteAusgeben
        {
            get
            {
                return _isManuelleWerteAusgeben;
            }
            set
            {
                SetProperty(ref _isManuelleWerteAusgeben, value, nameof(IsManuelleWerteAusgeben));
            }
        }
        public bool IsAnmerkungenAusgeben
        {
            get
            {
                return _isAnmerkungenAusgeben;
            }
            set
            {
                SetProperty(ref _isAnmerkungenAusgeben, value, nameof(IsAnmerkungenAusgeben));
            }
        }
        public bool IsDateinamenAusgeben
        {
            get
            {
                return _isDateinamenAusgeben;
            }
            set
            {
                SetProperty(ref _isDateinamenAusgeben, value, nameof(IsDateinamenAusgeben));
            }
        }
        public bool IsStammdatenaenderungAusgeben
        {
            get
            {
                return _isStammdatenaenderungAusgeben;
            }
            set
            {
                SetProperty(ref _isStammdatenaenderungAusgeben, value, nameof(IsStammdatenaenderungAusgeben));
            }
        }
    }
}
