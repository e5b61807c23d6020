/*
 * A two-level settings page model: groups of absence keys, and the keys inside the currently
 * chosen group, both loaded and edited through the payroll web API. Loading runs in two phases
 * driven by a background worker: BeginRefresh only fetches into _result, and EndRefresh later
 * moves that result into the bound collections. A RefreshChildPage pass reloads the groups and
 * permissions, fills AktGruppe, then requests a RefreshDetails pass that loads the keys for that
 * group. AktGruppe and AktEinstellungen act as edit buffers filled from server results, and the
 * key editor saves from AktEinstellungen.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using privoRo.Lohn;
using privoRo.Lohn.Fehlzeiten;
using drateTro.Session;
using drateTro.WebApi;
using drateTro.LohnEinstellungenPages;
using drateTro.GlobalPages;
using Telerik.Windows.Data;
using drateTro.Global;
using drateTro.Global.ToolLists;
using drateTro.TelerikExtensions;
using drateTro.Dialoge.Lohn.Fehlzeiten;
using System.Windows.Controls;
using privoRo.Global;

namespace drateTro.LohnEinstellungenModel
{
    public class ModelLohnEinstellungenFehlzeitenAusfallschluessel : BindableBase
    {
        /// <summary>
        /// The setter hands "IsReadOnly" to SetPropertyEx because IsReadOnly has no field of its
        /// own and is derived from this one.
        /// </summary>
        private bool isReadWrite = false;
        public bool IsReadWrite
        {
            get
            {
                return isReadWrite;
            }
            set
            {
                SetPropertyEx(ref isReadWrite, value, "IsReadOnly");
            }
        }
        public bool IsReadOnly
        {
            get
            {
                return !isReadWrite;
            }
        }

        /// <summary>
        /// True only while a stored key is loaded in AktEinstellungen; every refresh resets it to
        /// false and CheckButtons recomputes it.
        /// </summary>
        private bool isEnabled = false;
        public bool IsEnabled
        {
            get
            {
                return isEnabled;
            }
            set
            {
                SetProperty(ref isEnabled, value);
            }
        }

        /// <summary>
        /// Filled from the group-list result in BeginRefresh, then asked for the write permission
        /// in EndRefresh.
        /// </summary>
        private MyZugriffsrechte _zugriffsrechte = new MyZugriffsrechte();
        /// <summary>
        /// Hands the fetched data from BeginRefresh to EndRefresh; it is reset first so an action
        /// matching neither branch leaves it null instead of stale.
        /// </summary>
        private LohnResult _result = null;

        /// <summary>
        /// All buffers and collections exist from the start so bindings never meet null, and the
        /// page stays read-only and disabled until the first refresh grants rights.
        /// </summary>
        public ModelLohnEinstellungenFehlzeitenAusfallschluessel()
        {
            this.AktEinstellungen = new DataFehlzeitenStammAusfallschluessel();
            this.AktGruppe = new DataFehlzeitenStammAusfallschluesselgruppe();
            this.TableAusfallschluesselgruppe = new RadObservableCollection<DataFehlzeitenStammAusfallschluesselgruppe>();
            this.TableAusfallschluessel = new RadObservableCollection<DataFehlzeitenStammAusfallschluessel>();
            IsReadWrite = false;
            IsEnabled = false;
        }

        /// <summary>
        /// Does only web calls and touches no bound collection; the details branch keys its query
        /// on AktGruppe's number, so AktGruppe must already be filled, as EndRefresh for the child
        /// page does.
        /// </summary>
        public void BeginRefresh(MyPageBackgroundWorker.eAction action)
        {
            this._result = null;
            if (action == MyPageBackgroundWorker.eAction.RefreshChildPage)
            {
                LohnRequest request = new LohnRequest();
                this._result = WebApiLohn.Execute(LohnRequestXamarin.eCommand.SelectAllFehlzeitenStammAusfallschluesselgruppen, request);
                this._zugriffsrechte.Init(_result);
            }

            if (action == MyPageBackgroundWorker.eAction.RefreshDetails)
            {
                LohnRequest request = new LohnRequest();
                request.QueryParamKey1 = this.AktGruppe.FehlzeitenStammAusfallschluesselgruppeLfdNr;
                this._result = WebApiLohn.Execute(LohnRequestXamarin.eCommand.SelectAllFehlzeitenStammAusfallschluessel, request);
            }
        }

        public void EndRefresh(MyPageBackgroundWorker.eAction action)
        {
            if (action == MyPageBackgroundWorker.eAction.RefreshChildPage)
            {
                // The key list belongs to the previous group, so both tables and the key buffer
                // are emptied before the new group list arrives.
                this.TableAusfallschluesselgruppe.Clear();
                this.TableAusfallschluessel.Clear();
                this.AktEinstellungen.Clear();
                IsEnabled = false;

                // A missing result or list leaves the group grid empty, and the remaining steps
                // still run.
                if (_result?.FehlzeitenStammAusfallschluesselgruppe != null)
                {
                    this.TableAusfallschluesselgruppe.AddRange(_result.FehlzeitenStammAusfallschluesselgruppe);
                }

                // Write access is decided here, once per child-page refresh, and controls both
                // Save methods.
                this.IsReadWrite = this._zugriffsrechte.IsAccess("Lohn#Einstellungen#Fehlzeiten#Ausfallschlüssel#Schreiben");

                // The chained details refresh below reads AktGruppe's number, so this copy has to
                // happen before it.
                this.AktGruppe.CopyFrom(_result?.FehlzeitenStammAusfallschluesselgruppe);
                this.Parent.ParentPage.RefreshData(MyPageBackgroundWorker.eAction.RefreshDetails);
            }

            // Only the key level is rebuilt; the group list and AktGruppe stay as they are.
            if (action == MyPageBackgroundWorker.eAction.RefreshDetails)
            {
                this.TableAusfallschluessel.Clear();
                this.AktEinstellungen.Clear();
                IsEnabled = false;

                if (_result?.FehlzeitenStammAusfallschluessel != null)
                {
                    this.TableAusfallschluessel.AddRange(_result.FehlzeitenStammAusfallschluessel);
                }

                // Runs after the buffer was cleared, so the editor is enabled only once a key is
                // selected again.
                this.CheckButtons();
            }
        }

        private void FillGrid()
        {
        }

        #region Ausfallschluesselgruppe
        /// <summary>
        /// The server creates a blank group for the current client group; the first returned record
        /// is appended locally without a refresh, and null comes back when the result holds no
        /// record.
        /// </summary>
        public DataFehlzeitenStammAusfallschluesselgruppe NewAusfallschluesselgruppe()
        {
            LohnRequest request = new LohnRequest();
            request.FehlzeitenStammAusfallschluesselgruppe = new DataFehlzeitenStammAusfallschluesselgruppe();
            request.FehlzeitenStammAusfallschluesselgruppe.FkBridalorMandantGruppeLfdNr = MySession.AktMandant.BridalorMandantGruppeLfdNr;
            LohnResult result = WebApiLohn.Execute(LohnRequestXamarin.eCommand.InsertFehlzeitenStammAusfallschluesselgruppe, request);
            if (result?.FehlzeitenStammAusfallschluesselgruppe == null || result.FehlzeitenStammAusfallschluesselgruppe.Count < 1)
            {
                return null;
            }

            DataFehlzeitenStammAusfallschluesselgruppe neu = result.FehlzeitenStammAusfallschluesselgruppe[0];
            this.TableAusfallschluesselgruppe.Add(neu);
            return neu;
        }

        /// <summary>
        /// Selecting a group reloads it into AktGruppe and then triggers the details pass, so the
        /// key list follows the selection.
        /// </summary>
        public void Select(DataFehlzeitenStammAusfallschluesselgruppe ausfallschluesselgruppe)
        {
            LohnRequest request = new LohnRequest();
            request.FehlzeitenStammAusfallschluesselgruppe = ausfallschluesselgruppe;
            LohnResult result = WebApiLohn.Execute(LohnRequestXamarin.eCommand.SelectFehlzeitenStammAusfallschluesselgruppe, request);
            this.AktGruppe.CopyFrom(result.FehlzeitenStammAusfallschluesselgruppe);

            this.Parent.ParentPage.RefreshData(MyPageBackgroundWorker.eAction.RefreshDetails);
        }

        /// <summary>
        /// Skipped for null, for a number below 1 (not yet stored), or when read-only; the passed
        /// object itself is sent, not AktGruppe.
        /// </summary>
        public void Save(DataFehlzeitenStammAusfallschluesselgruppe ausfallschluesselgruppe)
        {
            if (ausfallschluesselgruppe == null || ausfallschluesselgruppe.FehlzeitenStammAusfallschluesselgruppeLfdNr < 1 || IsReadWrite == false)
            {
                return;
            }

            LohnRequest request = new LohnRequest();
            request.FehlzeitenStammAusfallschluesselgruppe = ausfallschluesselgruppe;
            WebApiLohn.Execute(LohnRequestXamarin.eCommand.UpdateFehlzeitenStammAusfallschluesselgruppe, request);
        }

        /// <summary>
        /// Needs a confirmation keyed by a resource name; afterwards the whole child page reloads,
        /// because the group list itself changed.
        /// </summary>
        public void Remove(DataFehlzeitenStammAusfallschluesselgruppe ausfallschluessel)
        {
            if (ausfallschluessel == null || MyRadWindow.Confirm("GlobalHeader-AusfallschluesselgruppeLoeschen") == false)
            {
                return;
            }

            LohnRequest request = new LohnRequest();
            request.FehlzeitenStammAusfallschluesselgruppe = ausfallschluessel;
            WebApiLohn.Execute(LohnRequestXamarin.eCommand.RemoveFehlzeitenStammAusfallschluesselgruppe, request);

            this.Parent.ParentPage.RefreshData(MyPageBackgroundWorker.eAction.RefreshChildPage);
        }
        #endregion

        #region Ausfallschluessel
        /// <summary>
        /// The buffer is cleared before the guard, so even when no group is chosen (number below 1)
        /// the editor ends up empty and null is returned.
        /// </summary>
        public DataFehlzeitenStammAusfallschluessel NewAusfallschluessel()
        {
            this.AktEinstellungen.Clear();

            if (this.AktGruppe.FehlzeitenStammAusfallschluesselgruppeLfdNr < 1)
            {
                return null;
            }

            LohnRequest request = new LohnRequest();
            request.FehlzeitenStammAusfallschluessel = new DataFehlzeitenStammAusfallschluessel();
            request.FehlzeitenStammAusfallschluessel.FkBridalorMandantGruppeLfdNr = MySession.AktMandant.BridalorMandantGruppeLfdNr;
            // Links the new key to the chosen group as well as the client group, so it appears in
            // that group's details list.
            request.FehlzeitenStammAusfallschluessel.FkFehlzeitenStammAusfallschluesselGruppeLfdNr = this.AktGruppe.FehlzeitenStammAusfallschluesselgruppeLfdNr;
            LohnResult result = WebApiLohn.Execute(LohnRequestXamarin.eCommand.InsertFehlzeitenStammAusfallschluessel, request);
            if (result?.FehlzeitenStammAusfallschluessel == null || result.FehlzeitenStammAusfallschluessel.Count < 1)
            {
                return null;
            }

            DataFehlzeitenStammAusfallschluessel neu = result.FehlzeitenStammAusfallschluessel[0];
            this.TableAusfallschluessel.Add(neu);
            return neu;
        }

        /// <summary>
        /// The server copy goes into AktEinstellungen, and CheckButtons then enables editing when
        /// its number is above 0.
        /// </summary>
        public void Select(DataFehlzeitenStammAusfallschluessel ausfallschluessel)
        {
            LohnRequest request = new LohnRequest();
            request.FehlzeitenStammAusfallschluessel = ausfallschluessel;
            LohnResult result = WebApiLohn.Execute(LohnRequestXamarin.eCommand.SelectFehlzeitenStammAusfallschluessel, request);
            this.AktEinstellungen.CopyFrom(result.FehlzeitenStammAusfallschluessel);
            FillGrid();

            this.CheckButtons();
        }

        /// <summary>
        /// The guard checks the buffer, not the argument; when an argument is given, that grid row
        /// is first updated from the buffer so the list shows the edits, e.g. OnPageExit passes
        /// null and only the server update runs.
        /// </summary>
        public void Save(DataFehlzeitenStammAusfallschluessel ausfallschluessel)
        {
            if (this.AktEinstellungen.FehlzeitenStammAusfallschluesselLfdNr < 1 || IsReadWrite == false)
            {
                return;
            }

            if (ausfallschluessel != null)
            {
                ausfallschluessel.CopyFrom(this.AktEinstellungen);
            }

            LohnRequest request = new LohnRequest();
            request.FehlzeitenStammAusfallschluessel = this.AktEinstellungen;
            WebApiLohn.Execute(LohnRequestXamarin.eCommand.UpdateFehlzeitenStammAusfallschluessel, request);
        }

        /// <summary>
        /// Only the key list is reloaded afterwards, since the groups are unchanged.
        /// </summary>
        public void Remove(DataFehlzeitenStammAusfallschluessel ausfallschluessel)
        {
            if (ausfallschluessel == null || MyRadWindow.Confirm("GlobalHeader-AusfallschluesselLoeschen") == false)
            {
                return;
            }

            LohnRequest request = new LohnRequest();
            request.FehlzeitenStammAusfallschluessel = ausfallschluessel;
            WebApiLohn.Execute(LohnRequestXamarin.eCommand.RemoveFehlzeitenStammAusfallschluessel, request);

            this.Parent.ParentPage.RefreshData(MyPageBackgroundWorker.eAction.RefreshDetails);
        }
        #endregion

        public void OnPageExit()
        {
            // The cast picks the key overload, so leaving the page stores pending edits of the
            // selected key.
            this.Save((DataFehlzeitenStammAusfallschluessel)null);
        }

        public void CheckButtons()
        {
            this.IsEnabled = AktEinstellungen.FehlzeitenStammAusfallschluesselLfdNr > 0;
        }

        /// <summary>
        /// Edit buffer for the selected key; Save sends it, not the grid row.
        /// </summary>
        public DataFehlzeitenStammAusfallschluessel AktEinstellungen { get; set; }
        public DataFehlzeitenStammAusfallschluesselgruppe AktGruppe { get; set; }
        public RadObservableCollection<DataFehlzeitenStammAusfallschluessel> TableAusfallschluessel { get; set; }
        public RadObservableCollection<DataFehlzeitenStammAusfallschluesselgruppe> TableAusfallschluesselgruppe { get; set; }

        /// <summary>
        /// Must be set before any refresh, since EndRefresh, group Select and both Remove methods
        /// call RefreshData through it.
        /// </summary>
        public PageLohnEinstellungenFehlzeitenAusfallschluessel Parent { get; set; }
    }
}
