/*
 * View model for the payroll user settings page. BeginRefresh sends a select request for the
 * RefreshChildPage and RefreshDetails actions and keeps the reply together with the access rights
 * read from it. EndRefresh then fills the two lookup tables and the current settings record from
 * that reply and calls CheckButtons, which recomputes write access and raises change notifications
 * for the bound flags. Saving sends the current record back as an update, and OnPageExit does this
 * too. The editing flags combine write access with a positive record number.
 */
using drateTro.Global;
using drateTro.GlobalPages;
using drateTro.LohnEinstellungenPages.Benutzereinstellungen;
using drateTro.WebApi;
using privoRo.Global;
using privoRo.Lohn;
using privoRo.Lohn.Benutzereinstellungen;
using Telerik.Windows.Data;

namespace drateTro.LohnEinstellungenModel.Benutzereinstellungen
{
    public class ModelLohnEinstellungenBenutzereinstellungen : BindableBase
    {

        //-------------------------------------------------------->
        
        private MyZugriffsrechte _zugriffsrechte;
        /// <summary>
        /// Set only by CheckButtons, so it stays false until the first EndRefresh and the page
        /// starts out read-only.
        /// </summary>
        private bool _isWriteAccess;
        /// <summary>
        /// Reply kept between BeginRefresh and EndRefresh; it is reset on every BeginRefresh, so a
        /// later EndRefresh never applies a stale reply.
        /// </summary>
        private LohnResult _result;


        //-------------------------------------------------------->
        
        public ModelLohnEinstellungenBenutzereinstellungen()
        {
            _zugriffsrechte = new MyZugriffsrechte();
            _result = null;

            // Created empty so bindings have an object before the first load; EndRefresh copies
            // into this same instance rather than replacing it, so those bindings stay attached.
            AktEinstellung = new DataBridalorBenutzereinstellungen();
            TableMonatskalender = new RadObservableCollection<DataBridalorBenutzereinstellungenMonatskalender>();
            TableStammdatenApp = new RadObservableCollection<DataBridalorBenutzereinstellungenStammdatenApp>();
        }

        //-------------------------------------------------------->
        
        #region Refresh
        
        public void BeginRefresh(MyPageBackgroundWorker.eAction action)
        {
            _result = null;

            // Both the child page refresh and the details refresh reload all three parts, because
            // they come from one request.
            if (action == MyPageBackgroundWorker.eAction.RefreshChildPage || action == MyPageBackgroundWorker.eAction.RefreshDetails)
            {
                LohnRequest request = new LohnRequest();
                _result = WebApiLohn.Execute(LohnRequestXamarin.eCommand.SelectBridalorBenutzereinstellungen, request);

                // Access rights come from the same reply, so they are refreshed together with the
                // data.
                _zugriffsrechte.Init(_result);
            }
        }
        public void EndRefresh(MyPageBackgroundWorker.eAction action)
        {
            if (action == MyPageBackgroundWorker.eAction.RefreshChildPage || action == MyPageBackgroundWorker.eAction.RefreshDetails)
            {
                // If no reply was fetched, the null-conditional operators pass null instead of
                // throwing.
                this.TableMonatskalender.Replace(_result?.BridalorBenutzereinstellungenMonatskalender);
                this.TableStammdatenApp.Replace(_result?.BridalorBenutzereinstellungenStammdatenApp);

                this.AktEinstellung.CopyFrom(_result?.BridalorBenutzereinstellungen);

                // Runs after the copy so the flags see the new record number.
                this.CheckButtons();
            }
        }

        #endregion

        #region Verhalten

        public void SaveEinstellung()
        {
            this.SaveEinstellung(this.AktEinstellung);
        }

        public void SaveEinstellung(DataBridalorBenutzereinstellungen einstellung)
        {
            // A record number below 1 means there is no stored record to update; for example, the
            // initial empty AktEinstellung with number 0 sends nothing.
            if (einstellung == null || einstellung.BridalorBenutzereinstellungenLfdNr < 1)
            {
                return;
            }

            LohnRequest request = new LohnRequest();
            request.BridalorBenutzereinstellungen = einstellung;
            // The reply is ignored, so local values are not reloaded after saving.
            WebApiLohn.Execute(LohnRequestXamarin.eCommand.UpdateBridalorBenutzereinstellungen, request);
        }

        #endregion

        #region Globale Funktionen

        /// <summary>
        /// Only CanEditMonatskalenderFields depends on the selected month calendar, so this is the
        /// one notification needed when that selection changes.
        /// </summary>
        public void NotifyBenutzerEinstellungMonatskalenderChanged()
        {
            OnPropertyChanged("CanEditMonatskalenderFields");
        }

        public void CheckButtons()
        {
            // Missing rights or a missing key both give false, meaning read-only.
            _isWriteAccess = _zugriffsrechte?.IsAccess("Lohn#Einstellungen#Benutzereinstellungen#Schreiben") ?? false;
            OnPropertyChanged("IsReadWrite");
            OnPropertyChanged("IsReadOnly");
            OnPropertyChanged("IsEnabled");
            OnPropertyChanged("IsWriteAccess");
            OnPropertyChanged("CanEditMonatskalenderFields");
        }

        public void OnPageExit()
        {
            // Leaving the page saves the current record automatically.
            this.SaveEinstellung();
        }

        #endregion

        //-------------------------------------------------------->
        
        #region Bindings

        public bool IsReadOnly
        {
            // For record numbers of 0 or more this is the negation of IsReadWrite; with a negative
            // number both flags are false.
            get { return !_isWriteAccess || this.AktEinstellung.BridalorBenutzereinstellungenLfdNr == 0; }
        }
        public bool IsReadWrite
        {
            get { return _isWriteAccess && this.AktEinstellung.BridalorBenutzereinstellungenLfdNr > 0; }
        }
        public bool CanEditMonatskalenderFields
        {
            // Example: with write access and record number 5 but a month calendar key of 0, the
            // fields stay locked until a calendar is chosen.
            get { return this.IsReadWrite && this.AktEinstellung.FkBridalorBenutzereinstellungenMonatskalenderLfdNr > 0; }
        }
        public bool IsWriteAccess
        {
            get { return _isWriteAccess; }
        }
        public bool IsEnabled
        {
            // Depends only on whether a record was loaded, not on access rights.
            get { return this.AktEinstellung.BridalorBenutzereinstellungenLfdNr > 0; }
        }

        #endregion

        //-------------------------------------------------------->

        #region Members
        
        public RadObservableCollection<DataBridalorBenutzereinstellungenMonatskalender> TableMonatskalender { get; set; }

        public RadObservableCollection<DataBridalorBenutzereinstellungenStammdatenApp> TableStammdatenApp { get; set; }

        public DataBridalorBenutzereinstellungen AktEinstellung{ get; set; }

        #endregion

        //-------------------------------------------------------->

        #region Parent
        
        public PageLohnEinstellungenBenutzereinstellungen Parent { get; set; }

        #endregion
    }
}
