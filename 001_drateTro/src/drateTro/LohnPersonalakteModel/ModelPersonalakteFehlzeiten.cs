/*
 * Drives an employee's absence page for one selected year. BeginRefresh fetches the year's absence
 * data from the payroll web API into _result. EndRefresh then spreads that response over twelve
 * month calendars, the absence table, the dashboard figures, two pie charts and a colour legend.
 * The commands, OpenDialog, EditFehlzeit and RemoveFehlzeit open edit dialogs or send delete
 * requests, then request a RefreshChildPage refresh on the main page so the view is rebuilt.
 * _result is the shared state: OnCalc and BeginRefresh write it, and EndRefresh and OnExportExcel
 * read it. ParentPage must be assigned before any refresh or command runs, because nearly every
 * member dereferences it.
 */
using Microsoft.Win32;
using ReactiveUI;
using System;
using System.Collections.Generic;
using System.IO;
using System.Windows;
using System.Windows.Media;
using Telerik.Charting;
using Telerik.Windows.Controls;
using Telerik.Windows.Data;
using Telerik.Windows.Documents.Spreadsheet.PropertySystem;
using Telerik.Windows.Media.Imaging;
using TelerikChartPieDataPoint = Telerik.Charting.PieDataPoint;
using WindowsColor = System.Windows.Media.Color;
using WindowsColorConverter = System.Windows.Media.ColorConverter;

using drateTro.Global;
using drateTro.GlobalPages;
using drateTro.LohnPersonalaktePages;
using drateTro.Session;
using drateTro.TelerikExtensions;
using drateTro.WebApi;
using drateTro.UserControls;
using privoRo.Global;
using privoRo.Lohn;
using privoRo.Lohn.Fehlzeiten;
using MyGlobal = drateTro.Global.MyGlobal;

namespace drateTro.LohnPersonalakteModel
{
    /// <summary>
    /// Page model built on ModelPersonalakteBase, overriding its refresh, calc, export, details and
    /// exit hooks.
    /// </summary>
    public class ModelPersonalakteFehlzeiten : ModelPersonalakteBase
    {
        /// <summary>
        /// Bound absence rows. EndRefresh refills the same instance with Replace instead of
        /// assigning a new collection, so existing bindings keep working.
        /// </summary>
        public RadObservableCollection<DataFehlzeitenPersonalakte> TableFehlzeiten { get; set; }
        /// <summary>
        /// Kept as one instance and filled with CopyFrom on each refresh. OnDetails hands this same
        /// object to its dialog.
        /// </summary>
        public DataFehlzeitenDashboardMitarbeiter AktDashboard { get; set; }
        public ReactiveCommand<DataFehlzeitenStammMitarbeitereinstellungenMain, LohnResult> CommandUpdatePersonalakteFehlzeiten { get; }


        #region property declarations

        private string _berechnungsEinheitDisplayName;
        private string _restUrlaubDisplayName;
        private decimal _summeJahrVorjahr;
        private decimal _resturlaubTage;
        private decimal _krankheitstage;
        private decimal _urlaubBeantragtTage;
        private DataComboboxAuswahl<int> _aktLangzeiterkrankung;
        private DelegateCommand _commandUrlaub;
        private DelegateCommand _commandAu;
        private DelegateCommand _commandManuelleBuchung;
        private List<SubAction> _abwesenheitstypen;
        /// <summary>
        /// Last web API response. It is reset to null at the start of every BeginRefresh, so a
        /// refresh with any action other than RefreshChildPage leaves it null.
        /// </summary>
        private LohnResult _result;
        /// <summary>
        /// Access rights, re-initialised from each response fetched in BeginRefresh.
        /// </summary>
        private MyZugriffsrechte _zugriffsrechte;

        #endregion        

        public ModelPersonalakteFehlzeiten()
        {
            this._zugriffsrechte = new MyZugriffsrechte();

            TableFehlzeiten = new RadObservableCollection<DataFehlzeitenPersonalakte>();
            AktDashboard = new DataFehlzeitenDashboardMitarbeiter();
            // Assigned through the properties so SetProperty runs for the initial values as well.
            ResturlaubTage = 0;
            UrlaubBeantragtTage = 0;
            Krankheitstage = 0;

            // Reading each Command property here creates and caches its DelegateCommand, so these
            // menu entries share the instances that bindings use.
            Abwesenheitstypen.Add(new SubAction { Bezeichnung = MyGlobal.GetTranslation("GlobalHeader-Urlaub"), IconUnicode = MyLBImageButtonIconType.IslandTropical, Command = this.CommandUrlaub });
            Abwesenheitstypen.Add(new SubAction { Bezeichnung = MyGlobal.GetTranslation("GlobalHeader-Arbeitsunfaehigkeit"), IconUnicode = MyLBImageButtonIconType.FaceThermometer, Command = this.CommandAu });
            Abwesenheitstypen.Add(new SubAction { Bezeichnung = MyGlobal.GetTranslation("GlobalHeader-ManuelleBuchung"), IconUnicode = "pen", Command = this.CommandManuelleBuchung });
        }
        /// <summary>
        /// Fetch half of the refresh. It only does work for RefreshChildPage and leaves all UI
        /// updates to EndRefresh.
        /// </summary>
        public override void BeginRefresh(MyPageBackgroundWorker.eAction action)
        {
            this._result = null;

            if (action == MyPageBackgroundWorker.eAction.RefreshChildPage)
            {
                LohnRequest request = new LohnRequest();
                request.InternetMandantMitarbeiterLfdNr = MySession.AktMitarbeiter.MandantMitarbeiterLfdNr;                
                // QueryParamBool1 carries the main model's show-all-years flag.
                request.QueryParamBool1 = ParentPage.MainModel.IsAlleJahreAnzeigen;
                // The year is sent as January 1 of the selected year: Jahr = Y gives 1 January Y.
                request.DatumVon = new DateTime(ParentPage.MainModel.Jahr, 1, 1);

                this._result = WebApiLohn.Execute(LohnRequestXamarin.eCommand.SelectAllPersonalakteFehlzeiten, request);
                this._zugriffsrechte.Init(this._result);
            }
        }

        /// <summary>
        /// UI half of the refresh, reading _result from BeginRefresh. Every access uses ?., so a
        /// null response passes null into each Init, Replace and CopyFrom call.
        /// </summary>
        public override void EndRefresh(MyPageBackgroundWorker.eAction action)
        {
            if (action == MyPageBackgroundWorker.eAction.RefreshChildPage)
            {
                // Each month calendar gets the full day list plus the first day of its own month:
                // date.AddMonths(k) for k = 0 to 11, January to December.
                DateTime date = new DateTime(ParentPage.MainModel.Jahr, 1, 1);
                ParentPage.CalJanuar.Init(_result?.FehlzeitenKalenderTag, date);
                ParentPage.CalFebruar.Init(_result?.FehlzeitenKalenderTag, date.AddMonths(1));
                ParentPage.CalMaerz.Init(_result?.FehlzeitenKalenderTag, date.AddMonths(2));
                ParentPage.CalApril.Init(_result?.FehlzeitenKalenderTag, date.AddMonths(3));
                ParentPage.CalMai.Init(_result?.FehlzeitenKalenderTag, date.AddMonths(4));
                ParentPage.CalJuni.Init(_result?.FehlzeitenKalenderTag, date.AddMonths(5));
                ParentPage.CalJuli.Init(_result?.FehlzeitenKalenderTag, date.AddMonths(6));
                ParentPage.CalAugust.Init(_result?.FehlzeitenKalenderTag, date.AddMonths(7));
                ParentPage.CalSeptember.Init(_result?.FehlzeitenKalenderTag, date.AddMonths(8));
                ParentPage.CalOktober.Init(_result?.FehlzeitenKalenderTag, date.AddMonths(9));
                ParentPage.CalNovember.Init(_result?.FehlzeitenKalenderTag, date.AddMonths(10));
                ParentPage.CalDezember.Init(_result?.FehlzeitenKalenderTag, date.AddMonths(11));

                TableFehlzeiten.Replace(_result?.FehlzeitenPersonalakte);

                AktDashboard.CopyFrom(_result?.FehlzeitenDashboardMitarbeiter);
                // Total entitlement is the yearly entitlement plus the carry-over from the
                // previous year, for example 28 + 4 = 32.
                SummeJahrVorjahr = AktDashboard.AnspruchUrlaubJahr + AktDashboard.AnspruchUrlaubVortragVorjahr;
                // Fixed size of the sickness pie. With 12 sick days, krankFrei is 30 - 12 = 18;
                // with 35 sick days it is -5, which is clamped to 0 below.
                decimal UrlaubAnSth = 30;
                // The int cast binds before %, so a total of 32.5 becomes 32 and 32 % 5 = 2.
                int UrlaubAnTag = (int)(AktDashboard.AnspruchUrlaubJahr + AktDashboard.AnspruchUrlaubVortragVorjahr) % 5;
                decimal summeGenommen = AktDashboard.UrlaubGeplant + AktDashboard.UrlaubGenommen;
                decimal summeBeantragt = AktDashboard.UrlaubBeantragt + AktDashboard.UrlaubVorlaeufig;
                this.UrlaubBeantragtTage = summeBeantragt;
                // Remaining leave is entitlement minus planned and taken, minus requested and
                // provisional, minus expired. Example: 32 - (5 + 3) - (2 + 1) - 0 = 21.
                this.ResturlaubTage = AktDashboard.AnspruchUrlaubJahr + AktDashboard.AnspruchUrlaubVortragVorjahr - summeGenommen - summeBeantragt - AktDashboard.UrlaubVerfallen;
                // Casting to int truncates toward zero: 21.5 becomes 21, and -0.5 becomes 0.
                int ResturlaubTageAll = (int)ResturlaubTage;
                int ResturlaubTageBeantragt = (int)summeBeantragt;
                if (ResturlaubTageBeantragt < 0)
                    ResturlaubTageBeantragt = 0;
                // The sick-day count includes child-sickness days.
                this.Krankheitstage = AktDashboard.KrankheitstageJahr + AktDashboard.KrankheitstageKindKrankSumme;
                decimal krankKrank = AktDashboard.KrankheitstageJahr + AktDashboard.KrankheitstageKindKrankSumme;
                decimal krankFrei = UrlaubAnSth - krankKrank;
                // The clamps run after krankFrei has already been computed. A krankKrank of -2
                // therefore gives krankFrei = 32 before krankKrank is set to 0.
                if (krankKrank < 0)
                    krankKrank = 0;
                if (krankFrei < 0)
                    krankFrei = 0;
                // a counts leave that is planned, requested or provisional, but not taken. a1 and
                // a2 express a and taken leave as percentages of the total entitlement. With a =
                // 6, taken = 8 and a total of 32, a1 = 18.75 and a2 = 25.
                double a = (double)AktDashboard.UrlaubGeplant + (double)AktDashboard.UrlaubBeantragt + (double)AktDashboard.UrlaubVorlaeufig;
                double a1 = a * 100d / (double)(SummeJahrVorjahr);
                double a2 = (double)AktDashboard.UrlaubGenommen * 100d / (double)(SummeJahrVorjahr);


                // Labels default to days and are switched to hours below when the calculation unit
                // is Urlaubsstunden.
                this.RestUrlaubDisplayName = MyGlobal.GetTranslation("GlobalHeader-Urlaubstage");
                this.BerechnungseinheitDisplayName = MyGlobal.GetTranslation("GlobalHeader-Tage");

                String anspruch = MyGlobal.GetTranslation("GlobalHeader-Urlaubstage") + ": " + SummeJahrVorjahr.ToString();
                String geplant = MyGlobal.GetTranslation("GlobalHeader-UrlaubGeplantBeantragt") + ": " + a.ToString();
                String genommen = MyGlobal.GetTranslation("GlobalHeader-WidgetUrlaubGenommen") + ": " + AktDashboard.UrlaubGenommen.ToString();
                // In hours mode only the entitlement label and the two display names change. The
                // planned and taken labels keep their text.
                if (AktDashboard.Berechnungseinheit == DataFehlzeitenStammUrlaubseinstellungen.eBerechnungseinheit.Urlaubsstunden)
                {
                    anspruch = MyGlobal.GetTranslation("GlobalHeader-Urlaubsstunden") + ": " + SummeJahrVorjahr.ToString();

                    this.RestUrlaubDisplayName = MyGlobal.GetTranslation("GlobalHeader-Urlaubsstunden");
                    this.BerechnungseinheitDisplayName = MyGlobal.GetTranslation("GlobalHeader-Stunden");
                }
                // The entitlement slice always has value 100, and the percentage slices are added
                // only when positive. If nothing is planned or taken, the pie is one full slice.
                // Otherwise slices are sized against the sum of all values, for example 100 +
                // 18.75 + 25.
                ParentPage.ChartUrlaubSeries.DataPoints.Clear();
                ParentPage.ChartUrlaubSeries.DataPoints.Add(new TelerikChartPieDataPoint { Label = anspruch, Value = 100 });
                if (a1 > 0)
                ParentPage.ChartUrlaubSeries.DataPoints.Add(new TelerikChartPieDataPoint { Label = geplant, Value = a1 });
                if (a2 > 0)
                    ParentPage.ChartUrlaubSeries.DataPoints.Add(new TelerikChartPieDataPoint { Label = genommen, Value = a2 });

                // Two unlabelled slices: sick days, and what remains of the 30-day scale.
                ParentPage.ChartKrankheitSeries.DataPoints.Clear();
                ParentPage.ChartKrankheitSeries.DataPoints.Add(new TelerikChartPieDataPoint { Value = (double)krankKrank });
                ParentPage.ChartKrankheitSeries.DataPoints.Add(new TelerikChartPieDataPoint { Value = (double)krankFrei });

                // A fresh item collection on each refresh keeps legend entries from piling up
                // across years or employees.
                ParentPage.calendarLegend.Items = new Telerik.Windows.Controls.Legend.LegendItemCollection();
                if (_result?.FehlzeitenLegendeAusfallschluessel != null)
                {
                    // Entries with an empty colour or label are skipped. A colour string that
                    // BrushConverter cannot parse into a SolidColorBrush throws, and the empty
                    // catch drops just that entry so the remaining entries are still added.
                    foreach (DataFehlzeitenLegendeAusfallschluessel item in _result?.FehlzeitenLegendeAusfallschluessel)
                    {
                        try
                        {
                            if (String.IsNullOrEmpty(item.Farbe))
                                continue;
                            if (String.IsNullOrEmpty(item.Label))
                                continue;

                            ParentPage.calendarLegend.Items.Add(
                                 new Telerik.Windows.Controls.Legend.LegendItem
                                 {
                                     MarkerFill = (SolidColorBrush)new BrushConverter().ConvertFrom(item.Farbe),
                                     Title = item.Label
                                 }
                             );
                        }
                        catch { }
                    }
                }
            }
        }

        /// <summary>
        /// Created lazily and cached, so every reader gets the same command instance.
        /// </summary>
        public Telerik.Windows.Controls.DelegateCommand CommandUrlaub
        {
            get
            {
                return _commandUrlaub ?? (_commandUrlaub = new Telerik.Windows.Controls.DelegateCommand(ExecuteUrlaub));
            }
        }
        public Telerik.Windows.Controls.DelegateCommand CommandAu
        {
            get
            {
                return _commandAu ?? (_commandAu = new Telerik.Windows.Controls.DelegateCommand(ExecuteAU));
            }
        }
        public Telerik.Windows.Controls.DelegateCommand CommandManuelleBuchung
        {
            get
            {
                return _commandManuelleBuchung ?? (_commandManuelleBuchung = new Telerik.Windows.Controls.DelegateCommand(ExecuteManuelleBuchung));
            }
        }
        /// <summary>
        /// After confirmation, asks the server to reset the cached absences for this employee and
        /// year, then requests a RefreshChildPage refresh. _result briefly holds the reset
        /// response.
        /// </summary>
        public override void OnCalc()
        {
            if (MyRadWindow.Confirm("GlobalHeader-AbwesenheitenCacheZuruecksetzen"))
            {
                LohnRequest request = new LohnRequest();
                request.InternetMandantMitarbeiterLfdNr = MySession.AktMitarbeiter.MandantMitarbeiterLfdNr;
                request.DatumVon = new DateTime(ParentPage.MainModel.Jahr, 1, 1);
                this._result = WebApiLohn.Execute(LohnRequestXamarin.eCommand.ResetPersonalakteFehlzeiten, request);

                ParentPage.MainPage.RefreshData(MyPageBackgroundWorker.eAction.RefreshChildPage);
            }
        }
        /// <summary>
        /// The three command handlers map to OpenDialog codes 1 (leave request), 2 (incapacity) and
        /// 3 (manual booking).
        /// </summary>
        private void ExecuteUrlaub(object obj)
        {
            OpenDialog(1);
        }
        private void ExecuteAU(object obj)
        {
            OpenDialog(2);
        }
        private void ExecuteManuelleBuchung(object obj)
        {
            OpenDialog(3);
        }
        /// <summary>
        /// Codes 1 to 3 show a modal dialog for a new record. Code 99 opens a child page instead.
        /// Any other code opens nothing. In every case a refresh is requested after the dialog
        /// returns, whether it was saved or cancelled.
        /// </summary>
        public void OpenDialog(int abwesenheitstyp)
        {
            switch (abwesenheitstyp)
            {
                case 1:
                    // The leave request model is created in the Urlaub workflow.
                    DlgPersonalakteAntragFehlzeitEdit dlgUrlaub = new DlgPersonalakteAntragFehlzeitEdit(new ModelPersonalakteAntragFehlzeitEdit(DataFehlzeitenStammFehlzeitenart.eWorkflowArt.Urlaub));
                    dlgUrlaub.ShowDialog();
                    break;
                case 2:
                    DlgPersonalakteArbeitsunfaehigkeitEditieren dlgAu = new DlgPersonalakteArbeitsunfaehigkeitEditieren(new ModelPersonalakteArbeitsunfaehigkeitEdit());
                    dlgAu.ShowDialog();
                    break;
                case 3:
                    DlgPersonalakteFehlzeitManuellEditieren dlgManuell = new DlgPersonalakteFehlzeitManuellEditieren(new ModelPersonalakteFehlzeitManuellEditieren());
                    dlgManuell.ShowDialog();
                    break;
                case 99:
                    // Model and page reference each other both ways before model.Init runs. The
                    // main model then shows the page.
                    ModelPersonalakteArbeitsunfaehigkeitNeuEdit model = new ModelPersonalakteArbeitsunfaehigkeitNeuEdit();
                    PageLohnPersonalakteFehlzeitNeu page = new PageLohnPersonalakteFehlzeitNeu(model);
                    model.ParentPage = page;
                    page.Model = model;
                    model.Init();
                    ParentPage.MainModel.OnCreateChildPage(page);
                    break;
                default:
                    break;
            }

            ParentPage.MainPage.RefreshData(MyPageBackgroundWorker.eAction.RefreshChildPage);
        }
        /// <summary>
        /// Opens the editor that matches the row's first positive key, checked in the order
        /// incapacity, leave request, manual booking. The model receives only that key. A row with
        /// none of these keys opens nothing but still triggers the refresh.
        /// </summary>
        public void EditFehlzeit(DataFehlzeitenPersonalakte data)
        {
            if (data.FkFehlzeitenArbeitsunfaehigLfdNr > 0)
            {
                ModelPersonalakteArbeitsunfaehigkeitEdit model = new ModelPersonalakteArbeitsunfaehigkeitEdit();
                model.AktArbeitsunfaehigkeit.FehlzeitenArbeitsunfaehigLfdNr = data.FkFehlzeitenArbeitsunfaehigLfdNr;

                DlgPersonalakteArbeitsunfaehigkeitEditieren dlg = new DlgPersonalakteArbeitsunfaehigkeitEditieren(model);
                dlg.ShowDialog();
            }
            else if (data.FkFehlzeitenAntragFehlzeitLfdNr > 0)
            {
                // Edits of existing requests pass the Unbekannt workflow instead of Urlaub.
                ModelPersonalakteAntragFehlzeitEdit model = new ModelPersonalakteAntragFehlzeitEdit(DataFehlzeitenStammFehlzeitenart.eWorkflowArt.Unbekannt);
                model.AktAntragFehlzeit.FehlzeitenAntragFehlzeitLfdNr = data.FkFehlzeitenAntragFehlzeitLfdNr;

                DlgPersonalakteAntragFehlzeitEdit dlg = new DlgPersonalakteAntragFehlzeitEdit(model);
                dlg.ShowDialog();
            }
            else if (data.FkFehlzeitenBuchungManuellLfdNr > 0)
            {
                ModelPersonalakteFehlzeitManuellEditieren model = new ModelPersonalakteFehlzeitManuellEditieren();
                model.AktFehlzeitManuell.FehlzeitenBuchungManuellLfdNr = data.FkFehlzeitenBuchungManuellLfdNr;

                DlgPersonalakteFehlzeitManuellEditieren dlg = new DlgPersonalakteFehlzeitManuellEditieren(model);
                dlg.ShowDialog();
            }

            ParentPage.MainPage.RefreshData(MyPageBackgroundWorker.eAction.RefreshChildPage);
        }
        /// <summary>
        /// Only rows whose ImageDelete value is "delete16" can be deleted. A row can go through
        /// both the request branch and the manual-booking branch, each with its own confirmation.
        /// Declining any confirmation returns at once and skips the refresh at the end.
        /// </summary>
        public void RemoveFehlzeit(DataFehlzeitenPersonalakte data)
        {
            if (data == null)
                return;
            if (data.ImageDelete != "delete16")
                return;

            if (data.FkFehlzeitenAntragFehlzeitLfdNr > 0)
            {
                if (!MyRadWindow.Confirm("GlobalHeader-UrlaubsantragLoeschen"))
                    return;

                // The delete request carries only the client number, the employee number and the
                // record's key, all taken from the row.
                DataFehlzeitenAntragFehlzeit dataAntragFehlzeiten = new DataFehlzeitenAntragFehlzeit();
                dataAntragFehlzeiten.FkMandantLfdNr = data.FkMandantLfdNr;
                dataAntragFehlzeiten.FkInternetMandantMitarbeiterLfdNr = data.FkInternetMandantMitarbeiterLfdNr;
                dataAntragFehlzeiten.FehlzeitenAntragFehlzeitLfdNr = data.FkFehlzeitenAntragFehlzeitLfdNr;

                LohnRequest request = new LohnRequest();
                request.FehlzeitenAntragFehlzeit = dataAntragFehlzeiten;
                WebApiLohn.Execute(LohnRequestXamarin.eCommand.RemovePersonalakteFehlzeitenAntragFehlzeit, request);
            }
            // Rows linked only to an incapacity record have no delete branch here; they reach the
            // refresh without any request.
            if (data.FkFehlzeitenBuchungManuellLfdNr > 0)
            {
                if (!MyRadWindow.Confirm("GlobalHeader-ManuelleBuchungLoeschen"))
                    return;

                DataFehlzeitenBuchungManuell dataFehlzeitenBuchungManuell = new DataFehlzeitenBuchungManuell();
                dataFehlzeitenBuchungManuell.FkMandantLfdNr = data.FkMandantLfdNr;
                dataFehlzeitenBuchungManuell.FkInternetMandantMitarbeiterLfdNr = data.FkInternetMandantMitarbeiterLfdNr;
                dataFehlzeitenBuchungManuell.FehlzeitenBuchungManuellLfdNr = data.FkFehlzeitenBuchungManuellLfdNr;

                LohnRequest request = new LohnRequest();
                request.FehlzeitenBuchungManuell = dataFehlzeitenBuchungManuell;
                WebApiLohn.Execute(LohnRequestXamarin.eCommand.RemovePersonalakteFehlzeitManuell, request);
            }

            ParentPage.MainPage.RefreshData(MyPageBackgroundWorker.eAction.RefreshChildPage);
        }
        /// <summary>
        /// Two modes. With isGeloeschteDatensaetzeAnzeigen true, data may be null and key 0 is
        /// sent. With it false, data must be a row with a positive manual-booking key, otherwise
        /// the method returns without showing anything.
        /// </summary>
        public void HistorieAnzeigen(DataFehlzeitenPersonalakte data, bool isGeloeschteDatensaetzeAnzeigen)
        {
            if (data == null)
            {
                if (isGeloeschteDatensaetzeAnzeigen == false)
                    return;
            }
            else
            {
                if (data.FkFehlzeitenBuchungManuellLfdNr < 1)
                {
                    if (isGeloeschteDatensaetzeAnzeigen == false)
                        return;
                }
            }


            DataFehlzeitenBuchungManuell parame = new DataFehlzeitenBuchungManuell();
            // Client and employee numbers come from the session, not from the row.
            parame.FkMandantLfdNr = MySession.AktMandant.MandantLfdNr;
            parame.FkInternetMandantMitarbeiterLfdNr = MySession.AktMitarbeiter.MandantMitarbeiterLfdNr;
            parame.FehlzeitenBuchungManuellLfdNr = isGeloeschteDatensaetzeAnzeigen ? 0 : data.FkFehlzeitenBuchungManuellLfdNr;
            LohnRequest request = new LohnRequest();
            request.FehlzeitenBuchungManuell = parame;

            LohnResult result = WebApiLohn.Execute(LohnRequestXamarin.eCommand.SelectPersonalakteFehlzeitManuellHistorie, request);
            RadObservableCollection<DataFehlzeitenBuchungManuellHistorie> table = new RadObservableCollection<DataFehlzeitenBuchungManuellHistorie>();
            table.Replace(result?.FehlzeitenBuchungManuellHistorie);

            DlgFehlzeitenManuellHistorie dlg = new DlgFehlzeitenManuellHistorie(table);
            dlg.ShowDialog();
        }
        /// <summary>
        /// Writes the Content bytes of the last stored response to the chosen file; no new request
        /// is made. OverwritePrompt is false, so an existing file is replaced without asking. Any
        /// exception from the dialog or the write is shown in the error dialog.
        /// </summary>
        public override void OnExportExcel()
        {
            try
            {
                SaveFileDialog saveFileDialog = new SaveFileDialog();
                saveFileDialog.Filter = "Excel-Worksheet (*.xlsx)|*.xlsx";
                saveFileDialog.FileName = "Fehlzeiten.xlsx";
                saveFileDialog.FilterIndex = 0;
                saveFileDialog.CreatePrompt = false;
                saveFileDialog.OverwritePrompt = false;
                saveFileDialog.CheckPathExists = true;
                saveFileDialog.DefaultExt = "xlsx";
                saveFileDialog.InitialDirectory = Environment.GetFolderPath(Environment.SpecialFolder.Personal); 
                if (saveFileDialog.ShowDialog() == true)
                {
                    File.WriteAllBytes(saveFileDialog.FileName, _result.Content);
                    // The confirmation is started without awaiting it.
                    MyRadWindow.AlertAsync("GlobalMessage-DatenGespeichert");
                }                
            }
            catch (Exception ex)
            {
                DlgException.Fehler(MyGlobal.GetTranslation("GlobalMessage-FehlerDatenSpeichern"), ex);
            }            
        }


        public override void CheckButtons()
        {
            base.CheckButtons();
        }
        /// <summary>
        /// Shows the dashboard figures from the last refresh.
        /// </summary>
        public override void OnDetails()
        {
            base.OnDetails();

            DlgFehlzeitenDashboardMitarbeiter dlg = new DlgFehlzeitenDashboardMitarbeiter(AktDashboard);
            dlg.ShowDialog();
        }
        /// <summary>
        /// The base exit logic runs first, then the page's own exit handler.
        /// </summary>
        public override void OnPageExit()
        {
            base.OnPageExit();
            this.ParentPage.OnPageExit();
        }

        #region properties
        /// <summary>
        /// Values set by EndRefresh. Setting them through SetProperty lets bound views update.
        /// </summary>
        public decimal ResturlaubTage
        {
            get => this._resturlaubTage;
            set => SetProperty(ref this._resturlaubTage, value);
        }
        public decimal UrlaubBeantragtTage
        {
            get => this._urlaubBeantragtTage;
            set => SetProperty(ref this._urlaubBeantragtTage, value);
        }
        public decimal Krankheitstage
        {
            get => this._krankheitstage;
            set => SetProperty(ref this._krankheitstage, value);
        }
        /// <summary>
        /// Created on first read and never replaced; the constructor adds the three menu entries to
        /// it.
        /// </summary>
        public List<SubAction> Abwesenheitstypen
        {
            get => _abwesenheitstypen ?? (_abwesenheitstypen = new List<SubAction>());
        }

        /// <summary>
        /// Owning page. It holds the calendars, charts, legend and main model that the methods
        /// above use.
        /// </summary>
        public PageLohnPersonalakteFehlzeiten ParentPage;

        public decimal SummeJahrVorjahr
        {
            get
            {
                return this._summeJahrVorjahr;
            }
            set
            {
                this.SetProperty(ref this._summeJahrVorjahr, value);
            }
        }

        public DataComboboxAuswahl<int> AktLangzeiterkrankung
        {
            get
            {
                return this._aktLangzeiterkrankung;
            }
            set
            {
                this.SetProperty(ref this._aktLangzeiterkrankung, value);
            }
        }

        /// <summary>
        /// Switched between the days and hours labels in EndRefresh, according to the dashboard's
        /// calculation unit.
        /// </summary>
        public String RestUrlaubDisplayName
        {
            get
            {
                return this._restUrlaubDisplayName;
            }
            set
            {
                this.SetProperty(ref this._restUrlaubDisplayName, value);
            }
        }

        public String BerechnungseinheitDisplayName
        {
            get
            {
                return this._berechnungsEinheitDisplayName;
            }
            set
            {
                this.SetProperty(ref this._berechnungsEinheitDisplayName, value);
            }
        }
        #endregion properties
    }
}
