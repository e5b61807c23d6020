/*
 * Holds one record on top of the BindableBaseBezeichnung base: its own number, a foreign number,
 * five feature flags, five numbered group flags and a selection flag. Clear resets the base part
 * via ClearBezeichnung and sets every own value to 0 or false, and the constructor runs it so a
 * new instance starts in that state. CopyFrom copies from one instance or from the first element
 * of a list. A null source, or a null or empty list, resets through Clear instead. Each property
 * writes through SetProperty onto its own private field.
 */
using privoRo.Global;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Linq;

namespace privoRo.Lohn
{
    public class DataLohnBridalorMitarbeitergruppe : BindableBaseBezeichnung
    {
        #region ----- Variablen -----
        /// <summary>
        /// This field backs the IsMitarbeitergruppeFehlzeitenUebersicht property, not a property of
        /// its own name, so search for that property when tracing this flag.
        /// </summary>
        private bool _isMitarbeitergruppeFehlzeiten;
        private bool _isMitarbeitergruppeFehlzeitenBenachrichtigen;
        private bool _isMitarbeitergruppeFehlzeitenPlanung;
        private bool _isMitarbeitergruppeFehlzeitenVertretung;
        private bool _isMitarbeitergruppeFehlzeitenMobileStartseite;
        private bool _isMitarbeitergruppeGruppe0;
        private bool _isMitarbeitergruppeGruppe1;
        private bool _isMitarbeitergruppeGruppe2;
        private bool _isMitarbeitergruppeGruppe3;
        private bool _isMitarbeitergruppeGruppe4;
        /// <summary>
        /// Clear resets IsSelected and CopyFrom copies it like the stored values, so a copy also
        /// carries the source's selection state.
        /// </summary>
        private bool _isSelected;
        private int _bridalorMitarbeitergruppeLfdNr;
        private int _fkBridalorMandantGruppeLfdNr;

        #endregion


        #region ----- Init -----

        public DataLohnBridalorMitarbeitergruppe()
        {
            Clear();
        }

        /// <summary>
        /// Clear is not virtual here, unlike in the Feiertag and ExtraStandard classes. Any field
        /// added to this class must be reset here and copied in CopyFrom, or cleared instances and
        /// copies keep stale values.
        /// </summary>
        public void Clear()
        {
            ClearBezeichnung();

            BridalorMitarbeitergruppeLfdNr = 0;
            FkBridalorMandantGruppeLfdNr = 0;
            IsMitarbeitergruppeFehlzeitenUebersicht = false;
            IsMitarbeitergruppeFehlzeitenBenachrichtigen = false;
            IsMitarbeitergruppeFehlzeitenPlanung = false;
            IsMitarbeitergruppeFehlzeitenVertretung = false;
            IsMitarbeitergruppeFehlzeitenMobileStartseite = false;
            IsMitarbeitergruppeGruppe0 = false;
            IsMitarbeitergruppeGruppe1 = false;
            IsMitarbeitergruppeGruppe2 = false;
            IsMitarbeitergruppeGruppe3 = false;
            IsMitarbeitergruppeGruppe4 = false;
            IsSelected = false;
        }

        /// <summary>
        /// Every value is copied one by one, and no reference to source is kept.
        /// </summary>
        public void CopyFrom(DataLohnBridalorMitarbeitergruppe source)
        {
            if (source == null)
            {
                Clear();
                return;
            }

            // The inherited part is copied first, then the own fields. Because of the null check
            // above, base.CopyFrom always receives a non-null source.
            base.CopyFrom(source);

            BridalorMitarbeitergruppeLfdNr = source.BridalorMitarbeitergruppeLfdNr;
            FkBridalorMandantGruppeLfdNr = source.FkBridalorMandantGruppeLfdNr;
            // The flags are copied in the same order in which Clear resets them, which makes it
            // easy to check that both methods cover the same set of fields.
            IsMitarbeitergruppeFehlzeitenUebersicht = source.IsMitarbeitergruppeFehlzeitenUebersicht;
            IsMitarbeitergruppeFehlzeitenBenachrichtigen = source.IsMitarbeitergruppeFehlzeitenBenachrichtigen;
            IsMitarbeitergruppeFehlzeitenPlanung = source.IsMitarbeitergruppeFehlzeitenPlanung;
            IsMitarbeitergruppeFehlzeitenVertretung = source.IsMitarbeitergruppeFehlzeitenVertretung;
            IsMitarbeitergruppeFehlzeitenMobileStartseite = source.IsMitarbeitergruppeFehlzeitenMobileStartseite;
            IsMitarbeitergruppeGruppe0 = source.IsMitarbeitergruppeGruppe0;
            IsMitarbeitergruppeGruppe1 = source.IsMitarbeitergruppeGruppe1;
            IsMitarbeitergruppeGruppe2 = source.IsMitarbeitergruppeGruppe2;
            IsMitarbeitergruppeGruppe3 = source.IsMitarbeitergruppeGruppe3;
            IsMitarbeitergruppeGruppe4 = source.IsMitarbeitergruppeGruppe4;
            IsSelected = source.IsSelected;
        }

        public void CopyFrom(List<DataLohnBridalorMitarbeitergruppe> liste)
        {
            // Only the first element counts. A list of three groups copies liste[0] and ignores
            // the other two, while null or an empty list (Count 0 < 1) clears.
            if (liste == null || liste.Count < 1)
            {
                Clear();
                return;
            }

            CopyFrom(liste[0]);
        }

        #endregion

        #region ----- Properties ------

        public int BridalorMitarbeitergruppeLfdNr
        {
            get { return this._bridalorMitarbeitergruppeLfdNr; }
            set { this.SetProperty(ref _bridalorMitarbeitergruppeLfdNr, value); }
        }

        public int FkBridalorMandantGruppeLfdNr
        {
            get { return this._fkBridalorMandantGruppeLfdNr; }
            set { this.SetProperty(ref _fkBridalorMandantGruppeLfdNr, value); }
        }

        public bool IsMitarbeitergruppeFehlzeitenUebersicht
        {
            get { return this._isMitarbeitergruppeFehlzeiten; }
            set { this.SetProperty(ref _isMitarbeitergruppeFehlzeiten, value); }
        }

        public bool IsMitarbeitergruppeFehlzeitenMobileStartseite
        {
            get { return this._isMitarbeitergruppeFehlzeitenMobileStartseite; }
            set { this.SetProperty(ref _isMitarbeitergruppeFehlzeitenMobileStartseite, value); }
        }

        public bool IsMitarbeitergruppeFehlzeitenBenachrichtigen
        {
            get { return this._isMitarbeitergruppeFehlzeitenBenachrichtigen; }
            set { this.SetProperty(ref _isMitarbeitergruppeFehlzeitenBenachrichtigen, value); }
        }

        public bool IsMitarbeitergruppeFehlzeitenPlanung
        {
            get { return this._isMitarbeitergruppeFehlzeitenPlanung; }
            set { this.SetProperty(ref _isMitarbeitergruppeFehlzeitenPlanung, value); }
        }

        public bool IsMitarbeitergruppeFehlzeitenVertretung
        {
            get { return this._isMitarbeitergruppeFehlzeitenVertretung; }
            set { this.SetProperty(ref _isMitarbeitergruppeFehlzeitenVertretung, value); }
        }


        /// <summary>
        /// The five Gruppe flags, 0 to 4, are independent booleans. Nothing here keeps them
        /// mutually exclusive, so any combination can be set.
        /// </summary>
        public bool IsMitarbeitergruppeGruppe0
        {
            get { return this._isMitarbeitergruppeGruppe0; }
            set { this.SetProperty(ref _isMitarbeitergruppeGruppe0, value); }
        }

        public bool IsMitarbeitergruppeGruppe1
        {
            get { return this._isMitarbeitergruppeGruppe1; }
            set { this.SetProperty(ref _isMitarbeitergruppeGruppe1, value); }
        }

        public bool IsMitarbeitergruppeGruppe2
        {
            get { return this._isMitarbeitergruppeGruppe2; }
            set { this.SetProperty(ref _isMitarbeitergruppeGruppe2, value); }
        }

        public bool IsMitarbeitergruppeGruppe3
        {
            get { return this._isMitarbeitergruppeGruppe3; }
            set { this.SetProperty(ref _isMitarbeitergruppeGruppe3, value); }
        }

        public bool IsMitarbeitergruppeGruppe4
        {
            get { return this._isMitarbeitergruppeGruppe4; }
            set { this.SetProperty(ref _isMitarbeitergruppeGruppe4, value); }
        }


        public bool IsSelected
        {
            get { return this._isSelected; }
            set { this.SetProperty(ref _isSelected, value); }
        }

        #endregion

    }
}
