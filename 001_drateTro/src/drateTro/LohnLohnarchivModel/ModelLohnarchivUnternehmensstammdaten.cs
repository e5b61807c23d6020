/*
 * Loads and saves company master data for a child page. BeginRefresh fetches only when
 * BackgroundAction is RefreshChildPage, keeps the result and initialises a private access-rights
 * object from it. EndRefresh checks the same action and copies both data sets into the objects
 * created in the constructor instead of replacing them. Leaving the page sends AktUnternehmen back
 * through Update.
 */
using ReactiveUI;
using privoRo.Lohn;
using drateTro.WebApi;
using Telerik.Windows.Data;
using drateTro.GlobalPages;
using System.Windows.Controls;
using drateTro.Global;
using Telerik.Windows.Controls;
using drateTro.TelerikExtensions;
using Microsoft.Win32;
using static privoRo.Lohn.LohnRequestXamarin;
using drateTro.LohnLohnarchivPages;

namespace drateTro.LohnLohnarchivModel
{
    public class ModelLohnarchivUnternehmensstammdaten : ModelLohnarchivBase
	{
        public ModelLohnarchivUnternehmensstammdaten()
        {
            // This access-rights object belongs to this model alone, and its only initialisation
            // is in BeginRefresh.
            _zugriffsrechte = new MyZugriffsrechte();

            // These instances live as long as the model, because later loads copy into them with
            // CopyFrom rather than reassigning.
            AktUnternehmen = new DataLohnUnternehmensstammdaten();
            AktUnternehmenDatev = new DataLohnUnternehmensstammdatenDatev();
            IsReadOnly = false;
        } // ModelLohnarchivUnternehmensstammdaten

        public override void BeginRefresh()
        {
            // Clearing _result first means any other action leaves no stale result for EndRefresh.
            _result = null;

            if (BackgroundAction == MyBackgroundWorkerPage.eAction.RefreshChildPage)
            {
                LohnRequest request = new LohnRequest();

                _result = WebApiLohn.Execute(eCommand.SelectLohnUnternehmensstammdaten, request);
                _zugriffsrechte.Init(_result);
            }
        } // BeginRefresh

        public override void EndRefresh()
        {
            // This must test the same condition as BeginRefresh, since _result is only filled for
            // RefreshChildPage.
            if (BackgroundAction == MyBackgroundWorkerPage.eAction.RefreshChildPage)
            {
                AktUnternehmen.CopyFrom(_result?.LohnUnternehmensstammdaten);
                AktUnternehmenDatev.CopyFrom(_result?.LohnUnternehmensstammdatenDatev);
            }
        } // EndRefresh

        /// <summary>
        /// The call is synchronous and sends only AktUnternehmen; AktUnternehmenDatev is not part
        /// of the request.
        /// </summary>
        public void Update()
        {
            // LohnRequest
            LohnRequest request = new LohnRequest();
            request.LohnUnternehmensstammdaten = AktUnternehmen;

            WebApiLohn.Execute(eCommand.UpdateLohnUnternehmensstammdaten, request);
        } // Update

        public override void OnPageExit()
        {
            // Every page exit writes the data back, whether or not anything was edited.
            Update();
        }

        /// <summary>
        /// This is the server result from the last BeginRefresh, read by EndRefresh.
        /// </summary>
        private LohnResult _result;

        public bool IsReadOnly
        {
            get { return _isReadOnly; }
            set
            {
                SetProperty(ref _isReadOnly, value);
            }
        }
        private bool _isReadOnly;

        public PageLohnLohnarchivUnternehmensstammdaten ParentPage;
        public DataLohnUnternehmensstammdaten AktUnternehmen { get; set; }
        public DataLohnUnternehmensstammdatenDatev AktUnternehmenDatev { get; set; }
        private MyZugriffsrechte _zugriffsrechte;
    } // ModelLohnarchivUnternehmensstammdaten
}
