/*
 * Loads the absence calendar of one employee group for the year chosen on the archive main page,
 * and exports that year to an Excel file. Work runs in two steps that both switch on
 * BackgroundAction: BeginRefresh makes the Web API call into _result or _exportResult, then
 * EndRefresh updates the page controls from those fields. SelectGruppe, SelectZeitraum,
 * OnExportExcel and OnRefresh only change state and ask the main page to run a refresh with the
 * matching action. AktMonat -1 stands for the whole year rather than a single month.
 */
#nullable enable annotations
#nullable enable warnings
using drateTro.Global;
using drateTro.GlobalPages;
using drateTro.LohnLohnarchivPages;
using Microsoft.Win32;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Controls;
using drateTro.TelerikExtensions;
using drateTro.WebApi;
using privoRo.Global;
using MyGlobal = drateTro.Global.MyGlobal;
using privoRo.Lohn;
using privoRo.Lohn.Lohnarchiv;
using Telerik.Windows.Data;

namespace drateTro.LohnLohnarchivModel
{
    public class ModelLohnarchivFehlzeiten : ModelLohnarchivBase
    {
        public PageLohnLohnarchivFehlzeiten ParentPage;
        /// <summary>
        /// Last fetched absence data, kept between refreshes so that a RefreshZeitraum can redraw
        /// the calendar for another month without a new server call.
        /// </summary>
        private LohnResult? _result;
        private LohnResult? _exportResult;
        /// <summary>
        /// Export range, set by OnExportExcel before it starts the Export action, and read by
        /// BeginRefresh for the export request.
        /// </summary>
        private DateTime      _vonDatum;
        private DateTime      _bisDatum;
        private MyZugriffsrechte   _zugriffsrechte;
        private bool _isReadOnly;
        private int _aktMonat;
        
        public ModelLohnarchivFehlzeiten()
        {
            TableGruppen   = new RadObservableCollection<DataLohnBridalorMitarbeitergruppe>();
            TableZeitraum  = new RadObservableCollection<DataComboboxZeitraum>();
            // LfdNr -1 marks that no group has been chosen yet; ClearPage restores the same value,
            // and SelectGruppe compares against it.
            AktGruppe      = new DataLohnBridalorMitarbeitergruppe {BridalorMitarbeitergruppeLfdNr = -1};
            AktMonat       = -1;
            _zugriffsrechte = new MyZugriffsrechte();
        }

        public override void BeginRefresh()
        {
            if (BackgroundAction == MyBackgroundWorkerPage.eAction.RefreshChildPage)
            {
                var request = new LohnRequest();
                // The request covers the main model's whole calendar year: for year Y, DatumVon is
                // 1 January of Y and DatumBis is 1 January of Y+1 minus one day, i.e. 31 December
                // of Y.
                request.DatumVon                  = new DateTime(ParentPage.MainModel.Jahr, 1, 1);
                request.DatumBis                  = request.DatumVon.AddYears(1).AddDays(-1);
                request.LohnBridalorMitarbeitergruppe = AktGruppe;
                _result                   = WebApiLohn.Execute(LohnRequestXamarin.eCommand.SelectLohnarchivFehlzeiten, request);
                // Access rights are rebuilt from each fetch; CheckButtons later reads them to set
                // IsReadOnly.
                _zugriffsrechte.Init(_result);
            }
            if (BackgroundAction == MyBackgroundWorkerPage.eAction.Export)
            {
                var request = new LohnRequest();
                request.DatumVon                  = _vonDatum;
                request.DatumBis                  = _bisDatum;
                request.LohnBridalorMitarbeitergruppe = AktGruppe;
                _exportResult             = WebApiLohn.Execute(LohnRequestXamarin.eCommand.ExportLohnarchivFehlzeiten, request);
            }
        }

        public override void EndRefresh()
        {
            if (BackgroundAction == MyBackgroundWorkerPage.eAction.RefreshChildPage)
            {
                var jahr = ParentPage.MainModel.Jahr;
                // For the current year the current month is preselected (month 3 gives AktMonat
                // 3); any other year shows the whole year (-1).
                AktMonat = jahr == DateTime.Now.Year? DateTime.Now.Month : -1;

                TableZeitraum.Clear();
                TableZeitraum.AddRange(DataComboboxZeitraumExtension.Init(jahr));

                ParentPage.MyCalendar.Init(_result?.FehlzeitenKalenderMitarbeiter, jahr, AktMonat);
                // The group list is filled only when it is empty (first load or after ClearPage),
                // so reloads caused by SelectGruppe keep the user's choice. Each group flagged
                // IsSelected is copied into AktGruppe and chosen in the filter; if several are
                // flagged, the last one wins.
                if (TableGruppen.Count < 1)
                {
                    TableGruppen.Replace(_result?.LohnBridalorMitarbeitergruppe);
                    foreach (var item in TableGruppen)
                    {
                        if (item.IsSelected)
                        {
                            AktGruppe.CopyFrom(item);
                            ParentPage.CbFilter.SelectedItem = item;
                        }
                    }
                }
                
                // The month number is used directly as an index into the Zeitraum list, so the
                // whole year takes index 0 and month 3 selects the fourth entry.
                if (AktMonat == -1)
                {
                    ParentPage.CbZeitraum.SelectedIndex = 0;
                }
                else
                {
                    ParentPage.CbZeitraum.SelectedIndex = AktMonat;
                }
            }
            // BeginRefresh does no fetch for this action; the calendar is redrawn from the cached
            // _result for the new AktMonat.
            if (BackgroundAction == MyBackgroundWorkerPage.eAction.RefreshZeitraum)
            {
                var jahr = ParentPage.MainModel.Jahr;
                ParentPage.MyCalendar.Init(_result?.FehlzeitenKalenderMitarbeiter, jahr, AktMonat);
            }
            
            if (BackgroundAction == MyBackgroundWorkerPage.eAction.Export)
            {
                // Without export content nothing is saved and no message is shown.
                if (_exportResult?.Content == null) return;
                try
                {
                    var dlg = new SaveFileDialog();
                    dlg.Filter           = "Excel-Worksheet (*.xlsx)|*.xlsx" ;
                    dlg.FileName         = "Fehlzeiten Jahreswerte.xlsx";
                    dlg.FilterIndex      = 0;
                    dlg.CreatePrompt     = false;
                    // With OverwritePrompt off, an existing file of the chosen name is replaced
                    // without asking.
                    dlg.OverwritePrompt  = false;
                    dlg.CheckPathExists  = true;
                    dlg.DefaultExt       = "xlsx";
                    dlg.InitialDirectory = Environment.GetFolderPath(Environment.SpecialFolder.Personal);
                    if (dlg.ShowDialog() == true)
                    {
                        File.WriteAllBytes(dlg.FileName, _exportResult.Content);
                        MyRadWindow.AlertAsync("GlobalMessage-DatenGespeichert", false, null);
                    }
                }
                catch (Exception exc)
                {
                    // Failures from the dialog or from writing the file are reported with a
                    // translated message instead of being thrown.
                    var msg = MyGlobal.GetTranslation("GlobalMessage-FehlerDatenSpeichern");
                    DlgException.Fehler(msg, exc);
                }
            }
        }

        public override void ClearPage()
        {
            TableGruppen.Clear();
            AktGruppe.Clear();
            AktGruppe.BridalorMitarbeitergruppeLfdNr = -1;
        }

        public void SelectGruppe(DataLohnBridalorMitarbeitergruppe? gruppe)
        {
            // Returns without reloading when the groups are not loaded yet or when the same group
            // number is already active.
            if (gruppe == null) return;
            if (TableGruppen.Count < 1) return;
            if (AktGruppe.BridalorMitarbeitergruppeLfdNr == gruppe.BridalorMitarbeitergruppeLfdNr) return;
            
            AktGruppe.CopyFrom(gruppe);
            ParentPage.MainPage.RefreshData(MyBackgroundWorkerPage.eAction.RefreshChildPage);
        }

        public void SelectZeitraum(DataComboboxZeitraum? zeitraum)
        {
            int aktMonat = -1;
            if (zeitraum == null) return;

            // A period whose start and end fall in the same month is taken as that month; any
            // wider span, such as the whole year, leaves -1.
            if (zeitraum.DatumVon.Month == zeitraum.DatumBis.Month)
            {
                aktMonat = zeitraum.DatumVon.Month;
            }
            // An unchanged month causes no redraw.
            if (aktMonat == AktMonat) return;
            
            AktMonat = aktMonat;
            ParentPage.MainPage.RefreshData(MyBackgroundWorkerPage.eAction.RefreshZeitraum);
        }

        public override void OnExportExcel()
        {
            _vonDatum = new DateTime(ParentPage.MainModel.Jahr, 1, 1);
            // Same full-year range as the calendar refresh, e.g. 1 January to 31 December of Y.
            _bisDatum = _vonDatum.AddYears(1).AddDays(-1);
            ParentPage.MainPage.RefreshData(MyBackgroundWorkerPage.eAction.Export);
        }

        public override void OnRefresh()
        {
            ParentPage.MainPage.RefreshData(MyBackgroundWorkerPage.eAction.RefreshChildPage);
        }

        public override void CheckButtons()
        {
            ParentPage.MainPage.ToolbarItems.BtnExportExcel.IsEnabled= true;
            // The page is read-only unless the write right for the absence archive is granted.
            IsReadOnly                                               = !_zugriffsrechte.IsAccess("Lohn#Lohnarchiv#Fehlzeiten#Schreiben");
            base.CheckButtons();
        }

        public override void OnPageExit()
        {
        }

        public bool IsReadOnly
        {
            get => _isReadOnly;
            set => SetProperty(ref _isReadOnly, value);
        }
        
        public RadObservableCollection<DataLohnBridalorMitarbeitergruppe> TableGruppen { get; set; }
        public RadObservableCollection<DataComboboxZeitraum> TableZeitraum { get; set; }
        public int AktMonat
        {
            get => _aktMonat;
            set => SetProperty(ref _aktMonat, value);
        }
        public DataLohnBridalorMitarbeitergruppe AktGruppe{ get; set; }
    }
}
