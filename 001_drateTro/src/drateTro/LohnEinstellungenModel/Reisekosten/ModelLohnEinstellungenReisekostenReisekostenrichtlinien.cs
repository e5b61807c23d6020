/*
 * Backs a page for editing travel-expense guidelines held on a server: a list of guideline
 * headers, the dated periods under a selected header, and the cost types of a selected period,
 * split into selected and unselected lists. Each action builds a LohnRequest, runs it
 * synchronously through WebApiLohn.Execute, and then mirrors the reply into the bound collections
 * or copies it into the object that was passed in. A refresh has two halves. BeginRefresh fetches
 * into _result and EndRefresh rebuilds the collections from it, so they must run in that order for
 * the same action. AktRichtlinie is the one shared current period: SelectRichtlinie loads it,
 * CheckVisiblity derives the edit and visibility flags from it, and OnPageExit saves it back.
 */
using drateTro.Global;
using drateTro.GlobalPages;
using drateTro.LohnEinstellungenPages;
using drateTro.Session;
using drateTro.TelerikExtensions;
using drateTro.WebApi;
using privoRo.Global;
using privoRo.Lohn;
using privoRo.Lohn.Reisekosten;
using Newtonsoft.Json.Linq;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using Telerik.Windows.Controls;
using Telerik.Windows.Data;

namespace drateTro.LohnEinstellungenModel.Reisekosten
{
    /// <summary>
    /// Inherits SetProperty from BindableBase; the flag and visibility setters below go through it
    /// so bound controls are notified of changes.
    /// </summary>
    public class ModelLohnEinstellungenReisekostenReisekostenrichtlinien : BindableBase
    {
        private bool isReadWrite;
        /// <summary>
        /// Backing fields for the visibility properties; within this class only CheckVisiblity
        /// assigns those properties.
        /// </summary>
        private Visibility abweichendeErstattungDienstreiseVisibility;
        private Visibility abweichendeErstattungFahrtenWohnungTaetigkeitVisibility;
        private Visibility dreiMonatsregelVisibility;
        private Visibility abweichendeErstattungBerufskraftfahrerVisibility;

        /// <summary>
        /// All four collections and an empty AktRichtlinie are created here so EndRefresh,
        /// SelectRichtlinie and CheckVisiblity can use them without null checks; IsReadWrite starts
        /// false until a period is loaded.
        /// </summary>
        public ModelLohnEinstellungenReisekostenReisekostenrichtlinien()
        {
            _zugriffsrechte = new MyZugriffsrechte();

            TableReisekostenrichtlinieMain = new RadObservableCollection<DataReisekostenStammReisekostenrichtlinieMain>();
            TableReisekostenrichtlinie = new RadObservableCollection<DataReisekostenStammReisekostenrichtlinie>();
            TableReisebestandteilSelected = new RadObservableCollection<DataReisekostenStammReisekostenrichtlinieKostenart>();
            TableReisebestandteilUnselected = new RadObservableCollection<DataReisekostenStammReisekostenrichtlinieKostenart>();

            AktRichtlinie = new DataReisekostenStammReisekostenrichtlinie();

            this.IsReadWrite = false;
        }

        #region Refresh-Behandlung 

        /// <summary>
        /// Fetching half of a refresh. For any action other than RefreshChildPage it only resets
        /// _result, so a later EndRefresh for that action changes nothing. For RefreshChildPage it
        /// loads all guideline headers and hands the same reply to _zugriffsrechte.
        /// </summary>
        public void BeginRefresh(MyPageBackgroundWorker.eAction action)
        {
            // Reset first so a reply from an earlier refresh is never reused when the action does
            // not match.
            _result = null;

            if (action == MyPageBackgroundWorker.eAction.RefreshChildPage)
            {
                var request = new LohnRequest();
                _result = WebApiLohn.Execute(LohnRequestXamarin.eCommand.SelectAllReisekostenrichtlinieMain, request);

                _zugriffsrechte.Init(_result);
            }
        }

        /// <summary>
        /// Applies what BeginRefresh fetched. The period and cost-type lists are emptied because
        /// they belong to a header selection that the reload discards, and the header list is
        /// replaced with the fetched headers. AktRichtlinie itself is not cleared here, so
        /// CheckVisiblity still works from the last loaded period.
        /// </summary>
        public void EndRefresh(MyPageBackgroundWorker.eAction action)
        {
            if (action == MyPageBackgroundWorker.eAction.RefreshChildPage)
            {
                this.TableReisebestandteilSelected.Clear();
                this.TableReisebestandteilUnselected.Clear();
                this.TableReisekostenrichtlinie.Clear();
                this.TableReisekostenrichtlinieMain.Replace(_result?.ReisekostenReisekostenrichtlinieMain);

                this.CheckVisiblity();
            }
        }

        #endregion

        #region New / Remove / Select

        /// <summary>
        /// Asks the server to insert an empty header for the session's current Mandant and appends
        /// whatever headers the reply returns; nothing is added when the reply or its header list
        /// is null, and the new row is not selected.
        /// </summary>
        public void NewRichtlinie()
        {
            var data = new DataReisekostenStammReisekostenrichtlinieMain();
            data.FkMandantLfdNr = MySession.AktMandant.MandantLfdNr;
            var request = new LohnRequest();
            request.ReisekostenReisekostenrichtlinieMain = data;
            var result = WebApiLohn.Execute(LohnRequestXamarin.eCommand.InsertReisekostenrichtlinieMain, request);
            if (result?.ReisekostenReisekostenrichtlinieMain != null)
            {
                this.TableReisekostenrichtlinieMain.AddRange(result.ReisekostenReisekostenrichtlinieMain);
            }
        }

        /// <summary>
        /// Creates a period under the given header, valid from today's date with the time stripped,
        /// and appends the returned periods to TableReisekostenrichtlinie. A null header, or one
        /// whose LfdNr is below 1, is ignored, as in the Remove, Select and Update overloads.
        /// </summary>
        public void NewZeitraum(DataReisekostenStammReisekostenrichtlinieMain data)
        {
            if (data == null || data.ReisekostenStammReisekostenrichtlinieMainLfdNr < 1)
            {
                return;
            }

            var dataZeitraum = new DataReisekostenStammReisekostenrichtlinie();
            // The Mandant is copied from the header rather than from the session, so the period is
            // filed under the same Mandant as its header.
            dataZeitraum.FkMandantLfdNr = data.FkMandantLfdNr;
            dataZeitraum.GueltigAb = DateTime.Now.Date;
            dataZeitraum.FkReisekostenStammReisekostenrichtlinieMainLfdNr = data.ReisekostenStammReisekostenrichtlinieMainLfdNr;

            var request = new LohnRequest();
            request.ReisekostenReisekostenrichtlinie = dataZeitraum;
            var result = WebApiLohn.Execute(LohnRequestXamarin.eCommand.InsertReisekostenrichtlinie, request);
            if (result?.ReisekostenReisekostenrichtlinie != null)
            {
                this.TableReisekostenrichtlinie.AddRange(result.ReisekostenReisekostenrichtlinie);
            }
        }

        /// <summary>
        /// Sends the delete request and removes the row from TableReisekostenrichtlinieMain right
        /// after the call returns; the reply is not read. Periods of this header shown in
        /// TableReisekostenrichtlinie stay until the next SelectZeitraum or refresh.
        /// </summary>
        public void Remove(DataReisekostenStammReisekostenrichtlinieMain data)
        {
            if (data == null || data.ReisekostenStammReisekostenrichtlinieMainLfdNr < 1)
            {
                return;
            }

            var request = new LohnRequest();
            request.ReisekostenReisekostenrichtlinieMain = data;
            WebApiLohn.Execute(LohnRequestXamarin.eCommand.RemoveReisekostenrichtlinieMain, request);
            this.TableReisekostenrichtlinieMain.Remove(data);
        }

        /// <summary>
        /// Same pattern for one period: delete request, reply not read, row removed from
        /// TableReisekostenrichtlinie; AktRichtlinie and the cost-type lists are left as they are.
        /// </summary>
        public void Remove(DataReisekostenStammReisekostenrichtlinie data)
        {
            if (data == null || data.ReisekostenStammReisekostenrichtlinieLfdNr < 1)
            {
                return;
            }

            var request = new LohnRequest();
            request.ReisekostenReisekostenrichtlinie = data;
            WebApiLohn.Execute(LohnRequestXamarin.eCommand.RemoveReisekostenrichtlinie, request);
            this.TableReisekostenrichtlinie.Remove(data);
        }

        /// <summary>
        /// Reloads one header and copies the first returned row into the passed object in place, so
        /// the instance already bound in the list is updated rather than replaced.
        /// </summary>
        public void Select(DataReisekostenStammReisekostenrichtlinieMain data)
        {
            if (data == null || data.ReisekostenStammReisekostenrichtlinieMainLfdNr < 1)
            {
                return;
            }

            LohnRequest request = new LohnRequest();
            request.ReisekostenReisekostenrichtlinieMain = data;
            var result = WebApiLohn.Execute(LohnRequestXamarin.eCommand.SelectReisekostenrichtlinieMain, request);

            // Both checks are needed: FirstOrDefault on an empty list returns null, which would
            // then be handed to CopyFrom.
            if (result?.ReisekostenReisekostenrichtlinieMain != null && result?.ReisekostenReisekostenrichtlinieMain.Count > 0)
            {
                data.CopyFrom(result.ReisekostenReisekostenrichtlinieMain.FirstOrDefault());
            }
        }

        /// <summary>
        /// Same reload-in-place for a single period; unlike SelectRichtlinie it touches neither
        /// AktRichtlinie nor the cost-type lists.
        /// </summary>
        public void Select(DataReisekostenStammReisekostenrichtlinie data)
        {
            if (data == null || data.ReisekostenStammReisekostenrichtlinieLfdNr < 1)
            {
                return;
            }

            LohnRequest request = new LohnRequest();
            request.ReisekostenReisekostenrichtlinie = data;
            var result = WebApiLohn.Execute(LohnRequestXamarin.eCommand.SelectReisekostenrichtlinie, request);

            if (result?.ReisekostenReisekostenrichtlinie != null && result?.ReisekostenReisekostenrichtlinie.Count > 0)
            {
                data.CopyFrom(result.ReisekostenReisekostenrichtlinie.FirstOrDefault());
            }
        }

        /// <summary>
        /// alle DataReisekostenStammReisekostenrichtlinie
        /// </summary>
        public void SelectZeitraum(DataReisekostenStammReisekostenrichtlinieMain data)
        {
            // Cleared before the guard, so a null or unsaved header leaves the period list empty
            // instead of showing the previous header's periods.
            this.TableReisekostenrichtlinie.Clear();

            if (data == null || data.ReisekostenStammReisekostenrichtlinieMainLfdNr < 1)
            {
                return;
            }

            LohnRequest request = new LohnRequest();
            // The header is identified only by its LfdNr, passed in QueryParamKey1 rather than as
            // a data object.
            request.QueryParamKey1 = data.ReisekostenStammReisekostenrichtlinieMainLfdNr;
            var lohnResult = WebApiLohn.Execute(LohnRequestXamarin.eCommand.SelectAllReisekostenrichtlinie, request);

            if (lohnResult?.ReisekostenReisekostenrichtlinie != null)
            {
                this.TableReisekostenrichtlinie.AddRange(lohnResult.ReisekostenReisekostenrichtlinie);
            }
        }

        /// <summary>
        /// Makes the given period the current one. AktRichtlinie and both cost-type lists are reset
        /// first, so a failed or skipped load never shows leftovers from the previous period.
        /// CheckVisiblity runs on every path, including the early return.
        /// </summary>
        public void SelectRichtlinie(DataReisekostenStammReisekostenrichtlinie data)
        {
            AktRichtlinie.Clear();
            this.TableReisebestandteilUnselected.Clear();
            this.TableReisebestandteilSelected.Clear();

            if (data == null || data.ReisekostenStammReisekostenrichtlinieLfdNr < 1)
            {
                // Parent must be assigned before this method runs, because the label is written
                // through it directly.
                Parent.LblStammdaten.Content = "";
                this.CheckVisiblity();
                return;
            }

            LohnRequest request = new LohnRequest();
            request.ReisekostenReisekostenrichtlinie = data;
            var result = WebApiLohn.Execute(LohnRequestXamarin.eCommand.SelectReisekostenrichtlinie, request);

            if (result?.ReisekostenReisekostenrichtlinie != null && result.ReisekostenReisekostenrichtlinie.Count > 0)
            {
                // Fills the shared AktRichtlinie instance instead of replacing it. AktRichtlinie
                // is a plain auto-property without change notification, so a new object assigned
                // to it would not reach controls already bound to the old one.
                AktRichtlinie.CopyFrom(result.ReisekostenReisekostenrichtlinie.FirstOrDefault());
            }

            // When WertString01 is null, the label keeps whatever text it had before.
            if (result?.WertString01 != null)
            {
                Parent.LblStammdaten.Content = result.WertString01;
            }

            // Each returned cost type goes into one of the two lists according to IsSelected. For
            // example, three cost types with IsSelected true, false, true put two rows in
            // TableReisebestandteilSelected and one in TableReisebestandteilUnselected.
            if (result?.ReisekostenReisekostenrichtlinieKostenart != null)
            {
                foreach (var dataKostenart in result.ReisekostenReisekostenrichtlinieKostenart)
                {
                    if (dataKostenart.IsSelected)
                    {
                        this.TableReisebestandteilSelected.Add(dataKostenart);
                    }
                    else
                    {
                        this.TableReisebestandteilUnselected.Add(dataKostenart);
                    }
                }
            }

            this.CheckVisiblity();
        }

        /// <summary>
        /// Saves the header and copies the server's reply back into the same object, so the bound
        /// row shows what the server returned.
        /// </summary>
        public void Update(DataReisekostenStammReisekostenrichtlinieMain data)
        {
            if (data == null || data.ReisekostenStammReisekostenrichtlinieMainLfdNr < 1)
            {
                return;
            }

            var request = new LohnRequest();
            request.ReisekostenReisekostenrichtlinieMain = data;
            var result = WebApiLohn.Execute(LohnRequestXamarin.eCommand.UpdateReisekostenrichtlinieMain, request);

            if (result?.ReisekostenReisekostenrichtlinieMain != null && result.ReisekostenReisekostenrichtlinieMain.Count > 0)
            {
                data.CopyFrom(result.ReisekostenReisekostenrichtlinieMain.FirstOrDefault());
            }
        }

        /// <summary>
        /// Same save-and-copy-back for a period. OnPageExit calls it with AktRichtlinie, and the
        /// guard skips the save while that period's LfdNr is below 1.
        /// </summary>
        public void Update(DataReisekostenStammReisekostenrichtlinie data)
        {
            if (data == null || data.ReisekostenStammReisekostenrichtlinieLfdNr < 1)
            {
                return;
            }

            var request = new LohnRequest();
            request.ReisekostenReisekostenrichtlinie = data;
            var result = WebApiLohn.Execute(LohnRequestXamarin.eCommand.UpdateReisekostenrichtlinie, request);

            if (result?.ReisekostenReisekostenrichtlinie != null && result.ReisekostenReisekostenrichtlinie.Count > 0)
            {
                data.CopyFrom(result.ReisekostenReisekostenrichtlinie.FirstOrDefault());
            }
        }

        /// <summary>
        /// Links a cost type on the server and moves the same object from the unselected to the
        /// selected list; the reply is not read. Only null is rejected: if the item is not in the
        /// unselected list, Remove has no effect and the item is only added to the selected list.
        /// </summary>
        public void ReisekostenrichtlinieAddKostenart(DataReisekostenStammReisekostenrichtlinieKostenart data)
        {
            if (data == null)
            {
                return;
            }

            var request = new LohnRequest();
            request.ReisekostenStammReisekostenrichtlinieKostenart = data;
            WebApiLohn.Execute(LohnRequestXamarin.eCommand.ReisekostenrichtlinieAddKostenart, request);
            this.TableReisebestandteilSelected.Add(data);
            this.TableReisebestandteilUnselected.Remove(data);
        }

        /// <summary>
        /// Mirror of ReisekostenrichtlinieAddKostenart: the server unlinks the cost type and the
        /// object moves from the selected list back to the unselected list.
        /// </summary>
        public void ReisekostenrichtlinieRemoveKostenart(DataReisekostenStammReisekostenrichtlinieKostenart data)
        {
            if (data == null)
            {
                return;
            }

            var request = new LohnRequest();
            request.ReisekostenStammReisekostenrichtlinieKostenart = data;
            WebApiLohn.Execute(LohnRequestXamarin.eCommand.ReisekostenrichtlinieRemoveKostenart, request);
            this.TableReisebestandteilUnselected.Add(data);
            this.TableReisebestandteilSelected.Remove(data);
        }

        #endregion

        #region Page

        /// <summary>
        /// Only AktRichtlinie is saved on exit; cost-type moves have already been sent at the
        /// moment they were made.
        /// </summary>
        public void OnPageExit()
        {
            Update(this.AktRichtlinie);
        }

        #endregion

        #region Visibility

        /// <summary>
        /// Derives the edit flag and four section visibilities from AktRichtlinie. Editing is
        /// allowed only for a period with LfdNr above 0 whose Mandant equals the session's current
        /// Mandant. For example, LfdNr 5 with FkMandantLfdNr 2 while the session is on Mandant 3
        /// gives IsReadWrite false. Each Abweichend section is shown only when its option is
        /// Abweichend, while the three-month-rule section is shown for every value except
        /// Ignorieren.
        /// </summary>
        public void CheckVisiblity()
        {
            IsReadWrite = (AktRichtlinie.ReisekostenStammReisekostenrichtlinieLfdNr > 0 && AktRichtlinie.FkMandantLfdNr == MySession.AktMandant.MandantLfdNr);

            AbweichendeErstattungDienstreiseVisibility = (AktRichtlinie.ErstattungKfzDienstreisen == DataReisekostenStammReisekostenrichtlinie.eErstattungKfzDienstreisen.Abweichend ? Visibility.Visible : Visibility.Collapsed);
            AbweichendeErstattungFahrtenWohnungTaetigkeitVisibility = (AktRichtlinie.ErstattungWohnungErsteTaetigkeitsstaette == DataReisekostenStammReisekostenrichtlinie.eErstattungWohnungErsteTaetigkeitsstaette.Abweichend ? Visibility.Visible : Visibility.Collapsed);
            DreiMonatsregelVisibility = (AktRichtlinie.DreiMonatsregel != DataReisekostenStammReisekostenrichtlinie.eDreiMonatsregel.Ignorieren ? Visibility.Visible : Visibility.Collapsed);
            AbweichendeErstattungBerufskraftfahrerVisibility = (AktRichtlinie.PauschaleBerufskraftfahrer == DataReisekostenStammReisekostenrichtlinie.ePauschaleBerufskraftfahrer.Abweichend ? Visibility.Visible : Visibility.Collapsed);
        }

        #endregion

        public bool IsReadWrite
        {
            get { return isReadWrite; }
            set { SetProperty(ref isReadWrite, value, nameof(IsReadWrite)); }
        }

        public Visibility AbweichendeErstattungDienstreiseVisibility
        {
            get { return abweichendeErstattungDienstreiseVisibility; }
            set { SetProperty(ref abweichendeErstattungDienstreiseVisibility, value, nameof(AbweichendeErstattungDienstreiseVisibility)); }
        }
        public Visibility AbweichendeErstattungFahrtenWohnungTaetigkeitVisibility
        {
            get { return abweichendeErstattungFahrtenWohnungTaetigkeitVisibility; }
            set { SetProperty(ref abweichendeErstattungFahrtenWohnungTaetigkeitVisibility, value, nameof(AbweichendeErstattungFahrtenWohnungTaetigkeitVisibility)); }
        }
        public Visibility DreiMonatsregelVisibility
        {
            get { return dreiMonatsregelVisibility; }
            set { SetProperty(ref dreiMonatsregelVisibility, value, nameof(DreiMonatsregelVisibility)); }
        }
        public Visibility AbweichendeErstattungBerufskraftfahrerVisibility
        {
            get { return abweichendeErstattungBerufskraftfahrerVisibility; }
            set { SetProperty(ref abweichendeErstattungBerufskraftfahrerVisibility, value, nameof(AbweichendeErstattungBerufskraftfahrerVisibility)); }
        }

        /// <summary>
        /// Holds the BeginRefresh reply until EndRefresh reads it.
        /// </summary>
        private LohnResult _result;
        private MyZugriffsrechte _zugriffsrechte;
        /// <summary>
        /// The four tables are public fields rather than properties and are not reassigned after
        /// the constructor, so bound views depend on their collection-change events.
        /// </summary>
        public RadObservableCollection<DataReisekostenStammReisekostenrichtlinieMain> TableReisekostenrichtlinieMain;
        public RadObservableCollection<DataReisekostenStammReisekostenrichtlinie> TableReisekostenrichtlinie;
        public RadObservableCollection<DataReisekostenStammReisekostenrichtlinieKostenart> TableReisebestandteilSelected;
        public RadObservableCollection<DataReisekostenStammReisekostenrichtlinieKostenart> TableReisebestandteilUnselected;
        public DataReisekostenStammReisekostenrichtlinie AktRichtlinie { get; set; }
        
        /// <summary>
        /// The page whose LblStammdaten label SelectRichtlinie writes to; it has to be set before
        /// SelectRichtlinie is called.
        /// </summary>
        public PageLohnEinstellungenReisekostenReisekostenrichtlinien Parent { get; set; }
    }
}
