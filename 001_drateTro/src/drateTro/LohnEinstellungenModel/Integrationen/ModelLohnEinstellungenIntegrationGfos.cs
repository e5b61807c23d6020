/*
 * Backs the settings page for Gfos integration records. It loads the list of records and the
 * selected record's details through WebApiLohn, exposes them as bindable collections, and derives
 * the button flags from the user's access rights. Each refresh is split in two: BeginRefresh only
 * calls the web API and parks the answer in _result, and EndRefresh moves that answer into the
 * bound collections and re-evaluates the flags, so both must run in that order with the same
 * action. Selecting a record copies it into AktIntegration and asks the Parent page for a detail
 * refresh, while removing or resetting a record asks the page to reload the list.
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
using privoRo.Lohn.Integrationen.Gfos;
using privoRo.Lohn.ZeiterfassungGateway;

namespace drateTro.LohnEinstellungenModel.Integrationen
{
    /// <summary>
    /// Daten -> Einstellung -> Integration -> Gfos
    /// </summary>
    public class ModelLohnEinstellungenIntegrationGfos : BindableBase
    {
        //-------------------------------------------------------------------
        // PRIVATE
        //-------------------------------------------------------------------
        private MyZugriffsrechte _zugriffsrechte;
        /// <summary>
        /// Carries the web API answer from BeginRefresh to EndRefresh. It is set back to null at
        /// the start of each BeginRefresh, so an earlier answer is never handed to EndRefresh a
        /// second time.
        /// </summary>
        private LohnResult _result = null;
        /// <summary>
        /// Cached outcome of the access checks. Only CheckButtons changes these, and the Is*
        /// getters read them instead of querying the rights on every binding.
        /// </summary>
        private bool _isWriteAccess = false;
        private bool _isKanzeifunktionen = false;

        //-------------------------------------------------------------------
        // INIT
        //-------------------------------------------------------------------
        #region Constructor
        public ModelLohnEinstellungenIntegrationGfos()
            : base()
        {
            _zugriffsrechte = new MyZugriffsrechte();
            _result = null;
            _isWriteAccess = false;
            _isKanzeifunktionen = false;

            // The collections are created once here and afterwards only filled through Replace or
            // Add. The model never reassigns them, so the page can bind to the same instances for
            // the model's whole life.
            TableIntegrationen = new RadObservableCollection<DataBridalorIntegrationGfos>();
            TableFehlzeitenstammRemote = new RadObservableCollection<DataZeiterfassungFehlzeitenStammRemote>();
            // AktIntegration stays one instance. EndRefresh and SelectIntegration overwrite its
            // contents through CopyFrom rather than replacing the object, so bindings to it stay
            // attached.
            AktIntegration = new DataBridalorIntegrationGfos();
        }
        #endregion Constructor


        #region GlobalModel-Aufrufe

        public void BeginRefresh(MyPageBackgroundWorker.eAction action)
        {
            _result = null;

            if (action == MyPageBackgroundWorker.eAction.RefreshChildPage)
            { 
                LohnRequest request = new LohnRequest();
                // The list answer also carries the access rights. This Init is the only place they
                // are set, so a later detail refresh evaluates the buttons with the rights from
                // the last list load.
                _result = WebApiLohn.Execute(LohnRequestXamarin.eCommand.SelectAllBridalorIntegrationenGfos, request);
                _zugriffsrechte.Init(_result);
            }

            if (action == MyPageBackgroundWorker.eAction.RefreshDetails)
            {
                LohnRequest request = new LohnRequest();
                // AktIntegration is sent as the key of the detail query. That is why
                // SelectIntegration copies the chosen record into it before it starts the refresh.
                request.BridalorIntegrationGfos = AktIntegration;
                _result = WebApiLohn.Execute(LohnRequestXamarin.eCommand.SelectBridalorIntegrationGfos, request);
            }


        }


        public void EndRefresh(MyPageBackgroundWorker.eAction action)
        {
            if (action == MyPageBackgroundWorker.eAction.RefreshChildPage)
            {
                TableIntegrationen.Replace(_result?.BridalorIntegrationGfos);

                // Flags are re-evaluated only after the data is in place, because IsReadOnly,
                // IsReadWrite and IsEnabled read AktIntegration's number.
                CheckButtons();
            }

            if (action == MyPageBackgroundWorker.eAction.RefreshDetails)
            {
                AktIntegration.CopyFrom(_result?.BridalorIntegrationGfos);
                // The record and the remote absence master list are both taken from the same
                // detail answer.
                TableFehlzeitenstammRemote.Replace(_result?.ZeiterfassungFehlzeitenStammRemote);

                CheckButtons();
            }
        }

        /// <summary>
        /// Neuanlage einer Integrationen -> 
        /// </summary>
        public DataBridalorIntegrationGfos NewIntegration()
        {
            // Creates the record on the server first, then copies the server's answer, such as the
            // number it assigned, into the request object. That object is appended to the table
            // without a reload, and the caller receives the same instance that now sits in the
            // table.
            LohnRequest request = new LohnRequest();
            request.BridalorIntegrationGfos = new DataBridalorIntegrationGfos();
            request.BridalorIntegrationGfos.FkBridalorMandantGruppeLfdNr = MySession.AktMandant.BridalorMandantGruppeLfdNr;
            // This local variable has the same name as the field, so the field that EndRefresh
            // reads is left as it was.
            LohnResult _result = WebApiLohn.Execute(LohnRequestXamarin.eCommand.InsertBridalorIntegrationGfos, request);
            request.BridalorIntegrationGfos.CopyFrom(_result?.BridalorIntegrationGfos);

            TableIntegrationen.Add(request.BridalorIntegrationGfos);

            return request.BridalorIntegrationGfos;
        }


        /// <summary>
        /// Auswahl einer Integration
        /// </summary>
        public void SelectIntegration(DataBridalorIntegrationGfos? integration)
        {
            AktIntegration.CopyFrom(integration);

            Parent.ParentPage.RefreshData(MyPageBackgroundWorker.eAction.RefreshDetails);
        }


        /// <summary>
        /// Speicherung einer Integration
        /// </summary>
        public void SaveIntegration(DataBridalorIntegrationGfos integration)
        {
            // A number below 1 marks a record that is not yet stored, so nothing is sent. This
            // lets OnPageExit pass an empty AktIntegration without a request. The server's answer
            // to the update is not read.
            if (integration == null || integration.BridalorIntegrationGfosLfdNr < 1)
                return;

            LohnRequest request = new LohnRequest();
            request.BridalorIntegrationGfos = integration;
            WebApiLohn.Execute(LohnRequestXamarin.eCommand.UpdateBridalorIntegrationGfos, request);
        }


        /// <summary>
        /// Löschung einer Integration
        /// </summary>
        public void RemoveIntegration(DataBridalorIntegrationGfos? integration)
        {
            // The || chain short-circuits, so the confirmation dialog appears only for a stored
            // record. Declining it ends the method before any request is sent.
            if (integration == null || integration.BridalorIntegrationGfosLfdNr < 1 ||  MyRadWindow.Confirm("GlobalHeader-IntegrationLoeschen") == false)
                return;

            LohnRequest request = new LohnRequest();
            request.BridalorIntegrationGfos = integration;

            WebApiLohn.Execute(LohnRequestXamarin.eCommand.RemoveBridalorIntegrationGfos, request);
            // Numbers are compared instead of references because AktIntegration is a copy, not the
            // table entry itself.
            if (AktIntegration.BridalorIntegrationGfosLfdNr == integration.BridalorIntegrationGfosLfdNr)
                AktIntegration.Clear();

            // After deleting, the whole list is reloaded; the details are cleared above when the
            // deleted link was selected.
            Parent.ParentPage.RefreshData(MyPageBackgroundWorker.eAction.RefreshChildPage);
        }


        /// <summary>
        /// Löschung aller Daten einer Integration
        /// </summary>
        public void ResetIntegration(DataBridalorIntegrationGfos? integration)
        {
            // Uses the same guard as removal but with its own confirmation text. It sends the
            // Reset command, and unlike RemoveIntegration it leaves AktIntegration as it is before
            // the list reload.
            if (integration == null || integration.BridalorIntegrationGfosLfdNr < 1 || MyRadWindow.Confirm("GlobalHeader-AlleDatenLoeschen") == false)
                return;

            LohnRequest request = new LohnRequest();
            request.BridalorIntegrationGfos = integration;

            WebApiLohn.Execute(LohnRequestXamarin.eCommand.ResetBridalorIntegrationGfos, request);

            Parent.ParentPage.RefreshData(MyPageBackgroundWorker.eAction.RefreshChildPage);
        }

        #endregion GlobalModel-Aufrufe




        #region CheckButton
        /// <summary>
        /// Prüfung der verschiedenen Buttons
        /// </summary>
        public void CheckButtons()
        {
            // Both a missing right and a missing rights object yield false, so the page falls back
            // to no write access.
            _isWriteAccess = _zugriffsrechte?.IsAccess(@"Lohn#Einstellungen#Integrationen#Gfos#Schreiben") ?? false;
            _isKanzeifunktionen = _zugriffsrechte?.IsAccess(@"Lohn#Einstellungen#Integrationen#Gfos#Kanzleifunktionen") ?? false;

            // These getters compute their values and raise no notification of their own. Every
            // flag that depends on _isWriteAccess, _isKanzeifunktionen or AktIntegration therefore
            // has to be announced here.
            OnPropertyChanged("IsReadWrite");
            OnPropertyChanged("IsReadOnly");
            OnPropertyChanged("IsEnabled");
            OnPropertyChanged("IsWriteAccess");
            OnPropertyChanged("IsKanzeifunktionen");
        }


        /// <summary>
        /// PageEvent: Nachbearbeitungen des Seite Einstellung-Integration-xxx beim Verlassen der Seite
        /// </summary>
        public void OnPageExit()
        {
            // Writes the loaded record back when the page is left. SaveIntegration skips this when
            // no stored record is loaded.
            SaveIntegration(AktIntegration);
        }
        #endregion CheckButton

        #region Properties

        /// <summary>
        /// Readonlyschalter
        /// </summary>
        public bool IsReadOnly
        {
            // With write access and number 0 this is true, and with number 7 but no write access
            // it is also true. For any number of 0 or more it is the exact opposite of
            // IsReadWrite.
            get { return _isWriteAccess == false || this.AktIntegration.BridalorIntegrationGfosLfdNr == 0; }
        }

        public bool IsReadWrite
        {
            get { return _isWriteAccess && this.AktIntegration.BridalorIntegrationGfosLfdNr > 0; }
        }

        public bool IsWriteAccess
        {
            get { return _isWriteAccess; }
        }

        public bool IsKanzeifunktionen
        {
            get { return _isKanzeifunktionen; }
        }


        /// <summary>
        /// IntegrationsEnable ?
        /// </summary>
        public bool IsEnabled
        {
            // Depends only on whether a stored record is loaded, not on access rights.
            get { return this.AktIntegration.BridalorIntegrationGfosLfdNr > 0; }
        }


        /// <summary>
        /// Tabelle der vorhanden Integrationen
        /// </summary>
        public RadObservableCollection<DataBridalorIntegrationGfos> TableIntegrationen { get; set; }


        /// <summary>
        /// Speicherung der FehlzeitenRemote-Liste
        /// </summary>
        public RadObservableCollection<DataZeiterfassungFehlzeitenStammRemote> TableFehlzeitenstammRemote { get; set; }


        /// <summary>
        /// Aktuell geladene Integration
        /// </summary>
        public DataBridalorIntegrationGfos AktIntegration { get; set; }

        /// <summary>
        /// SelectIntegration, RemoveIntegration and ResetIntegration reach the page through this to
        /// start their refreshes, so it has to be set before any of them is called.
        /// </summary>
        public PageLohnEinstellungenIntegrationenGfos? Parent { get; set; }


        #endregion

    }
}
