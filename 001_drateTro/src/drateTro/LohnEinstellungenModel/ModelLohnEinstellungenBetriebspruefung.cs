/*
 * View models for three payroll settings pages. Each follows the same pattern: BeginRefresh
 * fetches data, EndRefresh moves it into the objects and collections the page uses, and OnPageExit
 * writes changes back. The first resolves the Betriebspruefung document-type group named in the
 * session's global payroll settings and saves a new choice to the session. The second manages
 * those groups and their document-type assignments, splitting the loaded document types into
 * assigned and unassigned lists for the current group. The third lists data-comparison documents
 * for one chosen data source and adds, saves or removes them one at a time through the web API.
 */
using drateTro.Global;
using drateTro.GlobalPages;
using drateTro.LohnEinstellungenPages;
using drateTro.Session;
using drateTro.TelerikExtensions;
using drateTro.WebApi;
using privoRo.Global;
using privoRo.Lohn;
using privoRo.Lohn.Auswertungen;
using privoRo.Lohn.Datenabgleich;
using System;
using System.Collections.Generic;
using System.Linq;
using Telerik.Windows.Data;

namespace drateTro.LohnEinstellungenModel
{
    #region ModelLohnEinstellungenBetriebspruefung
    /// <summary>
    /// Links the global payroll settings to one document-type group by storing that group's key.
    /// </summary>
    public class ModelLohnEinstellungenBetriebspruefung : BindableBase
    {
        public DataLohnBetriebspruefungDokumenttypGruppe AktGruppe { get; set; }

        public ModelStammdaten<DataLohnBetriebspruefungDokumenttypGruppe> LohnBetriebspruefungDokumenttypGruppe { get; set; }

        /// <summary>
        /// The constructor gives this object an empty Lohn part, so SelectDokumenttypgruppe can
        /// write the group key even if no session settings were ever copied in.
        /// </summary>
        public DataGlobalEinstellungen AktEinstellungen { get; set; }

        public PageLohnEinstellungenBetriebspruefung Parent { get; set; }

        public ModelLohnEinstellungenBetriebspruefung()
        {
            AktEinstellungen = new DataGlobalEinstellungen();
            AktEinstellungen.Lohn = new DataGlobalEinstellungen.DataEinstellungenLohn();

            LohnBetriebspruefungDokumenttypGruppe = new ModelStammdaten<DataLohnBetriebspruefungDokumenttypGruppe>(null);
            AktGruppe = new DataLohnBetriebspruefungDokumenttypGruppe();
        }
        public void BeginRefresh(MyPageBackgroundWorker.eAction action)
        {
            if (action == MyPageBackgroundWorker.eAction.RefreshChildPage)
            {
                // Loads every group for the current Mandant. EndRefresh then searches the Table
                // filled here.
                LohnBetriebspruefungDokumenttypGruppe.SelectAll(MySession.AktMandant.MandantLfdNr);
            }
        }

        public void EndRefresh(MyPageBackgroundWorker.eAction action)
        {
            if (action == MyPageBackgroundWorker.eAction.RefreshChildPage)
            {
                // Cleared first, so that a group left over from an earlier refresh does not remain
                // when nothing matches.
                AktGruppe.Clear();

                var save = MySession.AktLohnEinstellungenGlobal;
                if (save != null)
                {
                    // The session settings are copied rather than referenced, so edits stay local
                    // until OnPageExit.
                    AktEinstellungen.CopyFrom(save);
                }

                // Without global payroll settings in the session no group matches and AktGruppe
                // stays cleared.
                foreach (var item in LohnBetriebspruefungDokumenttypGruppe.Table)
                {
                    // Every matching row is copied over AktGruppe, so the last match in Table is
                    // the one that stays.
                    if (save != null && item.PrimaryKey == save.Lohn.FkLohnBetriebspruefungDokumenttypGruppeLfdNr)
                    {
                        AktGruppe.CopyFrom(item);
                    }
                }
            }
        }

        public void SelectDokumenttypgruppe()
        {
            var dlg = new DlgDokumenttypgruppeBetriebspruefungAuswaehlen(LohnBetriebspruefungDokumenttypGruppe.Table, AktGruppe);
            dlg.ShowDialog();
            // A null Auswahl means nothing was chosen, and both the group and the stored key stay
            // unchanged.
            if (dlg.Auswahl != null)
            {
                AktGruppe.CopyFrom(dlg.Auswahl);
                AktEinstellungen.Lohn.FkLohnBetriebspruefungDokumenttypGruppeLfdNr = dlg.Auswahl.PrimaryKey;
            }
        }

        public void OnPageExit()
        {
            // After this the session holds this model's own instance, and that same object is
            // passed on to be saved.
            MySession.AktLohnEinstellungenGlobal = AktEinstellungen;
            MySession.SaveGlobalEinstellungen(AktEinstellungen);
        }


    }
    #endregion

    #region ModelLohnEinstellungenBetriebspruefungDokumenttypen
    /// <summary>
    /// Keeps two collections that always split the loaded document types for AktGruppe: those with
    /// an assignment and those without. Each move between them is persisted at once through the
    /// assignment store.
    /// </summary>
    public class ModelLohnEinstellungenBetriebspruefungDokumenttypen : BindableBase
    {
        public DataLohnBetriebspruefungDokumenttypGruppe AktGruppe { get; set; }

        public ModelStammdaten<DataLohnBetriebspruefungDokumenttypGruppe> LohnBetriebspruefungDokumenttypGruppe { get; set; }

        public RadObservableCollection<DataLohnBetriebspruefungDokumenttyp> TableZeilenAusgewaehlt { get; set; }
        public RadObservableCollection<DataLohnBetriebspruefungDokumenttyp> TableZeilenNichtAusgewaehlt { get; set; }

        /// <summary>
        /// Only the groups the current user may see, filtered in EndRefresh.
        /// </summary>
        public RadObservableCollection<DataLohnBetriebspruefungDokumenttypGruppe> TableGruppen { get; set; }

        public ModelStammdaten<DataLohnBetriebspruefungDokumenttypGruppeZuordnung> LohnBetriebspruefungDokumenttypGruppeZuordnung { get; set; }

        /// <summary>
        /// All document types from the last child-page refresh. RefreshDetails places these same
        /// objects into the two lists, so flags set on an object show wherever it is listed.
        /// </summary>
        private List<DataLohnBetriebspruefungDokumenttyp> _tableLohnBetriebspruefungDokumenttyp { get; set; }

        private bool isAccessKanzleiAdmin;
        public bool IsAccessKanzleiAdmin
        {
            get
            {
                return isAccessKanzleiAdmin;
            }
            set
            {
                SetProperty(ref isAccessKanzleiAdmin, value);
            }
        }

        public PageLohnEinstellungenBetriebspruefungDokumenttypen Parent { get; set; }

        public ModelLohnEinstellungenBetriebspruefungDokumenttypen()
        {
            TableZeilenAusgewaehlt = new RadObservableCollection<DataLohnBetriebspruefungDokumenttyp>();
            TableZeilenNichtAusgewaehlt = new RadObservableCollection<DataLohnBetriebspruefungDokumenttyp>();
            TableGruppen = new RadObservableCollection<DataLohnBetriebspruefungDokumenttypGruppe>();

            LohnBetriebspruefungDokumenttypGruppe = new ModelStammdaten<DataLohnBetriebspruefungDokumenttypGruppe>(null);
            LohnBetriebspruefungDokumenttypGruppeZuordnung = new ModelStammdaten<DataLohnBetriebspruefungDokumenttypGruppeZuordnung>(null);

            _tableLohnBetriebspruefungDokumenttyp = new List<DataLohnBetriebspruefungDokumenttyp>();

            AktGruppe = new DataLohnBetriebspruefungDokumenttypGruppe();

            // Mandant number 0 grants the admin view. The value is set once, when the model is
            // built.
            IsAccessKanzleiAdmin = MySession.AktMandant.MandantLfdNr == 0;
        }
        public void BeginRefresh(MyPageBackgroundWorker.eAction action)
        {
            if (action == MyPageBackgroundWorker.eAction.RefreshChildPage)
            {
                // Cleared before the requests, so a failed fetch leaves the list empty rather than
                // stale.
                _tableLohnBetriebspruefungDokumenttyp.Clear();

                var request = new LohnRequest()
                {
                };
                // This first command is sent with an empty request, and its reply is overwritten
                // by the next call. The second request carries the Mandant number and supplies the
                // document types.
                var result = WebApiLohn.Execute(LohnRequestXamarin.eCommand.BetriebspruefungDokumenttypenAbgleichen, request);

                request = new LohnRequest()
                {
                    MandantLfdNr = MySession.AktMandant.MandantLfdNr
                };

                result = WebApiLohn.Execute(LohnRequestXamarin.eCommand.BetriebspruefungSelectAllDokumenttypen, request);

                if (result?.LohnBetriebspruefungDokumenttypen != null)
                {
                    _tableLohnBetriebspruefungDokumenttyp.AddRange(result.LohnBetriebspruefungDokumenttypen);
                }
            }
        }

        public void EndRefresh(MyPageBackgroundWorker.eAction action)
        {
            if (action == MyPageBackgroundWorker.eAction.RefreshChildPage)
            {
                TableZeilenAusgewaehlt.Clear();
                TableZeilenNichtAusgewaehlt.Clear();
                TableGruppen.Clear();

                // Groups are loaded here in EndRefresh, unlike the document types, which
                // BeginRefresh fetches.
                LohnBetriebspruefungDokumenttypGruppe.SelectAll(MySession.AktMandant.MandantLfdNr);

                // Resets AktGruppe to a fresh group. A later RefreshDetails fills the lists only
                // once a group with a positive key has been copied in.
                AktGruppe.CopyFrom(new DataLohnBetriebspruefungDokumenttypGruppe());

                foreach (var item in LohnBetriebspruefungDokumenttypGruppe.Table)
                {
                    // Groups whose FkMandantLfdNr is 0 are shown only with admin access. For
                    // example, Mandant 7 sees its own groups but not those with 0, while Mandant 0
                    // sees every loaded group.
                    if (item.FkMandantLfdNr != 0 || IsAccessKanzleiAdmin)
                    {
                        TableGruppen.Add(item);
                    }

                }
            }
            if (action == MyPageBackgroundWorker.eAction.RefreshDetails)
            {
                // Zeilen Refresh
                TableZeilenAusgewaehlt.Clear();
                // Both lists are emptied even when no group is chosen. If the key is 0 or less,
                // they stay empty.
                TableZeilenNichtAusgewaehlt.Clear();

                if (AktGruppe.PrimaryKey > 0)
                {
                    // Maps each document-type key to its IsDauerakte flag. The first assignment
                    // for a type wins, and later duplicates are ignored.
                    var zuordnungLookup = new Dictionary<int, bool>();

                    // Loads the assignments of AktGruppe only. UnSelectZeile and UpdateZeile
                    // search this same Table, so they act on this group's assignments.
                    LohnBetriebspruefungDokumenttypGruppeZuordnung.SelectAll(AktGruppe.PrimaryKey);
                    foreach (var item in LohnBetriebspruefungDokumenttypGruppeZuordnung.Table)
                    {
                        if(!zuordnungLookup.ContainsKey(item.FkLohnBetriebspruefungDokumenttypLfdNr)) zuordnungLookup.Add(item.FkLohnBetriebspruefungDokumenttypLfdNr, item.IsDauerakte);  
                    }

                    foreach (var item in _tableLohnBetriebspruefungDokumenttyp)
                    {
                        if (zuordnungLookup.ContainsKey(item.LohnBetriebspruefungDokumenttypLfdNr))
                        {
                            // For example, an assignment for type 12 with IsDauerakte true moves
                            // type 12 to the assigned list with its flag set. Type 13, which has
                            // no assignment, goes to the unassigned list with its flag false.
                            item.IsBetriebspruefungDauerakte = zuordnungLookup[item.LohnBetriebspruefungDokumenttypLfdNr];
                            TableZeilenAusgewaehlt.Add(item);
                        }
                        else
                        {
                            item.IsBetriebspruefungDauerakte = false;
                            TableZeilenNichtAusgewaehlt.Add(item);
                        }
                    }
                }       
            }
        }

        public void OnClickNewGruppe()
        {
            // Creates a stored group for the current Mandant, shows and selects it, then copies it
            // into AktGruppe. Later edits to AktGruppe reach the store only through the Update in
            // OnPageExit.
            var newGruppe = LohnBetriebspruefungDokumenttypGruppe.Add(MySession.AktMandant.MandantLfdNr);
            TableGruppen.Add(newGruppe);
            Parent.GridGruppen.SelectedItem = newGruppe;
            AktGruppe.CopyFrom(newGruppe);
        }

        public void RemoveGruppe(object item)
        {
            // Anything other than a group is ignored.
            if (!(item is DataLohnBetriebspruefungDokumenttypGruppe gruppe)) return;
            LohnBetriebspruefungDokumenttypGruppe.Remove(gruppe);
            TableGruppen.Remove(gruppe);
            // AktGruppe is reset, but the document-type lists are not cleared here.
            AktGruppe.CopyFrom(new DataLohnBetriebspruefungDokumenttypGruppe());
        }

        /// <summary>
        /// The group key for the new assignment is taken from gruppeItem, not from AktGruppe.
        /// </summary>
        public void SelectZeile(object item, object gruppeItem)
        {
            if (!(item is DataLohnBetriebspruefungDokumenttyp dokumenttyp)) return;
            if (!(gruppeItem is DataLohnBetriebspruefungDokumenttypGruppe gruppe)) return;

            var row = new DataLohnBetriebspruefungDokumenttypGruppeZuordnung();
            row.FkLohnBetriebspruefungDokumenttypGruppeLfdNr = gruppe.PrimaryKey;
            row.FkLohnBetriebspruefungDokumenttypLfdNr = dokumenttyp.LohnBetriebspruefungDokumenttypLfdNr;
            // The object's current flag is carried into the new assignment.
            row.IsDauerakte = dokumenttyp.IsBetriebspruefungDauerakte;

            LohnBetriebspruefungDokumenttypGruppeZuordnung.Insert(row);

            TableZeilenAusgewaehlt.Add(dokumenttyp);
            TableZeilenNichtAusgewaehlt.Remove(dokumenttyp);
        }

        public void UnSelectZeile(object item)
        {
            if (!(item is DataLohnBetriebspruefungDokumenttyp dokumenttyp)) return;

            // The flag is reset before the object moves to the unassigned list. Matching
            // assignments are collected first, so Table is not changed while it is being
            // enumerated.
            dokumenttyp.IsBetriebspruefungDauerakte = false;
            var zuordnungListe = new List<DataLohnBetriebspruefungDokumenttypGruppeZuordnung>();

            foreach (var zuordnung in LohnBetriebspruefungDokumenttypGruppeZuordnung.Table)
            {
                if(zuordnung.FkLohnBetriebspruefungDokumenttypLfdNr == dokumenttyp.LohnBetriebspruefungDokumenttypLfdNr)
                {
                    zuordnungListe.Add(zuordnung);
                }
            }
            foreach (var zuordnung in zuordnungListe)
            {
                LohnBetriebspruefungDokumenttypGruppeZuordnung.Remove(zuordnung);
            }

            TableZeilenNichtAusgewaehlt.Add(dokumenttyp);
            TableZeilenAusgewaehlt.Remove(dokumenttyp);
        }

        public void UpdateZeile(object item)
        {
            if (!(item is DataLohnBetriebspruefungDokumenttyp dokumenttyp)) return;

            // Every loaded assignment for this document type takes the object's current flag and
            // is written back.
            foreach (var zuordnung in LohnBetriebspruefungDokumenttypGruppeZuordnung.Table)
            {
                if (zuordnung.FkLohnBetriebspruefungDokumenttypLfdNr == dokumenttyp.LohnBetriebspruefungDokumenttypLfdNr)
                {
                    zuordnung.IsDauerakte = dokumenttyp.IsBetriebspruefungDauerakte;
                    LohnBetriebspruefungDokumenttypGruppeZuordnung.Update(zuordnung);
                }
            }
        }

        public void OnPageExit()
        {
            // The row selected in the assigned grid has its current flag written to its
            // assignments once more before leaving.
            if (Parent.GridSelected.SelectedItem != null)
            {
                UpdateZeile(Parent.GridSelected.SelectedItem);
            }

            // The group is written only if it has a positive key, meaning one was chosen or
            // created.
            if (AktGruppe.PrimaryKey > 0)
            {
                LohnBetriebspruefungDokumenttypGruppe.Update(AktGruppe);
            }
        }

    }
    #endregion

    #region ModelLohnEinstellungenDatenabgleichDokument
    /// <summary>
    /// Lists the documents of one data source, together with the document types available for it.
    /// </summary>
    public class ModelLohnEinstellungenDatenabgleichDokument : BindableBase
    {
        public DataLohnDatenabgleichDatenquelle AktDatenquelle { get; set; }
        public RadObservableCollection<DataLohnDatenabgleichDokument> TableDokumente { get; set; }
        public RadObservableCollection<DataLohnBridalorDokumenttyp> TableDokumenttypen { get; set; }

        private MyZugriffsrechte _zugriffsrechte;
        private LohnResult _result;
        public PageLohnEinstellungenDatenabgleichDokument Parent { get; set; }
        public ModelLohnEinstellungenDatenabgleichDokument()
        {
            _zugriffsrechte = new MyZugriffsrechte();
            _result = null;

            TableDokumente = new RadObservableCollection<DataLohnDatenabgleichDokument>();
            TableDokumenttypen = new RadObservableCollection<DataLohnBridalorDokumenttyp>();
            AktDatenquelle = new DataLohnDatenabgleichDatenquelle();
        }
        public void BeginRefresh(MyPageBackgroundWorker.eAction action)
        {
            // Reset for every action, so a reply from an earlier refresh never reaches EndRefresh.
            _result = null;
            if (action == MyPageBackgroundWorker.eAction.RefreshDetails)
            {
                var request = new LohnRequest()
                {
                    QueryParamKey1 = AktDatenquelle.BridalorDatenabgleichDatenquelleLfdNr
                };
                _result = WebApiLohn.Execute(LohnRequestXamarin.eCommand.SelectAllDatenabgleichDokument, request);
                _zugriffsrechte.Init(_result);
            }
        }
        public void EndRefresh(MyPageBackgroundWorker.eAction action)
        {
            if (action == MyPageBackgroundWorker.eAction.RefreshDetails)
            {
                TableDokumente.Clear();
                TableDokumenttypen.Clear();

                // A null reply or null lists leave both tables empty.
                if (_result?.LohnDatenabgleichDokument != null)
                {
                    TableDokumente.AddRange(_result.LohnDatenabgleichDokument);
                }
                if (_result?.BridalorDokumenttypen != null)
                {
                    TableDokumenttypen.AddRange(_result.BridalorDokumenttypen);
                }

                CheckButtons();
            }
        }

        public void SelectDatenquelle(DataLohnDatenabgleichDatenquelle datenquelle)
        {
            // The grid is enabled only while a data source is given. The detail refresh then
            // reloads the lists for the new source.
            Parent.GridDokumente.IsEnabled = datenquelle != null;
            AktDatenquelle.CopyFrom(datenquelle);

            Parent.ParentPage.RefreshData(MyPageBackgroundWorker.eAction.RefreshDetails);
        }

        public void NewDokument()
        {
            var verwendeteDokumenttypen = new List<int>();

            // Gathers the type keys already used, so the dialog offers only the remaining types.
            // For example, types 1, 2 and 3 with an existing document of type 2 offer 1 and 3.
            foreach (var row in TableDokumente) verwendeteDokumenttypen.Add(row.FkBridalorDokumenttypLfdNr);

            var typen = new RadObservableCollection<DataLohnBridalorDokumenttyp>();

            foreach (var row in TableDokumenttypen)
            {
                if (!verwendeteDokumenttypen.Contains(row.BridalorDokumenttypLfdNr))
                {
                    typen.Add(row);
                }
            }

            var dlg = new DlgDokumenttypAuswaehlen(typen);
            dlg.ShowDialog();
            // If nothing is chosen, no request is sent.
            if (dlg.Auswahl == null) return;

            var request = new LohnRequest()
            {
                LohnDatenabgleichDokument = new DataLohnDatenabgleichDokument()
            };

            request.LohnDatenabgleichDokument.FkBridalorMandantGruppeLfdNr = Session.MySession.AktMandant.BridalorMandantGruppeLfdNr;
            request.LohnDatenabgleichDokument.FkBridalorDatenabgleichDatenquelleLfdNr = AktDatenquelle.BridalorDatenabgleichDatenquelleLfdNr;
            request.LohnDatenabgleichDokument.FkBridalorDokumenttypLfdNr = dlg.Auswahl.BridalorDokumenttypLfdNr;
            request.LohnDatenabgleichDokument.BezeichnungDokumenttyp = dlg.Auswahl.BezeichnungGlobal;

            var result = WebApiLohn.Execute(LohnRequestXamarin.eCommand.InsertDatenabgleichDokument, request);

            // A null or empty reply adds nothing.
            if (result?.LohnDatenabgleichDokument == null || result.LohnDatenabgleichDokument.Count < 1) return;

            // The first returned row is taken as the new document and selected in the grid.
            var neuesDokument = result.LohnDatenabgleichDokument.FirstOrDefault();

            TableDokumente.Add(neuesDokument);

            Parent.GridDokumente.SelectedItem = neuesDokument;
        }

        public void SelectDokument(DataLohnDatenabgleichDokument dokument)
        {
            var request = new LohnRequest()
            {
                LohnDatenabgleichDokument = dokument
            };

            var result = WebApiLohn.Execute(LohnRequestXamarin.eCommand.SelectDatenabgleichDokument, request);

            if (result?.LohnDatenabgleichDokument != null && result.LohnDatenabgleichDokument.Count > 0)
            {
                // The server's row overwrites the passed object in place, so the same object in
                // TableDokumente shows the new values.
                dokument.CopyFrom(result.LohnDatenabgleichDokument.FirstOrDefault());
            }

            CheckButtons();
        }

        public void SaveDokument(DataLohnDatenabgleichDokument dokument)
        {
            // Null documents and keys below 1 are not sent.
            if (dokument == null || dokument.BridalorDatenabgleichDokumentLfdNr < 1) return;
            var request = new LohnRequest()
            {
                LohnDatenabgleichDokument = dokument
            };
            WebApiLohn.Execute(LohnRequestXamarin.eCommand.UpdateDatenabgleichDokument, request);
        }

        public void LoescheDokument(DataLohnDatenabgleichDokument dokument)
        {
            // The confirm prompt uses a text key. If it is declined, nothing is removed.
            if (dokument == null || MyRadWindow.Confirm("GlobalHeader-ZuordnungLoeschen") == false) return;

            var request = new LohnRequest()
            {
                LohnDatenabgleichDokument = dokument
            };
            WebApiLohn.Execute(LohnRequestXamarin.eCommand.RemoveDatenabgleichDokument, request);

            // The whole detail list is reloaded instead of removing the row locally.
            Parent.ParentPage.RefreshData(MyPageBackgroundWorker.eAction.RefreshDetails);
        }

        public void CheckButtons()
        {
        }

        public void OnPageExit()
        {
            // Only the selected document is saved. A selection that is not a document becomes null
            // through the as-cast and is skipped by SaveDokument.
            SaveDokument(Parent.GridDokumente.SelectedItem as DataLohnDatenabgleichDokument);
        }

    }
    #endregion
}
