/*
 * Backs the settings page for Google integration records using the same two-step refresh as the
 * other integration models. BeginRefresh fetches either the whole list or the details of
 * AktIntegration into _result, and EndRefresh copies that answer into the bound table or into
 * AktIntegration and then recomputes the flags. Create, save and remove go straight to the web
 * API. Selection and removal then ask the Parent page for a refresh, while a newly created record
 * is appended locally. Write access is read from the rights delivered with the list answer.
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


namespace drateTro.LohnEinstellungenModel.Integrationen
{
    /// <summary>
    /// Integrationen->GOOGLE
    /// </summary>
    public class ModelLohnEinstellungenIntegrationGoogle : BindableBase
    {
        //-------------------------------------------------------------------
        // PRIVATE
        //-------------------------------------------------------------------
        private MyZugriffsrechte _zugriffsrechte;
        /// <summary>
        /// Holds the answer between BeginRefresh and EndRefresh. It is cleared first on every
        /// BeginRefresh so an older answer cannot be reused.
        /// </summary>
        private LohnResult _result = null;
        private bool _isWriteAccess = false;


        //-------------------------------------------------------------------
        // INIT
        //-------------------------------------------------------------------
        #region Constructor

        public ModelLohnEinstellungenIntegrationGoogle()
            : base()
        {
            // The rights object is filled only by Init during a list load, and CheckButtons reads
            // it afterwards.
            _zugriffsrechte = new MyZugriffsrechte();
            _result = null;

            // Created once and only refilled later, so page bindings to these instances stay
            // valid.
            TableIntegrationen = new RadObservableCollection<DataBridalorIntegrationGoogle>();
            AktIntegration = new DataBridalorIntegrationGoogle();
        }
        #endregion Constructor


        #region GlobalModel-Aufrufe

        public void BeginRefresh(MyPageBackgroundWorker.eAction action)
        {
            _result = null;
            if (action == MyPageBackgroundWorker.eAction.RefreshChildPage)
            { 
                LohnRequest request = new LohnRequest();
                // Access rights arrive with the list answer and are taken over here. Detail loads
                // do not touch them.
                _result = WebApiLohn.Execute(LohnRequestXamarin.eCommand.SelectAllBridalorIntegrationenGoogle, request);
                _zugriffsrechte.Init(_result);
            }

            if (action == MyPageBackgroundWorker.eAction.RefreshDetails)
            {
                LohnRequest request = new LohnRequest();
                // The current record serves as the query key, so it must hold the selected record
                // before RefreshDetails runs.
                request.BridalorIntegrationGoogle = AktIntegration;
                _result =  WebApiLohn.Execute(LohnRequestXamarin.eCommand.SelectBridalorIntegrationGoogle, request);
            }
        }


        public void EndRefresh(MyPageBackgroundWorker.eAction action)
        {
            if (action == MyPageBackgroundWorker.eAction.RefreshChildPage)
            {
                TableIntegrationen.Replace(_result?.BridalorIntegrationGoogle);

                // Called after the table is filled, because the flags it announces depend on the
                // loaded data.
                CheckButtons();
            }

            if (action == MyPageBackgroundWorker.eAction.RefreshDetails)
            {
                // Copies into the existing instance instead of replacing it, so controls bound to
                // AktIntegration see the new values.
                AktIntegration.CopyFrom(_result?.BridalorIntegrationGoogle);
                CheckButtons();
            }
        }

        /// <summary>
        /// Neuanlage einer Integrationen -> 
        /// </summary>
        public DataBridalorIntegrationGoogle NewIntegration()
        {
            // The new record is tied to the group of the session's current client, inserted on the
            // server, and updated with the server's answer. It is then added to the table
            // directly, without reloading the list.
            LohnRequest request = new LohnRequest();
            request.BridalorIntegrationGoogle = new DataBridalorIntegrationGoogle();
            request.BridalorIntegrationGoogle.FkBridalorMandantGruppeLfdNr = MySession.AktMandant.BridalorMandantGruppeLfdNr;
            // A local variable with the field's name, so the field used by EndRefresh stays
            // untouched.
            LohnResult _result = WebApiLohn.Execute(LohnRequestXamarin.eCommand.InsertBridalorIntegrationGoogle, request);
            request.BridalorIntegrationGoogle.CopyFrom(_result?.BridalorIntegrationGoogle);

            TableIntegrationen.Add(request.BridalorIntegrationGoogle);

            return request.BridalorIntegrationGoogle;
        }



        /// <summary>
        /// Auswahl einer Integration
        /// </summary>
        public void SelectIntegration(DataBridalorIntegrationGoogle? integration)
        {
            // This copy must happen before the refresh, because BeginRefresh sends AktIntegration
            // as the detail key.
            AktIntegration.CopyFrom(integration);

            Parent.ParentPage.RefreshData(MyPageBackgroundWorker.eAction.RefreshDetails);
        }



        /// <summary>
        /// Speicherung einer Integration
        /// </summary>
        public void SaveIntegration(DataBridalorIntegrationGoogle integration)
        {
            // Numbers below 1 count as not stored, so nothing is saved. OnPageExit relies on this
            // when no record is loaded.
            if (integration == null || integration.BridalorIntegrationGoogleLfdNr < 1)
                return;

            LohnRequest request = new LohnRequest();
            request.BridalorIntegrationGoogle = integration;
            WebApiLohn.Execute(LohnRequestXamarin.eCommand.UpdateBridalorIntegrationGoogle, request);
        }


        /// <summary>
        /// Löschung einer Integration
        /// </summary>
        public void RemoveIntegration(DataBridalorIntegrationGoogle? integration)
        {
            // Short-circuiting means the dialog only appears for a stored record, and a declined
            // confirmation sends no request.
            if (integration == null || integration.BridalorIntegrationGoogleLfdNr < 1 ||  MyRadWindow.Confirm("GlobalHeader-IntegrationLoeschen") == false)
                return;

            LohnRequest request = new LohnRequest();
            request.BridalorIntegrationGoogle = integration;

            WebApiLohn.Execute(LohnRequestXamarin.eCommand.RemoveBridalorIntegrationGoogle, request);
            // Compares numbers, since AktIntegration is a copy of a table entry rather than the
            // entry itself. Clearing it makes the detail flags fall back while the list reloads.
            if (AktIntegration.BridalorIntegrationGoogleLfdNr == integration.BridalorIntegrationGoogleLfdNr)
                AktIntegration.Clear();

            Parent.ParentPage.RefreshData(MyPageBackgroundWorker.eAction.RefreshChildPage);
        }

        #endregion GlobalModel-Aufrufe




        #region CheckButton
        /// <summary>
        /// Prüfung der verschiedenen Buttons
        /// </summary>
        public void CheckButtons()
        {
            // Yields false when the right is missing, so the page then treats the user as having
            // no write access.
            _isWriteAccess = _zugriffsrechte?.IsAccess(@"Lohn#Einstellungen#Integrationen#Google#Schreiben") ?? false;

            // The flag getters are computed and raise no notifications themselves, so each one is
            // announced here.
            OnPropertyChanged("IsReadWrite");
            OnPropertyChanged("IsReadOnly");
            OnPropertyChanged("IsEnabled");
            OnPropertyChanged("IsWriteAccess");
        }

        /// <summary>
        /// PageEvent: Nachbearbeitungen des Seite Einstellung-Integration-xxx beim Verlassen der Seite
        /// </summary>
        public void OnPageExit()
        {
            // Saves the loaded record when leaving the page. An unstored record is skipped by
            // SaveIntegration.
            SaveIntegration(AktIntegration);
        }
        #endregion CheckButton

        #region Properties

        /// <summary>
        /// Readonlyschalter
        /// </summary>
        public bool IsReadOnly
        {
            // Example: write access with number 0 gives true, and number 3 without write access
            // also gives true. For non-negative numbers it mirrors IsReadWrite.
            get { return _isWriteAccess == false || this.AktIntegration.BridalorIntegrationGoogleLfdNr == 0; }
        }

        public bool IsReadWrite
        {
            get { return _isWriteAccess && this.AktIntegration.BridalorIntegrationGoogleLfdNr > 0; }
        }

        public bool IsWriteAccess
        {
            get { return _isWriteAccess; }
        }


        /// <summary>
        /// IntegrationsEnable ?
        /// </summary>
        public bool IsEnabled
        {
            // True as soon as a stored record is loaded, whatever the access rights.
            get { return this.AktIntegration.BridalorIntegrationGoogleLfdNr > 0; }
        }


        /// <summary>
        /// Tabelle der vorhanden Integrationen
        /// </summary>
        public RadObservableCollection<DataBridalorIntegrationGoogle> TableIntegrationen { get; set; }


        /// <summary>
        /// Aktuell geladene Integration
        /// </summary>
        public DataBridalorIntegrationGoogle AktIntegration { get; set; }


        /// <summary>
        /// Used by SelectIntegration and RemoveIntegration to start refreshes on the page, so it
        /// must be set before they are called.
        /// </summary>
        public PageLohnEinstellungenIntegrationenGoogle? Parent { get; set; }


        #endregion

    }
}
