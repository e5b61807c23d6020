/*
 * Backs the overview page of all integrations. A single list load fetches the general integration
 * record, the basic settings, one list per provider and the Personio legal entities, and
 * EndRefresh copies each of them into its own bound collection. Only the RefreshChildPage action
 * is handled, and any other action leaves everything unchanged. Besides loading, the model sends
 * two commands without parameters, one to reset and one to recompute the integrations, and on page
 * exit it writes AktIntegration back. Unlike the per-provider models, write access is stored in a
 * settable IsReadWrite property whose setter also announces IsReadOnly.
 */
using System;
using System.Windows;
using System.Windows.Threading;
using drateTro.Global;
using drateTro.GlobalPages;
using drateTro.LohnEinstellungenPages.Integrationen;
using drateTro.Session;
using drateTro.WebApi;
using privoRo.Global;
using privoRo.Lohn;
using privoRo.Lohn.Integrationen;
using Telerik.Windows.Data;
using Telerik.Windows.Controls.ChartView;
using drateTro.TelerikExtensions;
using privoRo.Lohn.Integrationen.Personio;
using privoRo.Lohn.Integrationen.Dayforce;
using privoRo.Lohn.Integrationen.Decidalo;
using privoRo.Lohn.Integrationen.Gfos;
using privoRo.Lohn.Integrationen.Planday;
using privoRo.Lohn.ZeiterfassungGateway;

namespace drateTro.LohnEinstellungenModel.Integrationen
{
    /// <summary>
    /// Daten der Seite Integrationen
    /// </summary>
    public class ModelLohnEinstellungenIntegrationen : BindableBase
    {
        //-------------------------------------------------------------------
        // PRIVATE
        //-------------------------------------------------------------------
        private MyZugriffsrechte _zugriffsrechte;
        /// <summary>
        /// Answer of the last list load, handed from BeginRefresh to EndRefresh. It is reset to
        /// null at the start of each BeginRefresh.
        /// </summary>
        private LohnResult _result = null;
        /// <summary>
        /// One backing field serves both IsReadWrite and IsReadOnly, so the two are always
        /// opposites.
        /// </summary>
        private bool _isReadWrite = false;

        //-------------------------------------------------------------------
        // INIT
        //-------------------------------------------------------------------
        #region Constructor
        public ModelLohnEinstellungenIntegrationen()
            : base()
        {
            // AktIntegration is one instance that EndRefresh fills through CopyFrom, so the
            // controls bound to it keep their target.
            AktIntegration = new DataBridalorIntegration();

            // One collection exists for each list in the answer: sixteen provider tables, plus the
            // basic settings and the Personio legal entities. All are created once here and
            // refilled in EndRefresh.
            TableGrundeinstellungen = new RadObservableCollection<DataBridalorIntegrationGrundeinstellungen>();
            TableIntegrationAtossStaffEfficiencySuite = new RadObservableCollection<DataBridalorIntegrationAtossStaffEfficiencySuite>();
            TableIntegrationAtossTimeControl = new RadObservableCollection<DataBridalorIntegrationAtossTimeControl>();
            TableIntegrationDayforce = new RadObservableCollection<DataBridalorIntegrationDayforce>();
            TableIntegrationDecidalo = new RadObservableCollection<DataBridalorIntegrationDecidalo>();
            TableIntegrationDvinci = new RadObservableCollection<DataBridalorIntegrationDvinci>();
            TableIntegrationGfos = new RadObservableCollection<DataBridalorIntegrationGfos>();
            TableIntegrationGoogle = new RadObservableCollection<DataBridalorIntegrationGoogle>();
            TableIntegrationKerbos = new RadObservableCollection<DataBridalorIntegrationKerbos>();
            TableIntegrationOffice365 = new RadObservableCollection<DataBridalorIntegrationOffice365>();
            TableIntegrationPersonio = new RadObservableCollection<DataBridalorIntegrationPersonio>();
            TableIntegrationPlanday = new RadObservableCollection<DataBridalorIntegrationPlanday>();
            TableIntegrationRecruitee = new RadObservableCollection<DataBridalorIntegrationRecruitee>();
            TableIntegrationSapSuccessFactors = new RadObservableCollection<DataBridalorIntegrationSapSuccessFactors>();
            TableIntegrationTempvision = new RadObservableCollection<DataBridalorIntegrationTempvision>();
            TableIntegrationTimecard10 = new RadObservableCollection<DataBridalorIntegrationTimecard10>();
            TableIntegrationZep = new RadObservableCollection<DataBridalorIntegrationZep>();
            TableIntegrationPersonioGesellschaft = new RadObservableCollection<DataPersonioLegalEntity>();

            // The rights object is filled only by Init during a list load. CheckButtons is called
            // from EndRefresh after that Init, so the check sees the rights from the same answer.
            _zugriffsrechte = new MyZugriffsrechte();
        }
        #endregion Constructor

        #region GlobalModel-Aufrufe

        /// <summary>
        /// Only the list load is implemented. For other actions _result stays null, and EndRefresh
        /// ignores those actions as well.
        /// </summary>
        public void BeginRefresh(MyPageBackgroundWorker.eAction action)
        {
            _result = null;

            if (action == MyPageBackgroundWorker.eAction.RefreshChildPage)
            { 
                LohnRequest request = new LohnRequest();
                _result = WebApiLohn.Execute(LohnRequestXamarin.eCommand.SelectBridalorIntegrationen, request);
                // The rights come with the same answer as the data and are replaced on every list
                // load.
                _zugriffsrechte.Init(_result);

            }
        }


        public void EndRefresh(MyPageBackgroundWorker.eAction action)
        {
            if (action == MyPageBackgroundWorker.eAction.RefreshChildPage)
            {
                // The general integration record is copied into the existing instance rather than
                // assigned, so bindings to AktIntegration stay attached.
                AktIntegration.CopyFrom(_result?.BridalorIntegration);

                // Each table is refilled from the matching member of the answer. Adding a provider
                // needs a collection created in the constructor, a property, and a line here.
                TableGrundeinstellungen.Replace(_result?.BridalorIntegrationGrundeinstellungen);
                TableIntegrationAtossStaffEfficiencySuite.Replace(_result?.BridalorIntegrationAtossStaffEfficiencySuite);
                TableIntegrationAtossTimeControl.Replace(_result?.BridalorIntegrationAtossTimeControl);
                TableIntegrationDayforce.Replace(_result?.BridalorIntegrationDayforce);
                TableIntegrationDecidalo.Replace(_result?.BridalorIntegrationDecidalo);
                TableIntegrationDvinci.Replace(_result?.BridalorIntegrationDvinci);
                TableIntegrationGfos.Replace(_result?.BridalorIntegrationGfos);
                TableIntegrationGoogle.Replace(_result?.BridalorIntegrationGoogle);
                TableIntegrationKerbos.Replace(_result?.BridalorIntegrationKerbos);
                TableIntegrationOffice365.Replace(_result?.BridalorIntegrationOffice365);
                TableIntegrationPersonio.Replace(_result?.BridalorIntegrationPersonio);
                TableIntegrationPlanday.Replace(_result?.BridalorIntegrationPlanday);
                TableIntegrationRecruitee.Replace(_result?.BridalorIntegrationRecruitee);
                TableIntegrationSapSuccessFactors.Replace(_result?.BridalorIntegrationSapSuccessFactors);
                TableIntegrationTempvision.Replace(_result?.BridalorIntegrationTempvision);
                TableIntegrationTimecard10.Replace(_result?.BridalorIntegrationTimecard10);
                TableIntegrationZep.Replace(_result?.BridalorIntegrationZep);
                // The legal entities come from their own member of the answer and are kept apart
                // from the Personio integration table.
                TableIntegrationPersonioGesellschaft.Replace(_result?.PersonioLegalEntity);

                // Runs after all tables are filled, so the access state is set against the freshly
                // loaded rights.
                CheckButtons();
            }
        }

        /// <summary>
        /// Löschung aller Integrationen
        /// </summary>
        public void ClearCache()
        {
            // Sends the reset command with an empty request and does not read the answer. The
            // bound collections keep their old content until the next RefreshChildPage.
            LohnRequest request = new LohnRequest();
            WebApiLohn.Execute(LohnRequestXamarin.eCommand.ResetBridalorIntegrationen, request);
        }

        /// <summary>
        /// Somit Neuberechnung der verschiedene Integrationsschnittstelle-Parameter
        /// </summary>
        public void Recalc()
        {
            // Like ClearCache, this only sends the command. Nothing here reloads the tables, so
            // changed parameters only appear after a list refresh.
            LohnRequest request = new LohnRequest();
            WebApiLohn.Execute(LohnRequestXamarin.eCommand.RecalcBridalorIntegrationen, request);
        }

        #endregion GlobalModel-Aufrufe




        #region CheckButton
        /// <summary>
        /// Prüfung der verschiedenen Buttons
        /// </summary>
        public void CheckButtons()
        {
            // Assigning through the property rather than the field makes the setter raise change
            // notices for both IsReadWrite and IsReadOnly.
            IsReadWrite = _zugriffsrechte?.IsAccess(@"Lohn#Einstellungen#Integrationen#Schreiben") ?? false;
        }
        #endregion CheckButton


        /// <summary>
        /// PageEvent: Nachbearbeitungen des Seite Einstellung-Integration beim Verlassen der Seite
        /// </summary>
        public void OnPageExit()
        {
            // Writes AktIntegration back on every page exit. There is no number check or access
            // check here, unlike the save paths of the per-provider models.
            LohnRequest request = new LohnRequest();
            request.BridalorIntegration = AktIntegration;
            WebApiLohn.Execute(LohnRequestXamarin.eCommand.UpdateBridalorIntegrationen, request);
        }



        #region Properties

        /// <summary>
        /// Readonlyschalter
        /// </summary>
        public bool IsReadWrite
        {
            get { return _isReadWrite; }
            // "IsReadOnly" is passed as an extra name because that getter derives from the same
            // field and has no setter of its own.
            set { SetPropertyEx(ref _isReadWrite, value, "IsReadOnly"); }
        }

        public bool IsReadOnly
        {
            // Always the negation of IsReadWrite, since both read _isReadWrite.
            get { return !_isReadWrite; }
        }

        /// <summary>
        /// Tabelle der vorhanden Integrationen
        /// </summary>
        public RadObservableCollection<DataBridalorIntegrationAtossStaffEfficiencySuite> TableIntegrationAtossStaffEfficiencySuite { get; set; }
        /// <summary>
        /// Each of these tables holds the list for one provider. They are refilled only in
        /// EndRefresh on a list load.
        /// </summary>
        public RadObservableCollection<DataBridalorIntegrationAtossTimeControl> TableIntegrationAtossTimeControl { get; set; }
        public RadObservableCollection<DataBridalorIntegrationDayforce> TableIntegrationDayforce { get; set; }
        public RadObservableCollection<DataBridalorIntegrationDecidalo> TableIntegrationDecidalo { get; set; }
        public RadObservableCollection<DataBridalorIntegrationDvinci> TableIntegrationDvinci { get; set; }
        public RadObservableCollection<DataBridalorIntegrationGfos> TableIntegrationGfos { get; set; }
        public RadObservableCollection<DataBridalorIntegrationGoogle> TableIntegrationGoogle { get; set; }
        public RadObservableCollection<DataBridalorIntegrationKerbos> TableIntegrationKerbos { get; set; }
        public RadObservableCollection<DataBridalorIntegrationOffice365> TableIntegrationOffice365 { get; set; }
        public RadObservableCollection<DataBridalorIntegrationPersonio> TableIntegrationPersonio { get; set; }
        public RadObservableCollection<DataBridalorIntegrationPlanday> TableIntegrationPlanday { get; set; }
        public RadObservableCollection<DataBridalorIntegrationRecruitee> TableIntegrationRecruitee { get; set; }
        public RadObservableCollection<DataBridalorIntegrationSapSuccessFactors> TableIntegrationSapSuccessFactors { get; set; }
        public RadObservableCollection<DataBridalorIntegrationTempvision> TableIntegrationTempvision { get; set; }
        public RadObservableCollection<DataBridalorIntegrationTimecard10> TableIntegrationTimecard10 { get; set; }
        public RadObservableCollection<DataBridalorIntegrationZep> TableIntegrationZep { get; set; }

        /// <summary>
        /// Tabelle der Grundeinstellung der verschiedene Integrationen
        /// </summary>
        public RadObservableCollection<DataBridalorIntegrationGrundeinstellungen> TableGrundeinstellungen { get; set; }

        /// <summary>
        /// Tabelle des Personio Gesellschaften
        /// </summary>
        public RadObservableCollection<DataPersonioLegalEntity> TableIntegrationPersonioGesellschaft { get; set; }

        /// <summary>
        /// Aktuell geladene Integration
        /// </summary>
        public DataBridalorIntegration AktIntegration { get; set; }

        public PageLohnEinstellungenIntegrationen? Parent { get; set; }

        #endregion

    }
}
