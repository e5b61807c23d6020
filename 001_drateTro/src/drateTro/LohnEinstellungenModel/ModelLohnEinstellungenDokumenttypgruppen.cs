/*
 * Manages groups of post types and which post types belong to the group held in AktGruppe. On a
 * child-page refresh, BeginRefresh loads all post types, and EndRefresh loads the current client's
 * groups, clears the selected group and lists the groups the user may see. On a details refresh,
 * the assignments of AktGruppe are loaded, and every post type is placed in either the assigned
 * table or the unassigned table. SelectZeile and UnSelectZeile insert or remove assignment records
 * through the ModelStammdaten instances and move rows between the tables to match. OnPageExit
 * writes AktGruppe back.
 */
using drateTro.Global;
using Telerik.Windows.Data;
using privoRo.Dms;
using privoRo.Global;
using drateTro.Session;
using drateTro.TelerikExtensions;
using drateTro.GlobalPages;
using drateTro.WebApi;
using privoRo.Lohn;
using System.Linq;
using System.Collections.Generic;
using System;
using drateTro.LohnEinstellungenPages;

namespace drateTro.LohnEinstellungenModel
{
    public class ModelLohnEinstellungenDokumenttypgruppen : BindableBase
    {
        /// <summary>
        /// Set once in the constructor and true only when the session's current client number is 0.
        /// </summary>
        private bool isAccessKanzleiAdmin;


        public PageLohnEinstellungenDokumenttypgruppen Parent { get; set; }

        public bool IsAccessKanzleiAdmin
        {
            get { return this.isAccessKanzleiAdmin; }
            set { SetProperty(ref this.isAccessKanzleiAdmin, value); }
        }

        /// <summary>
        /// One instance is kept for the model's lifetime; selections and resets are copied into it
        /// with CopyFrom, so the reference never changes.
        /// </summary>
        public DataDmsLohnStichwortGruppe AktGruppe { get; set; }
        public RadObservableCollection<DataDmsLohnStichwortPostart> TableZeilenAusgewaehlt { get; set; }
        public RadObservableCollection<DataDmsLohnStichwortPostart> TableZeilenNichtAusgewaehlt { get; set; }
        public RadObservableCollection<DataDmsLohnStichwortGruppe> TableGruppen { get; set; }

        public ModelStammdaten<DataDmsLohnStichwortGruppe> DmsLohnStichwortGruppe { get; set; }
        public ModelStammdaten<DataDmsLohnStichwortGruppeZuordnung> DmsLohnStichwortGruppeZuordnung { get; set; }
        public ModelStammdaten<DataDmsLohnStichwortPostart> LohnStichwortPostart { get; set; }

        public ModelLohnEinstellungenDokumenttypgruppen()
        {
            TableZeilenAusgewaehlt = new RadObservableCollection<DataDmsLohnStichwortPostart>();
            TableZeilenNichtAusgewaehlt = new RadObservableCollection<DataDmsLohnStichwortPostart>();
            TableGruppen = new RadObservableCollection<DataDmsLohnStichwortGruppe>();

            DmsLohnStichwortGruppe = new ModelStammdaten<DataDmsLohnStichwortGruppe>(null);
            DmsLohnStichwortGruppeZuordnung = new ModelStammdaten<DataDmsLohnStichwortGruppeZuordnung>(null);
            LohnStichwortPostart = new ModelStammdaten<DataDmsLohnStichwortPostart>(null);

            AktGruppe = new DataDmsLohnStichwortGruppe();

            // Evaluated only at construction, so a later change of the session's client does not
            // update this flag.
            this.IsAccessKanzleiAdmin = MySession.AktMandant.MandantLfdNr == 0;
        }

        public void BeginRefresh(MyPageBackgroundWorker.eAction action)
        {
            if (action == MyPageBackgroundWorker.eAction.RefreshChildPage)
            {
                // Post types are loaded with key 0 whatever the current client is; only the groups
                // below depend on the client.
                LohnStichwortPostart.SelectAll(0);
            }
        }

        public void EndRefresh(MyPageBackgroundWorker.eAction action)
        {
            if (action == MyPageBackgroundWorker.eAction.RefreshChildPage)
            {
                TableZeilenAusgewaehlt.Clear();
                TableZeilenNichtAusgewaehlt.Clear();
                TableGruppen.Clear();
                DmsLohnStichwortGruppe.SelectAll(MySession.AktMandant.MandantLfdNr);
                // Resetting AktGruppe drops the previous selection; a details refresh fills the
                // post-type tables only after a group with a PrimaryKey above 0 is copied in.
                AktGruppe.CopyFrom(new DataDmsLohnStichwortGruppe());

                foreach (var item in DmsLohnStichwortGruppe.Table)
                {
                    // Groups owned by client 0 are listed only in the admin context, e.g. working
                    // as client 5, a group with FkMandantLfdNr 0 is skipped and one with 5 is
                    // shown.
                    if (item.FkMandantLfdNr != 0 || this.IsAccessKanzleiAdmin == true)
                    {
                        TableGruppen.Add(item);
                    }
                }
            }
            if (action == MyPageBackgroundWorker.eAction.RefreshDetails)
            {
                TableZeilenAusgewaehlt.Clear();
                TableZeilenNichtAusgewaehlt.Clear();

                // Without a saved group, both post-type tables stay empty after the clears.
                if (AktGruppe.PrimaryKey > 0)
                {
                    // Collects each assigned post-type number once, so duplicate assignment rows
                    // do not matter for the split below.
                    List<int> keys = new List<int>();
                    DmsLohnStichwortGruppeZuordnung.SelectAll(AktGruppe.PrimaryKey);
                    foreach (var item in DmsLohnStichwortGruppeZuordnung.Table)
                    {
                        if (keys.Contains(item.FkLohnPersonalakteStichwortPostartLfdNr) == false)
                        {
                            keys.Add(item.FkLohnPersonalakteStichwortPostartLfdNr);
                        }
                    }

                    // Each post type ends up in exactly one table, e.g. assignments for post types
                    // 2 and 4 put those two in the assigned table and all others in the unassigned
                    // one.
                    foreach (var item in LohnStichwortPostart.Table)
                    {
                        if (keys.Contains(item.PrimaryKey))
                        {
                            TableZeilenAusgewaehlt.Add(item);
                        }
                        else
                        {
                            TableZeilenNichtAusgewaehlt.Add(item);
                        }
                    }
                }
            }
        }

        public void OnClickNewGruppe()
        {
            // The new group is created for the current client, selected in the grid and copied
            // into AktGruppe, so later assignments refer to its key.
            var item = DmsLohnStichwortGruppe.Add(MySession.AktMandant.MandantLfdNr);
            TableGruppen.Add(item);
            this.Parent.GridGruppen.SelectedItem = item;
            AktGruppe.CopyFrom(item);
        }

        public void RemoveGruppe(object item)
        {
            DataDmsLohnStichwortGruppe tag = item as DataDmsLohnStichwortGruppe;
            if (tag == null)
            {
                return;
            }

            // Only the group list and AktGruppe are reset; the post-type tables keep their rows
            // until the next details refresh.
            DmsLohnStichwortGruppe.Remove(tag);
            TableGruppen.Remove(tag);
            AktGruppe.CopyFrom(new DataDmsLohnStichwortGruppe());
        }

        public void SelectZeile(object item, object gruppeItem)
        {
            DataDmsLohnStichwortPostart tag = item as DataDmsLohnStichwortPostart;
            if (tag == null)
            {
                return;
            }

            DataDmsLohnStichwortGruppe gruppe = gruppeItem as DataDmsLohnStichwortGruppe;
            if (gruppe == null)
            {
                return;
            }

            // Links the given group and post type by their keys; no check for an existing link is
            // made here.
            DataDmsLohnStichwortGruppeZuordnung value = new DataDmsLohnStichwortGruppeZuordnung();
            value.FkLohnPersonalakteStichwortGruppeLfdNr = gruppe.PrimaryKey;
            value.FkLohnPersonalakteStichwortPostartLfdNr = tag.PrimaryKey;
            DmsLohnStichwortGruppeZuordnung.Insert(value);

            TableZeilenAusgewaehlt.Add(tag);
            TableZeilenNichtAusgewaehlt.Remove(tag);
        }

        public void UnSelectZeile(object item)
        {
            DataDmsLohnStichwortPostart tag = item as DataDmsLohnStichwortPostart;
            if (tag == null)
            {
                return;
            }

            List<DataDmsLohnStichwortGruppeZuordnung> deleteZuordnung = new List<DataDmsLohnStichwortGruppeZuordnung>();
            // Matches by post-type number only, across the loaded assignment table, which holds
            // the rows from the last details refresh plus any inserted since.
            foreach (var zuordnung in DmsLohnStichwortGruppeZuordnung.Table)
            {
                if (zuordnung.FkLohnPersonalakteStichwortPostartLfdNr == tag.PrimaryKey)
                {
                    deleteZuordnung.Add(zuordnung);
                }
            }

            // The removals run in a second pass, so the loop over Table is not running while
            // entries are removed through the same model.
            foreach (var zuordnung in deleteZuordnung)
            {
                DmsLohnStichwortGruppeZuordnung.Remove(zuordnung);
            }

            TableZeilenNichtAusgewaehlt.Add(tag);
            TableZeilenAusgewaehlt.Remove(tag);
        }

        public void OnPageExit()
        {
            // Only a group that has a PrimaryKey above 0 is written back when the page is left.
            if (AktGruppe.PrimaryKey > 0)
            {
                DmsLohnStichwortGruppe.Update(AktGruppe, false);
            }
        }
    }
}
