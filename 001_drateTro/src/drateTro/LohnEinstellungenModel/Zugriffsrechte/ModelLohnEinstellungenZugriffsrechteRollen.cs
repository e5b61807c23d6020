/*
 * Manages payroll access-right roles through payroll web API commands: the role list, the modules
 * assigned to the selected role, and the mandant list. A child-page refresh loads roles, mandants
 * and access rights in BeginRefresh and fills the collections in EndRefresh. Selecting a role
 * reloads it and splits its modules into a selected list and a not-selected list. Moving a module
 * between the lists sends an update for the role that is currently selected in the parent grid.
 * Creating, deleting and copying roles call the server directly, and both delete and copy end with
 * a full child-page refresh.
 */
using drateTro.Global;
using drateTro.GlobalPages;
using drateTro.TelerikExtensions;
using privoRo.Extras;
using privoRo.Global;
using privoRo.Lohn;
using privoRo.Lohn.Zugriffsrechte;
using System.Linq;
using Telerik.Windows.Data;
using drateTro.LohnEinstellungenPages;
using drateTro.LohnEinstellungenPages.Zugriffsrechte;
using drateTro.WebApi;

namespace drateTro.LohnEinstellungenModel.Zugriffsrechte
{
    public class ModelLohnEinstellungenZugriffsrechteRollen : BindableBase
    {
        /// <summary>
        /// Starts false and is set only in SelectRolle, so copying stays disabled after each reload
        /// until a role is selected.
        /// </summary>
        bool _isCopyEnabled = false;
        public RadObservableCollection<DataExtrasRollenstammdaten> TableRollen { get; set; }
        public RadObservableCollection<DataExtrasModuleStamm> TableModuleStammSelected { get; set; }
        public RadObservableCollection<DataExtrasModuleStamm> TableModuleStammNotSelected { get; set; }
        public RadObservableCollection<DataLohnMandant> TableMandanten { get; set; }
        MyZugriffsrechte _zugriffsrechte;
        LohnResult _result;

        public PageLohnEinstellungenZugriffsrechteRollen Parent { get; set; }


        public ModelLohnEinstellungenZugriffsrechteRollen() : base()
        {
            TableRollen = new RadObservableCollection<DataExtrasRollenstammdaten>();
            TableModuleStammSelected = new RadObservableCollection<DataExtrasModuleStamm>();
            TableModuleStammNotSelected = new RadObservableCollection<DataExtrasModuleStamm>();
            TableMandanten = new RadObservableCollection<DataLohnMandant>();

            _zugriffsrechte = new MyZugriffsrechte();
        }

        public void BeginRefresh(MyPageBackgroundWorker.eAction action)
        {
            _result = null;
            if (action == MyPageBackgroundWorker.eAction.RefreshChildPage)
            {
                LohnRequest request = new LohnRequest();

                _result = WebApiLohn.Execute(LohnRequestXamarin.eCommand.SelectAllZugriffsrechteRollen, request);
                _zugriffsrechte.Init(_result);
            }
        }

        public void EndRefresh(MyPageBackgroundWorker.eAction action)
        {
            if (action == MyPageBackgroundWorker.eAction.RefreshChildPage)
            {
                // The module lists are emptied because no role is selected after a reload. Copying
                // is disabled for the same reason.
                TableRollen.Clear();
                TableModuleStammSelected.Clear();
                TableModuleStammNotSelected.Clear();
                IsCopyEnabled = false;
                TableRollen.Replace(_result?.ExtrasRollenstammdaten);
                TableMandanten.Replace(_result?.LohnMandantenliste);
            }
        }

        public void NewRolle()
        {
            // The prompt starts at 0 and writes the entered role number back through ref. If the
            // prompt is cancelled, the method returns without sending a request.
            int nummer = 0;
            if (MyRadWindow.Prompt("GlobalHeader-RollennummerNeu",
                      "GlobalLabel-Rolle",
                      ref nummer) == false)
            {
                return;
            }
            LohnRequest request = new LohnRequest();
            request.ExtrasRollenstammdaten = new DataExtrasRollenstammdaten();
            request.ExtrasRollenstammdaten.Nummer = nummer;

            _result = WebApiLohn.Execute(LohnRequestXamarin.eCommand.InsertZugriffsrechteRolle, request);
            // Only the first returned role is added and selected in the grid. A missing or empty
            // reply leaves the list unchanged.
            if (_result?.ExtrasRollenstammdaten != null && _result.ExtrasRollenstammdaten.Count >= 1)
            {
                DataExtrasRollenstammdaten data = _result.ExtrasRollenstammdaten.FirstOrDefault();
                TableRollen.Add(data);
                Parent.GridRollen.SelectedItem = data;
            }
        }

        public void SelectRolle(DataExtrasRollenstammdaten rolle)
        {
            // Both lists are cleared before the request, so a reply without modules leaves the
            // role showing none.
            TableModuleStammSelected.Clear();
            TableModuleStammNotSelected.Clear();

            LohnRequest request = new LohnRequest();
            request.ExtrasRollenstammdaten = rolle;
            _result = WebApiLohn.Execute(LohnRequestXamarin.eCommand.SelectZugriffsrechteRolle, request);
            if (_result?.ExtrasRollenstammdaten != null && _result.ExtrasRollenstammdaten.Count > 0)
            {
                // The reply is copied into the passed object instead of replacing it, so the
                // instance that is already in TableRollen and selected in the grid shows the
                // reloaded values.
                rolle.CopyFrom(_result.ExtrasRollenstammdaten.FirstOrDefault());
            }

            if (_result?.ExtrasModuleStamm != null)
            {
                // Each module goes into exactly one list according to its IsSelected flag. For
                // example, flags true, false, true give two selected modules and one not selected.
                foreach (DataExtrasModuleStamm modul in _result.ExtrasModuleStamm)
                {
                    if (modul.IsSelected == true)
                    {
                        TableModuleStammSelected.Add(modul);
                    }
                    else
                    {
                        TableModuleStammNotSelected.Add(modul);
                    }
                }
            }
            // Uses the rights loaded by the last child-page refresh, not by this request.
            IsCopyEnabled = _zugriffsrechte.IsAccess("Lohn#Einstellungen#Zugriffsrechte#Rollen#Kopieren");
        }
        public void SaveRolle(DataExtrasRollenstammdaten rolle)
        {
            if (rolle == null)
            {
                return;
            }
            rolle.CopyFrom(rolle);

            LohnRequest request = new LohnRequest();
            request.ExtrasRollenstammdaten = rolle;
            WebApiLohn.Execute(LohnRequestXamarin.eCommand.UpdateZugriffsrechteRolle, request);
        }
        public void LoescheRolle(DataExtrasRollenstammdaten rolle)
        {
            // A null role returns before the confirmation dialog is shown.
            if (rolle == null || MyRadWindow.Confirm("GlobalHeader-RolleLoeschen") == false)
            {
                return;
            }

            LohnRequest request = new LohnRequest();
            request.ExtrasRollenstammdaten = rolle;
            WebApiLohn.Execute(LohnRequestXamarin.eCommand.RemoveZugriffsrechteRolle, request);

            // Reloads the whole page, which also clears both module lists and disables copying.
            Parent.ParentPage.RefreshData(MyPageBackgroundWorker.eAction.RefreshChildPage);

        }

        public void CopyRolle()
        {
            // The source role is the grid selection. With no selection nothing happens at all, not
            // even a refresh.
            DataExtrasRollenstammdaten rolle = Parent.GridRollen.SelectedItem as DataExtrasRollenstammdaten;
            if (rolle != null)
            {
                DlgZugriffsrechteRollenKopieren dialog = new DlgZugriffsrechteRollenKopieren(this);
                dialog.ShowDialog();
                if (dialog.IsOk == true)
                {
                    LohnRequest request = new LohnRequest();
                    request.ZugriffRolleKopieren = new DataZugriffRolleKopieren();
                    request.ZugriffRolleKopieren.Rollennummer = rolle.Nummer;

                    request.ZugriffRolleKopieren.IsAlleMandantenAusGruppe= dialog.IsAlleMandantenAusGruppe;
                    request.ZugriffRolleKopieren.IsProfileKopieren= dialog.IsProfileKopieren;
                    request.ZugriffRolleKopieren.IsDokumenttypgruppenKopieren = dialog.IsDokumenttypgruppenKopieren;
                    // The targets are the mandant numbers of the entries chosen in the dialog. The
                    // dialog is given this model when it is created.
                    request.ZugriffRolleKopieren.ListeMandantTargetLfdNr.AddRange(dialog.TableSelected.Select(a => a.MandantLfdNr));

                    WebApiLohn.Execute(LohnRequestXamarin.eCommand.ExecuteZugriffsrechteRolleKopieren, request);
                }
                // Runs whether or not the dialog was confirmed, so the page also reloads after a
                // cancel.
                Parent.ParentPage.RefreshData(MyPageBackgroundWorker.eAction.RefreshChildPage);
            }
        }

        public void SelectZugriffsrecht(DataExtrasModuleStamm modul)
        {
            if (modul == null)
            {
                return;
            }

            // The local lists change before the request is sent, and this method does not read the
            // reply.
            modul.IsSelected = true;
            TableModuleStammSelected.Add((DataExtrasModuleStamm)modul);
            TableModuleStammNotSelected.Remove((DataExtrasModuleStamm)modul);

            LohnRequest request = new LohnRequest();
            // The role is the current grid selection, which is null when nothing is selected.
            request.ExtrasRollenstammdaten = Parent.GridRollen.SelectedItem as DataExtrasRollenstammdaten;
            request.ExtrasModuleStamm = modul;
            WebApiLohn.Execute(LohnRequestXamarin.eCommand.UpdateZugriffsrechteRolleModul, request);
        }

        public void UnSelectZugriffsrecht(DataExtrasModuleStamm modul)
        {
            if (modul == null)
            {
                return;
            }

            // Mirrors SelectZugriffsrecht: the flag is cleared and the module moves back to the
            // not-selected list before the update is sent.
            modul.IsSelected = false;
            TableModuleStammSelected.Remove((DataExtrasModuleStamm)modul);
            TableModuleStammNotSelected.Add((DataExtrasModuleStamm)modul);

            LohnRequest request = new LohnRequest();
            request.ExtrasRollenstammdaten = Parent.GridRollen.SelectedItem as DataExtrasRollenstammdaten;
            request.ExtrasModuleStamm = modul;
            WebApiLohn.Execute(LohnRequestXamarin.eCommand.UpdateZugriffsrechteRolleModul, request);
        }


        public void OnPageExit()
        {
            // With no role selected, SaveRolle returns at its null check and nothing is sent.
            SaveRolle(Parent.GridRollen.SelectedItem as DataExtrasRollenstammdaten);
        }

        #region PROPERTIES

        public bool IsCopyEnabled { get => _isCopyEnabled; set => SetProperty(ref _isCopyEnabled, value); }

        #endregion
    }
}
