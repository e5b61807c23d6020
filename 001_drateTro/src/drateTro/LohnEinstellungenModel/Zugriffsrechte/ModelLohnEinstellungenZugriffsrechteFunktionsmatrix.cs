/*
 * Backs the function-matrix access-rights page. It loads groups, teams, choice options, rows and
 * employees from the payroll web API, shows them in the parent page's grid, and can export the
 * matrix as a file. BeginRefresh does only the server call and keeps the response in a shared
 * field. EndRefresh then copies that response into the bound collections, rebuilds the grid
 * columns and sets the toolbar buttons, so the two must run in that order for the same action. The
 * group, team and team-member methods call the web API directly and then bring the local
 * collections in line. Picking a matrix cell opens a dialog and may reload the page.
 */
using drateTro.Global;
using drateTro.GlobalPages;
using drateTro.LohnEinstellungenPages;
using drateTro.LohnEinstellungenPages.Zugriffsrechte;
using drateTro.Session;
using drateTro.TelerikExtensions;
using drateTro.WebApi;
using privoRo.Global;
using privoRo.Lohn;
using privoRo.Lohn.Funktionsmatrix;
using privoRo.Lohn.Zugriffsrechte;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Controls;
using Telerik.Windows.Controls;
using Telerik.Windows.Controls.GridView;
using Telerik.Windows.Data;
using MyGlobal = drateTro.Global.MyGlobal;

namespace drateTro.LohnEinstellungenModel.Zugriffsrechte
{
    public class ModelLohnEinstellungenZugriffsrechteFunktionsmatrix : BindableBase
    {
        /// <summary>
        /// Response carried from BeginRefresh to EndRefresh. It is reset to null at the start of
        /// every BeginRefresh, so an action that makes no request leaves nothing stale for
        /// EndRefresh to apply.
        /// </summary>
        private LohnResult _result = null;
        /// <summary>
        /// Access rights used by CheckButtons. They are initialised only by a RefreshChildPage
        /// request, not by Export.
        /// </summary>
        private MyZugriffsrechte _zugriffsrechte = null;
        private bool _isMitAusgeschiedenenMitarbeitern = false;
        /// <summary>
        /// Target path for the export; it must be set before an Export refresh reaches EndRefresh.
        /// </summary>
        private string _dateiname = null;

        public ModelLohnEinstellungenZugriffsrechteFunktionsmatrix()
        {
            this.TableFunktionsmatrixGruppe = new RadObservableCollection<DataLohnBridalorFunktionsmatrixGruppe>();
            this.TableFunktionsmatrixAuswahl = new RadObservableCollection<DataLohnBridalorFunktionsmatrixAuswahlClient>();
            this.TableFunktionsmatrixZeile = new RadObservableCollection<DataLohnBridalorFunktionsmatrixZeileClient>();
            this.TableFunktionsmatrixTeam = new RadObservableCollection<DataLohnBridalorFunktionsmatrixTeamClient>();
            this.TableMitarbeiter = new RadObservableCollection<DataLohnMitarbeiterlisteEnterprise>();

            this.IsMitAusgeschiedenenMitarbeitern = false;
            this._zugriffsrechte = new MyZugriffsrechte();
        }

        /// <summary>
        /// Performs only the web request for the action and touches no bound collection. For any
        /// action other than RefreshChildPage or Export, _result stays null.
        /// </summary>
        public void BeginRefresh(MyPageBackgroundWorker.eAction action)
        {
            this._result = null;

            if (action == MyPageBackgroundWorker.eAction.RefreshChildPage)
            {
                LohnRequest request = new LohnRequest();
                // The flag is read only here, so toggling IsMitAusgeschiedenenMitarbeitern has no
                // effect until the next refresh.
                request.IsAusgetreteneMitarbeiterBeruecksichtigen = this.IsMitAusgeschiedenenMitarbeitern;

                this._result = WebApiLohn.Execute(LohnRequest.eCommand.SelectAllZugriffsrechtFunktionsmatrix, request);
                // Rights are re-read on every page refresh, so CheckButtons in EndRefresh reflects
                // the server's current answer.
                this._zugriffsrechte.Init(this._result);
            }

            if (action == MyPageBackgroundWorker.eAction.Export)
            {
                LohnRequest request = new LohnRequest();
                request.IsAusgetreteneMitarbeiterBeruecksichtigen = this.IsMitAusgeschiedenenMitarbeitern;
                // Same command as the page refresh, but asking for a file. EndRefresh takes the
                // file bytes from Content.
                request.IsCreateExcelFile = true;

                this._result = WebApiLohn.Execute(LohnRequest.eCommand.SelectAllZugriffsrechtFunktionsmatrix, request);
            }
        }

        /// <summary>
        /// Applies the result fetched by BeginRefresh for the same action. It uses Parent, which
        /// must be set by then.
        /// </summary>
        public void EndRefresh(MyPageBackgroundWorker.eAction action)
        {
            if (action == MyPageBackgroundWorker.eAction.RefreshChildPage)
            {
                // The tables are cleared before filling, so a null result or a missing list leaves
                // an empty table rather than the previous data.
                this.TableFunktionsmatrixGruppe.Clear();
                this.TableFunktionsmatrixAuswahl.Clear();
                this.TableFunktionsmatrixZeile.Clear();
                this.TableFunktionsmatrixTeam.Clear();

                if (this._result?.LohnBridalorFunktionsmatrixGruppe != null)
                {
                    this.TableFunktionsmatrixGruppe.AddRange(this._result.LohnBridalorFunktionsmatrixGruppe);
                }

                if (this._result?.LohnBridalorFunktionsmatrixTeam != null)
                {
                    this.TableFunktionsmatrixTeam.AddRange(this._result.LohnBridalorFunktionsmatrixTeam);
                }

                if (this._result?.LohnBridalorFunktionsmatrixAuswahl != null)
                {
                    this.TableFunktionsmatrixAuswahl.AddRange(this._result.LohnBridalorFunktionsmatrixAuswahl);
                }

                if (this._result?.LohnBridalorFunktionsmatrixZeile != null)
                {
                    this.TableFunktionsmatrixZeile.AddRange(this._result.LohnBridalorFunktionsmatrixZeile);
                }

                // The employee list is not cleared above; it is replaced as a whole from the
                // result.
                this.TableMitarbeiter.Replace(this._result?.MitarbeiterlisteEnterprise);

                // Columns are built from the group table filled just above, so this must come
                // after the AddRange calls.
                this.CreateColumns();

                this.CheckButtons();
            }

            if (action == MyPageBackgroundWorker.eAction.Export)
            {
                // Without file content the export ends silently, with no file written and no
                // message.
                if (this._result?.Content == null)
                    return;

                try
                {
                    // WriteAllBytes overwrites an existing file. A null or invalid Dateiname
                    // throws, and the error is reported through the dialog below.
                    File.WriteAllBytes(this.Dateiname, this._result.Content);
                }
                catch (Exception exc)
                {
                    DlgException.Fehler(MyGlobal.GetTranslation("GlobalMessage-FehlerDatenSpeichern"), exc);
                }
            }
        }

        /// <summary>
        /// Rebuilds the grid with two fixed, non-sortable employee columns followed by one column
        /// per group. The column for the group at position i binds to Spalten[i]. For example,
        /// groups A, B and C give columns bound to Spalten[0], Spalten[1] and Spalten[2], so each
        /// row's Spalten must follow the group order.
        /// </summary>
        private void CreateColumns()
        {
            this.Parent.GridFunktionen.Columns.Clear();

            GridViewDataColumn col0 = MyGridViewDataColumnExtension.CreateCultureInt("Mitarbeiternummer", 70, "GlobalHeader-MitarNr", false);
            GridViewDataColumn col1 = MyGridViewDataColumnExtension.CreateCultureStringLeft("Mitarbeitername", 250, "GlobalHeader-Mitarbeiter");
            col0.IsSortable = false;
            col1.IsSortable = false;
            this.Parent.GridFunktionen.Columns.Add(col0);
            this.Parent.GridFunktionen.Columns.Add(col1);

            // Post-increment, so the first group column binds to index 0.
            Int32 colNr = 0;
            foreach (DataLohnBridalorFunktionsmatrixGruppe item in this.TableFunktionsmatrixGruppe)
            {
                Telerik.Windows.Controls.Label label = new Telerik.Windows.Controls.Label()
                {
                    Content = item.BezeichnungGlobal,
                    HorizontalContentAlignment = System.Windows.HorizontalAlignment.Center,
                };

                GridViewFunktionsmatrixColumn col = new GridViewFunktionsmatrixColumn()
                {
                    DataMemberBinding = new System.Windows.Data.Binding()
                    {
                        Path = new System.Windows.PropertyPath("Spalten[" + colNr++.ToString() + "]")
                    },
                    Width = new GridViewLength(200),
                    Header = label
                };

                // Each column is recreated on every refresh and gets its own subscription to the
                // same handler.
                col.SelectItem += new System.Windows.Controls.SelectionChangedEventHandler(Col_SelectItem);

                this.Parent.GridFunktionen.Columns.Add(col);
            }

            // Freezes employee number and name so they stay visible while scrolling across the
            // group columns.
            this.Parent.GridFunktionen.LeftFrozenColumnCount = 2;
        }

        /// <summary>
        /// Handles only the newly selected cell items. Each one opens the team-selection dialog
        /// with the choice list, the item and the grid's currently selected rows.
        /// </summary>
        private void Col_SelectItem(object sender, System.Windows.Controls.SelectionChangedEventArgs e)
        {
            bool isRefresh = false;

            foreach (DataLohnBridalorFunktionsmatrixMitarbeiterZuordnungClient item in e.AddedItems)
            {
                if (item != null)
                {
                    // An item with no employee key yet (below 1) forces a reload after the dialog,
                    // whatever the dialog reports.
                    if (item.FkInternetMandantMitarbeiterLfdNr < 1)
                    {
                        isRefresh = true;
                    }

                    DlgFunktionsmatrixTeamAuswaehlen dlgRechte = new DlgFunktionsmatrixTeamAuswaehlen(this.TableFunktionsmatrixAuswahl, item, this.Parent.GridFunktionen.SelectedItems);
                    dlgRechte.ShowDialog();
                    // The dialog's answer is combined with the flag set above, so any handled
                    // item can cause a reload.
                    isRefresh = isRefresh || dlgRechte.IsRefresh;
                }
            }

            if (isRefresh == true)
            {
                // At most one reload, issued after all added items have been handled.
                this.Parent.ParentPage.RefreshData(MyPageBackgroundWorker.eAction.RefreshChildPage);
            }
        }

        /// <summary>
        /// The dialog receives this model. The page is reloaded after it closes, whether or not
        /// anything changed.
        /// </summary>
        public void EditTeams()
        {
            DlgFunktionsmatrixTeam dlgTeam = new DlgFunktionsmatrixTeam(this);
            dlgTeam.ShowDialog();

            this.Parent.ParentPage.RefreshData(MyPageBackgroundWorker.eAction.RefreshChildPage);
        }

        public void EditOrganigramm()
        {
            DlgFunktionsmatrixGruppe dlgGruppe = new DlgFunktionsmatrixGruppe(this);
            dlgGruppe.ShowDialog();

            this.Parent.ParentPage.RefreshData(MyPageBackgroundWorker.eAction.RefreshChildPage);
        }

        /// <summary>
        /// Neues erstellen
        /// </summary>
        public DataLohnBridalorFunktionsmatrixGruppe NewGruppe()
        {
            // The server creates the record for the current mandant. Only the first group it
            // returns is appended to the local table and handed back.
            LohnRequest request = new LohnRequest();
            request.LohnBridalorFunktionsmatrixGruppe = new DataLohnBridalorFunktionsmatrixGruppe();
            request.LohnBridalorFunktionsmatrixGruppe.FkMandantLfdNr = MySession.AktMandant.MandantLfdNr;

            LohnResult result = WebApiLohn.Execute(LohnRequest.eCommand.InsertZugriffsrechtFunktionsmatrixGruppe, request);
            // A missing or empty reply returns null and adds nothing locally.
            if (result?.LohnBridalorFunktionsmatrixGruppe == null || result.LohnBridalorFunktionsmatrixGruppe.Count < 1)
                return null;

            DataLohnBridalorFunktionsmatrixGruppe gruppe = result.LohnBridalorFunktionsmatrixGruppe.FirstOrDefault();
            this.TableFunktionsmatrixGruppe.Add(gruppe);

            return gruppe;
        }

        /// <summary>
        /// Only groups that already have a key (1 or higher) are reloaded. The server values are
        /// copied into the same instance, so anything bound to that object shows them.
        /// </summary>
        public void SelectGruppe(DataLohnBridalorFunktionsmatrixGruppe gruppe)
        {
            if (gruppe == null || gruppe.BridalorFunktionsmatrixGruppeLfdNr < 1)
                return;

            LohnRequest request = new LohnRequest();
            request.LohnBridalorFunktionsmatrixGruppe = gruppe;

            LohnResult result = WebApiLohn.Execute(LohnRequest.eCommand.SelectZugriffsrechtFunktionsmatrixGruppe, request);
            if (result?.LohnBridalorFunktionsmatrixGruppe != null && result.LohnBridalorFunktionsmatrixGruppe.Count > 0)
            {
                gruppe.CopyFrom(result.LohnBridalorFunktionsmatrixGruppe.FirstOrDefault());
            }
        }

        /// <summary>
        /// Null or unsaved groups (key below 1) are ignored. The update's result is not checked.
        /// </summary>
        public void SaveGruppe(DataLohnBridalorFunktionsmatrixGruppe gruppe)
        {
            if (gruppe == null || gruppe.BridalorFunktionsmatrixGruppeLfdNr < 1)
                return;

            LohnRequest request = new LohnRequest();
            request.LohnBridalorFunktionsmatrixGruppe = gruppe;

            WebApiLohn.Execute(LohnRequest.eCommand.UpdateZugriffsrechtFunktionsmatrixGruppe, request);
        }

        public void LoescheGruppe(DataLohnBridalorFunktionsmatrixGruppe gruppe)
        {
            // A group is deleted only when its ImageDelete is "delete16". Otherwise the method
            // returns without asking.
            if (gruppe == null || gruppe.ImageDelete != "delete16")
                return;

            if (MyRadWindow.Confirm("GlobalHeader-ZustaendigkeitsbereichLoeschen") == false)
                return;

            LohnRequest request = new LohnRequest();
            request.LohnBridalorFunktionsmatrixGruppe = gruppe;

            WebApiLohn.Execute(LohnRequest.eCommand.RemoveZugriffsrechtFunktionsmatrixGruppe, request);

            // The group is removed locally after the call, whatever the server answered.
            this.TableFunktionsmatrixGruppe.Remove(gruppe);
        }

        /// <summary>
        /// Same pattern as NewGruppe: the first team returned is appended and returned, or null if
        /// there is none.
        /// </summary>
        public DataLohnBridalorFunktionsmatrixTeamClient NewTeam()
        {
            LohnRequest request = new LohnRequest();
            request.LohnBridalorFunktionsmatrixTeam = new DataLohnBridalorFunktionsmatrixTeamClient();
            request.LohnBridalorFunktionsmatrixTeam.FkMandantLfdNr = MySession.AktMandant.MandantLfdNr;

            LohnResult result = WebApiLohn.Execute(LohnRequest.eCommand.InsertZugriffsrechtFunktionsmatrixTeam, request);
            if (result?.LohnBridalorFunktionsmatrixTeam == null || result.LohnBridalorFunktionsmatrixTeam.Count < 1)
                return null;

            DataLohnBridalorFunktionsmatrixTeamClient team = result.LohnBridalorFunktionsmatrixTeam.FirstOrDefault();
            this.TableFunktionsmatrixTeam.Add(team);

            return team;
        }

        /// <summary>
        /// Reloads only stored teams (key 1 or higher), copying the server values into the same
        /// instance.
        /// </summary>
        public void SelectTeam(DataLohnBridalorFunktionsmatrixTeamClient Team)
        {
            if (Team == null || Team.BridalorFunktionsmatrixTeamLfdNr < 1)
                return;

            LohnRequest request = new LohnRequest();
            request.LohnBridalorFunktionsmatrixTeam = Team;

            LohnResult result = WebApiLohn.Execute(LohnRequest.eCommand.SelectZugriffsrechtFunktionsmatrixTeam, request);
            if (result?.LohnBridalorFunktionsmatrixTeam != null && result.LohnBridalorFunktionsmatrixTeam.Count > 0)
            {
                Team.CopyFrom(result.LohnBridalorFunktionsmatrixTeam.FirstOrDefault());
            }
        }

        /// <summary>
        /// Null or unsaved teams are ignored, and the update's result is not checked.
        /// </summary>
        public void SaveTeam(DataLohnBridalorFunktionsmatrixTeamClient Team)
        {
            if (Team == null || Team.BridalorFunktionsmatrixTeamLfdNr < 1)
                return;

            LohnRequest request = new LohnRequest();
            request.LohnBridalorFunktionsmatrixTeam = Team;

            WebApiLohn.Execute(LohnRequest.eCommand.UpdateZugriffsrechtFunktionsmatrixTeam, request);
        }

        /// <summary>
        /// Unlike LoescheGruppe, there is no ImageDelete or key check; only null is rejected before
        /// the confirmation.
        /// </summary>
        public void LoescheTeam(DataLohnBridalorFunktionsmatrixTeamClient Team)
        {
            if (Team == null)
                return;

            if (MyRadWindow.Confirm("GlobalHeader-ZustaendigkeitsbereichLoeschen") == false)
                return;

            LohnRequest request = new LohnRequest();
            request.LohnBridalorFunktionsmatrixTeam = Team;

            WebApiLohn.Execute(LohnRequest.eCommand.RemoveZugriffsrechtFunktionsmatrixTeam, request);

            // The team is removed locally regardless of the server's answer.
            this.TableFunktionsmatrixTeam.Remove(Team);
        }

        /// <summary>
        /// Builds a link record from the employee's key, number and short name and the team's key
        /// and mandant. Whatever link records the server returns are added to the team's member
        /// list.
        /// </summary>
        public void AddMitarbeiterTeam(DataLohnMitarbeiterlisteEnterprise aktMitarbeiter, DataLohnBridalorFunktionsmatrixTeamClient aktTeam)
        {
            if (aktMitarbeiter == null)
            {
                return;
            }

            if (aktTeam == null)
            {
                return;
            }

            LohnRequest request = new LohnRequest();
            request.LohnBridalorFunktionsmatrixTeamMitarbeiter = new DataLohnBridalorFunktionsmatrixTeamMitarbeiter();
            request.LohnBridalorFunktionsmatrixTeamMitarbeiter.FkInternetMandantMitarbeiterLfdNr = aktMitarbeiter.InternetMandantLohnMitarbeiterLfdNr;
            request.LohnBridalorFunktionsmatrixTeamMitarbeiter.FkBridalorFunktionsmatrixTeamLfdNr = aktTeam.BridalorFunktionsmatrixTeamLfdNr;
            request.LohnBridalorFunktionsmatrixTeamMitarbeiter.FkMandantLfdNr = aktTeam.FkMandantLfdNr;
            request.LohnBridalorFunktionsmatrixTeamMitarbeiter.MitarbeiterKurzname = aktMitarbeiter.Kurzname2;
            request.LohnBridalorFunktionsmatrixTeamMitarbeiter.Mitarbeiternummer = aktMitarbeiter.Mitarbeiternummer;

            LohnResult result = WebApiLohn.Execute(LohnRequest.eCommand.InsertZugriffsrechtFunktionsmatrixTeamMitarbeiter, request);
            if (result?.LohnBridalorFunktionsmatrixTeamMitarbeiter != null)
            {
                aktTeam.TableMitarbeiter.AddRange(result.LohnBridalorFunktionsmatrixTeamMitarbeiter);
            }
        }

        /// <summary>
        /// Requires a stored link (key 1 or higher) and the user's confirmation. The local member
        /// list is updated regardless of the server's answer.
        /// </summary>
        public void RemoveMitarbeiterTeam(DataLohnBridalorFunktionsmatrixTeamMitarbeiter mitarbeiter, DataLohnBridalorFunktionsmatrixTeamClient aktTeam)
        {
            if (aktTeam == null)
            {
                return;
            }

            if (mitarbeiter == null)
            {
                return;
            }

            if (mitarbeiter.BridalorFunktionsmatrixTeamMitarbeiterLfdNr < 1)
            {
                return;
            }

            if (MyRadWindow.Confirm("GlobalHeader-MitarbeiterAusTeamEntfernen") == false)
                return;

            LohnRequest request = new LohnRequest();
            request.LohnBridalorFunktionsmatrixTeamMitarbeiter = mitarbeiter;

            LohnResult result = WebApiLohn.Execute(LohnRequest.eCommand.RemoveZugriffsrechtFunktionsmatrixTeamMitarbeiter, request);

            aktTeam.TableMitarbeiter.Remove(mitarbeiter);
        }

        /// <summary>
        /// Sends the link record unchanged for stored links only, and ignores the reply.
        /// </summary>
        public void UpdateMitarbeiterTeam(DataLohnBridalorFunktionsmatrixTeamMitarbeiter mitarbeiter)
        {
            if (mitarbeiter == null)
            {
                return;
            }

            if (mitarbeiter.BridalorFunktionsmatrixTeamMitarbeiterLfdNr < 1)
            {
                return;
            }

            LohnRequest request = new LohnRequest();
            request.LohnBridalorFunktionsmatrixTeamMitarbeiter = mitarbeiter;

            LohnResult result = WebApiLohn.Execute(LohnRequest.eCommand.UpdateZugriffsrechtFunktionsmatrixTeamMitarbeiter, request);
        }

        /// <summary>
        /// The team right enables BtnEditRollen and the group right enables BtnOrganigram. The
        /// rights come from the last page refresh.
        /// </summary>
        public void CheckButtons()
        {
            bool isGruppe = this._zugriffsrechte.IsAccess("Lohn#Einstellungen#Zugriffsrechte#Funktionsmatrix#GruppenVerwalten");
            bool isTeam = this._zugriffsrechte.IsAccess("Lohn#Einstellungen#Zugriffsrechte#Funktionsmatrix#TeamsVerwalten");

            this.Parent.ParentPage.ToolbarItems.BtnEditRollen.IsEnabled = isTeam;
            this.Parent.ParentPage.ToolbarItems.BtnOrganigram.IsEnabled = isGruppe;
        }

        /// <summary>
        /// Nothing to send on exit, because the edit methods above write to the server as they run.
        /// </summary>
        public void OnPageExit()
        {
        }

        public bool IsMitAusgeschiedenenMitarbeitern
        {
            get
            {
                return _isMitAusgeschiedenenMitarbeitern;
            }
            set
            {
                this.SetPropertyEx(ref this._isMitAusgeschiedenenMitarbeitern, value);
            }
        }

        public string Dateiname
        {
            get
            {
                return _dateiname;
            }
            set
            {
                this.SetProperty(ref this._dateiname, value);
            }
        }

        public RadObservableCollection<DataLohnBridalorFunktionsmatrixGruppe> TableFunktionsmatrixGruppe { get; set; }

        public RadObservableCollection<DataLohnBridalorFunktionsmatrixTeamClient> TableFunktionsmatrixTeam { get; set; }

        public RadObservableCollection<DataLohnBridalorFunktionsmatrixZeileClient> TableFunktionsmatrixZeile { get; set; }

        public RadObservableCollection<DataLohnBridalorFunktionsmatrixAuswahlClient> TableFunktionsmatrixAuswahl { get; set; }

        public RadObservableCollection<DataLohnMitarbeiterlisteEnterprise> TableMitarbeiter { get; set; }

        /// <summary>
        /// Must be set before EndRefresh, Col_SelectItem, EditTeams, EditOrganigramm or
        /// CheckButtons, since all of them reach its grid or page.
        /// </summary>
        public PageLohnEinstellungenZugriffsrechteFunktionsmatrix Parent { get; set; }
    }
}
