/*
 * Holds one calendar day of a month for one employee: five integer number fields, the date, ten
 * yes/no flags describing the day and a nested DataWorkflowGenehmigung. Each scalar setter goes
 * through SetProperty of the base class. Genehmigung1 is a plain auto-property whose instance is
 * created once in the constructor and is then reset or filled in place. Clear returns the object
 * to its empty state. Both CopyFrom overloads either fill it from a source or fall back to Clear
 * when there is nothing to copy.
 */
using privoRo.Global;
using privoRo.WorkflowsShared;
using System;
using System.Collections.Generic;

namespace privoRo.Lohn.Monatserfassung
{
    public class DataBridalorMonatskalenderMitarbeiterTag : BindableBase
    {
        #region properties

        /// <summary>
        /// Running number of this day record; 0 is the value the constructor and Clear give it, as
        /// for the four Fk numbers below.
        /// </summary>
        private int _bridalorMonatskalenderMitarbeiterTagLfdNr;
        public int BridalorMonatskalenderMitarbeiterTagLfdNr
        {
            get => _bridalorMonatskalenderMitarbeiterTagLfdNr;
            set => SetProperty(ref _bridalorMonatskalenderMitarbeiterTagLfdNr, value);
        }

        private int _fkMandantLfdNr;
        public int FkMandantLfdNr
        {
            get => _fkMandantLfdNr;
            set => SetProperty(ref _fkMandantLfdNr, value);
        }

        private int _fkInternetMandantLohnMitarbeiterLfdNr;
        public int FkInternetMandantLohnMitarbeiterLfdNr
        {
            get => _fkInternetMandantLohnMitarbeiterLfdNr;
            set => SetProperty(ref _fkInternetMandantLohnMitarbeiterLfdNr, value);
        }

        private int _fkBridalorBenutzereinstellungenMonatskalenderLfdNr;
        public int FkBridalorBenutzereinstellungenMonatskalenderLfdNr
        {
            get => _fkBridalorBenutzereinstellungenMonatskalenderLfdNr;
            set => SetProperty(ref _fkBridalorBenutzereinstellungenMonatskalenderLfdNr, value);
        }

        private int _fkLohnMonatsdatenVorerfassungContainerLfdNr;
        public int FkLohnMonatsdatenVorerfassungContainerLfdNr
        {
            get => _fkLohnMonatsdatenVorerfassungContainerLfdNr;
            set => SetProperty(ref _fkLohnMonatsdatenVorerfassungContainerLfdNr, value);
        }

        private DateTime _datum;
        public DateTime Datum
        {
            get => _datum;
            set => SetProperty(ref _datum, value);
        }

        /// <summary>
        /// Assigning a new instance bypasses SetProperty; Clear and CopyFrom call methods on this
        /// object directly, so it must not be set to null.
        /// </summary>
        public DataWorkflowGenehmigung Genehmigung1 { get; set; }

        /// <summary>
        /// The ten Is flags are independent booleans: nothing in this class keeps them mutually
        /// exclusive, so for example IsInlandstag and IsAuslandstag can both be true at once.
        /// </summary>
        private bool _isFamilienheimfahrt;
        public bool IsFamilienheimfahrt
        {
            get => _isFamilienheimfahrt;
            set => SetProperty(ref _isFamilienheimfahrt, value);
        }

        private bool _isEinfacheStreckeWohnungErsteTaetigkeitsstaette;
        public bool IsEinfacheStreckeWohnungErsteTaetigkeitsstaette
        {
            get => _isEinfacheStreckeWohnungErsteTaetigkeitsstaette;
            set => SetProperty(ref _isEinfacheStreckeWohnungErsteTaetigkeitsstaette, value);
        }

        private bool _isFahrtkostenEinzelversteuerung;
        public bool IsFahrtkostenEinzelversteuerung
        {
            get => _isFahrtkostenEinzelversteuerung;
            set => SetProperty(ref _isFahrtkostenEinzelversteuerung, value);
        }

        private bool _isFahrtkostenWohnungErsteTaetigkeitsstaette;
        public bool IsFahrtkostenWohnungErsteTaetigkeitsstaette
        {
            get => _isFahrtkostenWohnungErsteTaetigkeitsstaette;
            set => SetProperty(ref _isFahrtkostenWohnungErsteTaetigkeitsstaette, value);
        }

        private bool _isHomeoffice;
        public bool IsHomeoffice
        {
            get => _isHomeoffice;
            set => SetProperty(ref _isHomeoffice, value);
        }

        private bool _isStudium;
        public bool IsStudium
        {
            get => _isStudium;
            set => SetProperty(ref _isStudium, value);
        }

        private bool _isBerufsschule;
        public bool IsBerufsschule
        {
            get => _isBerufsschule;
            set => SetProperty(ref _isBerufsschule, value);
        }

        private bool _isInlandstag;
        public bool IsInlandstag
        {
            get => _isInlandstag;
            set => SetProperty(ref _isInlandstag, value);
        }

        private bool _isAuslandstag;
        public bool IsAuslandstag
        {
            get => _isAuslandstag;
            set => SetProperty(ref _isAuslandstag, value);
        }

        private bool _isDienstreise;
        public bool IsDienstreise
        {
            get => _isDienstreise;
            set => SetProperty(ref _isDienstreise, value);
        }

        #endregion

        public DataBridalorMonatskalenderMitarbeiterTag()
        {
            // Must run before Clear, because Clear ends with Genehmigung1.Clear() and would hit a
            // null reference on a fresh object otherwise.
            Genehmigung1 = new DataWorkflowGenehmigung();
            Clear();
        }

        public void Clear()
        {
            BridalorMonatskalenderMitarbeiterTagLfdNr = 0;
            FkMandantLfdNr = 0;
            FkInternetMandantLohnMitarbeiterLfdNr = 0;
            FkBridalorBenutzereinstellungenMonatskalenderLfdNr = 0;
            FkLohnMonatsdatenVorerfassungContainerLfdNr = 0;

            // DateTime.MinValue is the reset value, so a cleared day holds DateTime.MinValue
            // rather than any real calendar date.
            Datum = DateTime.MinValue;

            IsFamilienheimfahrt = false;
            IsEinfacheStreckeWohnungErsteTaetigkeitsstaette = false;
            IsFahrtkostenEinzelversteuerung = false;
            IsFahrtkostenWohnungErsteTaetigkeitsstaette = false;
            IsHomeoffice = false;
            IsStudium = false;
            IsBerufsschule = false;
            IsInlandstag = false;
            IsDienstreise = false;
            IsAuslandstag = false;
            // Resets the approval in place instead of replacing it, so code holding a reference to
            // Genehmigung1 keeps seeing the same object.
            Genehmigung1.Clear();
        }

        /// <summary>
        /// copies all properties from the passed object (deep copy)
        /// </summary>
        /// <param name="source"></param>
        public void CopyFrom(DataBridalorMonatskalenderMitarbeiterTag source)
        {
            // A null source is treated like an empty record: the target is cleared rather than
            // left unchanged.
            if (source == null)
            {
                Clear();
                return;
            }

            BridalorMonatskalenderMitarbeiterTagLfdNr = source.BridalorMonatskalenderMitarbeiterTagLfdNr;
            FkMandantLfdNr = source.FkMandantLfdNr;
            FkInternetMandantLohnMitarbeiterLfdNr = source.FkInternetMandantLohnMitarbeiterLfdNr;
            FkBridalorBenutzereinstellungenMonatskalenderLfdNr = source.FkBridalorBenutzereinstellungenMonatskalenderLfdNr;
            FkLohnMonatsdatenVorerfassungContainerLfdNr = source.FkLohnMonatsdatenVorerfassungContainerLfdNr;

            Datum = source.Datum;

            IsFamilienheimfahrt = source.IsFamilienheimfahrt;
            IsEinfacheStreckeWohnungErsteTaetigkeitsstaette = source.IsEinfacheStreckeWohnungErsteTaetigkeitsstaette;
            IsFahrtkostenEinzelversteuerung = source.IsFahrtkostenEinzelversteuerung;
            IsFahrtkostenWohnungErsteTaetigkeitsstaette = source.IsFahrtkostenWohnungErsteTaetigkeitsstaette;
            IsHomeoffice = source.IsHomeoffice;
            IsStudium = source.IsStudium;
            IsBerufsschule = source.IsBerufsschule;
            IsInlandstag = source.IsInlandstag;
            IsAuslandstag = source.IsAuslandstag;
            IsDienstreise = source.IsDienstreise;
            // Copies into the existing Genehmigung1 instead of taking the source's reference, so
            // the two day objects keep separate approval objects.
            Genehmigung1.CopyFrom(source.Genehmigung1);
        }

        /// <summary>
        /// copies all properties of the first list item (deep copy)
        /// </summary>
        /// <param name="liste"></param>
        public void CopyFrom(List<DataBridalorMonatskalenderMitarbeiterTag> liste)
        {
            // Null and empty lists both clear the target; otherwise only liste[0] is copied, so
            // from a list of three days only the first one is taken.
            if (liste == null || liste.Count < 1)
            {
                Clear();
                return;
            }

            CopyFrom(liste[0]);
        }
    }
}
