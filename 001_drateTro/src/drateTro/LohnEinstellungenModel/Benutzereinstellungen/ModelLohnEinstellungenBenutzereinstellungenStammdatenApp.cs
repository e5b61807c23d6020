/*
 * Backs the StammdatenApp user-settings page. It loads the mandant group's setting records and the
 * mandant's Lohn extras settings from the web API, and it creates, updates and deletes records
 * through the same API. Loading is split in two. BeginRefresh fetches the data, keeps it in
 * _result and initializes permissions. EndRefresh, which must follow it, moves that result into
 * TableStammdatenAppEinstellungen and AktEinstellungen and sets write access. NewEinstellungen,
 * Save and Remove keep the server and the table in step, and OnPageExit saves
 * AktStammdatenAppEinstellungen.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using Telerik.Windows.Data;
using privoRo.Lohn.Benutzereinstellungen;
using drateTro.Global;
using drateTro.GlobalPages;
using drateTro.Session;
using drateTro.TelerikExtensions;
using drateTro.WebApi;
using drateTro.LohnEinstellungenPages.Benutzereinstellungen;
using privoRo.Global;
using privoRo.Lohn;
using privoRo.Extras;

namespace drateTro.LohnEinstellungenModel.Benutzereinstellungen
{
    //*************************************************************************************************
    public class ModelLohnEinstellungenBenutzereinstellungenStammdatenApp : BindableBase
    {
        private drateTro.Global.MyZugriffsrechte _zugriffsrechte;
        private DataBridalorBenutzereinstellungenStammdatenApp _aktStammdatenAppEinstellungen;
        /// <summary>
        /// Holds the last SelectAll result between BeginRefresh and EndRefresh. EndRefresh reads
        /// whatever is stored here, so calling it before any BeginRefresh hands null on to the
        /// table and the settings.
        /// </summary>
        private LohnResult _result;
        /// <summary>
        /// Writable until EndRefresh has checked the permission.
        /// </summary>
        private bool _isReadWrite = true;

        //---------------------------------------------------------------------------------------------
        public ModelLohnEinstellungenBenutzereinstellungenStammdatenApp()
        {
            // AktEinstellungen is created once here and later filled through CopyFrom instead of
            // being replaced; the property raises no change notification, so keeping the same
            // instance is what lets the page see new values.
            _zugriffsrechte = new Global.MyZugriffsrechte();
            AktStammdatenAppEinstellungen = new DataBridalorBenutzereinstellungenStammdatenApp();
            AktEinstellungen = new DataExtrasEinstellungenLohnMandant();
            TableStammdatenAppEinstellungen = new RadObservableCollection<DataBridalorBenutzereinstellungenStammdatenApp>();
        }

        //---------------------------------------------------------------------------------------------
        public void BeginRefresh(MyPageBackgroundWorker.eAction action)
        {
            if (action == MyPageBackgroundWorker.eAction.RefreshChildPage)
            {
                LohnRequest req = new LohnRequest();
                // Only the fetch and the permission setup happen here; the bound collection
                // changes in EndRefresh.
                _result = WebApiLohn.Execute(LohnRequestXamarin.eCommand.SelectAllBenutzereinstellungenStammdatenApp, req);

                _zugriffsrechte.Init(_result);
            }
        }

        //---------------------------------------------------------------------------------------------
        public void EndRefresh(MyPageBackgroundWorker.eAction action)
        {
            if (action == MyPageBackgroundWorker.eAction.RefreshChildPage)
            {
                TableStammdatenAppEinstellungen.Replace(_result?.BridalorBenutzereinstellungenStammdatenApp);
                // The mandant settings go into the existing AktEinstellungen instance rather than
                // a new object.
                AktEinstellungen.CopyFrom(_result?.ExtrasEinstellungenLohnMandant);

                // The permission key is checked against the rights that Init took from the same
                // result in BeginRefresh.
                IsReadWrite = _zugriffsrechte.IsAccess("Lohn#Einstellungen#Benutzereinstellungen#StammdatenApp#Schreiben");

                this.CheckButtons();
            }
        }

        //---------------------------------------------------------------------------------------------
        public DataBridalorBenutzereinstellungenStammdatenApp NewEinstellungen()
        {
            LohnRequest req = new LohnRequest();
            req.BridalorBenutzereinstellungenStammdatenApp = new DataBridalorBenutzereinstellungenStammdatenApp();
            // Only the session's mandant group is set. The rest comes back from the server, and
            // null is returned if the result holds no row.
            req.BridalorBenutzereinstellungenStammdatenApp.FkBridalorMandantGruppeLfdNr = MySession.AktMandant.BridalorMandantGruppeLfdNr;
            LohnResult result = WebApiLohn.Execute(LohnRequestXamarin.eCommand.InsertBenutzereinstellungenStammdatenApp, req);
            if (result?.BridalorBenutzereinstellungenStammdatenApp == null || result.BridalorBenutzereinstellungenStammdatenApp.Count < 1)
            {
                return null;
            }

            // The first returned row is added to the table and returned without becoming
            // AktStammdatenAppEinstellungen.
            DataBridalorBenutzereinstellungenStammdatenApp akt = result.BridalorBenutzereinstellungenStammdatenApp.FirstOrDefault() ?? new DataBridalorBenutzereinstellungenStammdatenApp();
            TableStammdatenAppEinstellungen.Add(akt);
            return akt;
        }

        //---------------------------------------------------------------------------------------------
        public void Save(DataBridalorBenutzereinstellungenStammdatenApp einstellungen)
        {
            // A null record or one with an LfdNr below 1 is never sent.
            if (einstellungen == null || einstellungen.BridalorBenutzereinstellungenStammdatenAppLfdNr < 1)
            {
                return;
            }

            // Datenbank
            LohnRequest req = new LohnRequest();
            req.BridalorBenutzereinstellungenStammdatenApp = einstellungen;
            WebApiLohn.Execute(LohnRequestXamarin.eCommand.UpdateBenutzereinstellungenStammdatenApp, req);
        }

        //---------------------------------------------------------------------------------------------
        public void SaveAktEinstellungen(DataBridalorBenutzereinstellungenStammdatenApp einstellungen)
        {
            Save(einstellungen);
        }

        //---------------------------------------------------------------------------------------------
        public void Remove(DataBridalorBenutzereinstellungenStammdatenApp einstellungen)
        {
            if (einstellungen == null)
            {
                return;
            }

            // Deletion needs the user's confirmation; the table row is removed right after the
            // server call, whose result is not read.
            if (!MyRadWindow.Confirm("GlobalHeader-DatensatzLoeschen", false, null))
            {
                return;
            }

            // Datenbank
            LohnRequest req = new LohnRequest();
            req.BridalorBenutzereinstellungenStammdatenApp = einstellungen;
            WebApiLohn.Execute(LohnRequestXamarin.eCommand.RemoveBenutzereinstellungenStammdatenApp, req);

            TableStammdatenAppEinstellungen.Remove(einstellungen);
        }

        //---------------------------------------------------------------------------------------------
        public void CheckButtons()
        {
        }

        //---------------------------------------------------------------------------------------------
        public void OnPageExit()
        {
            // Saves the current record on leaving the page; Save drops it when its LfdNr is below
            // 1.
            SaveAktEinstellungen(this.AktStammdatenAppEinstellungen);
        }

        /******************************************************************************************/
        #region *** Property - Members ***
        /******************************************************************************************/

        //---------------------------------------------------------------------------------------------
        public DataBridalorBenutzereinstellungenStammdatenApp AktStammdatenAppEinstellungen
        {
            get { return _aktStammdatenAppEinstellungen; }
            set
            {
                // IsGroupBoxEnabled and AktStammdatenAppEinstellungenBezeichnung derive from this
                // record, so their names go to SetPropertyEx with the value.
                SetPropertyEx(ref _aktStammdatenAppEinstellungen, value, nameof(IsGroupBoxEnabled), nameof(AktStammdatenAppEinstellungenBezeichnung));
            }
        }

        public DataExtrasEinstellungenLohnMandant AktEinstellungen { get; set; }

        //---------------------------------------------------------------------------------------------
        public bool IsReadWrite
        {
            get { return _isReadWrite; }
            set
            {
                // IsWriteAccess and IsReadOnlySelect both read _isReadWrite and are named here so
                // they follow any change.
                SetPropertyEx(ref _isReadWrite, value, nameof(IsWriteAccess), nameof(IsReadOnlySelect));
            }
        }

        //---------------------------------------------------------------------------------------------
        public bool IsWriteAccess
        {
            get { return _isReadWrite; }
        }

        //---------------------------------------------------------------------------------------------
        public bool IsReadOnlySelect
        {
            get { return !_isReadWrite; }
        }

        /// <summary>
        /// A null record makes the lifted comparison false, so the group box is enabled only for an
        /// LfdNr of 1 or more; an LfdNr of 0 gives false.
        /// </summary>
        public bool IsGroupBoxEnabled { get { return AktStammdatenAppEinstellungen?.BridalorBenutzereinstellungenStammdatenAppLfdNr > 0 ? true : false; } }

        public string AktStammdatenAppEinstellungenBezeichnung { get { return AktStammdatenAppEinstellungen?.BezeichnungGlobal; } }

        public RadObservableCollection<DataBridalorBenutzereinstellungenStammdatenApp> TableStammdatenAppEinstellungen { get; set; }

        public PageLohnEinstellungenBenutzereinstellungenStammdatenApp Parent { get; set; }

        #endregion *** Property - Members ***
    }
}
