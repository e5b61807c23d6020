/*
 * Manages transfer tables for the chosen data source and the value rows under each table, through
 * the payroll web API. Choosing a data source triggers a refresh: BeginRefresh fetches the tables
 * into _result, filtered by data source and by the IsKanzleiueberleitung flag, and EndRefresh
 * fills TableUeberleitungen from it. Selecting a table reloads that table and its value rows into
 * TableWerte. CheckButtons then sets which target inputs are visible, based on the table's special
 * function and its target data type. SelectTarget lets the user pick a target in a dialog for
 * tables that have a special function, then saves it straight into the value row.
 */
using drateTro.Session;
using drateTro.GlobalPages;
using drateTro.TelerikExtensions;
using drateTro.WebApi;
using privoRo.Global;
using privoRo.Lohn;
using privoRo.Lohn.Datenabgleich;
using System.Linq;
using Telerik.Windows.Data;

using drateTro.LohnEinstellungenPages;
using drateTro.Global;
using eSonderfunktion = privoRo.Lohn.Datenabgleich.DataLohnDatenabgleichUeberleitungTabelle.eSonderfunktion;

namespace drateTro.LohnEinstellungenModel
{
    public class ModelLohnEinstellungenDatenabgleichUeberleitung : BindableBase
    {
        /// <summary>
        /// Access rights, set again from each result fetched in BeginRefresh.
        /// </summary>
        private MyZugriffsrechte _zugriffsrechte;
        /// <summary>
        /// Hand-over from BeginRefresh to EndRefresh; null after any action other than
        /// RefreshDetails.
        /// </summary>
        private LohnResult _result;

        public ModelLohnEinstellungenDatenabgleichUeberleitung()
        {
            _zugriffsrechte = new MyZugriffsrechte();

            _result = null;

            // All visibility flags start false until CheckButtons sees a selected table.
            IsKanzleiueberleitung = false;
            IsKanzleiueberleitungVisible = false;

            IsTargetIntVisible = false;
            IsTargetSelectVisible = false;
            IsTargetStringVisible = false;

            TableUeberleitungen = new RadObservableCollection<DataLohnDatenabgleichUeberleitungTabelle>();
            TableWerte = new RadObservableCollection<DataLohnDatenabgleichUeberleitungWert>();

            AktDatenquelle = new DataLohnDatenabgleichDatenquelle();
        }

        #region BackgroundWorker
        public void BeginRefresh(MyPageBackgroundWorker.eAction action)
        {
            _result = null;
            if (action == MyPageBackgroundWorker.eAction.RefreshDetails)
            {
                LohnRequest request = new LohnRequest();
                request.QueryParamKey1 = AktDatenquelle.BridalorDatenabgleichDatenquelleLfdNr;
                // The flag is sent with the query, so the table list also depends on it.
                request.QueryParamBool1 = IsKanzleiueberleitung;

                _result = WebApiLohn.Execute(LohnRequestXamarin.eCommand.SelectAllDatenabgleichUeberleitungTabelle, request);

                _zugriffsrechte.Init(_result);
            }
        }

        public void EndRefresh(MyPageBackgroundWorker.eAction action)
        {
            if (action == MyPageBackgroundWorker.eAction.RefreshDetails)
            {
                TableUeberleitungen.Clear();
                // Value rows are cleared as well; they come back only when a table is selected
                // through SelectUeberleitung.
                TableWerte.Clear();

                if (_result?.LohnDatenabgleichUeberleitungTabelle != null)
                {
                    TableUeberleitungen.AddRange(_result.LohnDatenabgleichUeberleitungTabelle);
                }

                CheckButtons();
            }
        }
        #endregion

        #region Datenquelle
        public void SelectDatenquelle(DataLohnDatenabgleichDatenquelle datenquelle)
        {
            // The table grid is enabled only while a data source is chosen.
            Parent.GridUeberleitung.IsEnabled = (datenquelle != null);

            // Copying into the existing AktDatenquelle keeps the instance that BeginRefresh reads.
            AktDatenquelle.CopyFrom(datenquelle);

            Parent.ParentPage.RefreshData(MyPageBackgroundWorker.eAction.RefreshDetails);
        }
        #endregion

        #region Ueberleitung
        public void NewUeberleitung()  // NEW
        {
            // The table is created on the server first, with the mandant group and current data
            // source as keys; the returned row is the one that gets added and selected.
            LohnRequest request = new LohnRequest();
            request.LohnDatenabgleichUeberleitungTabelle = new DataLohnDatenabgleichUeberleitungTabelle();
            request.LohnDatenabgleichUeberleitungTabelle.FkBridalorMandantGruppeLfdNr = MySession.AktMandant.BridalorMandantGruppeLfdNr;
            request.LohnDatenabgleichUeberleitungTabelle.FkBridalorDatenabgleichDatenquelleLfdNr = AktDatenquelle.BridalorDatenabgleichDatenquelleLfdNr;

            LohnResult result = WebApiLohn.Execute(LohnRequestXamarin.eCommand.InsertDatenabgleichUeberleitungTabelle, request);
            // Only the first returned row is used; a null or empty result adds nothing.
            if (result?.LohnDatenabgleichUeberleitungTabelle != null && result.LohnDatenabgleichUeberleitungTabelle.Count >= 1)
            {
                DataLohnDatenabgleichUeberleitungTabelle newEntry = result.LohnDatenabgleichUeberleitungTabelle.FirstOrDefault();

                TableUeberleitungen.Add(newEntry);
                Parent.GridUeberleitung.SelectedItem = newEntry;
            }
        }

        public void SelectUeberleitung(DataLohnDatenabgleichUeberleitungTabelle ueberleitung)
        {
            // Emptied before the call, so a null or empty result leaves no rows from the
            // previously selected table.
            TableWerte.Clear();

            LohnRequest request = new LohnRequest();
            request.LohnDatenabgleichUeberleitungTabelle = ueberleitung;

            LohnResult result = WebApiLohn.Execute(LohnRequestXamarin.eCommand.SelectDatenabgleichUeberleitungTabelle, request);

            if (result?.LohnDatenabgleichUeberleitungTabelle != null && result.LohnDatenabgleichUeberleitungTabelle.Count > 0)
            {
                // Server values are copied into the same instance, so the grid keeps its row
                // object.
                ueberleitung.CopyFrom(result.LohnDatenabgleichUeberleitungTabelle.FirstOrDefault());
            }

            // The value rows come from the same result as the table.
            if (result?.LohnDatenabgleichUeberleitungWert != null)
            {
                TableWerte.AddRange(result.LohnDatenabgleichUeberleitungWert);
            }

            // CheckButtons reads the grid's selected item, not this parameter.
            CheckButtons();
        }

        public void SaveUeberleitung(DataLohnDatenabgleichUeberleitungTabelle ueberleitung)
        {
            // Only tables the server has numbered are sent; number 0 returns without a call.
            if (ueberleitung == null || ueberleitung.BridalorDatenabgleichUeberleitungTabelleLfdNr < 1)
            {
                return;
            }

            LohnRequest request = new LohnRequest();
            request.LohnDatenabgleichUeberleitungTabelle = ueberleitung;

            WebApiLohn.Execute(LohnRequestXamarin.eCommand.UpdateDatenabgleichUeberleitungTabelle, request);
        }

        public void LoescheUeberleitung(DataLohnDatenabgleichUeberleitungTabelle ueberleitung)
        {
            if (ueberleitung == null)
            {
                return;
            }
            // Nothing is removed unless the user confirms.
            if (!MyRadWindow.Confirm("GlobalHeader-DatenfeldLoeschen"))
            {
                return;
            }

            LohnRequest request = new LohnRequest();
            request.LohnDatenabgleichUeberleitungTabelle = ueberleitung;

            WebApiLohn.Execute(LohnRequestXamarin.eCommand.RemoveDatenabgleichUeberleitungTabelle, request);

            // After a delete the whole table list is reloaded.
            Parent.ParentPage.RefreshData(MyPageBackgroundWorker.eAction.RefreshDetails);
        }
        #endregion

        #region Wert
        public void NewWert(DataLohnDatenabgleichUeberleitungTabelle ueberleitung)  // NEW
        {
            // A value row can only be added under a table the server has numbered; its keys are
            // taken from that table rather than from AktDatenquelle.
            if (ueberleitung == null || ueberleitung.BridalorDatenabgleichUeberleitungTabelleLfdNr < 1)
            {
                return;
            }

            LohnRequest request = new LohnRequest();
            request.LohnDatenabgleichUeberleitungWert = new DataLohnDatenabgleichUeberleitungWert();
            request.LohnDatenabgleichUeberleitungWert.FkBridalorMandantGruppeLfdNr = ueberleitung.FkBridalorMandantGruppeLfdNr;
            request.LohnDatenabgleichUeberleitungWert.FkBridalorDatenabgleichDatenquelleLfdNr = ueberleitung.FkBridalorDatenabgleichDatenquelleLfdNr;
            request.LohnDatenabgleichUeberleitungWert.FkBridalorDatenabgleichUeberleitungTabelleLfdNr = ueberleitung.BridalorDatenabgleichUeberleitungTabelleLfdNr;

            LohnResult result = WebApiLohn.Execute(LohnRequestXamarin.eCommand.InsertDatenabgleichUeberleitungWert, request);
            // Only the first returned row is added and selected.
            if (result?.LohnDatenabgleichUeberleitungWert != null && result.LohnDatenabgleichUeberleitungWert.Count >= 1)
            {
                DataLohnDatenabgleichUeberleitungWert newEntry = result.LohnDatenabgleichUeberleitungWert.FirstOrDefault();

                TableWerte.Add(newEntry);
                Parent.GridWert.SelectedItem = newEntry;
            }
        }

        /// <summary>
        /// Reloads the value row in place; visibility flags are left as they are.
        /// </summary>
        public void SelectWert(DataLohnDatenabgleichUeberleitungWert wert)
        {
            LohnRequest request = new LohnRequest();
            request.LohnDatenabgleichUeberleitungWert = wert;

            LohnResult result = WebApiLohn.Execute(LohnRequestXamarin.eCommand.SelectDatenabgleichUeberleitungWert, request);

            if (result?.LohnDatenabgleichUeberleitungWert != null && result.LohnDatenabgleichUeberleitungWert.Count > 0)
            {
                wert.CopyFrom(result.LohnDatenabgleichUeberleitungWert.FirstOrDefault());
            }
        }

        public void SaveWert(DataLohnDatenabgleichUeberleitungWert wert)
        {
            // Only value rows the server has numbered are sent.
            if (wert == null || wert.BridalorDatenabgleichUeberleitungWertLfdNr < 1)
            {
                return;
            }

            LohnRequest request = new LohnRequest();
            request.LohnDatenabgleichUeberleitungWert = wert;

            WebApiLohn.Execute(LohnRequestXamarin.eCommand.UpdateDatenabgleichUeberleitungWert, request);
        }

        public void LoescheWert(DataLohnDatenabgleichUeberleitungWert wert)
        {
            if (wert == null)
            {
                return;
            }
            // Deleting a value row uses its own confirmation text.
            if (!MyRadWindow.Confirm("GlobalHeader-ZeileLoeschen"))
            {
                return;
            }

            LohnRequest request = new LohnRequest();
            request.LohnDatenabgleichUeberleitungWert = wert;

            WebApiLohn.Execute(LohnRequestXamarin.eCommand.RemoveDatenabgleichUeberleitungWert, request);

            // After deleting a value row, only the selected table's value list is reloaded,
            // through SelectUeberleitung, so the table selection is kept.
            DataLohnDatenabgleichUeberleitungTabelle ut = Parent?.GridUeberleitung?.SelectedItem as DataLohnDatenabgleichUeberleitungTabelle;
            SelectUeberleitung(ut);
        }
        #endregion

        public void SelectTarget(DataLohnDatenabgleichUeberleitungTabelle tabelle, DataLohnDatenabgleichUeberleitungWert wert)
        {
            // Either argument missing means there is nothing to set.
            if (tabelle == null || wert == null)
            {
                return;
            }
            // Tables without a special function open no dialog; their target is entered directly.
            if (tabelle.Sonderfunktion == eSonderfunktion.Keine)
            {
                return;
            }

            // The dialog is given the table's special function, which decides what it offers.
            DlgDatenabgleichUeberleitung dlg = new DlgDatenabgleichUeberleitung(tabelle.Sonderfunktion);
            dlg.ShowDialog();

            // A null choice leaves the value row unchanged and unsaved.
            if (dlg.Auswahl == null)
            {
                return;
            }

            // Both target fields are taken from the choice and saved at once, without waiting for
            // page exit.
            wert.TargetString = dlg.Auswahl.WertString;
            wert.TargetInt = dlg.Auswahl.WertInt;
            
            SaveWert(wert);
        }

        public void CheckButtons()
        {
            DataLohnDatenabgleichUeberleitungTabelle ueberleitung = Parent?.GridUeberleitung?.SelectedItem as DataLohnDatenabgleichUeberleitungTabelle;
            // With no table selected, every target input is hidden.
            if (ueberleitung == null)
            {
                IsTargetStringVisible = false;
                IsTargetIntVisible = false;
                IsTargetSelectVisible = false;
                return;
            }

            // The selection button shows only for tables with a special function.
            IsTargetSelectVisible = (ueberleitung.Sonderfunktion != eSonderfunktion.Keine);

            // Exactly one of the string and integer inputs is shown. The integer input appears
            // only for an Integer target type; for example, any other type shows the string input.
            IsTargetStringVisible = (ueberleitung.DatentypZiel != DataLohnDatenabgleichFeldBridalor.eDatentyp.Integer);
            IsTargetIntVisible = !IsTargetStringVisible;
        }


        #region Page-Methodes
        public void OnPageExit()
        {
            // Both the selected table and the selected value row are saved; each save skips a null
            // or unnumbered row.
            SaveUeberleitung(Parent.GridUeberleitung.SelectedItem as DataLohnDatenabgleichUeberleitungTabelle);
            SaveWert(Parent.GridWert.SelectedItem as DataLohnDatenabgleichUeberleitungWert);
        }
        #endregion

        #region Properties
        public bool IsKanzleiueberleitung
        {
            get => isKanzleiueberleitung;
            set => SetProperty(ref isKanzleiueberleitung, value);
        }
        private bool isKanzleiueberleitung;

        public bool IsKanzleiueberleitungVisible
        {
            get => isKanzleiueberleitungVisible;
            set => SetProperty(ref isKanzleiueberleitungVisible, value);
        }
        private bool isKanzleiueberleitungVisible;

        public bool IsTargetStringVisible
        {
            get => isTargetStringVisible;
            set => SetProperty(ref isTargetStringVisible, value);
        }
        private bool isTargetStringVisible;

        public bool IsTargetIntVisible
        {
            get => isTargetIntVisible;
            set => SetProperty(ref isTargetIntVisible, value);
        }
        private bool isTargetIntVisible;

        public bool IsTargetSelectVisible
        {
            get => isTargetSelectVisible;
            set => SetProperty(ref isTargetSelectVisible, value);
        }
        private bool isTargetSelectVisible;

        public DataLohnDatenabgleichDatenquelle AktDatenquelle { get; set; }

        public RadObservableCollection<DataLohnDatenabgleichUeberleitungTabelle> TableUeberleitungen { get; set; }
        public RadObservableCollection<DataLohnDatenabgleichUeberleitungWert> TableWerte { get; set; }

        /// <summary>
        /// Page that holds the grids; it must be set before the methods that use it directly.
        /// </summary>
        public PageLohnEinstellungenDatenabgleichUeberleitung Parent { get; set; }
        #endregion
    }
}
