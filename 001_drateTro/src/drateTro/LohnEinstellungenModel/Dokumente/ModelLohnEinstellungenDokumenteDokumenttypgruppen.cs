/*
 * View model for a page that assigns document types and licences to document-type groups, with all
 * data read and written through WebApiLohn. Each refresh is split in two steps that branch on the
 * same action: BeginRefresh fills private lists and dictionaries (and may run in a background
 * task), then EndRefresh copies them into the observable collections the page binds to.
 * RefreshChildPage reloads everything and clears the current group; RefreshDetails reloads only
 * the assignments of AktGruppe and relies on the type and licence lists from an earlier
 * RefreshChildPage. The select and unselect methods send one insert or remove command and then
 * move the item between paired collections. Every request carries IsKanzleidaten.
 */
using privoRo.Lohn;
using drateTro.Global;
using drateTro.LohnEinstellungenPages;
using drateTro.GlobalPages;
using drateTro.Session;
using drateTro.WebApi;
using privoRo.Global;
using privoRo.Extras;
using System;
using System.Windows;
using Telerik.Windows.Controls;
using Telerik.Windows.Data;
using System.Linq;
using System.Collections.Generic;

namespace drateTro.LohnEinstellungenModel.Dokumente
{
    public class ModelLohnEinstellungenDokumenteDokumenttypgruppen : BindableBase
    {
        //--------------------------------------------------------------
        public ModelLohnEinstellungenDokumenteDokumenttypgruppen()
        {
            // Every collection starts out empty, so the Clear and AddRange calls in the refresh
            // methods and the bindings never meet null.
            _tableBridalorDokumenttyp = new List<DataLohnBridalorDokumenttyp>();
            _tableBridalorDokumenttypGruppe = new List<DataLohnBridalorDokumenttypGruppe>();
            _tableLizenzen = new List<DataExtrasLizenz>();
            _dictBridalorDokumenttypGruppeZuordnung = new Dictionary<int, DataLohnBridalorDokumenttypGruppeZuordnung>();
            _dictBridalorDokumenttypLizenzZuordnung = new Dictionary<int, DataLohnBridalorDokumenttypLizenzZuordnung>();
            TableZeilenAusgewaehlt = new RadObservableCollection<DataLohnBridalorDokumenttypEx>();
            TableZeilenNichtAusgewaehlt = new RadObservableCollection<DataLohnBridalorDokumenttypEx>();
            TableLizenzenSelected = new RadObservableCollection<DataExtrasLizenz>();
            TableLizenzenNotSelected = new RadObservableCollection<DataExtrasLizenz>();
            TableGruppen = new RadObservableCollection<DataLohnBridalorDokumenttypGruppe>();
            // In the shown code AktGruppe is set only here and is afterwards changed through
            // CopyFrom, so this one instance stays the bound object.
            AktGruppe = new DataLohnBridalorDokumenttypGruppe();
            IsKanzleidaten = false;
            IsKanzleidatenVisible = false;
            // Created once here and re-initialised from each RefreshChildPage result.
            _zugriffsrechte = new MyZugriffsrechte();
        }

        //--------------------------------------------------------------
        //-- wie Refresh, aber hier wird nur der Hauptteil gemacht und kann in einem Hintergrundtask ausgelagert werden
        public void BeginRefresh(MyPageBackgroundWorker.eAction action)
        {
            // Full reload: the caches are cleared first because AddRange appends, so a second
            // refresh would otherwise list every row twice.
            if (action == MyPageBackgroundWorker.eAction.RefreshChildPage)
            {
                _tableBridalorDokumenttyp.Clear();
                _tableBridalorDokumenttypGruppe.Clear();
                _tableLizenzen.Clear();
                _dictBridalorDokumenttypGruppeZuordnung.Clear();
                _dictBridalorDokumenttypLizenzZuordnung.Clear();

                LohnRequest req = new LohnRequest()
                {
                    IsKanzleidaten = this.IsKanzleidaten
                };
                // One command returns types, groups and licences together. Each list is copied
                // only when present, so a null result leaves the caches empty, and that result,
                // null or not, is also handed to the access-rights helper.
                LohnResult? res = WebApiLohn.Execute(LohnRequestXamarin.eCommand.SelectAllBridalorDokumenttypGruppe, req);
                if (res?.BridalorDokumenttypen != null)
                {
                    _tableBridalorDokumenttyp.AddRange(res.BridalorDokumenttypen);
                }
                if (res?.BridalorDokumenttypGruppe != null)
                {
                    _tableBridalorDokumenttypGruppe.AddRange(res.BridalorDokumenttypGruppe);
                }
                if (res?.Lizenzen != null)
                {
                    _tableLizenzen.AddRange(res.Lizenzen);
                }

                //Zugriffsrechte
                _zugriffsrechte.Init(res);
            }

            // Reloads only the two assignment dictionaries. They are cleared even when no saved
            // group is current (number 0 or below), so EndRefresh then shows every type and
            // licence as unassigned.
            if (action == MyPageBackgroundWorker.eAction.RefreshDetails)
            {
                _dictBridalorDokumenttypGruppeZuordnung.Clear();
                _dictBridalorDokumenttypLizenzZuordnung.Clear();
                if (AktGruppe.BridalorDokumenttypGruppeLfdNr > 0)
                {
                    LohnRequest req = new LohnRequest() { PrimaryKey = AktGruppe.BridalorDokumenttypGruppeLfdNr };
                    req.IsKanzleidaten = this.IsKanzleidaten;

                    LohnResult? res = WebApiLohn.Execute(LohnRequestXamarin.eCommand.SelectAllBridalorDokumenttypGruppeZuordnung, req);
                    if (res?.BridalorDokumenttypGruppeZuordnung != null)
                    {
                        foreach (DataLohnBridalorDokumenttypGruppeZuordnung r in res.BridalorDokumenttypGruppeZuordnung)
                        {
                            // Keyed by document-type number; two assignments for the same type in
                            // one result make Dictionary.Add throw.
                            _dictBridalorDokumenttypGruppeZuordnung.Add(r.FkBridalorDokumenttypLfdNr, r);
                        }
                    }


                    LohnRequest reqz = new LohnRequest() { PrimaryKey = AktGruppe.BridalorDokumenttypGruppeLfdNr };
                    reqz.IsKanzleidaten = this.IsKanzleidaten;

                    LohnResult? resz = WebApiLohn.Execute(LohnRequestXamarin.eCommand.SelectAllBridalorDokumenttypGruppeLizenzZuordnung, reqz);
                    if (resz?.BridalorDokumenttypGruppeLizenzZuordnung != null)
                    {
                        foreach (DataLohnBridalorDokumenttypLizenzZuordnung r in resz.BridalorDokumenttypGruppeLizenzZuordnung)
                        {
                            // Here a repeated licence number keeps only the first assignment
                            // instead of throwing.
                            if (!_dictBridalorDokumenttypLizenzZuordnung.ContainsKey(r.FkBridalorLizenzLfdNr))
                            {
                                _dictBridalorDokumenttypLizenzZuordnung.Add(r.FkBridalorLizenzLfdNr, r);
                            }
                                
                        }
                    }
                }
            }
        }

        //--------------------------------------------------------------
        //-- wie Refresh, hier wird abgeschlossen, was im Hintergrundtask gemacht worden ist
        public void EndRefresh(MyPageBackgroundWorker.eAction action)
        {
            // Empties all four assignment lists, blanks AktGruppe in place and refills the group
            // list, so after a full refresh no group is current until one is selected.
            if (action == MyPageBackgroundWorker.eAction.RefreshChildPage)
            {
                TableZeilenAusgewaehlt.Clear();
                TableZeilenNichtAusgewaehlt.Clear();
                TableLizenzenSelected.Clear();
                TableLizenzenNotSelected.Clear();
                TableGruppen.Clear();

                AktGruppe.CopyFrom(new DataLohnBridalorDokumenttypGruppe());

                TableGruppen.AddRange(_tableBridalorDokumenttypGruppe);

                // The toggle is shown only when the access rights loaded in BeginRefresh grant
                // this right string.
                IsKanzleidatenVisible = _zugriffsrechte.IsAccess("Lohn#Einstellungen#Dokumente#Dokumenttypgruppen#Kanzleistandard");
            }

            if (action == MyPageBackgroundWorker.eAction.RefreshDetails)
            {
                TableZeilenAusgewaehlt.Clear();
                TableZeilenNichtAusgewaehlt.Clear();
                TableLizenzenSelected.Clear();
                TableLizenzenNotSelected.Clear();

                // Each type is wrapped in a new Ex row. Assigned rows also get the assignment
                // number, flag and rule so Update(DataLohnBridalorDokumenttypEx) can write them
                // back. Example: types 1, 2, 3 with one assignment for type 2 put 2 into
                // TableZeilenAusgewaehlt and 1 and 3 into TableZeilenNichtAusgewaehlt.
                foreach (DataLohnBridalorDokumenttyp r in _tableBridalorDokumenttyp)
                {
                    DataLohnBridalorDokumenttypEx rc = DataLohnBridalorDokumenttypEx.Create(r);
                    if (_dictBridalorDokumenttypGruppeZuordnung.ContainsKey(r.BridalorDokumenttypLfdNr))
                    {
                        DataLohnBridalorDokumenttypGruppeZuordnung rz = _dictBridalorDokumenttypGruppeZuordnung[r.BridalorDokumenttypLfdNr];
                        rc.FkBridalorDokumenttypGruppeZuordnungLfdNr = rz.BridalorDokumenttypGruppeZuordnungLfdNr;
                        rc.IsZugriffSteuerberater = rz.IsZugriffSteuerberater;
                        rc.Loeschregel = rz.Loeschregel;
                        TableZeilenAusgewaehlt.Add(rc);



                    }
                    else
                    {
                        TableZeilenNichtAusgewaehlt.Add(rc);

                    }


                }

                // Licences are split the same way, but the cached licence objects themselves are
                // added, not copies.
                foreach (DataExtrasLizenz l in _tableLizenzen)
                {
                    if (_dictBridalorDokumenttypLizenzZuordnung.ContainsKey(l.BridalorLizenzLfdNr))
                    {
                        TableLizenzenSelected.Add(l);
                    }
                    else
                    {
                        TableLizenzenNotSelected.Add(l);
                    }
                }



            }
        }

        /// <summary>
        /// Inserts an empty group for the session's current mandant; the server's first returned
        /// row becomes the new group, and nothing in the UI changes when none comes back.
        /// </summary>
        public void OnClickNewGruppe()
        {
            LohnRequest req = new LohnRequest()
            {
                BridalorDokumenttypGruppe = new DataLohnBridalorDokumenttypGruppe()
            };
            req.BridalorDokumenttypGruppe.FkMandantLfdNr = MySession.AktMandant.MandantLfdNr;
            req.IsKanzleidaten = IsKanzleidaten;

            LohnResult? res = WebApiLohn.Execute(LohnRequestXamarin.eCommand.InsertBridalorDokumenttypGruppe, req);
            if (res?.BridalorDokumenttypGruppe != null && res.BridalorDokumenttypGruppe.Count > 0)
            {
                var gruppe = res.BridalorDokumenttypGruppe.FirstOrDefault();

                // The new row is selected first, so the selection handler writes the group being
                // left back; AktGruppe then holds a copy of the new group.
                TableGruppen.Add(gruppe);
                Parent.GridGruppen.SelectedItem = gruppe;
                AktGruppe.CopyFrom(gruppe);
            }
        }

        /// <summary>
        /// Writes a group back. Null or an unsaved group (number below 1) is ignored, and the
        /// result is not read, so local lists stay as they are.
        /// </summary>
        public void Update(DataLohnBridalorDokumenttypGruppe data)
        {
            if (data == null || data.BridalorDokumenttypGruppeLfdNr < 1)
            {
                return;
            }

            LohnRequest req = new LohnRequest() { BridalorDokumenttypGruppe = data };
            req.IsKanzleidaten = IsKanzleidaten;

            LohnResult? res = WebApiLohn.Execute(LohnRequestXamarin.eCommand.UpdateBridalorDokumenttypGruppe, req);
        }

        /// <summary>
        /// Sends only the remove command; TableGruppen and AktGruppe are left unchanged here.
        /// </summary>
        public void Remove(DataLohnBridalorDokumenttypGruppe data)
        {
            if (data == null || data.BridalorDokumenttypGruppeLfdNr < 1)
            {
                return;
            }

            LohnRequest req = new LohnRequest() { BridalorDokumenttypGruppe = data };
            req.IsKanzleidaten = IsKanzleidaten;

            LohnResult? res = WebApiLohn.Execute(LohnRequestXamarin.eCommand.RemoveBridalorDokumenttypGruppe, req);
        }

        /// <summary>
        /// Rebuilds the assignment from the row and AktGruppe, taking the assignment number stored
        /// on the row by EndRefresh or SelectZeile, and sends it as an update.
        /// </summary>
        public void Update(DataLohnBridalorDokumenttypEx data)
        {
            if (data == null || data.BridalorDokumenttypLfdNr < 1)
            {
                return;
            }

            DataLohnBridalorDokumenttypGruppeZuordnung zuordnung = new DataLohnBridalorDokumenttypGruppeZuordnung()
            {
                BridalorDokumenttypGruppeZuordnungLfdNr = data.FkBridalorDokumenttypGruppeZuordnungLfdNr,
                FkBridalorDokumenttypGruppeLfdNr = AktGruppe.BridalorDokumenttypGruppeLfdNr,
                FkBridalorDokumenttypLfdNr = data.BridalorDokumenttypLfdNr,
                IsZugriffSteuerberater = data.IsZugriffSteuerberater,
                Loeschregel = data.Loeschregel
            };

            LohnRequest req = new LohnRequest() { BridalorDokumenttypGruppeZuordnung = zuordnung };
            req.IsKanzleidaten = IsKanzleidaten;

            LohnResult? res = WebApiLohn.Execute(LohnRequestXamarin.eCommand.UpdateBridalorDokumenttypGruppeZuordnung, req);
        }

        /// <summary>
        /// Needs both a saved type and a saved current group, since the new assignment links the
        /// two.
        /// </summary>
        public void SelectZeile(DataLohnBridalorDokumenttypEx data)
        {

            if (data == null || data.BridalorDokumenttypLfdNr < 1 || AktGruppe == null || AktGruppe.BridalorDokumenttypGruppeLfdNr < 1)
            {
                return;
            }

            DataLohnBridalorDokumenttypGruppeZuordnung zuordnung = new DataLohnBridalorDokumenttypGruppeZuordnung()
            {
                FkBridalorDokumenttypGruppeLfdNr = AktGruppe.BridalorDokumenttypGruppeLfdNr,
                FkBridalorDokumenttypLfdNr = data.BridalorDokumenttypLfdNr,
                IsZugriffSteuerberater = data.IsZugriffSteuerberater,
                Loeschregel = data.Loeschregel
            };

            LohnRequest req = new LohnRequest() { IsKanzleidaten = IsKanzleidaten , BridalorDokumenttypGruppeZuordnung = zuordnung };

            // The server assigns the number; when it returns no row the method stops and the row
            // stays unassigned.
            LohnResult? res = WebApiLohn.Execute(LohnRequestXamarin.eCommand.InsertBridalorDokumenttypGruppeZuordnung, req);
            if (res?.BridalorDokumenttypGruppeZuordnung == null || res.BridalorDokumenttypGruppeZuordnung.Count < 1)
            {
                return;
            }
            // The new number goes onto the row as well, so a later UnSelectZeile or Update can
            // address this assignment.
            zuordnung.BridalorDokumenttypGruppeZuordnungLfdNr = res.BridalorDokumenttypGruppeZuordnung.FirstOrDefault().BridalorDokumenttypGruppeZuordnungLfdNr;
            data.FkBridalorDokumenttypGruppeZuordnungLfdNr = zuordnung.BridalorDokumenttypGruppeZuordnungLfdNr;
            // Keeps the dictionary in step with TableZeilenAusgewaehlt; a type number already
            // present makes Add throw.
            _dictBridalorDokumenttypGruppeZuordnung.Add(data.BridalorDokumenttypLfdNr, zuordnung);

            // The row moves only after a successful insert.
            TableZeilenAusgewaehlt.Add(data);
            TableZeilenNichtAusgewaehlt.Remove(data);
        }

        /// <summary>
        /// Removal is addressed by the assignment number held on the row alone, so the current
        /// group is not checked here.
        /// </summary>
        public void UnSelectZeile(DataLohnBridalorDokumenttypEx data)
        {
            if (data == null || data.BridalorDokumenttypLfdNr < 1)
            {
                return;
            }

            DataLohnBridalorDokumenttypGruppeZuordnung zuordnung = new DataLohnBridalorDokumenttypGruppeZuordnung()
            {
                BridalorDokumenttypGruppeZuordnungLfdNr = data.FkBridalorDokumenttypGruppeZuordnungLfdNr
            };

            LohnRequest req = new LohnRequest() { BridalorDokumenttypGruppeZuordnung = zuordnung };
            req.IsKanzleidaten = IsKanzleidaten;

            // The result is not read: the dictionary entry is dropped and the row moves back even
            // when the call returns nothing.
            LohnResult? res = WebApiLohn.Execute(LohnRequestXamarin.eCommand.RemoveBridalorDokumenttypGruppeZuordnung, req);
            _dictBridalorDokumenttypGruppeZuordnung.Remove(data.BridalorDokumenttypLfdNr);
            TableZeilenNichtAusgewaehlt.Add(data);
            TableZeilenAusgewaehlt.Remove(data);
        }

        /// <summary>
        /// Requires a saved licence and a saved current group, as for SelectZeile.
        /// </summary>
        public void SelectLizenz(DataExtrasLizenz lizenz)
        {
            if (lizenz == null || AktGruppe == null || lizenz.BridalorLizenzLfdNr < 1 || AktGruppe.BridalorDokumenttypGruppeLfdNr < 1)
            {
                return;
            }

            DataLohnBridalorDokumenttypLizenzZuordnung zuordnung = new DataLohnBridalorDokumenttypLizenzZuordnung()
            {
                FkBridalorDokumenttypGruppeLfdNr = AktGruppe.BridalorDokumenttypGruppeLfdNr,
                FkBridalorLizenzLfdNr = lizenz.BridalorLizenzLfdNr,
            };

            LohnRequest req = new LohnRequest() { BridalorDokumenttypGruppeLizenzZuordnung = zuordnung };
            req.IsKanzleidaten = IsKanzleidaten;

            // Only when the server returns the new assignment does the licence move to
            // TableLizenzenSelected; its dictionary is not updated here.
            LohnResult? res = WebApiLohn.Execute(LohnRequestXamarin.eCommand.InsertBridalorDokumenttypGruppeLizenzZuordnung, req);
            if (res?.BridalorDokumenttypGruppeLizenzZuordnung == null || res.BridalorDokumenttypGruppeLizenzZuordnung.Count < 1)
            {
                return;
            }
            zuordnung.BridalorDokumenttypGruppeLizenzZuordnungLfdNr = res.BridalorDokumenttypGruppeLizenzZuordnung.FirstOrDefault().BridalorDokumenttypGruppeLizenzZuordnungLfdNr;


            TableLizenzenNotSelected.Remove(lizenz);
            TableLizenzenSelected.Add(lizenz);
        }

        /// <summary>
        /// The licence moves before the call is sent, and does so whatever the call returns.
        /// </summary>
        public void UnSelectLizenz(DataExtrasLizenz lizenz)
        {
            if (lizenz == null || lizenz.BridalorLizenzLfdNr < 1)
            {
                return;
            }

            TableLizenzenSelected.Remove(lizenz);
            TableLizenzenNotSelected.Add(lizenz);

            // The remove is addressed by licence and group numbers rather than an assignment
            // number, so no stored number is needed.
            DataLohnBridalorDokumenttypLizenzZuordnung zuordnung = new DataLohnBridalorDokumenttypLizenzZuordnung()
            {
                FkBridalorLizenzLfdNr = lizenz.BridalorLizenzLfdNr,
                FkBridalorDokumenttypGruppeLfdNr = AktGruppe.BridalorDokumenttypGruppeLfdNr
            };

            LohnRequest req = new LohnRequest() { BridalorDokumenttypGruppeLizenzZuordnung = zuordnung };
            req.IsKanzleidaten = IsKanzleidaten;

            LohnResult? res = WebApiLohn.Execute(LohnRequestXamarin.eCommand.RemoveBridalorDokumenttypGruppeLizenzZuordnung, req);
        }

        /// <summary>
        /// Writes back the current group and the document-type row selected in GridSelected. Each
        /// Update returns early for null or unsaved data, and the as-cast yields null for any other
        /// item type, so a missing selection sends nothing.
        /// </summary>
        public void OnPageExit()
        {
            Update(AktGruppe);
            Update(Parent?.GridSelected?.SelectedItem as DataLohnBridalorDokumenttypEx);
        }

        //--------------------------------------------------------------
        public bool IsKanzleidaten
        {
            // Sent with every request of this class; SetProperty raises the change notification
            // for bindings.
            get { return isKanzleidaten; }
            set { SetProperty(ref isKanzleidaten, value); }
        }
        bool isKanzleidaten;
        //--------------------------------------------------------------
        public bool IsKanzleidatenVisible
        {
            // Set only in EndRefresh from the access right.
            get { return this.isKanzleidatenVisible; }
            set { this.SetProperty(ref this.isKanzleidatenVisible, value); }
        }
        bool isKanzleidatenVisible;

        //--------------------------------------------------------------
        public DataLohnBridalorDokumenttypGruppe AktGruppe { get; set; }

        /// <summary>
        /// Selected and not-selected collections come in pairs; each type or licence sits in
        /// exactly one of its pair after EndRefresh.
        /// </summary>
        public RadObservableCollection<DataLohnBridalorDokumenttypEx> TableZeilenAusgewaehlt { get; set; }
        public RadObservableCollection<DataLohnBridalorDokumenttypEx> TableZeilenNichtAusgewaehlt { get; set; }
        public RadObservableCollection<DataExtrasLizenz> TableLizenzenSelected { get; set; }
        public RadObservableCollection<DataExtrasLizenz> TableLizenzenNotSelected { get; set; }
        public RadObservableCollection<DataLohnBridalorDokumenttypGruppe> TableGruppen { get; set; }
        /// <summary>
        /// Set from outside; its grids supply the selection used when a group is added and on page
        /// exit.
        /// </summary>
        public PageLohnEinstellungenDokumenteDokumenttypgruppen? Parent { get; set; }


        /// <summary>
        /// Raw caches filled by BeginRefresh and read by EndRefresh.
        /// </summary>
        private List<DataExtrasLizenz> _tableLizenzen;
        private List<DataLohnBridalorDokumenttyp> _tableBridalorDokumenttyp;
        private List<DataLohnBridalorDokumenttypGruppe> _tableBridalorDokumenttypGruppe;
        /// <summary>
        /// Keyed by document-type number; tells EndRefresh which types belong to AktGruppe.
        /// </summary>
        private Dictionary<int, DataLohnBridalorDokumenttypGruppeZuordnung> _dictBridalorDokumenttypGruppeZuordnung;
        /// <summary>
        /// Keyed by licence number; tells EndRefresh which licences belong to AktGruppe.
        /// </summary>
        private Dictionary<int, DataLohnBridalorDokumenttypLizenzZuordnung> _dictBridalorDokumenttypLizenzZuordnung;

        /// <summary>
        /// Declared nullable, but set in the constructor and never reassigned in the shown code.
        /// </summary>
        private MyZugriffsrechte? _zugriffsrechte;
    }
}
