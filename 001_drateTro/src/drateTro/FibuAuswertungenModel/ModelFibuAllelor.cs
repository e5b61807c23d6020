/*
 * Backs the ALLELOR evaluation view: it loads aggregated lines, their account lines, cost centers
 * and journal documents through WebApiFibu, and it exports or prints them. Each load runs in two
 * steps for one eAction. BeginRefresh fills private staging lists off the UI thread, and
 * EndRefresh then copies them into the bound RadObservableCollections. Both steps must be called
 * with the same action, and EndRefresh must run after its BeginRefresh. The selection state lives
 * in AktEinstellungen, AktKostenstelle, AktZeileMain, AktSusaZeilen and AktRechnung, and these
 * decide what each action requests. The exports and List & Label read the staging list _tableMain,
 * not TableMain.
 */
using combit.Reporting;
using GemBox.Spreadsheet;
using drateTro.DmsModel;
using drateTro.FibuAuswertungenModelExcel;
using drateTro.FibuAuswertungenPages;
using drateTro.Global;
using drateTro.GlobalPages;
using drateTro.Session;
using drateTro.TelerikExtensions;
using drateTro.WebApi;
using privoRo.DatevReweData;
using privoRo.Dms;
using privoRo.Fibu;
using privoRo.Global;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Telerik.Windows.Data;
using MyGlobal = drateTro.Global.MyGlobal;
using static drateTro.GlobalPages.MyPageBackgroundWorker;
using static privoRo.Fibu.FibuRequest;

namespace drateTro.FibuAuswertungenModel
{
    public class ModelFibuAllelor : privoRo.Global.BindableBase, Global.IMyFibuAuswertungenDetailsModel, IMyModelBackgroundWorker, Global.IMyFibuAuswertungenModel
    {
        /// <summary>
        /// The current cost center is mostly changed in place through CopyFrom rather than by
        /// assigning a new instance, so the same object stays bound while its values change.
        /// </summary>
        private DataFibuKostenstelle _aktKostenstelle;
        /// <summary>
        /// Die akt. Kostenstelle
        /// </summary>
        public DataFibuKostenstelle AktKostenstelle
        {
            get { return _aktKostenstelle; }
            set { SetProperty(ref _aktKostenstelle, value); }
        }


        /// <summary>
        /// Staging list of cost centers, filled at most once per load cycle in BeginRefresh and
        /// emptied only by ResetKostenstellen. Its first added entry is the blank "all cost
        /// centers" entry.
        /// </summary>
        private readonly List<DataFibuKostenstelle> _tableKostenstellen;

        /// <summary>
        /// Staging list of main lines from the service. EndRefresh copies it into TableMain, and
        /// the Excel export and ListLabelGetZeilen read it directly.
        /// </summary>
        private readonly List<DataAggregationZeile> _tableMain;
        private RadObservableCollection<DataAggregationZeile> _tableMain1;
        /// <summary>
        /// Die in der Tabelle dargestellte ALLELOR
        /// </summary>
        public RadObservableCollection<DataAggregationZeile> TableMain
        {
            get { return _tableMain1; }
            set { SetProperty(ref _tableMain1, value); }
        }

        /// <summary>
        /// Staging list for the account lines of the selected main line; EndRefresh copies it into
        /// TableDetails.
        /// </summary>
        private readonly List<DataSusaZeile> _tableDetails;
        private RadObservableCollection<DataSusaZeile> _tableDetails1;

        /// <summary>
        /// Die Details der ALLELOR in der Tabelle
        /// </summary>
        public RadObservableCollection<DataSusaZeile> TableDetails
        {
            get { return _tableDetails1; }
            set { SetProperty(ref _tableDetails1, value); }
        }

        private RadObservableCollection<DataFibuKostenstelle> _tableKostenstellen1;
        /// <summary>
        /// Die in der Tabelle dargestellten akt. Kostenstellen
        /// </summary>
        public RadObservableCollection<DataFibuKostenstelle> TableKostenstellen
        {
            get { return _tableKostenstellen1; }
            set { SetProperty(ref _tableKostenstellen1, value); }
        }
        private DateTime _periodeVorjahr;

        /// <summary>
        /// Die Periode des Vorjahres
        /// </summary>
        public DateTime PeriodeVorjahr
        {
            get { return _periodeVorjahr; }
            set { SetProperty(ref _periodeVorjahr, value); }
        }
        /// <summary>
        /// Holds the current time from construction until a refresh with an unset start period
        /// replaces it with the last posting date from the client's master data.
        /// </summary>
        private DateTime _letztesBuchungsdatum;

        /// <summary>
        /// Datum der letzten Buchung
        /// </summary>
        public DateTime LetztesBuchungsdatum
        {
            get { return _letztesBuchungsdatum; }
            set { SetProperty(ref _letztesBuchungsdatum, value); }
        }

        #region IModel
        /// <summary>
        /// Set by the caller before the parameterless BeginRefresh and EndRefresh. Both calls must
        /// see the same value so that the UI step matches the background step.
        /// </summary>
        public MyPageBackgroundWorker.eAction BackgroundAction { get; set; }

        #endregion

        #region IMyFibuAuswertungenModel
        /// <summary>
        /// A change of settings and a change of client both lead to a full reload of the evaluation
        /// rather than of details only.
        /// </summary>
        public eAction EinstellungenChangedAction { get => eAction.RefreshAuswertungen; }
        public eAction MandantChangedAction { get => eAction.RefreshAuswertungen; }
        #endregion

        #region IMyFibuAuswertungenDetailsModel
        private DataFibuAuswertungEinstellungen _aktEinstellungen;
        public DataFibuAuswertungEinstellungen AktEinstellungen
        {
            get { return _aktEinstellungen; }
            set { SetProperty(ref _aktEinstellungen, value); }
        }

        /// <summary>
        /// The selected main line. Its Wertenachweis feeds RefreshDetails, and a main reload sets
        /// it back to null.
        /// </summary>
        private DataAggregationZeile _aktZeileMain;
        public DataAggregationZeile AktZeileMain
        {
            get { return _aktZeileMain; }
            set { SetProperty(ref _aktZeileMain, value); }
        }

        private RadObservableCollection<DataDmsDocumentKurzform> _tableDokumente1;
        public RadObservableCollection<DataDmsDocumentKurzform> TableDokumente
        {
            get { return _tableDokumente1; }
            set { SetProperty(ref _tableDokumente1, value); }
        }
        #endregion

        /// <summary>
        /// Konstruktor
        /// </summary>
        public ModelFibuAllelor()
        {
            AktEinstellungen = new DataFibuAuswertungEinstellungen();
            AktSusaZeilen = new List<DataSusaZeile>();
            AktKostenstelle = new DataFibuKostenstelle();
            AktRechnung = null;
            AktZeileMain = null;
            AktRechnung = null;
            TableMain = new RadObservableCollection<DataAggregationZeile>();
            TableDetails = new RadObservableCollection<DataSusaZeile>();
            TableDokumente = new RadObservableCollection<DataDmsDocumentKurzform>();
            TableKostenstellen = new RadObservableCollection<DataFibuKostenstelle>();
            _tableMain = new List<DataAggregationZeile>();
            _tableDetails = new List<DataSusaZeile>();
            _tableDokumente = new List<DataDmsDocumentKurzform>();
            _tableKostenstellen = new List<DataFibuKostenstelle>();
            LetztesBuchungsdatum = DateTime.Now;
            // ParentDetails stays null until it is assigned elsewhere. EndRefresh dereferences it
            // for RefreshDocument, so that action needs it set first.
            ParentDetails = null;
        }

        /// <summary>
        /// Beginnt das Refresh der Daten, wird im BackgroundThread aufgerufen
        /// </summary>
        public void BeginRefresh()
        {
            BeginRefresh(BackgroundAction);
        }

        /// <summary>
        /// The four action branches are separate if blocks. Each one writes only staging lists,
        /// settings or the current cost center, never the bound collections.
        /// </summary>
        public void BeginRefresh(eAction action)
        {
            if (action == eAction.RefreshAuswertungen)
            {
                // Both lists are cleared before any early return, so a skipped or failed load
                // leaves them empty and EndRefresh then shows empty tables.
                _tableMain.Clear();
                _tableDetails.Clear();

                MySession.VerifyDatevLoaded();

                // Without settings or ALLELOR settings nothing is requested. The same check guards
                // EndRefresh and every export.
                if (AktEinstellungen == null || AktEinstellungen.Allelor == null)
                {
                    return;
                }

                // DateTime.MinValue marks an unset start period. It is replaced by the master
                // data's last posting date and written back into the settings, so later refreshes
                // reuse it.
                if (AktEinstellungen.DatumVon == DateTime.MinValue)
                {
                    XmlDatevReweStamm rwl = MySession.AktMandant.DatevReweStamm;

                    LetztesBuchungsdatum = rwl.LetztesBuchungsdatum;
                    AktEinstellungen.DatumVon = LetztesBuchungsdatum;
                }

                // Cost centers are loaded only when the settings ask for cost center input and the
                // staging list is still empty. The blank entry with IsAlleKostenstellen set stands
                // for "no cost center filter".
                if (AktEinstellungen.Allelor.IsEingabeKostenstelle && _tableKostenstellen.Count < 1)
                {
                    DataFibuKostenstelle kostAlle = new DataFibuKostenstelle();

                    kostAlle.Nummer = "";
                    kostAlle.Kurzname = "";
                    kostAlle.IsAlleKostenstellen = true;

                    _tableKostenstellen.Add(kostAlle);

                    FibuResult res1 = WebApiFibu.Execute(eCommand.SelectKostenstellenliste, new FibuRequest()
                    {
                        Sprache = AktEinstellungen.Allelor.Sprache
                    });

                    // If the call fails or returns no list, only the blank entry remains and
                    // AktKostenstelle is not touched here.
                    if (res1 != null && res1.ListeKostenstellen != null)
                    {
                        foreach (DataKorKostKostenstellen kost in res1.ListeKostenstellen)
                        {
                            DataFibuKostenstelle item = new DataFibuKostenstelle();

                            item.Nummer = kost.Kostenstelle;
                            item.Kurzname = kost.Kurzbezeichnung;
                            item.Bezeichnung = kost.Langbezeichnung;
                            item.IsSammelkostenstelle = kost.IsSammelkostenstelle;

                            _tableKostenstellen.Add(item);
                        }

                        // Selects the blank entry. EndRefresh copies the first sorted entry again
                        // once the bound list is filled.
                        AktKostenstelle.CopyFrom(kostAlle);
                    }
                }

                // The previous-year period is the first day of the start month, one year back. For
                // example, DatumVon 17 Mar 2024 gives 1 Mar 2023. MinValue is kept as is, because
                // AddYears(-1) on year 1 would throw. Parent must be set before this line runs.
                Parent.PeriodeVorjahr = AktEinstellungen.DatumVon == DateTime.MinValue ? DateTime.MinValue : new DateTime(AktEinstellungen.DatumVon.Year, AktEinstellungen.DatumVon.Month, 1).AddYears(-1);

                // A ALLELOR form below 1 is raised to 1 before it is sent, so the request always
                // carries a form number of at least 1.
                if (AktEinstellungen.Allelor.AllelorForm < 1)
                {
                    // The corrected value is stored in the settings object itself, not only in the
                    // request.
                    AktEinstellungen.Allelor.AllelorForm = 1;
                }

                // Unlike the journal request below, this request carries only a start period and
                // no end period.
                FibuRequest req = new FibuRequest()
                {
                    Sprache = AktEinstellungen.Allelor.Sprache,
                    PeriodeVon = AktEinstellungen.DatumVon,
                    Bereiche = AktEinstellungen.Bereiche,
                    FibuAuswertungEinstellungenLfdNr = AktEinstellungen.InternetFibuAuswertungEinstellungLfdNr,
                    IsNichtAusgeziffert = AktEinstellungen.IsNichtAusgeziffert,
                    AllelorForm = AktEinstellungen.Allelor.AllelorForm,
                    IsLeerzeilenAusblenden = AktEinstellungen.Allelor.IsLeerzeilenAusblenden,
                };

                // The cost center filter is applied only when a specific cost center is chosen.
                // With the blank entry, the request has no Kostenstelle and the stored setting
                // keeps its previous value.
                if (AktEinstellungen.Allelor.IsEingabeKostenstelle)
                {
                    if (!AktKostenstelle.IsAlleKostenstellen)
                    {
                        AktEinstellungen.Allelor.Kostenstelle = AktKostenstelle.Nummer;
                        req.Kostenstelle = AktKostenstelle.Nummer;
                        req.IsSammelkostenstelle = AktKostenstelle.IsSammelkostenstelle;
                    }
                }

                FibuResult res = WebApiFibu.Execute(eCommand.SelectAllelor, req);
                // On a missing result the method returns with _tableMain still empty from the
                // clear above.
                if (res == null || res.AggregationZeilen == null)
                {
                    return;
                }

                _tableMain.AddRange(res.AggregationZeilen);
            }

            if (action == eAction.RefreshDetails)
            {
                _tableDetails.Clear();

                // With no selected main line, _tableDetails stays empty and the details table is
                // cleared in EndRefresh.
                if (AktZeileMain != null)
                {
                    // The account lines of the selected ALLELOR line are sorted by account number
                    // before they are shown.
                    var details = from z in AktZeileMain.Wertenachweis orderby z.Nummer select z;

                    _tableDetails.AddRange(details);
                }
            }

            if (action == eAction.RefreshDocument)
            {
                // With no selected document nothing is loaded. EndRefresh still passes
                // AktRechnung, which is then null, to the viewer.
                if (AktRechnung == null)
                {
                    return;
                }

                // The return value is not kept. Only the content cache call happens in this
                // branch.
                MyDocumentContentCache.GetDocument(AktRechnung, false, 0);
            }

            if (action == eAction.RefreshJournalbuchungen)
            {
                // Loads the journal entries with documents for the accounts in AktSusaZeilen.
                _tableDokumente.Clear();

                XmlDatevReweStamm rwl = MySession.AktMandant.DatevReweStamm;

                // The period starts at the beginning of the fiscal year that contains DatumVon and
                // ends with EndOfMonth of DatumVon. UseVorlaufdatum is the negation of
                // IsAuswertungNachBuchungsdatum, so an evaluation by posting date sends false.
                FibuRequest req = new FibuRequest()
                {
                    Sprache = AktEinstellungen.Allelor.Sprache,
                    PeriodeVon = rwl.SelectWirtschaftsjahr(AktEinstellungen.DatumVon).WirtschaftsjahrVon.Date,
                    PeriodeBis = AktEinstellungen.DatumVon.EndOfMonth(),
                    UseVorlaufdatum = !AktEinstellungen.Allelor.IsAuswertungNachBuchungsdatum,
                };

                if (AktEinstellungen.Allelor.IsEingabeKostenstelle)
                {
                    if (!AktKostenstelle.IsAlleKostenstellen)
                    {
                        AktEinstellungen.Allelor.Kostenstelle = AktKostenstelle.Nummer;
                        req.IsSammelkostenstelle = AktKostenstelle.IsSammelkostenstelle;
                        req.Kostenstelle = AktKostenstelle.Nummer;
                    }
                }

                req.IsNichtAusgeziffert = AktEinstellungen.IsNichtAusgeziffert;

                // Account numbers that repeat are skipped, so each account is sent once.
                foreach (DataSusaZeile zeile in AktSusaZeilen)
                {
                    if (!req.Kontonummern.Contains(zeile.Nummer))
                    {
                        req.Kontonummern.Add(zeile.Nummer);
                    }
                }

                FibuResult res = WebApiFibu.Execute(eCommand.SelectJournalbuchungenMitBelegen, req);
                // If the call fails, _tableDokumente stays empty, and EndRefresh still opens the
                // dialog with no rows.
                if (res != null && res.DmsDocumenteKurzform != null)
                {
                    _tableDokumente.AddRange(res.DmsDocumenteKurzform);
                }
            }
        }
        /// <summary>
        /// Beendet das Refresh der Daten, wird im UI-Thread aufgerufen
        /// </summary>
        public void EndRefresh()
        {
            EndRefresh(BackgroundAction);
        }

        /// <summary>
        /// Moves the staging data into the bound collections on the UI thread. It needs the
        /// matching BeginRefresh to have completed for the same action.
        /// </summary>
        public void EndRefresh(eAction action)
        {
            if (action == eAction.RefreshAuswertungen)
            {
                // The bound tables are cleared before the settings check, so invalid settings
                // leave the page empty.
                TableMain.Clear();
                TableDetails.Clear();

                if (AktEinstellungen == null || AktEinstellungen.Allelor == null)
                {
                    return;
                }

                // The bound cost center list is filled once, sorted by NummerSort. Whichever entry
                // sorts first becomes current. If nothing was loaded, the current cost center is
                // reset to a blank object.
                if (AktEinstellungen.Allelor.IsEingabeKostenstelle && TableKostenstellen.Count < 1)
                {
                    var kosten = from kost in _tableKostenstellen orderby kost.NummerSort select kost;

                    TableKostenstellen.AddRange(kosten);

                    if (TableKostenstellen.Count > 0)
                    {
                        AktKostenstelle.CopyFrom(TableKostenstellen.First());
                    }
                    else
                    {
                        AktKostenstelle.CopyFrom(new DataFibuKostenstelle());
                    }
                }

                // The old rows are replaced, so the selected main line and document are dropped
                // with them.
                AktZeileMain = null;
                AktRechnung = null;

                TableMain.AddRange(_tableMain);
            }

            if (action == eAction.RefreshDetails)
            {
                // A new detail list drops the selected document, since it may belong to an account
                // that is no longer shown.
                AktRechnung = null;

                TableDetails.Clear();

                TableDetails.AddRange(_tableDetails);
            }

            if (action == eAction.RefreshDocument)
            {
                // Requires ParentDetails to be assigned, otherwise this throws a
                // NullReferenceException.
                ParentDetails.MyViewer.SelectedItem = AktRechnung;
            }

            if (action == eAction.RefreshJournalbuchungen)
            {
                TableDokumente.Clear();

                TableDokumente.AddRange(_tableDokumente);

                // The details dialog receives this model, so it shows the TableDokumente filled
                // just above.
                DlgFibuKontoblattDetails dlg = new DlgFibuKontoblattDetails(this);

                dlg.ShowDialog();
            }
        }

        private PageFibuAllelor _parent;
        /// <summary>
        /// The page that owns this model. BeginRefresh and InitListLabel read and write its
        /// PeriodeVorjahr, so it must be set before a main refresh or a print.
        /// </summary>
        public PageFibuAllelor Parent
        {
            get { return _parent; }
            set { SetProperty(ref _parent, value); }
        }

        private DlgFibuKontoblattDetails _parentDetails;
        public DlgFibuKontoblattDetails ParentDetails
        {
            get { return _parentDetails; }
            set { SetProperty(ref _parentDetails, value); }
        }

        /// <summary>
        /// Setzt die Kostenstellen zurück
        /// </summary>
        public void ResetKostenstellen()
        {
            // Emptying both lists makes the next main refresh reload cost centers from the service
            // and refill the bound list in EndRefresh.
            _tableKostenstellen.Clear();
            TableKostenstellen.Clear();
            AktKostenstelle.CopyFrom(new DataFibuKostenstelle());
        }

        /// <summary>
        /// Exportiert die ALLELOR
        /// </summary>
        /// <param name="dateiname">Datei</param>
        public void ExportAllelor(string dateiname)
        {
            // Builds the workbook from _tableMain, which after EndRefresh holds the same rows as
            // TableMain. Errors while building or saving are shown in a dialog, and success shows
            // a translated alert.
            if (AktEinstellungen == null || AktEinstellungen.Allelor == null)
            {
                return;
            }

            try
            {
                ModelFibuAllelorExcel model = new ModelFibuAllelorExcel()
                {
                    AktEinstellungen = AktEinstellungen,
                    TableMain = _tableMain
                };

                var doc = model.ExportAllelor();

                doc.Save(dateiname, SaveOptions.XlsxDefault);

                MyRadWindow.Alert("GlobalMessage-DatenGespeichert");
            }
            catch (Exception ex)
            {
                DlgException.Fehler(MyGlobal.GetTranslation("GlobalMessage-FehlerDatenSpeichern"), ex);
            }
        }

        /// <summary>
        /// Exportiert den Wertenachweis
        /// </summary>
        /// <param name="dateiname">Datei</param>
        public void ExportWertenachweis(string dateiname)
        {
            if (AktEinstellungen == null || AktEinstellungen.Allelor == null)
            {
                return;
            }

            try
            {
                // Uses the flattened main and account lines from ListLabelGetZeilen. The title is
                // the translated header followed by the client's trimmed business name.
                ModelFibuAllelorExcel model = new ModelFibuAllelorExcel()
                {
                    AktEinstellungen = AktEinstellungen,
                    TableDetails = ListLabelGetZeilen(),
                    Titel = MyGlobal.GetTranslation("GlobalHeader-TitelAllelor") + " " + MySession.AktMandant.BezeichnungBetrieb.Trim()
                };

                var doc = model.ExportWertenachweis();

                doc.Save(dateiname, SaveOptions.XlsxDefault);

                MyRadWindow.Alert("GlobalMessage-DatenGespeichert");
            }
            catch (Exception ex)
            {
                DlgException.Fehler(MyGlobal.GetTranslation("GlobalMessage-FehlerDatenSpeichern"), ex);
            }
        }

        /// <summary>
        /// Exportiert das Kontoblatt
        /// </summary>
        /// <param name="dateiname">Datei</param>
        public void ExportKontenblatt(string dateiname)
        {
            if (AktEinstellungen == null || AktEinstellungen.Allelor == null)
            {
                return;
            }

            try
            {
                // Exports a copy of the bound TableDokumente, meaning the documents from the last
                // journal refresh.
                ModelFibuAllelorExcel model = new ModelFibuAllelorExcel()
                {
                    AktEinstellungen = AktEinstellungen,
                    TableDokumente = TableDokumente.ToList()
                };

                var doc = model.ExportKontenblatt();

                doc.Save(dateiname, SaveOptions.XlsxDefault);

                MyRadWindow.Alert("GlobalMessage-DatenGespeichert");
            }
            catch (Exception ex)
            {
                DlgException.Fehler(MyGlobal.GetTranslation("GlobalMessage-FehlerDatenSpeichern"), ex);
            }
        }

        /// <summary>
        /// Anzeigen der List & Label Vorschau
        /// </summary>
        public void OnListLabel()
        {
            DataListLabelReport dataListLabelReport;
            // dataListLabelReport receives the stored report record, so that the design changed in
            // ms can be written back afterwards.
            MemoryStream ms = MyListLabelExtensions.ReadForDesign(DataListLabelReport.eAuswertung.FibuAllelor, 0, out dataListLabelReport);

            // Loads the stored design together with its report record, then opens the designer on
            // the flattened rows.
            List<DataFibuAuswertungAllelorZeile> zeilen = ListLabelGetZeilen();

            ListLabel ll = InitListLabel(zeilen);

            if (ll == null)
            {
                return;
            }

            ll.Design(LlProject.List, ms);

            // Runs after Design so that the edited layout in ms is stored. Exceptions from Design
            // are not caught here.
            MyListLabelExtensions.UpdateDatabase(dataListLabelReport, ms);

            ll.Dispose();
        }

        /// <summary>
        /// Starten eines List & Label Ausdrucks
        /// </summary>
        public void OnPrint()
        {
            // Prints the stored layout with the same flattened rows that the designer uses.
            MemoryStream ms = MyListLabelExtensions.ReadForPrint(DataListLabelReport.eAuswertung.FibuAllelor, 0);

            List<DataFibuAuswertungAllelorZeile> zeilen = ListLabelGetZeilen();

            ListLabel ll = InitListLabel(zeilen);

            if (ll == null)
            {
                return;
            }

            try
            {
                ll.Print(LlProject.List, ms);
            }
            catch(ListLabelException exl)
            {
                // A user abort is ignored silently. Any other List & Label error is shown, and ll
                // is disposed in both cases.
                if (!(exl is combit.Reporting.LL_User_Aborted_Exception))
                {
                    DlgException.Fehler("List & Label", exl);
                }
            }

            ll.Dispose();
        }

        /// <summary>
        /// This flattens the ALLELOR into a single list: each main line is marked "Zeile" and is
        /// followed by its account lines marked "Wert".
        /// </summary>
        private List<DataFibuAuswertungAllelorZeile> ListLabelGetZeilen()
        {
            // Rows keep the order of _tableMain and of each Wertenachweis as received; they are
            // not sorted by number as in the details view.
            List<DataFibuAuswertungAllelorZeile> liste = new List<DataFibuAuswertungAllelorZeile>();

            foreach (var zeile in _tableMain)
            {
                DataFibuAuswertungAllelorZeile newzeile = new DataFibuAuswertungAllelorZeile();

                newzeile.Art = "Zeile";
                newzeile.MvzJahr = zeile.MVZSaldo;
                newzeile.MvzVorjahr = zeile.MVZSaldoVorjahr;
                newzeile.MvzDelta = zeile.MVZDelta;
                newzeile.JvzJahr = zeile.JVZSaldo;
                newzeile.JvzVorjahr = zeile.JVZSaldoVorjahr;
                newzeile.JvzDelta = zeile.JVZDelta;
                newzeile.Nummer = zeile.Nummer;
                newzeile.Name = zeile.Name;


                liste.Add(newzeile);

                foreach (var details in zeile.Wertenachweis)
                {
                    DataFibuAuswertungAllelorZeile newdetails = new DataFibuAuswertungAllelorZeile();

                    newdetails.Art = "Wert";
                    newdetails.MvzJahr = details.MVZSaldo;
                    newdetails.MvzVorjahr = details.MVZSaldoVorjahr;
                    newdetails.MvzDelta = details.MVZDelta;
                    newdetails.JvzJahr = details.JVZSaldo;
                    newdetails.JvzVorjahr = details.JVZSaldoVorjahr;
                    newdetails.JvzDelta = details.JVZDelta;
                    newdetails.Nummer = details.Nummer;
                    newdetails.Name = details.Name;

                    // Main lines are always kept, but empty account lines are dropped. For
                    // example, a main line with three account lines, one of them empty, yields one
                    // "Zeile" row and two "Wert" rows.
                    if (!newdetails.IsEmpty)
                    {
                        liste.Add(newdetails);
                    }
                }
            }

            return liste;

        }

        /// <summary>
        /// Builds the report object, its title and its column headers. Unlike the exports, it has
        /// no null check, so AktEinstellungen.Allelor and Parent must be set.
        /// </summary>
        private ListLabel InitListLabel(List<DataFibuAuswertungAllelorZeile> zeilen)
        {
            string title = MyGlobal.GetTranslation("GlobalHeader-TitelAllelor") + " " + MySession.AktMandant.BezeichnungBetrieb.Trim();

            // An evaluation by posting date adds the translated "posting date" label in
            // parentheses to the title.
            if (AktEinstellungen.Allelor.IsAuswertungNachBuchungsdatum)
            {
                title = title + " (" + MyGlobal.GetTranslation("GlobalHeader-Buchungsdatum") + ")";
            }

            ListLabel ll = MyListLabelExtensions.Create();

            ll.DataSource = zeilen;
            ll.Variables.Add("Titel", title);
            ll.Variables.Add("UeberschriftSpalte0", MyGlobal.GetTranslation("GlobalHeader-Bezeichnung"));
            // Columns 1 and 4 come from DatumVon, and columns 2 and 5 come from the page's
            // previous-year period. For example, March 2024 gives "03-2024" and "2024", and
            // "03-2023" and "2023".
            ll.Variables.Add("UeberschriftSpalte1", AktEinstellungen.DatumVon.ToString("MM-yyyy"));
            ll.Variables.Add("UeberschriftSpalte2", Parent.PeriodeVorjahr.ToString("MM-yyyy"));
            ll.Variables.Add("UeberschriftSpalte3", MyGlobal.GetTranslation("GlobalHeader-Veraenderung"));
            ll.Variables.Add("UeberschriftSpalte4", AktEinstellungen.DatumVon.ToString("yyyy"));
            ll.Variables.Add("UeberschriftSpalte5", Parent.PeriodeVorjahr.ToString("yyyy"));
            ll.Variables.Add("UeberschriftSpalte6", MyGlobal.GetTranslation("GlobalHeader-Veraenderung"));
            ll.AutoShowSelectFile = false;
            return ll;
        }

        private List<DataSusaZeile> _aktSusaZeilen;
        /// <summary>
        /// The account lines whose numbers become the account filter of the journal request in
        /// RefreshJournalbuchungen.
        /// </summary>
        public List<DataSusaZeile> AktSusaZeilen
        {
            get { return _aktSusaZeilen; }
            set { SetProperty(ref _aktSusaZeilen, value); }
        }

        private DataDmsDocumentKurzform _aktRechnung;
        /// <summary>
        /// The selected document. It is set to null on every main and detail reload.
        /// </summary>
        public DataDmsDocumentKurzform AktRechnung
        {
            get { return _aktRechnung; }
            set { SetProperty(ref _aktRechnung, value); }
        }
        /// <summary>
        /// Staging list for the journal documents; EndRefresh copies it into TableDokumente.
        /// </summary>
        private readonly List<DataDmsDocumentKurzform> _tableDokumente;
    }
}
