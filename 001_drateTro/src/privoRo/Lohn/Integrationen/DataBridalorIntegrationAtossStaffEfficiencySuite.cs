/*
 * Adds two ints, the record's own LfdNr and FkBridalorMandantGruppeLfdNr, on top of the inherited
 * Bezeichnung part. Clear resets both parts, calling ClearBezeichnung first. CopyFrom takes
 * another record or the first list entry, and clears on null or empty input.
 */
using System.Collections.Generic;

namespace privoRo.Lohn.Integrationen
{
    /// <summary>
    /// Settings record for one service, tied to a tenant group through FkBridalorMandantGruppeLfdNr.
    /// It carries no login fields; its description fields come from the base class.
    /// </summary>
    public class DataBridalorIntegrationAtossStaffEfficiencySuite : Global.BindableBaseBezeichnung
    {
        public DataBridalorIntegrationAtossStaffEfficiencySuite()
        {
            Clear();
        }

        public void Clear()
        {
            ClearBezeichnung();
            BridalorIntegrationAtossStaffEfficiencySuiteLfdNr = 0;
            FkBridalorMandantGruppeLfdNr = 0;
        }

        /// <summary>
        /// The null check runs before base.CopyFrom, so the base method is never handed null. A
        /// null source runs Clear instead, and Clear also resets the inherited part through
        /// ClearBezeichnung.
        /// </summary>
        public void CopyFrom(DataBridalorIntegrationAtossStaffEfficiencySuite source)
        {
            if (source == null)
            {
                Clear();
                return;
            }

            base.CopyFrom(source);
            BridalorIntegrationAtossStaffEfficiencySuiteLfdNr = source.BridalorIntegrationAtossStaffEfficiencySuiteLfdNr;
            FkBridalorMandantGruppeLfdNr = source.FkBridalorMandantGruppeLfdNr;
        }

        /// <summary>
        /// Only liste[0] is copied and the rest of the list is ignored. A null or empty list resets
        /// both the ints and the inherited part.
        /// </summary>
        public void CopyFrom(List<DataBridalorIntegrationAtossStaffEfficiencySuite> liste)
        {
            if (liste == null || liste.Count < 1)
            {
                Clear();
                return;
            }

            CopyFrom(liste[0]);
        }

        private int _bridalorIntegrationAtossStaffEfficiencySuiteLfdNr;
        public int BridalorIntegrationAtossStaffEfficiencySuiteLfdNr
        {
            get { return _bridalorIntegrationAtossStaffEfficiencySuiteLfdNr; }
            set { SetProperty(ref _bridalorIntegrationAtossStaffEfficiencySuiteLfdNr, value, "BridalorIntegrationAtossStaffEfficiencySuiteLfdNr"); }
        }

        private int _fkBridalorMandantGruppeLfdNr;
        public int FkBridalorMandantGruppeLfdNr
        {
            get { return _fkBridalorMandantGruppeLfdNr; }
            set { SetProperty(ref _fkBridalorMandantGruppeLfdNr, value, "FkBridalorMandantGruppeLfdNr"); }
        }
    }
}
