/*
 * Backs the page that groups employee-portal document types. It lists the groups for the current
 * mandant and, for the chosen group, splits all document types into an assigned and an unassigned
 * list. BeginRefresh fetches the full document-type list over the web API into a private list.
 * EndRefresh must follow it: it rebuilds the group list on RefreshChildPage, and on RefreshDetails
 * it rebuilds the two split lists from the assignments loaded for AktGruppe. SelectZeile,
 * UnSelectZeile and UpdateZeile insert, remove or update assignments through the assignment model
 * and move rows between the two lists to match. AktGruppe is one instance refilled via CopyFrom,
 * and OnPageExit writes it and the selected row's flag back.
 */
using drateTro.GlobalPages;
using drateTro.Session;
using drateTro.TelerikExtensions;
using drateTro.WebApi;
using privoRo.Lohn;
using privoRo.Lohn.Reisekosten;
using System.Collections.Generic;
using Telerik.Windows.Controls;
using Telerik.Windows.Data;

namespace drateTro.LohnEinstellungenModel
{
    public class ModelLohnEinstellungenMitarbeiterportalDokumenttypen : privoRo.Global.BindableBase
    {

        /// <summary>
        /// Backing field for IsAccessKanzleiAdmin, set once in the constructor from the current
        /// mandant number.
        /// </summary>
        private bool isAccessKanzleiAdmin;

        public ModelLohnEinstellungenMitarbeiterportalDokumenttypen()
        {
            TableZeilenAusgewaehlt = new RadObservableCollection<DataLohnMitarbeiterportalDokumenttyp>();
            TableZeilenNichtAusgewaehlt = new RadObservableCollection<DataLohnMitarbeiterportalDokumenttyp>();
            TableGruppen = new RadObservableCollection<DataLohnMitarbeiterportalDokumenttypGruppe>();

            LohnMitarbeiterportalDokumenttypGruppe =
                new Global.ModelStammdaten<DataLohnMitarbeiterportalDokumenttypGruppe>(null);
            LohnMitarbeiterportalDokumenttypGruppeZuordnung =
                new Global.ModelStammdaten<DataLohnMitarbeiterportalDokumenttypGruppeZuordnung>(null);

            _tableLohnMitarbeiterportalDokumenttyp = new List<DataLohnMitarbeiterportalDokumenttyp>();

            AktGruppe = new DataLohnMitarbeiterportalDokumenttypGruppe();

            // True only for mandant numbers 0 and 1818; EndRefresh uses this to decide whether
            // groups with FkMandantLfdNr 0 are listed.
            IsAccessKanzleiAdmin =
                MySession.AktMandant.MandantLfdNr == 0 ||
                MySession.AktMandant.MandantLfdNr == 1818;
        }

        /// <summary>
        /// Acts only on RefreshChildPage and fills only the private document-type list; the bound
        /// collections are left to EndRefresh, which reads this list and so must run after it.
        /// </summary>
        public void BeginRefresh(drateTro.GlobalPages.MyPageBackgroundWorker.eAction action)
        {
            if (action == MyPageBackgroundWorker.eAction.RefreshChildPage)
            {
                // Cleared first so a repeated refresh replaces rather than appends; if the select
                // returns no list, it stays empty and RefreshDetails later puts nothing in either
                // split list.
                _tableLohnMitarbeiterportalDokumenttyp.Clear();
                // The Abgleichen command is sent with an empty request before the select-all, so
                // the list fetched next is read after it has run.
                LohnRequest requ = new LohnRequest();
                LohnResult res = WebApi.WebApiLohn.Execute(
                    LohnRequestXamarin.eCommand.MitarbeiterportalDokumenttypenAbgleichen,
                    requ);
                requ = new LohnRequest();
                requ.MandantLfdNr = MySession.AktMandant.MandantLfdNr;
                res = WebApi.WebApiLohn.Execute(
                    LohnRequestXamarin.eCommand.MitarbeiterportalSelectAllDokumenttypen,
                    requ);
                if (res?.LohnMitarbeiterportalDokumenttypen != null)
                {
                    _tableLohnMitarbeiterportalDokumenttyp.AddRange(res.LohnMitarbeiterportalDokumenttypen);
                }
            }
        }
        /// <summary>
        /// Rebuilds the bound collections from the list loaded by BeginRefresh and from the two
        /// models. RefreshChildPage resets the group list and the current group; RefreshDetails
        /// redistributes the document types for AktGruppe.
        /// </summary>
        public void EndRefresh(drateTro.GlobalPages.MyPageBackgroundWorker.eAction action)
        {
            if (action == MyPageBackgroundWorker.eAction.RefreshChildPage)
            {
                // Both split lists are emptied as well, because AktGruppe is reset below and its
                // assignments no longer apply.
                TableZeilenAusgewaehlt.Clear();
                TableZeilenNichtAusgewaehlt.Clear();
                TableGruppen.Clear();
                LohnMitarbeiterportalDokumenttypGruppe.SelectAll(Session.MySession.AktMandant.MandantLfdNr);
                // AktGruppe is refilled from a fresh empty group rather than replaced, so the same
                // instance stays in place for whatever holds a reference to it.
                AktGruppe.CopyFrom(new DataLohnMitarbeiterportalDokumenttypGruppe());
                foreach (DataLohnMitarbeiterportalDokumenttypGruppe row in LohnMitarbeiterportalDokumenttypGruppe.Table)
                {
                    // Groups with FkMandantLfdNr 0 are listed only when IsAccessKanzleiAdmin is
                    // true; every other group the select returns is listed.
                    if (row.FkMandantLfdNr != 0 ||
                        this.IsAccessKanzleiAdmin)
                    {
                        TableGruppen.Add(row);
                    }
                }
             }
            if (action == MyPageBackgroundWorker.eAction.RefreshDetails)
            {
                TableZeilenAusgewaehlt.Clear();
                TableZeilenNichtAusgewaehlt.Clear();
                // Without a saved group (key 0 or less), both lists stay empty.
                if (AktGruppe.PrimaryKey > 0)
                {
                    // Maps each document-type number to its IsDauerakte flag; if a type has
                    // several assignments in the group, the first one read wins.
                    Dictionary<int, bool> gruppeZuordnung = new Dictionary<int, bool>();
                    LohnMitarbeiterportalDokumenttypGruppeZuordnung.SelectAll(AktGruppe.PrimaryKey);
                    foreach (DataLohnMitarbeiterportalDokumenttypGruppeZuordnung zuordnung in LohnMitarbeiterportalDokumenttypGruppeZuordnung.Table)
                    {
                        if (!gruppeZuordnung.ContainsKey(zuordnung.FkLohnMitarbeiterportalDokumenttypLfdNr))
                        {
                            gruppeZuordnung.Add(
                                zuordnung.FkLohnMitarbeiterportalDokumenttypLfdNr,
                                zuordnung.IsDauerakte);
                        }
                    }
                    // Example: the group has assignments for types 3 (Dauerakte true) and 5
                    // (false), and the document types are 3, 4 and 5. Then 3 and 5 go to
                    // TableZeilenAusgewaehlt with flags true and false, and 4 goes to
                    // TableZeilenNichtAusgewaehlt with false.
                    foreach (DataLohnMitarbeiterportalDokumenttyp zeile in _tableLohnMitarbeiterportalDokumenttyp)
                    {
                        if (gruppeZuordnung.ContainsKey(zeile.LohnMitarbeiterportalDokumenttypLfdNr))
                        {
                            zeile.IsMitarbeiterportalDauerakte =
                                gruppeZuordnung[zeile.LohnMitarbeiterportalDokumenttypLfdNr];
                            TableZeilenAusgewaehlt.Add(zeile);
                        }
                        else
                        {
                            // Reset because the same row objects are reused across groups and may
                            // still carry the flag from an earlier group.
                            zeile.IsMitarbeiterportalDauerakte = false;
                            TableZeilenNichtAusgewaehlt.Add(zeile);
                        }
                    }
                }
            }
        }
        /// <summary>
        /// Creates a group for the current mandant through the group model, lists it, selects it in
        /// the parent grid and loads it into AktGruppe; Parent must be set before this runs.
        /// </summary>
        public void OnClickNewGruppe()
        {
            DataLohnMitarbeiterportalDokumenttypGruppe gruppe = LohnMitarbeiterportalDokumenttypGruppe.Add(MySession.AktMandant.MandantLfdNr);
            TableGruppen.Add(gruppe);
            Parent.GridGruppen.SelectedItem = gruppe;
            AktGruppe.CopyFrom(gruppe);
        }
        /// <summary>
        /// Removes the group through the model and from the list, then clears AktGruppe; an item
        /// that is not a group is ignored.
        /// </summary>
        public void RemoveGruppe(object item)
        {
            DataLohnMitarbeiterportalDokumenttypGruppe gruppe = item as DataLohnMitarbeiterportalDokumenttypGruppe;
            if (gruppe == null)
            {
                return;
            }
            LohnMitarbeiterportalDokumenttypGruppe.Remove(gruppe);
            TableGruppen.Remove(gruppe);
            AktGruppe.CopyFrom(new DataLohnMitarbeiterportalDokumenttypGruppe());
        }
        /// <summary>
        /// Assigns a document type to the given group by inserting an assignment that carries the
        /// row's current Dauerakte flag, then moves the row from the unassigned to the assigned
        /// list. If either argument is not of the expected type, nothing happens.
        /// </summary>
        public void SelectZeile(object item, object gruppeItem)
        {
            DataLohnMitarbeiterportalDokumenttyp zeile = item as DataLohnMitarbeiterportalDokumenttyp;
            if (zeile == null)
            {
                return;
            }
            DataLohnMitarbeiterportalDokumenttypGruppe gruppe = gruppeItem as DataLohnMitarbeiterportalDokumenttypGruppe;
            if (gruppe == null)
            {
                return;
            }
            DataLohnMitarbeiterportalDokumenttypGruppeZuordnung zuordnung = new DataLohnMitarbeiterportalDokumenttypGruppeZuordnung();
            zuordnung.FkLohnMitarbeiterportalDokumenttypGruppeLfdNr = gruppe.PrimaryKey;
            zuordnung.FkLohnMitarbeiterportalDokumenttypLfdNr = zeile.LohnMitarbeiterportalDokumenttypLfdNr;
            zuordnung.IsDauerakte = zeile.IsMitarbeiterportalDauerakte;
            LohnMitarbeiterportalDokumenttypGruppeZuordnung.Insert(zuordnung);
            TableZeilenAusgewaehlt.Add(zeile);
            TableZeilenNichtAusgewaehlt.Remove(zeile);
        }
        /// <summary>
        /// Reverses SelectZeile for every assignment of this document type in the loaded assignment
        /// table, which RefreshDetails filled for AktGruppe. It also clears the row's Dauerakte
        /// flag and moves the row back to the unassigned list.
        /// </summary>
        public void UnSelectZeile(object item)
        {
            DataLohnMitarbeiterportalDokumenttyp zeile = item as DataLohnMitarbeiterportalDokumenttyp;
            if (zeile == null)
            {
                return;
            }
            zeile.IsMitarbeiterportalDauerakte = false;
            // Matches are gathered first so the assignment table is not being enumerated while
            // Remove runs against it.
            List<DataLohnMitarbeiterportalDokumenttypGruppeZuordnung> zuordnungAll = new List<DataLohnMitarbeiterportalDokumenttypGruppeZuordnung>();
            foreach (DataLohnMitarbeiterportalDokumenttypGruppeZuordnung zuordnung in LohnMitarbeiterportalDokumenttypGruppeZuordnung.Table)
            {
                if (zuordnung.FkLohnMitarbeiterportalDokumenttypLfdNr == zeile.LohnMitarbeiterportalDokumenttypLfdNr)
                {
                    zuordnungAll.Add(zuordnung);
                }
            }
            foreach (DataLohnMitarbeiterportalDokumenttypGruppeZuordnung zuordnung in zuordnungAll)
            {
                LohnMitarbeiterportalDokumenttypGruppeZuordnung.Remove(zuordnung);
            }
            TableZeilenNichtAusgewaehlt.Add(zeile);
            TableZeilenAusgewaehlt.Remove(zeile);
        }

        /// <summary>
        /// Writes the row's current Dauerakte flag into each loaded assignment for that document
        /// type and sends an update for each one; a row with no loaded assignment causes no call.
        /// </summary>
        public void UpdateZeile(object item)
        {
            DataLohnMitarbeiterportalDokumenttyp zeile = item as DataLohnMitarbeiterportalDokumenttyp;
            if (zeile == null)
            {
                return;
            }
            foreach (DataLohnMitarbeiterportalDokumenttypGruppeZuordnung zuordnung in LohnMitarbeiterportalDokumenttypGruppeZuordnung.Table)
            {
                if (zuordnung.FkLohnMitarbeiterportalDokumenttypLfdNr == zeile.LohnMitarbeiterportalDokumenttypLfdNr)
                {
                    zuordnung.IsDauerakte = zeile.IsMitarbeiterportalDauerakte;
                    LohnMitarbeiterportalDokumenttypGruppeZuordnung.Update(zuordnung);
                }
            }
        }
        /// <summary>
        /// Saves pending edits when leaving the page: first the flag of the row selected in the
        /// assigned grid, then AktGruppe if it holds a saved group (key above 0).
        /// </summary>
        public void OnPageExit()
        {
            if (Parent.GridSelected.SelectedItem != null)
            {
                UpdateZeile(Parent.GridSelected.SelectedItem);
            }
            if (AktGruppe.PrimaryKey > 0)
            {
                LohnMitarbeiterportalDokumenttypGruppe.Update(AktGruppe);
            }
        }

        public bool IsAccessKanzleiAdmin
        {
            get { return isAccessKanzleiAdmin; }
            set { SetProperty(ref isAccessKanzleiAdmin, value); }
        }


        public DataLohnMitarbeiterportalDokumenttypGruppe AktGruppe { get; set; }
        public RadObservableCollection<DataLohnMitarbeiterportalDokumenttyp> TableZeilenAusgewaehlt { get; set; }
        public RadObservableCollection<DataLohnMitarbeiterportalDokumenttyp> TableZeilenNichtAusgewaehlt { get; set; }

        /// <summary>
        /// Full document-type list filled by BeginRefresh; the two split lists share its row
        /// objects.
        /// </summary>
        private List<DataLohnMitarbeiterportalDokumenttyp> _tableLohnMitarbeiterportalDokumenttyp { get; set; }

        public RadObservableCollection<DataLohnMitarbeiterportalDokumenttypGruppe> TableGruppen { get; set; }

        /// <summary>
        /// Group model: SelectAll with the mandant number fills its Table, which EndRefresh filters
        /// into TableGruppen.
        /// </summary>
        public Global.ModelStammdaten<DataLohnMitarbeiterportalDokumenttypGruppe> LohnMitarbeiterportalDokumenttypGruppe { get; set; }
        /// <summary>
        /// Assignment model: its Table holds the assignments of the group last passed to SelectAll
        /// in RefreshDetails, and the row methods edit through it.
        /// </summary>
        public Global.ModelStammdaten<DataLohnMitarbeiterportalDokumenttypGruppeZuordnung> LohnMitarbeiterportalDokumenttypGruppeZuordnung { get; set; }

        /// <summary>
        /// Owning page, used for its grids; it must be assigned before OnClickNewGruppe or
        /// OnPageExit runs.
        /// </summary>
        public drateTro.LohnEinstellungenPages.PageLohnEinstellungenMitarbeiterportalDokumenttypen Parent { get; set; }
    }
}
