/*
 * Holds one Termintyp record on top of BindableBaseBezeichnung, whose inherited part is reset by
 * ClearBezeichnung and copied by base.CopyFrom. Besides its keys and two integer day counts, it
 * carries a Sonderfunktion enum, defined here with Keine and EndeProbezeit. A static
 * TableSonderfunktion list pairs each enum value with a BezeichnungKey string for a combobox.
 * Clear, called by the constructor, resets both the inherited and the own values. The CopyFrom
 * overloads copy from another instance or from the first list entry, and they clear on null or on
 * an empty list.
 */
using System.Collections.Generic;
using privoRo.Global;
using Newtonsoft.Json;

namespace privoRo.Lohn.Termine
{
    public class DataBridalorTermintyp : privoRo.Global.BindableBaseBezeichnung
    {
        private int _bridalorTermintypLfdNr;
        private int _fkBridalorMandantGruppeLfdNr;
        private int _fkZustaendigBenachrichtigung1FunktionMatrixGruppeLfdNr;
        private int _fkZustaendigDashboardFunktionMatrixGruppeLfdNr;
        private int _ereignisAnzeigenTageVon;
        private int _ereignisAnzeigenTageBis;
        private eSonderfunktion _sonderfunktion;
        public DataBridalorTermintyp()
        {
            Clear();
        }

        public void Clear()
        {
            // Calls the base class's reset before the own fields, so one Clear call covers both
            // parts of the object.
            ClearBezeichnung();
            BridalorTermintypLfdNr = 0;
            FkBridalorMandantGruppeLfdNr = 0;
            FkZustaendigBenachrichtigung1FunktionMatrixGruppeLfdNr = 0;
            FkZustaendigDashboardFunktionMatrixGruppeLfdNr = 0;
            EreignisAnzeigenTageVon = 0;
            EreignisAnzeigenTageBis = 0;
            Sonderfunktion = eSonderfunktion.Keine;
        }

        public void CopyFrom(DataBridalorTermintyp source)
        {
            if (source == null)
            {
                Clear();
                return;
            }
            // Reached only with a non-null source, because the null case has already returned
            // through Clear. The inherited part is handled before the own fields are copied.
            base.CopyFrom(source);
            BridalorTermintypLfdNr = source.BridalorTermintypLfdNr;
            FkBridalorMandantGruppeLfdNr = source.FkBridalorMandantGruppeLfdNr;
            FkZustaendigBenachrichtigung1FunktionMatrixGruppeLfdNr = source.FkZustaendigBenachrichtigung1FunktionMatrixGruppeLfdNr;
            FkZustaendigDashboardFunktionMatrixGruppeLfdNr = source.FkZustaendigDashboardFunktionMatrixGruppeLfdNr;
            EreignisAnzeigenTageVon = source.EreignisAnzeigenTageVon;
            EreignisAnzeigenTageBis = source.EreignisAnzeigenTageBis;
            Sonderfunktion = source.Sonderfunktion;
        }

        /// <summary>
        /// Copies only liste[0]; a null or empty list runs Clear, which also reaches
        /// ClearBezeichnung.
        /// </summary>
        public void CopyFrom(List<DataBridalorTermintyp> liste)
        {
            if (liste == null || liste.Count < 1)
            {
                Clear();
                return;
            }
            CopyFrom(liste[0]);
        }

        public int BridalorTermintypLfdNr
        {
            get { return _bridalorTermintypLfdNr; }
            set { this.SetProperty(ref this._bridalorTermintypLfdNr, value, "BridalorTermintypLfdNr"); }
        }

        public int FkBridalorMandantGruppeLfdNr
        {
            get { return _fkBridalorMandantGruppeLfdNr; }
            set { this.SetProperty(ref this._fkBridalorMandantGruppeLfdNr, value, "FkBridalorMandantGruppeLfdNr"); }
        }
        public int FkZustaendigBenachrichtigung1FunktionMatrixGruppeLfdNr
        {
            get { return _fkZustaendigBenachrichtigung1FunktionMatrixGruppeLfdNr; }
            set { this.SetProperty(ref this._fkZustaendigBenachrichtigung1FunktionMatrixGruppeLfdNr, value, "FkZustaendigBenachrichtigung1FunktionMatrixGruppeLfdNr"); }
        }
        public int FkZustaendigDashboardFunktionMatrixGruppeLfdNr
        {
            get { return _fkZustaendigDashboardFunktionMatrixGruppeLfdNr; }
            set { this.SetProperty(ref this._fkZustaendigDashboardFunktionMatrixGruppeLfdNr, value, "FkZustaendigDashboardFunktionMatrixGruppeLfdNr"); }
        }
        /// <summary>
        /// Two separate integer day counts. Clear sets both to zero, and no code here relates one
        /// to the other.
        /// </summary>
        public int EreignisAnzeigenTageVon
        {
            get { return _ereignisAnzeigenTageVon; }
            set { this.SetProperty(ref this._ereignisAnzeigenTageVon, value, "EreignisAnzeigenTageVon"); }
        }
        public int EreignisAnzeigenTageBis
        {
            get { return _ereignisAnzeigenTageBis; }
            set { this.SetProperty(ref this._ereignisAnzeigenTageBis, value, "EreignisAnzeigenTageBis"); }
        }
        public eSonderfunktion Sonderfunktion
        {
            get { return _sonderfunktion; }
            set { this.SetProperty(ref this._sonderfunktion, value, "Sonderfunktion"); }
        }

        /// <summary>
        /// Each get builds a new list, so a caller can change the returned list without affecting
        /// other callers. JsonIgnore marks it to be skipped by Json.NET.
        /// </summary>
        [JsonIgnore]
        public static List<DataCombobox<eSonderfunktion>> TableSonderfunktion
        {
            get
            {
                return new List<DataCombobox<eSonderfunktion>>
                       {
                           new DataCombobox<eSonderfunktion> { Wert = eSonderfunktion.Keine , BezeichnungKey = "Combobox-Keine"},
                           new DataCombobox<eSonderfunktion> { Wert = eSonderfunktion.EndeProbezeit , BezeichnungKey = "Combobox-EndeProbezeit"}
                       };
            }
        }

        /// <summary>
        /// Keine is the first member and therefore 0, which is also the default of _sonderfunktion
        /// before Clear runs; EndeProbezeit is 1. A member added here needs its own entry in
        /// TableSonderfunktion to appear in that list.
        /// </summary>
        public enum eSonderfunktion
        {
            Keine,
            EndeProbezeit
        }
    }
}
