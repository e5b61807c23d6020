/*
 * Manages groups of employees for payroll settings. It loads the group list and category choices,
 * and splits the current group's employees into a selected list and a not-selected list. It also
 * adds, saves, selects and deletes groups, moves employees in and out of a group, and exports to a
 * file. BeginRefresh sends a request and stores the response in _result, and EndRefresh applies
 * that stored response to the bound collections, so the two must be paired with the same action.
 * Most single-item methods also overwrite _result. Finishing a RefreshChildPage asks the parent
 * page for a RefreshDetails, which chains the full reload into a details reload.
 */
using drateTro.Global;
using drateTro.GlobalPages;
using drateTro.LohnEinstellungenPages;
using drateTro.Session;
using drateTro.TelerikExtensions;
using privoRo.Global;
using privoRo.Lohn;
using System;
using System.Collections.Generic;
using System.IO;
using System.Windows;
using Telerik.Windows.Data;
using static drateTro.GlobalPages.MyPageBackgroundWorker;
using static drateTro.WebApi.WebApiLohn;
using static privoRo.Lohn.LohnRequestXamarin;
using MyGlobal = drateTro.Global.MyGlobal;
#nullable enable

namespace drateTro.LohnEinstellungenModel
{
    public class ModelLohnEinstellungenMitarbeitergruppen : BindableBase
    {
        /// <summary>
        /// Every collection and the current group start empty, so bindings have non-null targets
        /// before the first refresh; access rights stay uninitialised until a RefreshChildPage
        /// result arrives.
        /// </summary>
        public ModelLohnEinstellungenMitarbeitergruppen()
        {
            TableMitarbeiterNotSelected = new RadObservableCollection<DataLohnBridalorMitarbeitergruppeMitarbeiter>();
            TableMitarbeiterSelected = new RadObservableCollection<DataLohnBridalorMitarbeitergruppeMitarbeiter>();
            TableMitarbeitergruppen = new RadObservableCollection<DataLohnBridalorMitarbeitergruppe>();
            AktMitarbeitergruppe = new DataLohnBridalorMitarbeitergruppe();
            TableKategorie = new RadObservableCollection<DataCombobox<Int32>>();
            IsMitAusgeschiedenenMitarbeitern = false;
            _zugriffsrechte = new MyZugriffsrechte();
        }

        public void BeginRefresh(eAction action)
        {
            // Reset first, so EndRefresh can never apply a response left over from an earlier
            // action or from one of the single-item methods below.
            _result = null;
            if (action == eAction.RefreshChildPage)
            {
                LohnRequest request = new LohnRequest();
                _result = Execute(eCommand.SelectAllLohnEinstellungenMitarbeitergruppen, request);
                // Access rights are taken only from the full-list response, not from details or
                // export responses.
                _zugriffsrechte.Init(_result);
            }
            if (action == eAction.RefreshDetails)
            {
                LohnRequest request = new LohnRequest();
                // The flag decides whether employees who have left are part of the returned member
                // list.
                request.IsAusgetreteneMitarbeiterBeruecksichtigen = IsMitAusgeschiedenenMitarbeitern;
                request.LohnBridalorMitarbeitergruppe = AktMitarbeitergruppe;
                _result = Execute(eCommand.SelectLohnEinstellungenMitarbeitergruppe, request);
            }
            if (action == eAction.Export)
            {
                LohnRequest request = new LohnRequest();
                _result = Execute(eCommand.ExportLohnEinstellungenMitarbeitergruppen, request);
            }
        }

        public void EndRefresh(eAction action)
        {
            if (action == eAction.RefreshChildPage)
            {
                // The member lists belong to the previously shown group, so they are emptied here
                // and refilled by the details refresh requested below.
                AktMitarbeitergruppe.CopyFrom(_result?.LohnBridalorMitarbeitergruppe);
                TableMitarbeitergruppen.Replace(_result?.LohnBridalorMitarbeitergruppe);
                TableKategorie.Replace(_result?.Mitarbeitergruppenkategorie);
                TableMitarbeiterSelected.Clear();
                TableMitarbeiterNotSelected.Clear();

                // Triggers a second Begin/End pair with RefreshDetails, which reloads the members
                // of the group now held in AktMitarbeitergruppe.
                Parent.ParentPage.RefreshData(eAction.RefreshDetails);
            }
            if (action == eAction.RefreshDetails)
            {
                // Both lists are cleared before refilling, so repeated refreshes never duplicate
                // entries.
                TableMitarbeiterSelected.Clear();
                TableMitarbeiterNotSelected.Clear();
                AktMitarbeitergruppe.CopyFrom(_result?.LohnBridalorMitarbeitergruppe);
                if (_result?.LohnBridalorMitarbeitergruppeMitarbeiter is not null)
                {
                    foreach (DataLohnBridalorMitarbeitergruppeMitarbeiter entry in _result.LohnBridalorMitarbeitergruppeMitarbeiter)
                    {
                        // A positive LfdNr marks existing membership: an entry with 17 goes to the
                        // selected list, and one with 0 goes to the not-selected list.
                        if (entry.BridalorMitarbeitergruppeMitarbeiterLfdNr > 0)
                        {
                            TableMitarbeiterSelected.Add(entry);
                        }
                        else
                        {
                            TableMitarbeiterNotSelected.Add(entry);
                        }
                    }
                }
            }
            if (action == eAction.Export)
            {
                // With no content, nothing is written and no message is shown.
                if (_result?.Content is null)
                {
                    return;
                }

                try
                {
                    // Dateiname must be set before an export; an existing file at that path is
                    // overwritten, and any write failure is shown in an error dialog instead of
                    // being thrown.
                    File.WriteAllBytes(Dateiname, _result.Content);
                }
                catch (Exception ex)
                {
                    DlgException.Fehler(MyGlobal.GetTranslation("GlobalMessage-FehlerDatenSpeichern"), ex);
                }
            }
        }

        public void OnMitarbeitergruppe()
        {
            // The dialog is modal, and the details are reloaded after it closes whatever was
            // changed in it.
            DlgMitarbeitergruppe dlg = new DlgMitarbeitergruppe(this);
            dlg.ShowDialog();
            Parent.ParentPage.RefreshData(eAction.RefreshDetails);
        }

        public DataLohnBridalorMitarbeitergruppe NewGruppe()
        {
            DataLohnBridalorMitarbeitergruppe data = new DataLohnBridalorMitarbeitergruppe();
            // The new group belongs to the mandant group of the current session.
            data.FkBridalorMandantGruppeLfdNr = MySession.AktMandant.BridalorMandantGruppeLfdNr;
            LohnRequest request = new LohnRequest();
            request.LohnBridalorMitarbeitergruppe = data;
            _result = Execute(eCommand.InsertLohnEinstellungenMitarbeitergruppe, request);
            // The response's group is copied into the local object, so the listed entry and the
            // returned object are the same instance with the response's values.
            data.CopyFrom(_result?.LohnBridalorMitarbeitergruppe);
            
            TableMitarbeitergruppen.Add(data);
            return data;
        }

        /// <summary>
        /// The response is discarded and the bound lists are left as they are.
        /// </summary>
        public void SaveGruppe(DataLohnBridalorMitarbeitergruppe data)
        {
            LohnRequest request = new LohnRequest();
            request.LohnBridalorMitarbeitergruppe = data;
            Execute(eCommand.UpdateLohnEinstellungenMitarbeitergruppe, request);
        }

        /// <summary>
        /// Sends the same request as the RefreshDetails branch but updates only
        /// AktMitarbeitergruppe; the member lists are not refilled here.
        /// </summary>
        public void SelectGruppe(DataLohnBridalorMitarbeitergruppe data)
        {
            LohnRequest request = new LohnRequest();
            request.IsAusgetreteneMitarbeiterBeruecksichtigen = IsMitAusgeschiedenenMitarbeitern;
            request.LohnBridalorMitarbeitergruppe = data;
            _result = Execute(eCommand.SelectLohnEinstellungenMitarbeitergruppe, request);
            AktMitarbeitergruppe.CopyFrom(_result?.LohnBridalorMitarbeitergruppe);
        }

        public void LoescheGruppe(DataLohnBridalorMitarbeitergruppe data)
        {
            // A null group or a declined confirmation sends nothing and leaves the list unchanged.
            if (data is null || MyRadWindow.Confirm("GlobalHeader-MitarbeitergruppeLoeschen", false) is false)
            {
                return;
            }
            LohnRequest request = new LohnRequest();
            request.LohnBridalorMitarbeitergruppe = data;
            Execute(eCommand.RemoveLohnEinstellungenMitarbeitergruppe, request);
            // The entry is removed locally after the request without checking its response.
            TableMitarbeitergruppen.Remove(data);
        }

        public void SelectMitarbeiter(DataLohnBridalorMitarbeitergruppeMitarbeiter data)
        {
            LohnRequest request = new LohnRequest();
            request.LohnBridalorMitarbeitergruppeMitarbeiter = data;
            _result = Execute(eCommand.InsertLohnEinstellungenMitarbeitergruppeMitarbeiter, request);

            // The same instance is moved between the lists before the response is copied into it,
            // so the copied values appear in the selected list.
            TableMitarbeiterNotSelected.Remove(data);
            TableMitarbeiterSelected.Add(data);
            data.CopyFrom(_result?.LohnBridalorMitarbeitergruppeMitarbeiter);
        }

        public void UnSelectMitarbeiter(DataLohnBridalorMitarbeitergruppeMitarbeiter data)
        {
            LohnRequest request = new LohnRequest();
            request.LohnBridalorMitarbeitergruppeMitarbeiter = data;
            Execute(eCommand.RemoveLohnEinstellungenMitarbeitergruppeMitarbeiter, request);

            TableMitarbeiterSelected.Remove(data);
            TableMitarbeiterNotSelected.Add(data);
            // Zero matches the rule EndRefresh uses, where a non-positive LfdNr means not
            // selected, so the local state agrees with a later reload.
            data.BridalorMitarbeitergruppeMitarbeiterLfdNr = 0;
        }

        /// <summary>
        /// Nothing to save, because each change is sent when it is made.
        /// </summary>
        public void OnPageExit()
        {
        }

        #region "Eigenschaften"

        /// <summary>
        /// Read by the next details refresh or SelectGruppe; changing it does not reload by itself.
        /// </summary>
        public bool IsMitAusgeschiedenenMitarbeitern
        {
            get => _isMitAusgeschiedenenMitarbeitern;
            set => this.SetPropertyEx(ref _isMitAusgeschiedenenMitarbeitern, value);
        }

        public RadObservableCollection<DataLohnBridalorMitarbeitergruppeMitarbeiter> TableMitarbeiterSelected { get; set; }
        public RadObservableCollection<DataLohnBridalorMitarbeitergruppeMitarbeiter> TableMitarbeiterNotSelected { get; set; }
        public RadObservableCollection<DataLohnBridalorMitarbeitergruppe> TableMitarbeitergruppen { get; set; }
        public RadObservableCollection<DataCombobox<Int32>> TableKategorie { get; set; }
        public DataLohnBridalorMitarbeitergruppe AktMitarbeitergruppe { get; set; }
        /// <summary>
        /// Must be set before EndRefresh(RefreshChildPage) or OnMitarbeitergruppe, which both go
        /// through it to the page.
        /// </summary>
        public PageLohnEinstellungenMitarbeitergruppen Parent { get; set; }
        /// <summary>
        /// Target path for the export branch of EndRefresh.
        /// </summary>
        public string Dateiname { get; set; }

        #endregion

        #region "Felder"

        /// <summary>
        /// Shared between BeginRefresh and EndRefresh, and overwritten by NewGruppe, SelectGruppe
        /// and SelectMitarbeiter.
        /// </summary>
        private LohnResult? _result;
        private MyZugriffsrechte _zugriffsrechte;
        private bool _isMitAusgeschiedenenMitarbeitern;

        #endregion
    }
}
