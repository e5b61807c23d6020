/*
 * Runs a test payroll for the session's current employee. The constructor seeds AktEingabe with
 * that employee and the first of the current month. A background refresh sends AktEingabe to the
 * server in BeginRefresh, initialises the access rights from the response and copies the result
 * into AktAusgabe in EndRefresh. CalcLohnica starts the server-side calculation separately.
 */
using drateTro.Global;
using drateTro.GlobalPages;
using drateTro.LohnPersonalaktePages;
using drateTro.Session;
using drateTro.WebApi;
using privoRo.Global;
using privoRo.Lohn;
using System;

namespace drateTro.LohnPersonalakteModel
{
    public class ModelPersonalakteProbeabrechnung : ModelPersonalakteBase
    {
        #region Declarations
        MyZugriffsrechte _zugriffsrechte;
        private LohnResult _result;

        #endregion


        #region Constructor
        /// <summary>
        /// AktAusgabe is created here so EndRefresh can copy into the same object instead of
        /// replacing it.
        /// </summary>
        public ModelPersonalakteProbeabrechnung()
        {
            _zugriffsrechte = new MyZugriffsrechte();



            _result = null;
            AktEingabe = new DataLohnProbeabrechnungEingabe();
            AktEingabe.InternetMandantMitarbeiterStammLfdNr = drateTro.Session.MySession.AktMitarbeiter.MandantMitarbeiterLfdNr;
            AktEingabe.Abrechnungsmonat = DateTime.Now.BeginOfMonth();
            AktAusgabe = new DataLohnProbeabrechnungAusgabe();
        }

        #endregion


        #region Functions

        public override void BeginRefresh(MyPageBackgroundWorker.eAction action)
        {
            // Cleared before any check, so an action other than RefreshChildPage leaves no stale
            // response behind.
            _result = null;

            if (action == MyPageBackgroundWorker.eAction.RefreshChildPage)
            {
                LohnRequest request = new LohnRequest();
                request.LohnProbeabrechnungEingabe = AktEingabe;

                _result = WebApiLohn.Execute(LohnRequestXamarin.eCommand.SelectPersonalakteProbeabrechnung, request);

                // Access rights are taken from each new response, including one that may be null.
                _zugriffsrechte.Init(_result);
            }



        }

        public override void EndRefresh(MyPageBackgroundWorker.eAction action)
        {
            if (action == MyPageBackgroundWorker.eAction.RefreshChildPage)
            {
                AktAusgabe.CopyFrom(_result?.LohnProbeabrechnungAusgabe);
            }
        }

        /// <summary>
        /// Sends only the employee number and discards the response, so AktAusgabe changes only
        /// after a later refresh.
        /// </summary>
        public void CalcLohnica()
        {
            LohnRequest request = new LohnRequest();
            request.InternetMandantMitarbeiterLfdNr = MySession.AktMitarbeiter.MandantMitarbeiterLfdNr;

            WebApiLohn.Execute(LohnRequestXamarin.eCommand.ExecutePersonalakteProbeabrechnung, request);

        }

        #endregion



        #region Exit

        public override void OnPageExit()
        {
            base.OnPageExit();

        }
        #region Properties

        public DataLohnProbeabrechnungEingabe AktEingabe { get; set; }
        public DataLohnProbeabrechnungAusgabe AktAusgabe { get; set; }
        public PageLohnPersonalakteProbeabrechnung ParentPage { get; set; }
        #endregion



        #endregion




    }
}
