/*
 * Backs the settings page for Ausfallschlüssel groups and their keys, reading and writing
 * everything through WebApiLohn. Loading happens in two stages. BeginRefresh fetches a response
 * into _result, and EndRefresh with the same action copies it into the bound collections and Akt*
 * objects. The RefreshChildPage stage loads the groups, the Fehlzeitenarten and the access rights,
 * then asks the Parent page for a RefreshDetails. That stage loads the keys, LuG Lohnarten and
 * palettes of the current group. User actions each send one request, then either patch the local
 * collections or trigger another refresh. The remote table, filled only by its callback, decides
 * IsSchluesselExtern.
 */
using drateTro.Global;
using drateTro.GlobalPages;
using drateTro.LohnEinstellungenPages;
using drateTro.LohnEinstellungenPages.Fehlzeiten;
using drateTro.Session;
using drateTro.TelerikExtensions;
using drateTro.WebApi;
using privoRo.Global;
using privoRo.Lohn;
using privoRo.Lohn.Fehlzeiten;
using privoRo.Lohn.ZeiterfassungGateway;
using Telerik.Windows.Controls;
using Telerik.Windows.Data;
using System.Linq;

namespace drateTro.LohnEinstellungenModel.Fehlzeiten
{
    /// <summary>
    /// View model for the page held in Parent. The Is... flags raise change notifications through
    /// SetProperty, while the Akt* and Table* properties are plain auto-properties.
    /// </summary>
    public class ModelLohnEinstellungenFehlzeitenAusfallschluessel : BindableBase
    {
        #region private

        // die Zugriffsrechte
        private MyZugriffsrechte _zugriffsrechte;

        // Gibt an, ob die Eingabefelder aktiviert sind
        private bool _isEnabled = false;

        // sind Schreibrechte vorhanden?
        private bool _isReadWrite = false;

        // die angelegten Schlüssel sind von extern
        private bool _isSchluesselExtern = false;

        // Neue Gruppe darf angelegt werden
        private bool _isNeueGruppeErlaubt = false;

        /// <summary>
        /// Shared between BeginRefresh and EndRefresh, so each EndRefresh must follow the
        /// BeginRefresh with the same action; otherwise it would apply the wrong response.
        /// </summary>
        private LohnResult _result;

        /// <summary>
        /// Created lazily by the CommandCopyAusfallschluesselFrom getter, so repeated reads return
        /// the same command.
        /// </summary>
        private DelegateCommand _commandCopyAusfallschluesselFrom;

        #endregion

        /// <summary>
        /// Konstruktor
        /// </summary>
        public ModelLohnEinstellungenFehlzeitenAusfallschluessel()
        {
            // Filled from the group response in BeginRefresh; EndRefresh reads the write right
            // from it, so until a RefreshChildPage has run, IsAccess is asked of an empty object.
            _zugriffsrechte = new MyZugriffsrechte();
            _result = null;

            // The Akt* objects are created once and afterwards only refilled with CopyFrom or
            // Clear. Their properties raise no change notification, so bindings only see changes
            // made inside these same instances.
            AktGruppe = new DataFehlzeitenStammAusfallschluesselgruppe();
            AktFehlzeitenart = new DataFehlzeitenStammFehlzeitenart();
            AktLohnart = new DataLohnLuGLohnart();
            AktLohnartGehalt = new DataLohnLuGLohnart();
            AktAusfallschluesselArzt = new DataFehlzeitenStammAusfallschluessel();
            AktAusfallschluesselKrankenhaus = new DataFehlzeitenStammAusfallschluessel();
            AktAusfallschluesselArbeitsunfall = new DataFehlzeitenStammAusfallschluessel();
            AktAusfallschluesselSonstigerUnfall = new DataFehlzeitenStammAusfallschluessel();

            // The tables are likewise created once and refilled with Replace, so the collection
            // instances bound by the page stay the same.
            TableAusfallschluesselgruppe = new RadObservableCollection<DataFehlzeitenStammAusfallschluesselgruppe>();
            TableAusfallschluessel = new RadObservableCollection<DataFehlzeitenStammAusfallschluessel>();
            TableFehlzeitenart = new RadObservableCollection<DataFehlzeitenStammFehlzeitenart>();
            TableLugLohnarten = new RadObservableCollection<DataLohnLuGLohnart>();
            TableFarbePalette = new RadObservableCollection<DataBridalorFarbePalette>();
            TableFarbePaletteMehrfach = new RadObservableCollection<DataBridalorFarbePalette>();
            TableFehlzeitenstammRemote = new RadObservableCollection<DataZeiterfassungFehlzeitenStammRemote>();

            // Everything starts read-only and disabled until the first RefreshChildPage has loaded
            // the access rights and a selection exists.
            IsReadWrite = false;
            IsEnabled = false;
            IsSchluesselExtern = false;
            IsNeueGruppeErlaubt = false;
        }

        #region public methodes

        /// <summary>
        /// startet das Laden
        /// </summary>
        public void BeginRefresh(MyPageBackgroundWorker.eAction action)
        {
            // Cleared first, so an action matching neither branch leaves no stale response for
            // EndRefresh.
            _result = null;

            // Group stage: one request returns the group list and also the Fehlzeitenarten, both
            // of which EndRefresh takes from this same result.
            if (action == MyPageBackgroundWorker.eAction.RefreshChildPage)
            {
                LohnRequest request = new LohnRequest();
                _result = WebApiLohn.Execute(LohnRequestXamarin.eCommand.SelectAllFehlzeitenStammAusfallschluesselgruppen, request);

                // Must run here, before EndRefresh reads the write right from the access rights.
                _zugriffsrechte.Init(_result);
            }

            // Detail stage: loads the keys of the group currently in AktGruppe. AktGruppe
            // therefore has to be filled first, by the group stage or by Select.
            if (action == MyPageBackgroundWorker.eAction.RefreshDetails)
            {
                LohnRequest request = new LohnRequest();
                // The group's LfdNr is the query key; while AktGruppe is still the empty object
                // from the constructor, its default value is sent.
                request.QueryParamKey1 = AktGruppe.FehlzeitenStammAusfallschluesselgruppeLfdNr;

                _result = WebApiLohn.Execute(LohnRequestXamarin.eCommand.SelectAllFehlzeitenStammAusfallschluessel, request);
            }
        }

        /// <summary>
        /// beendet das laden
        /// </summary>
        public void EndRefresh(MyPageBackgroundWorker.eAction action)
        {
            // Applying the group stage clears the Fehlzeitenart and Lohnart details, because they
            // belong to a key of the old selection.
            if (action == MyPageBackgroundWorker.eAction.RefreshChildPage)
            {
                AktFehlzeitenart.Clear();
                AktLohnart.Clear();
                AktLohnartGehalt.Clear();
                IsEnabled = false;

                TableAusfallschluesselgruppe.Replace(_result?.FehlzeitenStammAusfallschluesselgruppe);
                TableFehlzeitenart.Replace(_result?.FehlzeitenStammFehlzeitenart);

                // Write access comes from this one right; without it IsReadOnly becomes true and
                // Save for groups does nothing.
                IsReadWrite = _zugriffsrechte.IsAccess("Lohn#Einstellungen#Fehlzeiten#Ausfallschlüssel#Schreiben");

                // Must follow both the table replacement and IsReadWrite, since it reads both.
                CheckNeueGruppeErlaubt();

                // AktGruppe is filled from the group list of the response. The details refresh
                // requested next then loads that group's keys, chaining the second stage onto the
                // first.
                AktGruppe.CopyFrom(_result?.FehlzeitenStammAusfallschluesselgruppe);
                Parent.ParentPage.RefreshData(MyPageBackgroundWorker.eAction.RefreshDetails);
            }

            if (action == MyPageBackgroundWorker.eAction.RefreshDetails)
            {
                // All key-related selections are cleared before being resolved again, so slots
                // whose key no longer exists end up empty instead of stale.
                AktFehlzeitenart.Clear();
                AktLohnart.Clear();
                AktLohnartGehalt.Clear();
                AktAusfallschluesselArzt.Clear();
                AktAusfallschluesselKrankenhaus.Clear();
                AktAusfallschluesselArbeitsunfall.Clear();
                AktAusfallschluesselSonstigerUnfall.Clear();
                IsEnabled = false;
                // Depends on the remote table, which only CallbackRefreshFehlzeitenStammRemote
                // fills; this refresh just re-reads whatever the callback last delivered.
                IsSchluesselExtern = TableFehlzeitenstammRemote.Count() > 0;

                TableAusfallschluessel.Replace(_result?.FehlzeitenStammAusfallschluessel);
                TableLugLohnarten.Replace(_result?.LohnLugLohnart);
                TableFarbePalette.Replace(_result?.BridalorFarbePalette);
                // Derived from the palette replaced on the line above, so this order is required;
                // only entries with IsMehrfachpalette set are kept.
                TableFarbePaletteMehrfach.Replace(TableFarbePalette.Where(a => a.IsMehrfachpalette));

                // Resolves the group's four foreign keys into key objects. Example: if the group's
                // Arzt LfdNr is 7 and a key with LfdNr 7 is in the table, that key is copied into
                // AktAusfallschluesselArzt. With no match the slot stays cleared.
                foreach (DataFehlzeitenStammAusfallschluessel item in TableAusfallschluessel)
                {
                    // The four checks are independent, so one key can fill several slots when the
                    // group points to it more than once; with duplicate LfdNr values the later
                    // item is the one left copied.
                    if (item.FehlzeitenStammAusfallschluesselLfdNr == AktGruppe.FkFehlzeitenStammAusfallschluesselEauArztLfdNr)
                    {
                        AktAusfallschluesselArzt.CopyFrom(item);
                    }

                    if (item.FehlzeitenStammAusfallschluesselLfdNr == AktGruppe.FkFehlzeitenStammAusfallschluesselEauKrankenhausLfdNr)
                    {
                        AktAusfallschluesselKrankenhaus.CopyFrom(item);
                    }

                    if (item.FehlzeitenStammAusfallschluesselLfdNr == AktGruppe.FkFehlzeitenStammAusfallschluesselEauArbeitsunfallLfdNr)
                    {
                        AktAusfallschluesselArbeitsunfall.CopyFrom(item);
                    }

                    if (item.FehlzeitenStammAusfallschluesselLfdNr == AktGruppe.FkFehlzeitenStammAusfallschluesselEauSonstigerUnfallLfdNr)
                    {
                        AktAusfallschluesselSonstigerUnfall.CopyFrom(item);
                    }
                }

                // Runs last, so the input fields follow the grid selection after the tables
                // changed.
                CheckButtons();
            }
        }

        private void FillGrid()
        {
        }

        /// <summary>
        /// Einen neues Element erzeugen
        /// </summary>
        public DataFehlzeitenStammAusfallschluesselgruppe NewAusfallschluesselgruppe()
        {
            // Returns null without any request when creation is not allowed; callers must handle
            // null.
            if (!IsNeueGruppeErlaubt)
            {
                return null;
            }

            LohnRequest request = new LohnRequest();
            request.FehlzeitenStammAusfallschluesselgruppe = new DataFehlzeitenStammAusfallschluesselgruppe();
            // The new group is tied to the Mandant group of the current session.
            request.FehlzeitenStammAusfallschluesselgruppe.FkBridalorMandantGruppeLfdNr = MySession.AktMandant.BridalorMandantGruppeLfdNr;

            LohnResult result = WebApiLohn.Execute(LohnRequestXamarin.eCommand.InsertFehlzeitenStammAusfallschluesselgruppe, request);

            // A missing response or an empty list means nothing was created, and null is returned.
            if (result?.FehlzeitenStammAusfallschluesselgruppe == null || result.FehlzeitenStammAusfallschluesselgruppe.Count < 1)
            {
                return null;
            }

            // The first element of the insert response is taken as the created group and added
            // locally without a refresh.
            DataFehlzeitenStammAusfallschluesselgruppe item = result.FehlzeitenStammAusfallschluesselgruppe[0];
            TableAusfallschluesselgruppe.Add(item);

            // Example: with write rights and 0 groups the flag was true; after this add Count is
            // 1, so it turns false.
            CheckNeueGruppeErlaubt();

            return item;
        }

        /// <summary>
        /// Prüft, ob das Anlegen einer neuen Gruppe erlaubt ist
        /// </summary>
        private void CheckNeueGruppeErlaubt()
        {
            // Permits a new group only with write rights and while no group exists: IsReadWrite
            // true and 0 groups gives true, while 1 or more groups or read-only gives false.
            IsNeueGruppeErlaubt = IsReadWrite && TableAusfallschluesselgruppe.Count < 1;
        }

        /// <summary>
        /// Wählt eine Ausfallschlüsselgruppe aus
        /// </summary>
        public void Select(DataFehlzeitenStammAusfallschluesselgruppe ausfallschluesselgruppe)
        {
            // The server copy of the chosen group is fetched and copied into AktGruppe, then the
            // detail stage loads its keys.
            LohnRequest request = new LohnRequest();
            request.FehlzeitenStammAusfallschluesselgruppe = ausfallschluesselgruppe;

            LohnResult result = WebApiLohn.Execute(LohnRequestXamarin.eCommand.SelectFehlzeitenStammAusfallschluesselgruppe, request);

            AktGruppe.CopyFrom(result.FehlzeitenStammAusfallschluesselgruppe);
            Parent.ParentPage.RefreshData(MyPageBackgroundWorker.eAction.RefreshDetails);
        }

        /// <summary>
        /// Ausfallschlüssel auswählen
        /// </summary>
        public void AuswahlSchluessel(string tag)
        {
            // Tags "1" to "4" pick the Arzt, Krankenhaus, Arbeitsunfall or sonstiger Unfall slot;
            // a null tag does nothing and opens no dialog.
            if (tag == null)
            {
                return;
            }

            // The dialog offers only the keys currently loaded for the selected group.
            DlgAusfallschluesselAuswaehlen dlg = new DlgAusfallschluesselAuswaehlen(TableAusfallschluessel);
            dlg.ShowDialog();

            // No choice in the dialog means no change and no request.
            if (dlg.Auswahl == null)
            {
                return;
            }

            // Each case sets the group's foreign key and copies the chosen key into the matching
            // display slot. Any other tag changes nothing, but the update below is still sent.
            switch (tag)
            {
                case "1":
                    AktGruppe.FkFehlzeitenStammAusfallschluesselEauArztLfdNr = dlg.Auswahl.FehlzeitenStammAusfallschluesselLfdNr;
                    AktAusfallschluesselArzt.CopyFrom(dlg.Auswahl);
                    break;

                case "2":
                    AktGruppe.FkFehlzeitenStammAusfallschluesselEauKrankenhausLfdNr = dlg.Auswahl.FehlzeitenStammAusfallschluesselLfdNr;
                    AktAusfallschluesselKrankenhaus.CopyFrom(dlg.Auswahl);
                    break;

                case "3":
                    AktGruppe.FkFehlzeitenStammAusfallschluesselEauArbeitsunfallLfdNr = dlg.Auswahl.FehlzeitenStammAusfallschluesselLfdNr;
                    AktAusfallschluesselArbeitsunfall.CopyFrom(dlg.Auswahl);
                    break;

                case "4":
                    AktGruppe.FkFehlzeitenStammAusfallschluesselEauSonstigerUnfallLfdNr = dlg.Auswahl.FehlzeitenStammAusfallschluesselLfdNr;
                    AktAusfallschluesselSonstigerUnfall.CopyFrom(dlg.Auswahl);
                    break;
            }

            // The whole AktGruppe is sent, so the new assignment is stored at once, together with
            // any other current values of the group.
            LohnRequest request = new LohnRequest();
            request.FehlzeitenStammAusfallschluesselgruppe = AktGruppe;
            WebApiLohn.Execute(LohnRequestXamarin.eCommand.UpdateFehlzeitenStammAusfallschluesselgruppe, request);
        }

        /// <summary>
        /// speichert die Gruppe
        /// </summary>
        public void Save(DataFehlzeitenStammAusfallschluesselgruppe ausfallschluesselgruppe)
        {
            // Ignores null, not-yet-stored groups (LfdNr below 1) and users without write rights,
            // and sends nothing in those cases.
            if (ausfallschluesselgruppe == null || ausfallschluesselgruppe.FehlzeitenStammAusfallschluesselgruppeLfdNr < 1 || !IsReadWrite)
            {
                return;
            }

            LohnRequest request = new LohnRequest();
            request.FehlzeitenStammAusfallschluesselgruppe = ausfallschluesselgruppe;
            WebApiLohn.Execute(LohnRequestXamarin.eCommand.UpdateFehlzeitenStammAusfallschluesselgruppe, request);
        }

        /// <summary>
        /// Löscht eine Ausfallschluesselgruppe
        /// </summary>
        public void Remove(DataFehlzeitenStammAusfallschluesselgruppe ausfallschluessel)
        {
            // Nothing happens for null or when the user declines the confirmation.
            if (ausfallschluessel == null || !MyRadWindow.Confirm("GlobalHeader-AusfallschluesselgruppeLoeschen"))
            {
                return;
            }

            LohnRequest request = new LohnRequest();
            request.FehlzeitenStammAusfallschluesselgruppe = ausfallschluessel;
            WebApiLohn.Execute(LohnRequestXamarin.eCommand.RemoveFehlzeitenStammAusfallschluesselgruppe, request);

            // A full group reload follows, which chains the detail stage and recomputes
            // IsNeueGruppeErlaubt; after removing the only group, a new one may be created again.
            Parent.ParentPage.RefreshData(MyPageBackgroundWorker.eAction.RefreshChildPage);
        }

        #region

        /// <summary>
        /// neues Element anlegen
        /// </summary>
        public DataFehlzeitenStammAusfallschluessel NewAusfallschluessel()
        {
            // Keys can only be added to a stored current group (LfdNr 1 or higher).
            if (AktGruppe.FehlzeitenStammAusfallschluesselgruppeLfdNr < 1)
            {
                return null;
            }

            LohnRequest request = new LohnRequest();
            // The user's answer to the confirmation is passed as IsZuordnungAnlegen, so the
            // request is sent whichever way they answer.
            request.IsZuordnungAnlegen = MyRadWindow.Confirm("GlobalHeader-AusfallschluesselAllenMandantenZuordnen");
            request.FehlzeitenStammAusfallschluessel = new DataFehlzeitenStammAusfallschluessel();
            request.FehlzeitenStammAusfallschluessel.FkBridalorMandantGruppeLfdNr = MySession.AktMandant.BridalorMandantGruppeLfdNr;
            // The new key is tied to both the session's Mandant group and the current group.
            request.FehlzeitenStammAusfallschluessel.FkFehlzeitenStammAusfallschluesselGruppeLfdNr = AktGruppe.FehlzeitenStammAusfallschluesselgruppeLfdNr;

            LohnResult result = WebApiLohn.Execute(LohnRequestXamarin.eCommand.InsertFehlzeitenStammAusfallschluessel, request);

            // As with groups, a missing or empty response returns null and leaves the table
            // unchanged.
            if (result?.FehlzeitenStammAusfallschluessel == null || result.FehlzeitenStammAusfallschluessel.Count < 1)
            {
                return null;
            }

            // The first returned key is appended locally; no refresh is triggered.
            DataFehlzeitenStammAusfallschluessel item = result.FehlzeitenStammAusfallschluessel[0];
            TableAusfallschluessel.Add(item);

            return item;
        }

        /// <summary>
        /// wählt ein element aus
        /// </summary>
        public void Select(DataFehlzeitenStammAusfallschluessel ausfallschluessel)
        {
            // Loads the server copy of the selected key, then resolves its Fehlzeitenart and
            // Lohnarten against the loaded tables for display.
            LohnRequest request = new LohnRequest();
            request.FehlzeitenStammAusfallschluessel = ausfallschluessel;

            LohnResult result = WebApiLohn.Execute(LohnRequestXamarin.eCommand.SelectFehlzeitenStammAusfallschluessel, request);

            // A local copy used only for the lookups below; it is not stored in any property.
            DataFehlzeitenStammAusfallschluessel item = new DataFehlzeitenStammAusfallschluessel();
            item.CopyFrom(result.FehlzeitenStammAusfallschluessel);
            AktFehlzeitenart.Clear();

            // Fehlzeitenart holen
            foreach (DataFehlzeitenStammFehlzeitenart fzart in TableFehlzeitenart)
            {
                // Matched by LfdNr; with no match AktFehlzeitenart stays cleared.
                if (fzart.FehlzeitenStammFehlzeitenartLfdNr == item.FkFehlzeitenStammFehlzeitenartLfdNr)
                {
                    AktFehlzeitenart.CopyFrom(fzart);
                }
            }

            AktLohnart.Clear();
            AktLohnartGehalt.Clear();

            // Jetzt die Lohnarten holen
            foreach (DataLohnLuGLohnart lohnart in TableLugLohnarten)
            {
                // Both checks run for every Lohnart. Example: with Lohnart and LohnartGehalt both
                // 1000, the same entry fills AktLohnart and AktLohnartGehalt.
                if (lohnart.Nummer == item.Lohnart)
                {
                    AktLohnart.CopyFrom(lohnart);
                }

                if (lohnart.Nummer == item.LohnartGehalt)
                {
                    AktLohnartGehalt.CopyFrom(lohnart);
                }
            }

            FillGrid();

            // Input fields are enabled from the grid selection, not from whether the lookups found
            // anything.
            CheckButtons();
        }

        /// <summary>
        /// speichert den Ausfallschlüssel
        /// </summary>
        public void Save(DataFehlzeitenStammAusfallschluessel ausfallschluessel)
        {
            // Only null is rejected here; unlike the group Save, no write right or LfdNr is
            // checked.
            if (ausfallschluessel == null)
            {
                return;
            }

            LohnRequest request = new LohnRequest();
            request.FehlzeitenStammAusfallschluessel = ausfallschluessel;
            WebApiLohn.Execute(LohnRequestXamarin.eCommand.UpdateFehlzeitenStammAusfallschluessel, request);
        }

        #endregion

        /// <summary>
        /// Removes a key after confirmation, then reloads the current group's keys; that reload
        /// clears and re-resolves all detail slots.
        /// </summary>
        public void Remove(DataFehlzeitenStammAusfallschluessel ausfallschluessel)
        {
            if (ausfallschluessel == null || !MyRadWindow.Confirm("GlobalHeader-AusfallschluesselLoeschen"))
            {
                return;
            }

            LohnRequest request = new LohnRequest();
            request.FehlzeitenStammAusfallschluessel = ausfallschluessel;
            WebApiLohn.Execute(LohnRequestXamarin.eCommand.RemoveFehlzeitenStammAusfallschluessel, request);

            Parent.ParentPage.RefreshData(MyPageBackgroundWorker.eAction.RefreshDetails);
        }

        #endregion

        #region private methodes

        /// <summary>
        /// Kopiert einen Ausfallschlüssel aus dem/n Ausfallschlüsselstamm/-stämme/n
        /// </summary>
        private void ExecuteCopyAusfallschluesselFrom(object obj)
        {
            // Copying keys in is only offered while no group exists, matching the single-group
            // rule of CheckNeueGruppeErlaubt.
            if (TableAusfallschluesselgruppe.Count > 0)
            {
                MyRadWindow.Alert("GlobalHeader-NurEineAusfallschluesselgruppe");
                return;
            }

            DlgCopyAusfallschluesselFrom dlg = new DlgCopyAusfallschluesselFrom();
            dlg.ShowDialog();
            // The groups are reloaded after the dialog closes, whatever was chosen in it.
            Parent.ParentPage.RefreshData(MyPageBackgroundWorker.eAction.RefreshChildPage);
        }

        /// <summary>
        /// der Callback der remote aktualisiert
        /// </summary>
        public void CallbackRefreshFehlzeitenStammRemote(LohnResultXamarin result)
        {
            // IsSchluesselExtern is updated right away here, and it is recomputed again from the
            // same table on every detail refresh.
            TableFehlzeitenstammRemote.Replace(result?.ZeiterfassungFehlzeitenStammRemote);
            IsSchluesselExtern = TableFehlzeitenstammRemote.Count() > 0;
        }

        /// <summary>
        /// diese Seite wird verlassen
        /// </summary>
        public void OnPageExit()
        {
            // Saves the grid's selected key on leaving; if nothing is selected or the item is not
            // a key, the cast yields null and Save sends nothing.
            Save(Parent.GridAusfallschluessel.SelectedItem as DataFehlzeitenStammAusfallschluessel);
        }

        /// <summary>
        /// prüfen, ob die Eingabefelder aktiviert sind
        /// </summary>
        public void CheckButtons()
        {
            // Input fields are enabled exactly when the key grid has a selected item.
            IsEnabled = Parent.GridAusfallschluessel.SelectedItem != null;
        }

        #endregion

        #region public properties

        /// <summary>
        /// sind Schreibrechte vorhanden?
        /// </summary>
        public bool IsReadWrite
        {
            get { return _isReadWrite; }
            set
            {
                // Passes the name of IsReadOnly, which is derived from the same field and has no
                // setter of its own.
                SetPropertyEx(ref _isReadWrite, value, nameof(IsReadOnly));
            }
        }

        /// <summary>
        /// sind keine Schreibrechte vorhanden?
        /// </summary>
        public bool IsReadOnly
        {
            // Always the inverse of IsReadWrite, read from the same field.
            get { return !_isReadWrite; }
        }

        /// <summary>
        /// Gibt an, ob die Eingabefelder aktiviert sind
        /// </summary>
        public bool IsEnabled
        {
            get
            {
                return _isEnabled;
            }
            set
            {
                SetProperty(ref _isEnabled, value);
            }
        }

        /// <summary>
        /// die angelegten Schlüssel sind von extern
        /// </summary>
        public bool IsSchluesselExtern
        {
            get { return _isSchluesselExtern; }
            set
            {
                SetProperty(ref _isSchluesselExtern, value);
            }
        }

        /// <summary>
        /// Neue Gruppe darf angelegt werden
        /// </summary>
        public bool IsNeueGruppeErlaubt
        {
            get { return _isNeueGruppeErlaubt; }
            set
            {
                SetProperty(ref _isNeueGruppeErlaubt, value);
            }
        }

        /// <summary>
        /// Schlüssel kopieren
        /// </summary>
        public DelegateCommand CommandCopyAusfallschluesselFrom
        {
            // Built on first access and then cached in the field.
            get { return _commandCopyAusfallschluesselFrom ?? (_commandCopyAusfallschluesselFrom = new DelegateCommand(ExecuteCopyAusfallschluesselFrom)); }
        }

        /// <summary>
        /// Die aktuell angezeigte Lohnart
        /// </summary>
        public DataLohnLuGLohnart AktLohnart { get; set; }

        /// <summary>
        /// Die aktuell angezeigte Lohnart für Gehalt
        /// </summary>
        public DataLohnLuGLohnart AktLohnartGehalt { get; set; }

        /// <summary>
        /// der ausgewählte Ausfallschlüssel für den Arzt
        /// </summary>
        public DataFehlzeitenStammAusfallschluessel AktAusfallschluesselArzt { get; set; }

        /// <summary>
        /// der ausgewählte Ausfallschlüssel für das Krankenhaus
        /// </summary>
        public DataFehlzeitenStammAusfallschluessel AktAusfallschluesselKrankenhaus { get; set; }

        /// <summary>
        /// der ausgewählte Ausfallschlüssel für den Arbeitsunfall
        /// </summary>
        public DataFehlzeitenStammAusfallschluessel AktAusfallschluesselArbeitsunfall { get; set; }

        /// <summary>
        /// der ausgewählte Ausfallschlüssel für den sonstigen Unfall
        /// </summary>
        public DataFehlzeitenStammAusfallschluessel AktAusfallschluesselSonstigerUnfall { get; set; }

        /// <summary>
        /// die ausgewählte gruppe
        /// </summary>
        public DataFehlzeitenStammAusfallschluesselgruppe AktGruppe { get; set; }

        /// <summary>
        /// die ausgewählte Fehlzeitenart
        /// </summary>
        public DataFehlzeitenStammFehlzeitenart AktFehlzeitenart { get; set; }

        /// <summary>
        /// Fehlzeitenarten
        /// </summary>
        public RadObservableCollection<DataFehlzeitenStammFehlzeitenart> TableFehlzeitenart { get; set; }

        /// <summary>
        /// Ausfallschlüssel
        /// </summary>
        public RadObservableCollection<DataFehlzeitenStammAusfallschluessel> TableAusfallschluessel { get; set; }

        /// <summary>
        /// Ausfallschlüsselgruppen
        /// </summary>
        public RadObservableCollection<DataFehlzeitenStammAusfallschluesselgruppe> TableAusfallschluesselgruppe { get; set; }

        /// <summary>
        /// BridalorFarbePalette
        /// </summary>
        public RadObservableCollection<DataBridalorFarbePalette> TableFarbePalette { get; set; }

        /// <summary>
        /// BridalorFarbePalette mehrfach
        /// </summary>
        public RadObservableCollection<DataBridalorFarbePalette> TableFarbePaletteMehrfach { get; set; }

        /// <summary>
        /// die Lohnarten
        /// </summary>
        public RadObservableCollection<DataLohnLuGLohnart> TableLugLohnarten { get; set; }

        /// <summary>
        /// Externe Schlüssel
        /// </summary>
        public RadObservableCollection<DataZeiterfassungFehlzeitenStammRemote> TableFehlzeitenstammRemote { get; set; }

        /// <summary>
        /// Die zugehörige Seite
        /// </summary>
        public PageLohnEinstellungenFehlzeitenAusfallschluessel Parent { get; set; }

        #endregion
    }
}
