/*
 * Holds the per-Mandant settings of one gateway link: its own record number, the numbers of the
 * gateway record and the Mandant it refers to, an active flag, two sync options, a data path, and
 * the start date and month count of a data comparison window. Setters go through SetProperty of
 * the base class. Clear and CopyFrom each cover every field, so a new field belongs in both.
 */
using privoRo.Global;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Linq;

namespace privoRo.Lohn.ZeiterfassungGateway
{
    public class DataBridalorZeiterfassungGatewayMandant : BindableBase
    {
        private int _bridalorZeiterfassungGatewayMandantLfdNr = 0;
        private int _fkBridalorZeiterfassungGatewayLfdNr = 0;
        private int _fkMandantLfdNr = 0;
        private bool _isGatewayActive = false;
        private bool _isSyncMandantGruppe = false;
        private bool _isExternalEmployeeNrOnly = false;

        /// <summary>
        /// Defaults are DateTime.MinValue for the start date and 6 for the month count; Clear
        /// restores exactly these values, so a new instance and a cleared one match.
        /// </summary>
        private DateTime _datenabgleichAb = DateTime.MinValue;
        private int _datenabgleichMonate = 6;
        private string _datenpfad = "";

        //**************************************************************

        public DataBridalorZeiterfassungGatewayMandant()
        {
            // Applies the defaults through the property setters rather than relying on the field
            // initializers alone.
            Clear();
        }

        public void Clear()
        {
            BridalorZeiterfassungGatewayMandantLfdNr = 0;

            FkBridalorZeiterfassungGatewayLfdNr = 0;
            FkMandantLfdNr = 0;

            IsGatewayActive = false;

            IsSyncMandantGruppe = false;
            IsExternalEmployeeNrOnly = false;

            Datenpfad = "";

            DatenabgleichAb = DateTime.MinValue;
            // The month count goes back to 6, not 0, matching its field initializer.
            DatenabgleichMonate = 6;
        }

        /// <summary>
        /// Copies every field of source through the setters; a null source clears instead of
        /// throwing. There is no base-class copy step here, unlike the gateway class.
        /// </summary>
        public void CopyFrom(DataBridalorZeiterfassungGatewayMandant source)
        {
            if (source == null)
            {
                Clear();
                return;
            }

            BridalorZeiterfassungGatewayMandantLfdNr = source.BridalorZeiterfassungGatewayMandantLfdNr;
            FkBridalorZeiterfassungGatewayLfdNr = source.FkBridalorZeiterfassungGatewayLfdNr;
            FkMandantLfdNr = source.FkMandantLfdNr;

            IsGatewayActive = source.IsGatewayActive;

            IsSyncMandantGruppe = source.IsSyncMandantGruppe;
            IsExternalEmployeeNrOnly = source.IsExternalEmployeeNrOnly;

            Datenpfad = source.Datenpfad;

            DatenabgleichAb = source.DatenabgleichAb;
            DatenabgleichMonate = source.DatenabgleichMonate;
        }

        /// <summary>
        /// Uses only the first element; a null or empty list clears, and a null first element
        /// clears through the single-object overload.
        /// </summary>
        public void CopyFrom(List<DataBridalorZeiterfassungGatewayMandant> liste)
        {
            if (liste == null || liste.Count < 1)
            {
                Clear();
                return;
            }

            CopyFrom(liste[0]);
        }

        public int BridalorZeiterfassungGatewayMandantLfdNr
        {
            get => _bridalorZeiterfassungGatewayMandantLfdNr;
            set => SetProperty(ref _bridalorZeiterfassungGatewayMandantLfdNr, value);
        }

        public int FkBridalorZeiterfassungGatewayLfdNr
        {
            get => _fkBridalorZeiterfassungGatewayLfdNr;
            set => SetProperty(ref _fkBridalorZeiterfassungGatewayLfdNr, value);
        }

        public int FkMandantLfdNr
        {
            get => _fkMandantLfdNr;
            set => SetProperty(ref _fkMandantLfdNr, value);
        }

        public bool IsGatewayActive
        {
            get => _isGatewayActive;
            set => SetProperty(ref _isGatewayActive, value);
        }

        public bool IsSyncMandantGruppe
        {
            get => _isSyncMandantGruppe;
            set => SetProperty(ref _isSyncMandantGruppe, value);
        }

        public bool IsExternalEmployeeNrOnly
        {
            get => _isExternalEmployeeNrOnly;
            set => SetProperty(ref _isExternalEmployeeNrOnly, value);
        }

        public string Datenpfad
        {
            get => _datenpfad;
            set => SetProperty(ref _datenpfad, value);
        }

        public DateTime DatenabgleichAb
        {
            get => _datenabgleichAb;
            set => SetProperty(ref _datenabgleichAb, value);
        }

        public int DatenabgleichMonate
        {
            get => _datenabgleichMonate;
            set => SetProperty(ref _datenabgleichMonate, value);
        }
    }
}
