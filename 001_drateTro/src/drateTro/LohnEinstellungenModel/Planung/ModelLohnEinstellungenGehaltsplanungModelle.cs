/*
 * Holds the state behind a page for editing salary planning models: the model list, the selected
 * model AktStamm, its variables and several lookup tables, all read and written through
 * WebApiLohn. Loading is split in two steps. BeginRefresh only runs the web request for an action
 * and keeps the answer in _result. EndRefresh then copies that answer into the bound collections,
 * so the two must be called in that order with the same action. Write rights from the list load,
 * plus whether AktStamm has a server number above zero, drive the read-only flags and the save
 * button via CheckButtons.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.IO;
using System.Windows;

using Telerik.Windows.Data;

using drateTro.GlobalPages;
using drateTro.Global;
using drateTro.Session;
using drateTro.WebApi;
using drateTro.TelerikExtensions;
using drateTro.LohnEinstellungenPages.Planung;

using privoRo.Global;
using privoRo.Lohn;
using privoRo.Lohn.Gehaltsplanung;
using privoRo.Lohn.Monatserfassung;
using privoRo.Lohn.Auswertungen.Einstellungen;
using MyGlobal = drateTro.Global.MyGlobal;

namespace drateTro.LohnEinstellungenModel.Planung
{
    /// <summary>
    /// Derives from BindableBase for OnPropertyChanged, which CheckButtons uses to push the
    /// computed flags to bindings.
    /// </summary>
    public class ModelLohnEinstellungenGehaltsplanungModelle : BindableBase
    {
        /// <summary>
        /// Filled by Init only when BeginRefresh runs for RefreshChildPage, so CheckButtons always
        /// sees the rights from the last list load.
        /// </summary>
        MyZugriffsrechte _zugriffsrechte = new MyZugriffsrechte();
        /// <summary>
        /// Hands the server answer from BeginRefresh to EndRefresh. It is reset to null first, so
        /// an action with no matching branch leaves EndRefresh passing nulls into Replace.
        /// </summary>
        LohnResult _result = null;

        /// <summary>
        /// Set only in CheckButtons; the flag properties below are recomputed from it when
        /// CheckButtons raises their change events.
        /// </summary>
        bool _isWriteAccess = false;

        /// <summary>
        /// True when there is no write right or no saved model is selected (number 0); with a
        /// selected model and write right, IsReadWrite is true instead.
        /// </summary>
        public bool IsReadOnly { get { return !_isWriteAccess || AktStamm.BridalorGehaltsplanungStammLfdNr == 0; } }

        public bool IsReadWrite { get { return _isWriteAccess && AktStamm.BridalorGehaltsplanungStammLfdNr > 0; } }

        public bool IsWriteAccess { get { return _isWriteAccess; } }

        public bool IsReadOnlySelect { get { return !_isWriteAccess; } }

        public bool IsEnabled { get { return AktStamm.BridalorGehaltsplanungStammLfdNr > 0; } }

        public DataBridalorGehaltsplanungStamm AktStamm { get; set; }

        /// <summary>
        /// Target path for Export; if it is empty or whitespace when EndRefresh(Export) runs,
        /// nothing is written.
        /// </summary>
        public string Dateiname { get; set; }

        public RadObservableCollection<DataBridalorGehaltsplanungStamm> TableGehaltsplanungModell { get; set; }

        public RadObservableCollection<DataBridalorGehaltsplanungStammVariable> TableVariablen { get; set; }
        public RadObservableCollection<DataLohnAggregation> TableLohnAggregation { get; set; }
        public RadObservableCollection<DataLohnFehlzeiten> TableLohnFehlzeiten { get; set; }
        public RadObservableCollection<DataLohnMonatserfassungStammMandantTemplate> TableMandantStammTemplate { get; set; }
        public RadObservableCollection<DataLohnAuswertungEinstellungenFeld> TableFelderMitarbeiterliste { get; set; }
        public RadObservableCollection<DataLohnAggregationKategorie> TableLohnAggregationKategorie { get; set; }
        public RadObservableCollection<DataLohnFehlzeitenKategorie> TableLohnFehlzeitenKategorie { get; set; }

        /// <summary>
        /// Must be set before CheckButtons runs, because CheckButtons reaches through it to the
        /// toolbar save button.
        /// </summary>
        public PageLohnEinstellungenGehaltsplanungModelle Parent { get; set; }

        public ModelLohnEinstellungenGehaltsplanungModelle()
        {
            AktStamm = new DataBridalorGehaltsplanungStamm();
            Dateiname = "";
            TableGehaltsplanungModell = new RadObservableCollection<DataBridalorGehaltsplanungStamm>();
            TableVariablen = new RadObservableCollection<DataBridalorGehaltsplanungStammVariable>();
            TableLohnAggregation = new RadObservableCollection<DataLohnAggregation>();
            TableLohnFehlzeiten = new RadObservableCollection<DataLohnFehlzeiten>();
            TableMandantStammTemplate = new RadObservableCollection<DataLohnMonatserfassungStammMandantTemplate>();
            TableFelderMitarbeiterliste = new RadObservableCollection<DataLohnAuswertungEinstellungenFeld>();
            TableLohnAggregationKategorie = new RadObservableCollection<DataLohnAggregationKategorie>();
            TableLohnFehlzeitenKategorie = new RadObservableCollection<DataLohnFehlzeitenKategorie>();
        }

        /// <summary>
        /// Performs only the blocking web request and updates no bound collection; EndRefresh
        /// applies the result afterwards.
        /// </summary>
        public void BeginRefresh(MyPageBackgroundWorker.eAction action)
        {
            _result = null;

            if (action == MyPageBackgroundWorker.eAction.RefreshChildPage)
            {
                LohnRequest request = new LohnRequest();
                // Besides the models, this answer carries the aggregation, absence and template
                // tables plus the access rights passed to Init.
                _result = WebApiLohn.Execute(LohnRequestXamarin.eCommand.SelectAllGehaltsplanungModell, request);
                _zugriffsrechte.Init(_result);
            }

            if (action == MyPageBackgroundWorker.eAction.RefreshDetails)
            {
                LohnRequest request = new LohnRequest();
                // Sends the current AktStamm so the answer holds that model's variables,
                // categories and field list.
                request.BridalorGehaltsplanungStamm = AktStamm;
                _result = WebApiLohn.Execute(LohnRequestXamarin.eCommand.SelectGehaltsplanungModell, request);
            }

            if(action == MyPageBackgroundWorker.eAction.Export)
            {
                LohnRequest request = new LohnRequest();
                request.BridalorGehaltsplanungStamm = AktStamm;
                // The exported file arrives as raw bytes in Content and is written to disk in
                // EndRefresh.
                _result = WebApiLohn.Execute(LohnRequestXamarin.eCommand.ExportGehaltsplanungModell, request);
            }
        }

        public void EndRefresh(MyPageBackgroundWorker.eAction action)
        {
            if (action == MyPageBackgroundWorker.eAction.RefreshChildPage)
            {
                TableGehaltsplanungModell.Replace(_result?.BridalorGehaltsplanungStamm);
                TableLohnAggregation.Replace(_result?.LohnAggregation);
                TableLohnFehlzeiten.Replace(_result?.LohnFehlzeiten);
                TableMandantStammTemplate.Replace(_result?.LohnMonatserfassungStammMandantTemplate);                                

                // After the list is reloaded, the selection is cleared, and CheckButtons then
                // recomputes every flag and the save button from the cleared AktStamm.
                AktStamm.Clear();
                CheckButtons();
            }

            if (action == MyPageBackgroundWorker.eAction.RefreshDetails)
            {
                TableLohnAggregationKategorie.Replace(_result?.LohnAggregationKategorie);
                TableLohnFehlzeitenKategorie.Replace(_result?.LohnFehlzeitenKategorie);
                // The field list is nested two levels deep; a null at either level makes Replace
                // receive null.
                TableFelderMitarbeiterliste.Replace(_result?.LohnAuswertungEinstellungenMitarbeiterlisteMaui?.AuswertungFelder);                

                // Variables go through RefreshVariablen so they arrive sorted by Reihenfolge.
                RefreshVariablen(_result?.BridalorGehaltsplanungStammVariable);                
                CheckButtons();
            }

            if(action == MyPageBackgroundWorker.eAction.Export)
            {
                // Without content bytes or a file name, the export ends silently with no message.
                if(_result?.Content != null && !string.IsNullOrWhiteSpace(Dateiname))
                {
                    try
                    {
                        File.WriteAllBytes(Dateiname, _result.Content);

                        MyRadWindow.Alert("GlobalMessage-DatenGespeichert");
                    }
                    catch (Exception ex)
                    {
                        // A write error is shown in the dialog and not rethrown, so the caller
                        // carries on.
                        DlgException.Fehler(MyGlobal.GetTranslation("GlobalMessage-FehlerDatenSpeichern"), ex);
                    }
                }
            }
        }

        /// <summary>
        /// Creates a blank model on the server for the current mandant group and appends the
        /// server's copy to the list. It returns null when the server sends back no model.
        /// </summary>
        public DataBridalorGehaltsplanungStamm NewStamm()
        {
            LohnRequest request = new LohnRequest();
            request.BridalorGehaltsplanungStamm = new DataBridalorGehaltsplanungStamm();            
            request.BridalorGehaltsplanungStamm.FkBridalorMandantGruppeLfdNr = MySession.AktMandant.BridalorMandantGruppeLfdNr;

            LohnResult result = WebApiLohn.Execute(LohnRequestXamarin.eCommand.InsertGehaltsplanungModell, request);

            if (result?.BridalorGehaltsplanungStamm == null || result.BridalorGehaltsplanungStamm.Count < 1)
            {
                return null;
            }

            DataBridalorGehaltsplanungStamm stamm = result.BridalorGehaltsplanungStamm[0];

            TableGehaltsplanungModell.Add(stamm);

            // The insert answer also carries category tables, which replace the current ones.
            RefreshKategorien(result);

            return stamm;
        }

        /// <summary>
        /// Models with a number below 1 have never been saved and are skipped; the answer only
        /// refreshes the category tables.
        /// </summary>
        public void SaveStamm(DataBridalorGehaltsplanungStamm stamm)
        {
            if(stamm == null || stamm.BridalorGehaltsplanungStammLfdNr < 1)
            {
                return;
            }

            LohnRequest request = new LohnRequest();
            request.BridalorGehaltsplanungStamm = stamm;

            LohnResult result = WebApiLohn.Execute(LohnRequestXamarin.eCommand.UpdateGehaltsplanungModell, request);

            RefreshKategorien(result);
        }

        /// <summary>
        /// Same update as SaveStamm, but for AktStamm; OnPageExit relies on it to store pending
        /// edits.
        /// </summary>
        public void SaveAktStamm()
        {
            if (AktStamm.BridalorGehaltsplanungStammLfdNr < 1)
            {
                return;
            }

            LohnRequest request = new LohnRequest();
            request.BridalorGehaltsplanungStamm = AktStamm;

            LohnResult result = WebApiLohn.Execute(LohnRequestXamarin.eCommand.UpdateGehaltsplanungModell, request);

            RefreshKategorien(result);
        }

        /// <summary>
        /// Runs only after the user confirms. The server's answer is not checked, so the model
        /// leaves the local list either way.
        /// </summary>
        public void Remove(DataBridalorGehaltsplanungStamm stamm)
        {
            if (stamm == null || !MyRadWindow.Confirm("GlobalHeader-GehaltsplanungModelleLoeschen"))
            {
                return;
            }

            LohnRequest request = new LohnRequest();
            request.BridalorGehaltsplanungStamm = stamm;

            WebApiLohn.Execute(LohnRequestXamarin.eCommand.RemoveGehaltsplanungModell, request);

            TableGehaltsplanungModell.Remove(stamm);            
        }

        /// <summary>
        /// Builds the variable locally only, filled for the current mandant group and model;
        /// nothing reaches the server until InsertVariable.
        /// </summary>
        public DataBridalorGehaltsplanungStammVariable NewVariable()
        {
            return new DataBridalorGehaltsplanungStammVariable()
            {
                FkBridalorMandantGruppeLfdNr = MySession.AktMandant.BridalorMandantGruppeLfdNr,
                FkBridalorGehaltsplanungStammLfdNr = AktStamm.BridalorGehaltsplanungStammLfdNr,
                Reihenfolge = GetNextReihenfolge()
            };
        }

        /// <summary>
        /// Adds the copy returned by the server, not the argument, so the new row carries the
        /// server's number. It returns false when nothing comes back.
        /// </summary>
        public bool InsertVariable(DataBridalorGehaltsplanungStammVariable variable)
        {
            LohnRequest request = new LohnRequest();
            request.BridalorGehaltsplanungStammVariable = variable;

            LohnResult result = WebApiLohn.Execute(LohnRequestXamarin.eCommand.InsertGehaltsplanungModellVariable, request);

            if(result?.BridalorGehaltsplanungStammVariable == null || result.BridalorGehaltsplanungStammVariable.Count < 1)
            {
                return false;
            }

            TableVariablen.Add(result.BridalorGehaltsplanungStammVariable[0]);
            SortVariablen();

            return true;
        }

        /// <summary>
        /// Returns true as soon as the request is sent, for any variable with a number of 1 or
        /// more; the server answer is ignored.
        /// </summary>
        public bool UpdateVariable(DataBridalorGehaltsplanungStammVariable variable)
        {
            if(variable == null || variable.BridalorGehaltsplanungStammVariableLfdNr < 1)
            {
                return false;
            }

            LohnRequest request = new LohnRequest();
            request.BridalorGehaltsplanungStammVariable = variable;

            WebApiLohn.Execute(LohnRequestXamarin.eCommand.UpdateGehaltsplanungModellVariable, request);

            return true;
        }

        /// <summary>
        /// Asks for confirmation, deletes on the server, then drops the variable from the local
        /// list.
        /// </summary>
        public void RemoveVariable(DataBridalorGehaltsplanungStammVariable variable)
        {
            if (variable == null || !MyRadWindow.Confirm("GlobalHeader-EintragLoeschen"))
            {
                return;
            }

            LohnRequest request = new LohnRequest();
            request.BridalorGehaltsplanungStammVariable = variable;

            WebApiLohn.Execute(LohnRequestXamarin.eCommand.RemoveGehaltsplanungModellVariable, request);

            TableVariablen.Remove(variable);
        }

        /// <summary>
        /// Overwrites the given object in place with the server's data, then re-sorts, since
        /// Reihenfolge may have changed.
        /// </summary>
        public void RefreshVariablenFromServer(DataBridalorGehaltsplanungStammVariable variable)
        {
            if(variable.BridalorGehaltsplanungStammVariableLfdNr < 1)
            {
                return;
            }

            LohnRequest request = new LohnRequest();
            request.BridalorGehaltsplanungStammVariable = variable;

            LohnResult result = WebApiLohn.Execute(LohnRequestXamarin.eCommand.SelectGehaltsplanungModellVariable, request);

            variable.CopyFrom(result?.BridalorGehaltsplanungStammVariable);

            SortVariablen();
        }

        /// <summary>
        /// The server renumbers the variables of AktStamm; the whole list is then replaced with the
        /// returned rows, sorted by Reihenfolge.
        /// </summary>
        public void ExecuteRenum()
        {
            if (AktStamm.BridalorGehaltsplanungStammLfdNr < 1)
            {
                return;
            }

            LohnRequest request = new LohnRequest();
            request.BridalorGehaltsplanungStamm = AktStamm;

            LohnResult result = WebApiLohn.Execute(LohnRequestXamarin.eCommand.ExecuteGehaltsplanungModellRenum, request);

            RefreshVariablen(result?.BridalorGehaltsplanungStammVariable);
        }

        public void OnPageExit()
        {
            SaveAktStamm();
        }

        /// <summary>
        /// Recomputes write access, raises change events for all five flag properties and sets the
        /// toolbar save button.
        /// </summary>
        public void CheckButtons()
        {
            // Missing rights count as no write access.
            _isWriteAccess = _zugriffsrechte?.IsAccess("Lohn#Einstellungen#Planung#ModelleGehaltsplanung#Schreiben") ?? false;

            OnPropertyChanged("IsReadWrite");
            OnPropertyChanged("IsReadOnly");
            OnPropertyChanged("IsEnabled");
            OnPropertyChanged("IsWriteAccess");
            OnPropertyChanged("IsReadOnlySelect");

            Parent.ParentPage.ToolbarItems.BtnSave.IsEnabled = IsReadWrite && AktStamm.BridalorGehaltsplanungStammLfdNr > 0;            
        }

        /// <summary>
        /// A null list becomes a null argument to Replace.
        /// </summary>
        void RefreshVariablen(List<DataBridalorGehaltsplanungStammVariable> variablen)
        {
            List<DataBridalorGehaltsplanungStammVariable> neuTable = variablen?.OrderBy(v => v.Reihenfolge).ToList();

            TableVariablen.Replace(neuTable);
        }

        /// <summary>
        /// Gives the next order value in steps of 10. For example, with variables at 10, 20 and 30
        /// it returns 40; with no variables it returns 10.
        /// </summary>
        int GetNextReihenfolge()
        {
            return (TableVariablen.Count > 0 ? TableVariablen.Max(v => v.Reihenfolge) : 0) + 10;
        }

        /// <summary>
        /// Rebuilds the collection through Replace instead of sorting in place, after an insert or
        /// after a server refresh.
        /// </summary>
        void SortVariablen()
        {
            List<DataBridalorGehaltsplanungStammVariable> neuTable = TableVariablen.OrderBy(v => v.Reihenfolge).ToList();

            TableVariablen.Replace(neuTable);
        }

        /// <summary>
        /// A null answer keeps the current category tables unchanged instead of emptying them.
        /// </summary>
        void RefreshKategorien(LohnResult result)
        {
            if(result == null)
            {
                return;
            }

            TableLohnAggregationKategorie.Replace(result.LohnAggregationKategorie);
            TableLohnFehlzeitenKategorie.Replace(result.LohnFehlzeitenKategorie);
        }
    }
}
