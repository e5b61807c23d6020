/*
 * Shows an employee's monthly pay history in a grid and exports it as an Excel file. BeginRefresh
 * asks the Lohn web API for the aggregated monthly values, the display settings and a prebuilt
 * Excel file, and stores the reply in _result. EndRefresh then rebuilds the grid columns from that
 * reply, fills TableMitarbeiter, groups the rows by year and updates the toolbar. The export
 * button is enabled only when a usable reply has been loaded. OnExportExcel writes the
 * server-built file to disk.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using drateTro.GlobalPages;
using drateTro.LohnPersonalaktePages;
using drateTro.Session;
using drateTro.TelerikExtensions;
using drateTro.Global;
using System.Windows;
using drateTro.WebApi;
using Telerik.Windows.Controls;
using Telerik.Windows.Data;
using privoRo.Lohn;
using privoRo.Lohn.Auswertungen;

using Microsoft.Win32;

namespace drateTro.LohnPersonalakteModel
{
    public class ModelPersonalakteLohnentwicklung : ModelPersonalakteBase
    {
        /// <summary>
        /// Row source for the grid, with one entry per month. It is cleared and refilled on each
        /// child-page refresh.
        /// </summary>
        public RadObservableCollection<DataMitarbeiterEntgeltAggregiert.DataMonatswerte> TableMitarbeiter { get; set; }

        /// <summary>
        /// Set only when EndRefresh accepts a reply. A non-null value is the sole condition
        /// CheckButtons uses to enable Excel export.
        /// </summary>
        private byte[] _content;
        /// <summary>
        /// Server reply from the last BeginRefresh. EndRefresh and OnExportExcel read it later.
        /// </summary>
        private LohnResult _result;
        private MyZugriffsrechte _zugriffsrechte;

        /// <summary>
        /// Must be assigned before EndRefresh, CheckButtons or OnPageExit run, because each of them
        /// accesses the page's grid or toolbar through it.
        /// </summary>
        public PageLohnPersonalakteLohnentwicklung ParentPage;

        public ModelPersonalakteLohnentwicklung()
        {
            _zugriffsrechte = new MyZugriffsrechte();
            _result = null;
            _content = null;
            TableMitarbeiter = new RadObservableCollection<DataMitarbeiterEntgeltAggregiert.DataMonatswerte>();
        }

        
        /// <summary>
        /// Resets the stored reply for every action, so a stale result never survives a refresh.
        /// Only RefreshChildPage actually queries the server.
        /// </summary>
        public override void BeginRefresh(MyPageBackgroundWorker.eAction action)
        {
            _result = null;
            _content = null;

            if (action != MyPageBackgroundWorker.eAction.RefreshChildPage)
                return;

            var request = new LohnRequest();
            request.InternetMandantMitarbeiterLfdNr = MySession.AktMitarbeiter.MandantMitarbeiterLfdNr;
            // Asks the server to also build the Excel file, which arrives in Content and is saved
            // as-is on export.
            request.IsCreateExcelFile = true;
            _result = WebApiLohn.Execute(LohnRequestXamarin.eCommand.SelectAuswertungPersonalakteLohnentwicklung, request);

            // Access rights are initialised from the reply, even when the reply is null.
            _zugriffsrechte.Init(_result);
        }
        
        public override void EndRefresh(MyPageBackgroundWorker.eAction action)
        {
            if (action != MyPageBackgroundWorker.eAction.RefreshChildPage)
                return;

            // The table is emptied before the null checks. A reply without data therefore leaves
            // an empty grid instead of old rows.
            TableMitarbeiter.Clear();


            
                DataMitarbeiterEntgeltAggregiert aggregation = _result?.MitarbeiterEntgeltAggregiert;
            
                DataLohnAuswertungEinstellungenMitarbeiterLohnentwicklung aktEinstellungen = _result?.LohnAuswertungEinstellungenMitarbeiterLohnentwicklung;
            
                // Both the aggregation and the settings are needed. The settings decide the
                // optional columns, so without either one nothing is shown and _content stays
                // null.
                if (aggregation != null && aktEinstellungen != null)
                {
                    _content = _result.Content;
                    // Columns are built before the rows are added, so each row binds to the
                    // current column set.
                    ErzeugeSpalten(aggregation, aktEinstellungen);
                    TableMitarbeiter.AddRange(aggregation.Monatswerte);

                    // Added after ErzeugeSpalten has cleared all group descriptors, so repeated
                    // refreshes do not stack duplicate year groupings.
                    ParentPage.GridLohnwerte.GroupDescriptors.Add(new GroupDescriptor {Member = "Jahr", SortDirection = ListSortDirection.Descending});
                    ParentPage.GridLohnwerte.CalculateAggregates();
                }



            CheckButtons();
        }

        /// <summary>
        /// Rebuilds all grid columns in a fixed order: month, one amount per category, the optional
        /// hourly wages, then costs, hours, days and leave.
        /// </summary>
        private void ErzeugeSpalten(DataMitarbeiterEntgeltAggregiert mitarbeiterEntgeltAggregiert, DataLohnAuswertungEinstellungenMitarbeiterLohnentwicklung aktEinstellungen)
        {
            ParentPage.GridLohnwerte.GroupDescriptors.Clear();
            ParentPage.GridLohnwerte.Columns.Clear();

            if (mitarbeiterEntgeltAggregiert == null)
                return;

            ParentPage.GridLohnwerte.Columns.Add(MyGridViewDataColumnExtension.CreateCultureDateMonthYear("Zuordnungsdatum", 100, "GlobalHeader-MonatJahr"));

            int anzahl = 0;
            // Binding paths are indexed by position in Spalten. With three categories, for
            // example, the columns bind to Betrag[0], Betrag[1] and Betrag[2], in the same order
            // as the list.
            foreach (DataMitarbeiterEntgeltAggregiert.DataSpalte spalte in mitarbeiterEntgeltAggregiert.Spalten)
            {
                ParentPage.GridLohnwerte.Columns.Add(AddAggregation(MyGridViewDataColumnExtension.CreateCurrency($"Betrag[{anzahl++}]", 100, spalte.Kategorie.BezeichnungGlobal), "C"));
            }

            // The hourly-wage columns use the fixed indices 1 to 4, whatever their order in the
            // settings. Each one appears only when its flag is set.
            if (aktEinstellungen.IsStundenlohn01Anzeigen)
            {
                ParentPage.GridLohnwerte.Columns.Add(MyGridViewDataColumnExtension.CreateCultureCurrency($"Stundenlohn[1]", 100, "GlobalHeader-Stundenlohn01"));
            }

            if (aktEinstellungen.IsStundenlohn02Anzeigen)
            {
                ParentPage.GridLohnwerte.Columns.Add(MyGridViewDataColumnExtension.CreateCultureCurrency($"Stundenlohn[2]", 100, "GlobalHeader-Stundenlohn02"));
            }

            if (aktEinstellungen.IsStundenlohn03Anzeigen)
            {
                ParentPage.GridLohnwerte.Columns.Add(MyGridViewDataColumnExtension.CreateCultureCurrency($"Stundenlohn[3]", 100, "GlobalHeader-Stundenlohn03"));
            }

            if (aktEinstellungen.IsStundenlohn04Anzeigen)
            {
                ParentPage.GridLohnwerte.Columns.Add(MyGridViewDataColumnExtension.CreateCultureCurrency($"Stundenlohn[4]", 100, "GlobalHeader-Stundenlohn04"));
            }


            ParentPage.GridLohnwerte.Columns.Add(AddAggregation(MyGridViewDataColumnExtension.CreateCultureCurrency("Effektivkosten", 100, "GlobalHeader-Effektivkosten"), "C"));
            ParentPage.GridLohnwerte.Columns.Add(AddAggregation(MyGridViewDataColumnExtension.CreateCultureDecimalTime("SollStunden", 110, "GlobalHeader-SollStunden"), "h"));
            ParentPage.GridLohnwerte.Columns.Add(AddAggregation(MyGridViewDataColumnExtension.CreateCultureDecimalDays("SollTage", 110, "GlobalHeader-SollTage"), "d"));
            // The full-time-equivalent column gets no sum or average footer, unlike the hour and
            // day columns around it.
            if(aktEinstellungen.IsVollzeitaequivaltentAnzeigen)
                ParentPage.GridLohnwerte.Columns.Add(MyGridViewDataColumnExtension.CreateCultureDecimal2("Vollzeitaequivalent", 80, "GlobalHeader-Vza"));

            ParentPage.GridLohnwerte.Columns.Add(AddAggregation(MyGridViewDataColumnExtension.CreateCultureDecimalTime("Ausfallstunden", 110, "GlobalHeader-Ausfallstunden"), "h"));
            ParentPage.GridLohnwerte.Columns.Add(AddAggregation(MyGridViewDataColumnExtension.CreateCultureDecimalDays("Ausfalltage", 110, "GlobalHeader-Ausfalltage"), "d"));
            // The entitlement and remaining-leave columns have no aggregates. Only the leave taken
            // per month gets a total and an average.
            ParentPage.GridLohnwerte.Columns.Add(MyGridViewDataColumnExtension.CreateCultureDecimalDays("UrlaubsanspruchLaufendesJahr", 110, "GlobalHeader-UrlaubAnspruch"));
            ParentPage.GridLohnwerte.Columns.Add(AddAggregation(MyGridViewDataColumnExtension.CreateCultureDecimalDays("UrlaubstageGenommenMonat", 110, "GlobalHeader-UrlaubGenommen"), "d"));
            ParentPage.GridLohnwerte.Columns.Add(MyGridViewDataColumnExtension.CreateCultureDecimalDays("UrlaubstageRest", 110, "GlobalHeader-UrlaubRest"));
        }

        /// <summary>
        /// Adds a sum and an average footer, both captioned with the unit text, and returns the
        /// same column so the call can be nested inside Columns.Add.
        /// </summary>
        private GridViewDataColumn AddAggregation(GridViewDataColumn col, string einheit)
        {
            col.AggregateFunctions.Add(new SumFunction { Caption = einheit });
            col.AggregateFunctions.Add(new AverageFunction{ Caption = einheit });

            col.FooterTextAlignment = TextAlignment.Right;
            return col;
        }

        /// <summary>
        /// Any failure while choosing the path or writing the file is caught here and shown as an
        /// error message.
        /// </summary>
        public override void OnExportExcel()
        {
            try
            {
                // Speicherdialog aufrufen

                SaveFileDialog saveFileDialog = new SaveFileDialog();
                saveFileDialog.Filter = "Excel-Worksheet (*.xlsx)|*.xlsx";
                saveFileDialog.FileName = "Lohnentwicklung.xlsx";
                saveFileDialog.FilterIndex = 0;
                saveFileDialog.CreatePrompt = false;
                // Overwrite prompting is switched off, and WriteAllBytes replaces any existing
                // file at the chosen path.
                saveFileDialog.OverwritePrompt = false;
                saveFileDialog.CheckPathExists = true;
                saveFileDialog.DefaultExt = "xlsx";
                // Starts the dialog in the user's Documents folder.
                saveFileDialog.InitialDirectory = Environment.GetFolderPath(Environment.SpecialFolder.Personal);

                if (saveFileDialog.ShowDialog().GetValueOrDefault())
                {
                    // Writes the bytes from the last reply, not from _content. Export is reachable
                    // only through the button, which CheckButtons enables only after a valid load.
                    System.IO.File.WriteAllBytes(saveFileDialog.FileName, _result.Content);
                    MyRadWindow.AlertAsync("GlobalMessage-DatenGespeichert", false, null);
                }
            }
            catch (Exception ex)
            {
                DlgException.Fehler(MyGlobal.GetTranslation("GlobalMessage-FehlerDatenSpeichern"), ex);
            }
        }

        /// <summary>
        /// Runs at the end of every EndRefresh, including refreshes that are not child-page
        /// refreshes.
        /// </summary>
        public override void CheckButtons()
        {
            ParentPage.MainPage.ToolbarItems.BtnExportExcel.IsEnabled = _content != null;
            
            base.CheckButtons();
        }

        public override void OnPageExit()
        {
            // Hides the export button when leaving the page, so other pages do not show it.
            ParentPage.MainPage.ToolbarItems.BtnExportExcel.Visibility = Visibility.Collapsed;
            base.OnPageExit();
        }


    }
}
