/*
 * Loads the mandant's security settings and its role list from the payroll web API in a two-phase
 * refresh, and writes the settings back when the page is left. BeginRefresh fetches the data and
 * initialises the access rights. EndRefresh copies the settings into the existing AktEinstellungen
 * object, replaces the role list and derives IsReadWrite from the write right. OnPageExit sends
 * AktEinstellungen only when IsReadWrite is true.
 */
using drateTro.Global;
using drateTro.GlobalPages;
using drateTro.LohnEinstellungenPages.Zugriffsrechte;
using drateTro.WebApi;
using privoRo.Global;
using privoRo.Lohn;
using privoRo.Lohn.Zugriffsrechte;
using Newtonsoft.Json;
using System;
using Telerik.Windows.Data;

namespace drateTro.LohnEinstellungenModel.Zugriffsrechte
{
    public class ModelLohnEinstellungenZugriffsrechteGrundeinstellungen : BindableBase
    {
        private MyZugriffsrechte _zugriffsrechte = null;
        private LohnResult _result = null;
        private bool _isReadWrite = false;

        public ModelLohnEinstellungenZugriffsrechteGrundeinstellungen()
        {
            this.TableRollen = new RadObservableCollection<DataLohnBridalorZugriffRolle>();
            this.AktEinstellungen = new DataBridalorSecurityMandant();

            this._zugriffsrechte = new MyZugriffsrechte();
        }

        public void BeginRefresh(MyPageBackgroundWorker.eAction action)
        {
            // Any action other than RefreshChildPage leaves _result null. EndRefresh ignores those
            // actions.
            this._result = null;

            if (action == MyPageBackgroundWorker.eAction.RefreshChildPage)
            {
                LohnRequest request = new LohnRequest();

                this._result = WebApiLohn.Execute(LohnRequest.eCommand.SelectBridalorSecurityMandant, request);
                this._zugriffsrechte.Init(this._result);
            }
        }

        public void EndRefresh(MyPageBackgroundWorker.eAction action)
        {
            if (action == MyPageBackgroundWorker.eAction.RefreshChildPage)
            {
                // Copying into the existing instance keeps bindings to AktEinstellungen working.
                this.AktEinstellungen.CopyFrom(this._result?.BridalorSecurityMandant);

                this.TableRollen.Replace(this._result?.LohnBridalorZugriffRolle);

                this.CheckButtons();
            }
        }

        public void CheckButtons()
        {
            // With no rights object or no answer, the page falls back to read-only.
            this.IsReadWrite = this._zugriffsrechte?.IsAccess("Lohn#Einstellungen#Zugriffsrechte#Grundeinstellungen#Schreiben") ?? false;
        }

        /// <summary>
        /// Leaving the page sends the current settings to the server, even when nothing was
        /// changed, unless the page is read-only.
        /// </summary>
        public void OnPageExit()
        {
            if (!this.IsReadWrite)
                return;

            LohnRequest request = new LohnRequest();
            request.BridalorSecurityMandant = this.AktEinstellungen;

            WebApiLohn.Execute(LohnRequest.eCommand.UpdateBridalorSecurityMandant, request);
        }

        public bool IsReadWrite
        {
            get
            {
                return this._isReadWrite;
            }
            set
            {
                // Also raises a change for IsReadOnly, which has no setter of its own and would
                // otherwise never notify its bindings.
                this.SetPropertyEx(ref this._isReadWrite, value, "IsReadOnly");
            }
        }

        public bool IsReadOnly
        {
            get
            {
                return !this._isReadWrite;
            }
        }

        public DataBridalorSecurityMandant AktEinstellungen { get; set; }
        public PageLohnEinstellungenZugriffsrechteGrundeinstellungen Parent { get; set; }
        public RadObservableCollection<DataLohnBridalorZugriffRolle> TableRollen { get; set; }
    }
}
