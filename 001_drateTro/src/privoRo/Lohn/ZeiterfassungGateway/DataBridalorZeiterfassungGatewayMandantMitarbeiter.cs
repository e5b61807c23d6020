/*
 * Links a client's payroll employee to a time-recording gateway entry as a bindable record of four
 * integer numbers. The constructor calls Clear. CopyFrom copies all four numbers, or resets them
 * on null or empty input.
 */
using System.Collections.Generic;
using privoRo.Global;
using System;
using System.Xml.Serialization;
using System.CodeDom.Compiler;


namespace privoRo.Lohn.ZeiterfassungGateway
{
    public class DataBridalorZeiterfassungGatewayMandantMitarbeiter : BindableBase
	{
        private int _fkInternetMandantLohnMitarbeiterLfdNr;
        private int _bridalorZeiterfassungGatewayMandantMitarbeiterLfdNr;
        private int _fkBridalorZeiterfassungGatewayLfdNr;
        private int _fkMandantLfdNr;

        public DataBridalorZeiterfassungGatewayMandantMitarbeiter() => Clear();

        /// <summary>
        /// FkBridalorZeiterfassungGatewayLfdNr resets to -1 while the other three numbers reset to
        /// 0. Code that checks for an unset gateway number after Clear must therefore test for -1,
        /// not 0.
        /// </summary>
        public void Clear()
        {
            BridalorZeiterfassungGatewayMandantMitarbeiterLfdNr = 0;
            FkBridalorZeiterfassungGatewayLfdNr = -1;
            FkMandantLfdNr = 0;
            FkInternetMandantLohnMitarbeiterLfdNr = 0;
        }

        /// <summary>
        /// A null source gives the Clear state, including the -1 gateway number, instead of an
        /// exception.
        /// </summary>
        public void CopyFrom(DataBridalorZeiterfassungGatewayMandantMitarbeiter source)
        {
            if(source == null)
            {
                Clear();
                return;
            }
            BridalorZeiterfassungGatewayMandantMitarbeiterLfdNr = source.BridalorZeiterfassungGatewayMandantMitarbeiterLfdNr;
            FkBridalorZeiterfassungGatewayLfdNr = source.FkBridalorZeiterfassungGatewayLfdNr;
            FkMandantLfdNr = source.FkMandantLfdNr;
            FkInternetMandantLohnMitarbeiterLfdNr = source.FkInternetMandantLohnMitarbeiterLfdNr;
        }

        /// <summary>
        /// Only liste[0] is copied. For example, a list of two links leaves this instance equal to
        /// the first link, and an empty list gives the Clear state.
        /// </summary>
        public void CopyFrom(List<DataBridalorZeiterfassungGatewayMandantMitarbeiter> liste)
        {
            if(liste == null || liste.Count < 1)
            {
                Clear();
                return;
            }
            CopyFrom(liste[0]);
        }

        public int BridalorZeiterfassungGatewayMandantMitarbeiterLfdNr { get => _bridalorZeiterfassungGatewayMandantMitarbeiterLfdNr; set => SetProperty(ref _bridalorZeiterfassungGatewayMandantMitarbeiterLfdNr, value); }
        public int FkBridalorZeiterfassungGatewayLfdNr { get => _fkBridalorZeiterfassungGatewayLfdNr; set => SetProperty(ref _fkBridalorZeiterfassungGatewayLfdNr, value); }
        public int FkMandantLfdNr { get => _fkMandantLfdNr; set => SetProperty(ref _fkMandantLfdNr, value); }
        public int FkInternetMandantLohnMitarbeiterLfdNr { get => _fkInternetMandantLohnMitarbeiterLfdNr; set => SetProperty(ref _fkInternetMandantLohnMitarbeiterLfdNr, value); }
	}
}
