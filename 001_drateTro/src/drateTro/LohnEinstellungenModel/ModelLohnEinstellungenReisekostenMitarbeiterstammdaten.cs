/*
 * Backs a WPF page where employees' travel-expense master data is edited through WebApiLohn calls.
 * Refresh runs in two steps: BeginRefresh loads the employee list and the travel-expense policies
 * into private lists, and EndRefresh copies those lists into the bound collections. EndRefresh
 * only sees what the last BeginRefresh for the same action loaded. Choosing an employee loads that
 * employee's record into AktMitarbeiter and sets IsEditEnabled. On page exit, AktMitarbeiter is
 * sent back if it still belongs to the employee selected in the Parent's grid. The
 * NotifyPropertyChanged aspect supplies the change notifications that the page's bindings rely on.
 */
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using drateTro.WebApi;
using drateTro.Global;
using privoRo.Lohn;
using PostSharp.Patterns.Model;
using Telerik.Windows.Controls;
using Telerik.Windows.Data;
using privoRo.Lohn.Reisekosten;
using drateTro.GlobalPages;
using drateTro.LohnEinstellungenPages;

namespace drateTro.LohnEinstellungenModel
{
    [NotifyPropertyChanged]
    public class ModelLohnEinstellungenReisekostenMitarbeiterstammdaten
    {
        /// <summary>
        /// Access rights are set from the same answer as the employee list, each time the list is
        /// refreshed.
        /// </summary>
        MyZugriffsrechte _zugriffsrechte = new MyZugriffsrechte();
        /// <summary>
        /// These lists only hold data between BeginRefresh and EndRefresh; the page binds to
        /// TableMitarbeiter and TableReisekostenrichtlinien instead.
        /// </summary>
        List<DataLohnMitarbeiterliste> _tableMitarbeiter = new List<DataLohnMitarbeiterliste>();
        List<DataReisekostenStammReisekostenrichtlinieMain> _tableReisekostenrichtlinien = new List<DataReisekostenStammReisekostenrichtlinieMain>();

        public void BeginRefresh(MyPageBackgroundWorker.eAction action)
        {
            if (action == MyPageBackgroundWorker.eAction.RefreshChildPage)
            {
                // The lists are cleared first so that a repeated refresh does not append to the
                // last load; a null answer leaves them empty.
                _tableMitarbeiter.Clear();
                _tableReisekostenrichtlinien.Clear();
                var lohnRequest = new LohnRequest();
                var lohnResult = WebApiLohn.Execute(LohnRequestXamarin.eCommand.ReisekostenMitarbeiterliste, lohnRequest);
                if (lohnResult?.LohnMitarbeiterliste != null) _tableMitarbeiter.AddRange(lohnResult.LohnMitarbeiterliste);
                if (lohnResult?.ReisekostenReisekostenrichtlinieMain != null) _tableReisekostenrichtlinien.AddRange(lohnResult.ReisekostenReisekostenrichtlinieMain);
                _zugriffsrechte.Init(lohnResult);
            }
        }

        public void EndRefresh(MyPageBackgroundWorker.eAction action)
        {
            if (action == MyPageBackgroundWorker.eAction.RefreshChildPage)
            {
                // The current record is cleared so that no stale employee stays shown;
                // CheckButtons then sets IsEditEnabled from the cleared record.
                AktMitarbeiter.Clear();
                TableMitarbeiter.Clear();
                TableReisekostenrichtlinien.Clear();
                TableMitarbeiter.AddRange(_tableMitarbeiter);
                TableReisekostenrichtlinien.AddRange(_tableReisekostenrichtlinien);
                CheckButtons();
            }
        }

        public void SaveMitarbeiter(DataLohnMitarbeiterliste mitarbeiter)
        {
            if (mitarbeiter != null)
            {
                if (mitarbeiter.InternetMandantLohnMitarbeiterLfdNr > 0)
                {
                    // The record is saved only if it was loaded for this same employee, so that
                    // edits are not written under another employee's number; the update answer is
                    // ignored.
                    if (AktMitarbeiter.FkInternetMandantLohnMitarbeiterLfdNr == mitarbeiter.InternetMandantLohnMitarbeiterLfdNr)
                    {
                        var lohnRequest = new LohnRequest();
                        lohnRequest.ReisekostenMitarbeiterstammdaten = AktMitarbeiter;
                        WebApiLohn.Execute(LohnRequestXamarin.eCommand.ReisekostenMitarbeiterstammdatenUpdate, lohnRequest);
                    }
                }
            }
        }

        public void SelectMitarbeiter(DataLohnMitarbeiterliste mitarbeiter)
        {
            if (mitarbeiter != null)
            {
                if (mitarbeiter.InternetMandantLohnMitarbeiterLfdNr > 0)
                {
                    var lohnRequest = new LohnRequest();
                    lohnRequest.InternetMandantMitarbeiterLfdNr = mitarbeiter.InternetMandantLohnMitarbeiterLfdNr;
                    var lohnResult = WebApiLohn.Execute(LohnRequestXamarin.eCommand.ReisekostenMitarbeiterstammdaten, lohnRequest);
                    // No record in the answer means the employee has no travel record yet; editing
                    // stays off because only an existing record may be changed.
                    if (lohnResult?.ReisekostenMitarbeiterstammdaten != null)
                    {
                        // CopyFrom keeps the same AktMitarbeiter instance that the page is bound to.
                        AktMitarbeiter.CopyFrom(lohnResult.ReisekostenMitarbeiterstammdaten);
                        IsEditEnabled = true;
                    }
                    else
                    {
                        AktMitarbeiter.Clear();
                        IsEditEnabled = false;
                    }
                }
                else
                {
                    // Employee numbers of 0 or below count as no employee, just as a null employee
                    // does.
                    AktMitarbeiter.Clear();
                    IsEditEnabled = false;
                }
            }
            else
            {
                AktMitarbeiter.Clear();
                IsEditEnabled = false;
            }
        }

        public void CheckButtons()
        {
            // Editing is on only when the loaded record has a positive number; for example, 0
            // turns it off.
            if (AktMitarbeiter != null && AktMitarbeiter.ReisekostenStammMitarbeiterLfdNr > 0)
            {
                IsEditEnabled = true;
            }
            else
            {
                IsEditEnabled = false;
            }
        }

        #region Page-Methoden

        public void OnPageExit()
        {
            // When there is no selection, or the item is not a DataLohnMitarbeiterliste, the value
            // is null and SaveMitarbeiter does nothing.
            var mitarbeiter = Parent.GridMitarbeiter.SelectedItem as DataLohnMitarbeiterliste;
            SaveMitarbeiter(mitarbeiter);
        }
        #endregion

        #region Properties

        public bool IsEditEnabled { get; set; } = false;
        public DataReisekostenStammMitarbeiterstammdaten AktMitarbeiter { get; set; } = new DataReisekostenStammMitarbeiterstammdaten();
        public RadObservableCollection<DataLohnMitarbeiterliste> TableMitarbeiter { get; set; } = new RadObservableCollection<DataLohnMitarbeiterliste>();
        public RadObservableCollection<DataReisekostenStammReisekostenrichtlinieMain> TableReisekostenrichtlinien { get; set; } = new RadObservableCollection<DataReisekostenStammReisekostenrichtlinieMain>();
        /// <summary>
        /// Parent must be set before OnPageExit runs, because that method reads Parent's grid.
        /// </summary>
        public PageLohnEinstellungenReisekostenMitarbeiterstammdaten Parent { get; set; }

        #endregion
    }
}
