/*
 * Holds one row of integration settings as bindable int properties: its own
 * BridalorIntegrationLfdNr, a FkMandantLfdNr, seventeen FkBridalorIntegration...LfdNr keys and one
 * further id. The constructor starts every property at zero through Clear. CopyFrom takes the
 * values of another instance, or of the first entry of a list, and falls back to Clear when it
 * gets null or an empty list. Clear and CopyFrom both set values through the properties, so every
 * change passes through SetProperty from Global.BindableBase rather than writing the backing
 * fields directly.
 */
using System.Collections.Generic;

namespace privoRo.Lohn.Integrationen
{
    /// <summary>
    /// The class has no validation: every setter accepts any int, negatives included, and zero is
    /// what Clear writes. Clear and CopyFrom each handle the same twenty properties. A new property
    /// must be added to both, or it keeps its old value after Clear and is dropped by CopyFrom.
    /// </summary>
    public class DataBridalorIntegration : Global.BindableBase
    {
        /// <summary>
        /// Calling Clear here makes a new instance identical to a cleared one. The fields would
        /// already be zero by default, but this way the constructor and later reuse share a single
        /// reset path.
        /// </summary>
        public DataBridalorIntegration()
        {
            Clear();
        }

        /// <summary>
        /// Clear sets all twenty properties to zero, in the same order that CopyFrom uses; the
        /// order has no effect because no property depends on another. Both CopyFrom overloads also
        /// use Clear as their fallback for null or empty input, so a reused instance never keeps
        /// values from an earlier record.
        /// </summary>
        public void Clear()
        {
            BridalorIntegrationLfdNr = 0;
            FkMandantLfdNr = 0;
            FkBridalorIntegrationGrundeinstellungenLfdNr = 0;
            FkBridalorIntegrationAtossStaffEfficiencySuiteLfdNr = 0;
            FkBridalorIntegrationAtossTimeControlLfdNr = 0;
            FkBridalorIntegrationDayforceLfdNr = 0;
            FkBridalorIntegrationDecidaloLfdNr = 0;
            FkBridalorIntegrationDvinciLfdNr = 0;
            FkBridalorIntegrationGfosLfdNr = 0;
            FkBridalorIntegrationGoogleLfdNr = 0;
            FkBridalorIntegrationKerbosLfdNr = 0;
            FkBridalorIntegrationOffice365LfdNr = 0;
            FkBridalorIntegrationPersonioLfdNr = 0;
            FkBridalorIntegrationPlandayLfdNr = 0;
            FkBridalorIntegrationRecruiteeLfdNr = 0;
            FkBridalorIntegrationSapSuccessFactorsLfdNr = 0;
            FkBridalorIntegrationTimecard10LfdNr = 0;
            FkBridalorIntegrationTempvisionLfdNr = 0;
            FkBridalorIntegrationZepLfdNr = 0;
            PersonioLegalEntityId = 0;
        }

        /// <summary>
        /// CopyFrom copies every property from source one by one. The values are ints, so they are
        /// copied by value and later changes on source do not reach this instance. A null source
        /// clears this instance instead of throwing. A literal null argument does not compile,
        /// because it matches both overloads equally well, so callers must pass a typed variable or
        /// a cast.
        /// </summary>
        public void CopyFrom(DataBridalorIntegration source)
        {
            if (source == null)
            {
                Clear();
                return;
            }

            BridalorIntegrationLfdNr = source.BridalorIntegrationLfdNr;
            FkMandantLfdNr = source.FkMandantLfdNr;
            FkBridalorIntegrationGrundeinstellungenLfdNr = source.FkBridalorIntegrationGrundeinstellungenLfdNr;
            FkBridalorIntegrationAtossStaffEfficiencySuiteLfdNr = source.FkBridalorIntegrationAtossStaffEfficiencySuiteLfdNr;
            FkBridalorIntegrationAtossTimeControlLfdNr = source.FkBridalorIntegrationAtossTimeControlLfdNr;
            FkBridalorIntegrationDayforceLfdNr = source.FkBridalorIntegrationDayforceLfdNr;
            FkBridalorIntegrationDecidaloLfdNr = source.FkBridalorIntegrationDecidaloLfdNr;
            FkBridalorIntegrationDvinciLfdNr = source.FkBridalorIntegrationDvinciLfdNr;
            FkBridalorIntegrationGfosLfdNr = source.FkBridalorIntegrationGfosLfdNr;
            FkBridalorIntegrationGoogleLfdNr = source.FkBridalorIntegrationGoogleLfdNr;
            FkBridalorIntegrationKerbosLfdNr = source.FkBridalorIntegrationKerbosLfdNr;
            FkBridalorIntegrationOffice365LfdNr = source.FkBridalorIntegrationOffice365LfdNr;
            FkBridalorIntegrationPersonioLfdNr = source.FkBridalorIntegrationPersonioLfdNr;
            FkBridalorIntegrationPlandayLfdNr = source.FkBridalorIntegrationPlandayLfdNr;
            FkBridalorIntegrationRecruiteeLfdNr = source.FkBridalorIntegrationRecruiteeLfdNr;
            FkBridalorIntegrationSapSuccessFactorsLfdNr = source.FkBridalorIntegrationSapSuccessFactorsLfdNr;
            FkBridalorIntegrationTimecard10LfdNr = source.FkBridalorIntegrationTimecard10LfdNr;
            FkBridalorIntegrationTempvisionLfdNr = source.FkBridalorIntegrationTempvisionLfdNr;
            FkBridalorIntegrationZepLfdNr = source.FkBridalorIntegrationZepLfdNr;
            PersonioLegalEntityId = source.PersonioLegalEntityId;
        }

        /// <summary>
        /// Only liste[0] is taken, and any further entries are ignored. liste[0] has the element
        /// type, so the call resolves to the single-record overload rather than back to this one,
        /// and a null first entry therefore clears. Example: a list of three records copies record
        /// 0, while an empty list clears.
        /// </summary>
        public void CopyFrom(List<DataBridalorIntegration> liste)
        {
            if (liste == null || liste.Count < 1)
            {
                Clear();
                return;
            }

            CopyFrom(liste[0]);
        }

        /// <summary>
        /// This is the record's own LfdNr, unlike the Fk-prefixed properties that follow. Clear
        /// sets it to 0 like every other property.
        /// </summary>
        private int _bridalorIntegrationLfdNr;
        public int BridalorIntegrationLfdNr
        {
            get { return _bridalorIntegrationLfdNr; }
            set { SetProperty(ref _bridalorIntegrationLfdNr, value, "BridalorIntegrationLfdNr"); }
        }

        /// <summary>
        /// Each setter passes SetProperty its own property name as a string. Every property here
        /// follows this pattern, so renaming a property means updating that string too.
        /// </summary>
        private int _fkMandantLfdNr;
        public int FkMandantLfdNr
        {
            get { return _fkMandantLfdNr; }
            set { SetProperty(ref _fkMandantLfdNr, value, "FkMandantLfdNr"); }
        }

        /// <summary>
        /// The Fk...LfdNr properties from here on share their names with the LfdNr of a per-service
        /// class, for example FkBridalorIntegrationDvinciLfdNr and
        /// DataBridalorIntegrationDvinci.BridalorIntegrationDvinciLfdNr. This class keeps them as
        /// bare ints and checks no match between the two.
        /// </summary>
        private int _fkBridalorIntegrationGrundeinstellungenLfdNr;
        public int FkBridalorIntegrationGrundeinstellungenLfdNr
        {
            get { return _fkBridalorIntegrationGrundeinstellungenLfdNr; }
            set { SetProperty(ref _fkBridalorIntegrationGrundeinstellungenLfdNr, value, "FkBridalorIntegrationGrundeinstellungenLfdNr"); }
        }

        /// <summary>
        /// This property is declared before the StaffEfficiencySuite key, but Clear and CopyFrom
        /// handle it after that key. Declaration order has no effect on either method.
        /// </summary>
        private int _fkBridalorIntegrationAtossTimeControlLfdNr;
        public int FkBridalorIntegrationAtossTimeControlLfdNr
        {
            get { return _fkBridalorIntegrationAtossTimeControlLfdNr; }
            set { SetProperty(ref _fkBridalorIntegrationAtossTimeControlLfdNr, value, "FkBridalorIntegrationAtossTimeControlLfdNr"); }
        }

        private int _fkBridalorIntegrationAtossStaffEfficiencySuiteLfdNr;
        public int FkBridalorIntegrationAtossStaffEfficiencySuiteLfdNr
        {
            get { return _fkBridalorIntegrationAtossStaffEfficiencySuiteLfdNr; }
            set { SetProperty(ref _fkBridalorIntegrationAtossStaffEfficiencySuiteLfdNr, value, "FkBridalorIntegrationAtossStaffEfficiencySuiteLfdNr"); }
        }

        private int _fkBridalorIntegrationDayforceLfdNr;
        public int FkBridalorIntegrationDayforceLfdNr
        {
            get { return _fkBridalorIntegrationDayforceLfdNr; }
            set { SetProperty(ref _fkBridalorIntegrationDayforceLfdNr, value, "FkBridalorIntegrationDayforceLfdNr"); }
        }

        private int _fkBridalorIntegrationDecidaloLfdNr;
        public int FkBridalorIntegrationDecidaloLfdNr
        {
            get { return _fkBridalorIntegrationDecidaloLfdNr; }
            set { SetProperty(ref _fkBridalorIntegrationDecidaloLfdNr, value, "FkBridalorIntegrationDecidaloLfdNr"); }
        }

        private int _fkBridalorIntegrationDvinciLfdNr;
        public int FkBridalorIntegrationDvinciLfdNr
        {
            get { return _fkBridalorIntegrationDvinciLfdNr; }
            set { SetProperty(ref _fkBridalorIntegrationDvinciLfdNr, value, "FkBridalorIntegrationDvinciLfdNr"); }
        }

        private int _fkBridalorIntegrationGfosLfdNr;
        public int FkBridalorIntegrationGfosLfdNr
        {
            get { return _fkBridalorIntegrationGfosLfdNr; }
            set { SetProperty(ref _fkBridalorIntegrationGfosLfdNr, value, "FkBridalorIntegrationGfosLfdNr"); }
        }

        private int _fkBridalorIntegrationGoogleLfdNr;
        public int FkBridalorIntegrationGoogleLfdNr
        {
            get { return _fkBridalorIntegrationGoogleLfdNr; }
            set { SetProperty(ref _fkBridalorIntegrationGoogleLfdNr, value, "FkBridalorIntegrationGoogleLfdNr"); }
        }

        private int _fkBridalorIntegrationKerbosLfdNr;
        public int FkBridalorIntegrationKerbosLfdNr
        {
            get { return _fkBridalorIntegrationKerbosLfdNr; }
            set { SetProperty(ref _fkBridalorIntegrationKerbosLfdNr, value, "FkBridalorIntegrationKerbosLfdNr"); }
        }

        private int _fkBridalorIntegrationOffice365LfdNr;
        public int FkBridalorIntegrationOffice365LfdNr
        {
            get { return _fkBridalorIntegrationOffice365LfdNr; }
            set { SetProperty(ref _fkBridalorIntegrationOffice365LfdNr, value, "FkBridalorIntegrationOffice365LfdNr"); }
        }

        private int _fkBridalorIntegrationPersonioLfdNr;
        public int FkBridalorIntegrationPersonioLfdNr
        {
            get { return _fkBridalorIntegrationPersonioLfdNr; }
            set { SetProperty(ref _fkBridalorIntegrationPersonioLfdNr, value, "FkBridalorIntegrationPersonioLfdNr"); }
        }

        private int _fkBridalorIntegrationPlandayLfdNr;
        public int FkBridalorIntegrationPlandayLfdNr
        {
            get { return _fkBridalorIntegrationPlandayLfdNr; }
            set { SetProperty(ref _fkBridalorIntegrationPlandayLfdNr, value, "FkBridalorIntegrationPlandayLfdNr"); }
        }

        private int _fkBridalorIntegrationRecruiteeLfdNr;
        public int FkBridalorIntegrationRecruiteeLfdNr
        {
            get { return _fkBridalorIntegrationRecruiteeLfdNr; }
            set { SetProperty(ref _fkBridalorIntegrationRecruiteeLfdNr, value, "FkBridalorIntegrationRecruiteeLfdNr"); }
        }

        private int _fkBridalorIntegrationSapSuccessFactorsLfdNr;
        public int FkBridalorIntegrationSapSuccessFactorsLfdNr
        {
            get { return _fkBridalorIntegrationSapSuccessFactorsLfdNr; }
            set { SetProperty(ref _fkBridalorIntegrationSapSuccessFactorsLfdNr, value, "FkBridalorIntegrationSapSuccessFactorsLfdNr"); }
        }

        private int _fkBridalorIntegrationTimecard10LfdNr;
        public int FkBridalorIntegrationTimecard10LfdNr
        {
            get { return _fkBridalorIntegrationTimecard10LfdNr; }
            set { SetProperty(ref _fkBridalorIntegrationTimecard10LfdNr, value, "FkBridalorIntegrationTimecard10LfdNr"); }
        }

        private int _fkBridalorIntegrationTempvisionLfdNr;
        public int FkBridalorIntegrationTempvisionLfdNr
        {
            get { return _fkBridalorIntegrationTempvisionLfdNr; }
            set { SetProperty(ref _fkBridalorIntegrationTempvisionLfdNr, value, "FkBridalorIntegrationTempvisionLfdNr"); }
        }

        private int _fkBridalorIntegrationZepLfdNr;
        public int FkBridalorIntegrationZepLfdNr
        {
            get { return _fkBridalorIntegrationZepLfdNr; }
            set { SetProperty(ref _fkBridalorIntegrationZepLfdNr, value, "FkBridalorIntegrationZepLfdNr"); }
        }

        /// <summary>
        /// Apart from the record's own number, this is the only int here without the Fk prefix.
        /// Clear zeroes it and CopyFrom copies it, the same as the keys.
        /// </summary>
        private int _personioLegalEntityId;
        public int PersonioLegalEntityId
        {
            get { return _personioLegalEntityId; }
            set { SetProperty(ref _personioLegalEntityId, value, "PersonioLegalEntityId"); }
        }
    }
}
