/*
 * Edits DATEV message groups and which synced DATEV messages belong to each group. A list refresh
 * (RefreshChildPage) loads the groups, all DATEV messages and the access rights. A detail refresh
 * (RefreshDetails) loads the group held in AktMeldungsgruppe with its assignments and splits the
 * DATEV messages into an assigned list and an unassigned list. Selecting and unselecting a message
 * moves it between those lists first and then sends the insert or delete, while creating and
 * deleting a group call the server before the list changes. CheckButtons turns the rights and the
 * current group into the Is* flags.
 */
using drateTro.Global;
using drateTro.GlobalPages;
using drateTro.LohnEinstellungenPages.Qualitaetssicherung;
using drateTro.Session;
using drateTro.TelerikExtensions;
using drateTro.WebApi;
using privoRo.Global;
using privoRo.Lohn;
using privoRo.Lohn.Qualitaetssicherung;
using System.Linq;
using Telerik.Windows.Data;

namespace drateTro.LohnEinstellungenModel.Qualitaetssicherung
{
    public class ModelLohnEinstellungenQsStammDatevMeldungen : BindableBase
    {
        /// <summary>
        /// Access rights, loaded only on the list refresh and read by CheckButtons.
        /// </summary>
        private MyZugriffsrechte _zugriffsrechte;
        private LohnResult _result;
        private bool _isWriteAccess;
        private bool _isKanzleistandard;
        /// <summary>
        /// Sent as QueryParamBool1 with every request; it also decides the client group key given
        /// to new records.
        /// </summary>
        private bool _isKanzleistandardSelected;

        public DataQsStammDatevMeldungsgruppe AktMeldungsgruppe { get; set; }
        public RadObservableCollection<DataQsStammDatevMeldungsgruppe> TableMeldungsgruppen { get; set; }
        public RadObservableCollection<DataQsStammDatevMeldungsgruppeMeldung> TableMeldungsgruppeMeldungen { get; set; }
        public RadObservableCollection<DataQsStammDatevSyncMeldung> TableMeldungenDatev { get; set; }
        public RadObservableCollection<DataQsStammDatevSyncMeldung> TableMeldungenNichtZugeordnet { get; set; }
        public RadObservableCollection<DataQsStammDatevSyncMeldung> TableMeldungenZugeordnet { get; set; }

        public ModelLohnEinstellungenQsStammDatevMeldungen()
        {
            _zugriffsrechte = new MyZugriffsrechte();

            _result = null;
            // The code here only clears this object or copies into it and never replaces it, so
            // the Is* properties read it without a null check.
            AktMeldungsgruppe = new DataQsStammDatevMeldungsgruppe();
            TableMeldungsgruppen = new RadObservableCollection<DataQsStammDatevMeldungsgruppe>();
            TableMeldungsgruppeMeldungen = new RadObservableCollection<DataQsStammDatevMeldungsgruppeMeldung>();
            TableMeldungenDatev = new RadObservableCollection<DataQsStammDatevSyncMeldung>();
            TableMeldungenNichtZugeordnet = new RadObservableCollection<DataQsStammDatevSyncMeldung>();
            TableMeldungenZugeordnet = new RadObservableCollection<DataQsStammDatevSyncMeldung>();

            IsKanzleistandardSelected = false;
        }

        public void BeginRefresh(MyPageBackgroundWorker.eAction action)
        {
            _result = null;

            if (action == MyPageBackgroundWorker.eAction.RefreshChildPage)
            {
                LohnRequest req = new LohnRequest();
                req.QueryParamBool1 = IsKanzleistandardSelected;

                _result = WebApiLohn.Execute(LohnRequestXamarin.eCommand.SelectAllQsStammDatevMeldungsgruppen, req);
                // Rights are refreshed only with the list; a detail refresh keeps the rights it
                // had before.
                _zugriffsrechte.Init(_result);
            }
            
            if (action == MyPageBackgroundWorker.eAction.RefreshDetails)
            {
                LohnRequest req = new LohnRequest();
                req.QueryParamBool1 = IsKanzleistandardSelected;
                // The request carries the current group object, so that object must be set before
                // a detail refresh.
                req.QsStammDatevMeldungsgruppe = AktMeldungsgruppe;
                _result = WebApiLohn.Execute(LohnRequestXamarin.eCommand.SelectQsStammDatevMeldungsgruppe, req);                
            }
        }

        public void EndRefresh(MyPageBackgroundWorker.eAction action)
        {
            if (action == MyPageBackgroundWorker.eAction.RefreshChildPage)
            {
                TableMeldungsgruppen.Replace(_result?.QsStammDatevMeldungsgruppe);
                TableMeldungenDatev.Replace(_result?.QsStammDatevSyncMeldung);
                // A full refresh drops the selection and its assignments; CheckButtons then
                // re-evaluates the Is* properties against the cleared group.
                TableMeldungsgruppeMeldungen.Clear();
                AktMeldungsgruppe.Clear();
                CheckButtons();
            }
            
            if (action == MyPageBackgroundWorker.eAction.RefreshDetails)
            {
                // Copying into the existing object keeps every reference to AktMeldungsgruppe
                // pointing at the refreshed data.
                AktMeldungsgruppe.CopyFrom(_result?.QsStammDatevMeldungsgruppe, true);
                TableMeldungsgruppeMeldungen.Replace(_result?.QsStammDatevMeldungsgruppeMeldung);
                // The split uses the DATEV messages left by the last list refresh.
                RefreshDatevMeldungenZuordnung();
                CheckButtons();

            }
        }

        private void RefreshDatevMeldungenZuordnung()
        {
            TableMeldungenNichtZugeordnet.Clear();
            TableMeldungenZugeordnet.Clear();

            if (TableMeldungenDatev == null)
            {
                return;
            }

            // The HashSet collapses duplicates and makes each lookup constant time. With
            // assignments for DATEV messages 3 and 5 and messages 3, 4 and 5 available, 3 and 5 go
            // to the assigned list and 4 to the unassigned list.
            var zugeordneteIds = TableMeldungsgruppeMeldungen
                .Select(m => m.FkQsStammDatevSyncMeldungLfdNr)
                .ToHashSet();

            foreach (var datevMeldung in TableMeldungenDatev)
            {
                if (zugeordneteIds.Contains(datevMeldung.QsStammDatevSyncMeldungLfdNr))
                {
                    TableMeldungenZugeordnet.Add(datevMeldung);
                }
                else
                {
                    TableMeldungenNichtZugeordnet.Add(datevMeldung);
                }
            }
        }

        public void SelectDatevMeldung(DataQsStammDatevSyncMeldung meldung)
        {
            // A group key below 1 means no saved group is selected, so there is nothing to assign
            // the message to.
            if (meldung == null || AktMeldungsgruppe.QsStammDatevMeldungsgruppeLfdNr < 1)
            {
                return;
            }

            // The new assignment is built locally and sent as is; the server reply is not read, so
            // the local copy keeps only the values set here.
            var neueMeldungsgruppeMeldung = new DataQsStammDatevMeldungsgruppeMeldung
            {
                FkQsStammDatevMeldungsgruppeLfdNr = AktMeldungsgruppe.QsStammDatevMeldungsgruppeLfdNr,
                FkQsStammDatevSyncMeldungLfdNr = meldung.QsStammDatevSyncMeldungLfdNr,
                IsBeideHinweistexteAusgeben = false,
                FkBridalorMandantGruppeLfdNr = IsKanzleistandardSelected ? 0 : MySession.AktMandant.BridalorMandantGruppeLfdNr,
                Hinweistext = ""
            };

            // The local lists change before the server call, so the lists show the change even
            // before the insert is sent.
            TableMeldungsgruppeMeldungen.Add(neueMeldungsgruppeMeldung);

            TableMeldungenNichtZugeordnet.Remove(meldung);
            TableMeldungenZugeordnet.Add(meldung);

            LohnRequest req = new LohnRequest();
            req.QsStammDatevMeldungsgruppeMeldung = neueMeldungsgruppeMeldung;
            req.QueryParamBool1 = IsKanzleistandardSelected;
            WebApiLohn.Execute(LohnRequestXamarin.eCommand.InsertQsStammDatevMeldungsgruppeMeldung, req);
        }

        public void UnselectDatevMeldung(DataQsStammDatevSyncMeldung meldung)
        {
            if (meldung == null)
            {
                return;
            }

            // Only the first assignment for this DATEV message is removed locally and sent for
            // deletion.
            var meldungZuLoeschen = TableMeldungsgruppeMeldungen
                .Where(m => m.FkQsStammDatevSyncMeldungLfdNr == meldung.QsStammDatevSyncMeldungLfdNr)
                .FirstOrDefault();

            if (meldungZuLoeschen != null)
            {
                TableMeldungsgruppeMeldungen.Remove(meldungZuLoeschen);
            }

            TableMeldungenZugeordnet.Remove(meldung);
            TableMeldungenNichtZugeordnet.Add(meldung);

            LohnRequest req = new LohnRequest();
            req.QsStammDatevMeldungsgruppeMeldung = meldungZuLoeschen;
            req.QueryParamBool1 = IsKanzleistandardSelected;
            WebApiLohn.Execute(LohnRequestXamarin.eCommand.RemoveQsStammDatevMeldungsgruppeMeldung, req);
        }

        public DataQsStammDatevMeldungsgruppe NewMeldungsgruppe()
        {
            LohnRequest req = new LohnRequest();
            req.QsStammDatevMeldungsgruppe = new DataQsStammDatevMeldungsgruppe();
            // Bei IsKanzleistandardSelected wird die MandantgruppeLfdNr auf 0 gesetzt (alle Mandanten),
            // sonst auf die des aktuellen Mandanten
            req.QsStammDatevMeldungsgruppe.FkBridalorMandantGruppeLfdNr = IsKanzleistandardSelected ? 0 : MySession.AktMandant.BridalorMandantGruppeLfdNr;
            req.QueryParamBool1 = IsKanzleistandardSelected;

            LohnResult result = WebApiLohn.Execute(LohnRequestXamarin.eCommand.InsertQsStammDatevMeldungsgruppe, req);
            // The first group of the reply is added to the list and returned; a null or empty
            // reply returns null and leaves the list unchanged.
            if (result?.QsStammDatevMeldungsgruppe != null && result.QsStammDatevMeldungsgruppe.Count >= 1)
            {
                var meldungsgruppe = result.QsStammDatevMeldungsgruppe.FirstOrDefault() ?? new DataQsStammDatevMeldungsgruppe();
                TableMeldungsgruppen.Add(meldungsgruppe);
                return meldungsgruppe;
            }

            return null;
        }

        public void SaveMeldungsgruppe(DataQsStammDatevMeldungsgruppe meldungsgruppe)
        {
            // Groups without a positive key are skipped.
            if (meldungsgruppe == null || meldungsgruppe.QsStammDatevMeldungsgruppeLfdNr < 1)
            {
                return;
            }

            LohnRequest req = new LohnRequest();
            req.QsStammDatevMeldungsgruppe = meldungsgruppe;
            req.QueryParamBool1 = IsKanzleistandardSelected;
            WebApiLohn.Execute(LohnRequestXamarin.eCommand.UpdateQsStammDatevMeldungsgruppe, req);
        }

        public void SaveAktMeldungsgruppe()
        {
            // Sends the same update as SaveMeldungsgruppe, but for the current group; it also runs
            // on page exit.
            if (AktMeldungsgruppe.QsStammDatevMeldungsgruppeLfdNr < 1)
            {
                return;
            }

            LohnRequest req = new LohnRequest();
            req.QsStammDatevMeldungsgruppe = AktMeldungsgruppe;
            req.QueryParamBool1 = IsKanzleistandardSelected;
            WebApiLohn.Execute(LohnRequestXamarin.eCommand.UpdateQsStammDatevMeldungsgruppe, req);
        }

        public void Remove(DataQsStammDatevMeldungsgruppe meldungsgruppe)
        {
            // Nothing happens unless the user confirms the deletion.
            if (meldungsgruppe == null || MyRadWindow.Confirm("GlobalHeader-QsMeldungsgruppeLoeschen", false) == false)
            {
                return;
            }

            LohnRequest req = new LohnRequest();
            req.QsStammDatevMeldungsgruppe = meldungsgruppe;
            req.QueryParamBool1 = IsKanzleistandardSelected;
            WebApiLohn.Execute(LohnRequestXamarin.eCommand.RemoveQsStammDatevMeldungsgruppe, req);

            // The list entry is looked up by key, not by reference, because the object passed in
            // can be a different instance with the same key, such as AktMeldungsgruppe.
            var meldungsgruppeInList = TableMeldungsgruppen.FirstOrDefault(a => a.QsStammDatevMeldungsgruppeLfdNr == meldungsgruppe.QsStammDatevMeldungsgruppeLfdNr);
            TableMeldungsgruppen.Remove(meldungsgruppeInList);
        }

        public void OnPageExit()
        {
            // Edits to the current group are written when leaving the page; a group without a
            // positive key is skipped.
            SaveAktMeldungsgruppe();            
        }

        public void CheckButtons()
        {
            // Comparing with true turns missing rights into no access.
            _isWriteAccess = _zugriffsrechte?.IsAccess("Lohn#Einstellungen#Qualitaetssicherung#DatevMeldungen#Schreiben") == true;
            _isKanzleistandard = _zugriffsrechte?.IsAccess("Lohn#Einstellungen#Qualitaetssicherung#DatevMeldungen#Kanzleistandard") == true;
            
            // The Is* properties below are computed, so the view sees their new values only
            // through these notifications.
            OnPropertyChanged("IsReadWrite");
            OnPropertyChanged("IsReadOnly");
            OnPropertyChanged("IsEnabled");
            OnPropertyChanged("IsWriteAccess");
            OnPropertyChanged("IsReadOnlySelect");
            OnPropertyChanged("IsKanzleistandard");
        }

        /// <summary>
        /// With write access and group key 0, IsReadOnly is true and IsReadWrite false; with key 4
        /// the two values swap.
        /// </summary>
        public bool IsReadOnly => _isWriteAccess == false || AktMeldungsgruppe.QsStammDatevMeldungsgruppeLfdNr == 0;
        public bool IsReadWrite => _isWriteAccess == true && AktMeldungsgruppe.QsStammDatevMeldungsgruppeLfdNr > 0;
        public bool IsWriteAccess => _isWriteAccess;
        public bool IsReadOnlySelect => _isWriteAccess == false;
        public bool IsEnabled => AktMeldungsgruppe.QsStammDatevMeldungsgruppeLfdNr > 0;
        public bool IsKanzleistandard => _isKanzleistandard;
        
        /// <summary>
        /// Every server call in this class reads this value when it builds its request, so a change
        /// takes effect with the next request.
        /// </summary>
        public bool IsKanzleistandardSelected
        {
            get { return _isKanzleistandardSelected; }
            set { SetProperty(ref _isKanzleistandardSelected, value); }
        }

        public PageLohnEinstellungenQsStammDatevMeldungen Parent { get; set; }

    }
}
