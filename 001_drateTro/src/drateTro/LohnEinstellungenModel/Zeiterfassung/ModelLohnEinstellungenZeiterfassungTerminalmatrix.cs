/*
 * Loads a time-tracking terminal matrix from the web API and shows it as a grid with two frozen
 * employee columns plus one column per terminal. BeginRefresh runs the request and stores the
 * response in _result. EndRefresh then consumes it, so both must be called in that order with the
 * same action. On a refresh the four tables are refilled and the grid columns are rebuilt from the
 * terminal list. Choosing a cell opens either an NFC token dialog or a configuration dialog, and
 * may ask the parent page to reload. An export writes the server-generated file bytes to
 * Dateiname.
 */
using System;
using System.IO;
using Telerik.Windows.Controls;
using Telerik.Windows.Controls.GridView;
using Telerik.Windows.Data;
using drateTro.Global;
using drateTro.GlobalPages;
using drateTro.LohnEinstellungenPages;
using drateTro.LohnEinstellungenPages.Zeiterfassung;
using drateTro.TelerikExtensions;
using System.Windows;
using privoRo.Global;
using drateTro.WebApi;
using privoRo.Lohn;
using privoRo.Lohn.Zeiterfassung;
using MyGlobal = drateTro.Global.MyGlobal;

namespace drateTro.LohnEinstellungenModel.Zeiterfassung
{
    /// <summary>
    /// Parent must be set before EndRefresh runs a refresh and before any cell selection, because
    /// CreateColumns and Col_SelectItem read Parent.GridTerminals directly.
    /// </summary>
    public class ModelLohnEinstellungenZeiterfassungTerminalmatrix : BindableBase
    {
        /// <summary>
        /// Passes the server response from BeginRefresh to EndRefresh; it is reset at each
        /// BeginRefresh so an action never sees the previous action's result.
        /// </summary>
        LohnResult _result = null;
        /// <summary>
        /// Initialised only on a RefreshChildPage request, not on an export.
        /// </summary>
        private MyZugriffsrechte _zugriffsrechte;

        public ModelLohnEinstellungenZeiterfassungTerminalmatrix()
        {
            TableZeiterfassungStammTerminalZeile = new RadObservableCollection<DataZeiterfassungStammTerminalZeileClient>();
            TableZeiterfassungStammNfcToken = new RadObservableCollection<DataZeiterfassungStammNfcToken>();
            TableZeiterfassungStammTerminalKonfiguration = new RadObservableCollection<DataZeiterfassungStammTerminalkonfiguration>();
            TableZeiterfassungStammTerminal = new RadObservableCollection<DataZeiterfassungStammTerminal>();

            // Employees who have left are excluded by default; the value is sent with every matrix
            // request.
            IsMitAusgeschiedenenMitarbeitern = false;
            _zugriffsrechte = new MyZugriffsrechte();
        }

        #region Start-/EndRefresh

        public void BeginRefresh(MyPageBackgroundWorker.eAction action)
        {
            _result = null;

            if (action == MyPageBackgroundWorker.eAction.RefreshChildPage)
            {
                var req = new LohnRequest();
                req.IsAusgetreteneMitarbeiterBeruecksichtigen = IsMitAusgeschiedenenMitarbeitern;
                // The request's flag for departed employees is taken from the checkbox property.
                _result = WebApiLohn.Execute(LohnRequestXamarin.eCommand.SelectAllZeiterfassungTerminalMatrix, req);
                _zugriffsrechte.Init(_result);
            }
            if (action == MyPageBackgroundWorker.eAction.Export)
            {
                var req = new LohnRequest();
                req.IsAusgetreteneMitarbeiterBeruecksichtigen = IsMitAusgeschiedenenMitarbeitern;
                // Export sends the same command as a refresh but asks for an Excel file, which
                // comes back in Content.
                req.IsCreateExcelFile = true;
                _result = WebApiLohn.Execute(LohnRequestXamarin.eCommand.SelectAllZeiterfassungTerminalMatrix, req);
            }
        }

        public void EndRefresh(MyPageBackgroundWorker.eAction action)
        {
            if (action == MyPageBackgroundWorker.eAction.RefreshChildPage)
            {
                TableZeiterfassungStammNfcToken.Replace(_result?.ZeiterfassungStammNfcToken);
                TableZeiterfassungStammTerminalKonfiguration.Replace(_result?.ZeiterfassungStammTerminalkonfiguration);
                TableZeiterfassungStammTerminal.Replace(_result?.ZeiterfassungStammTerminal);
                // The null-conditional hands null to Replace when the request produced no result.
                TableZeiterfassungStammTerminalZeile.Replace(_result?.ZeiterfassungStammTerminalZeileClient);

                // Columns are rebuilt after the terminal table is refilled, because every terminal
                // yields exactly one column.
                CreateColumns();
                CheckButtons();
            }
            if (action == MyPageBackgroundWorker.eAction.Export)
            {
                // With no file content the export ends silently.
                if (_result?.Content == null)
                    return;

                try
                {
                    // Dateiname must already hold the target path; an existing file is
                    // overwritten.
                    File.WriteAllBytes(Dateiname, _result.Content);
                }
                catch (Exception e)
                {
                    // A write failure is shown in an error dialog and not rethrown.
                    DlgException.Fehler(MyGlobal.GetTranslation("GlobalMessage-FehlerDatenSpeichern"), e);
                }
            }
        }
        #endregion

        #region EventHandler

        void CreateColumns()
        {
            // Clearing first keeps repeated refreshes from stacking duplicate columns.
            Parent.GridTerminals.Columns.Clear();
            GridViewDataColumn colMandant = MyGridViewDataColumnExtension.CreateCultureInt(nameof(DataZeiterfassungStammTerminalZeileClient.Mitarbeiternummer), 70, "GlobalHeader-MitarNr");
            GridViewDataColumn colName = MyGridViewDataColumnExtension.CreateCultureStringLeft(nameof(DataZeiterfassungStammTerminalZeileClient.Mitarbeitername), 250, "GlobalHeader-Mitarbeiter");
            colMandant.IsSortable = false;
            colName.IsSortable = false;
            Parent.GridTerminals.Columns.Add(colMandant);
            Parent.GridTerminals.Columns.Add(colName);

            // The column index follows terminal order: the third terminal binds to Spalten[2], so
            // each row's Spalten must use the same order as TableZeiterfassungStammTerminal.
            int i = 0;
            foreach (var terminal in TableZeiterfassungStammTerminal)
            {
                Label header = new Label();
                header.Content = terminal.BezeichnungGlobal;
                header.HorizontalContentAlignment = HorizontalAlignment.Center;
                // i++ is evaluated when the binding path string is built, so each column gets its
                // own fixed index.
                GridViewTerminalColumn localCol = new GridViewTerminalColumn() { DataMemberBinding = new System.Windows.Data.Binding($"Spalten[{i++}]"), Width = new GridViewLength(200), Header = header };
                localCol.SelectItem += Col_SelectItem;
                Parent.GridTerminals.Columns.Add(localCol);
            }

            // Freezes the number and name columns so they stay visible while scrolling across
            // terminals.
            Parent.GridTerminals.LeftFrozenColumnCount = 2;
        }

        private void Col_SelectItem(object sender, System.Windows.Controls.SelectionChangedEventArgs e)
        {
            // Collects across all added items whether a reload of the page is needed.
            bool replace = false;
            foreach (DataZeiterfassungStammTerminalMitarbeiterZuordnungClient item in e.AddedItems)
            {
                if (item == null)
                    continue;

                // An assignment whose employee key is below 1 forces a reload, whatever the dialog
                // returns.
                if (item.FkInternetMandantLohnMitarbeiterLfdNr < 1)
                    replace = true;

                // Key -2 routes to the NFC token dialog; that dialog's outcome does not change
                // replace.
                if (item.FkZeiterfassungStammTerminalLfdNr == -2)
                {
                    DlgZeiterfassungNfcTokenAuswaehlen dlg = new DlgZeiterfassungNfcTokenAuswaehlen(TableZeiterfassungStammNfcToken, item, Parent.GridTerminals.SelectedItems);
                    dlg.ShowDialog();
                }
                else
                {
                    // The dialog receives every selected grid row, not only the clicked item.
                    DlgZeiterfassungKonfigurationAuswaehlen dlg = new DlgZeiterfassungKonfigurationAuswaehlen(TableZeiterfassungStammTerminalKonfiguration, item, Parent.GridTerminals.SelectedItems);
                    dlg.ShowDialog();
                    // A reload is also requested when the configuration dialog reports IsRefresh.
                    replace = replace || dlg.IsRefresh;
                }
            }

            if(replace)
                Parent.ParentPage.RefreshData(MyPageBackgroundWorker.eAction.RefreshChildPage);
        }

        #endregion

        #region Methods

        public void CheckButtons()
        {
        }

        public void OnPageExit()
        {
        }
        #endregion

        #region Properties

        bool _isMitAusgeschiedenenMitarbeitern;
        /// <summary>
        /// Changing this takes effect on the next BeginRefresh, which copies it into the request.
        /// </summary>
        public bool IsMitAusgeschiedenenMitarbeitern
        {
            get { return _isMitAusgeschiedenenMitarbeitern; }
            set { this.SetPropertyEx(ref _isMitAusgeschiedenenMitarbeitern, value); }
        }

        string _dateiname;
        /// <summary>
        /// Target path for File.WriteAllBytes during an export.
        /// </summary>
        public string Dateiname
        {
            get { return _dateiname; }
            set { this.SetProperty(ref _dateiname, value); }
        }


        public RadObservableCollection<DataZeiterfassungStammTerminalkonfiguration> TableZeiterfassungStammTerminalKonfiguration { get; set; }
        public RadObservableCollection<DataZeiterfassungStammNfcToken> TableZeiterfassungStammNfcToken { get; set; }
        public RadObservableCollection<DataZeiterfassungStammTerminalZeileClient> TableZeiterfassungStammTerminalZeile { get; set; }

        private RadObservableCollection<DataZeiterfassungStammTerminal> _tableZeiterfassungStammTerminal;
        public RadObservableCollection<DataZeiterfassungStammTerminal> TableZeiterfassungStammTerminal
        {
            get { return _tableZeiterfassungStammTerminal; }
            set { _tableZeiterfassungStammTerminal = value; }
        }

        public PageLohnEinstellungenZeiterfassungTerminalmatrix Parent { get; set; }

        #endregion
    }
}
