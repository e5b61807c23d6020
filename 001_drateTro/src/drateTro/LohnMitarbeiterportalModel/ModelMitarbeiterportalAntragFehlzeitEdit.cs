/*
 * Model of the dialog for entering or changing an absence request. The constructor starts a
 * one-day request for today with the given workflow kind and keeps a compare copy of it. A
 * RefreshDetails pass loads the request, its extra info, the absence keys, the staff list and the
 * approver choices. For a new request it may preselect an approver, then it runs CheckButtons and
 * loads the calendar. CheckButtons is the central check. It runs after loads, after Select and
 * after changes of the substitute or approver, and it decides whether saving is allowed, whether
 * the approver picker is shown and whether a substitute is needed. It also reloads the calendar
 * from the server. WarnungGenehmigung compares the edit with the compare copy to ask before
 * granted approvals are lost. Speichern inserts or updates the request and reports three server
 * outcomes.
 */
#region Using Directives

using drateTro.Global;
using drateTro.GlobalPages;
using drateTro.LohnLohnarchivPages;
using drateTro.LohnMitarbeiterportalPages;
using drateTro.TelerikExtensions;
using drateTro.WebApi;
using norbeVo.Workflows.Templates;
using privoRo.Global;
using privoRo.Lohn;
using privoRo.Lohn.Fehlzeiten;
using privoRo.WorkflowsShared;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using Telerik.Windows.Data;
using static drateTro.GlobalPages.MyPageBackgroundWorker;
using DlgMitarbeiterAuswaehlen = drateTro.LohnPersonalaktePages.DlgMitarbeiterAuswaehlen;


#endregion Using Directives

namespace drateTro.LohnMitarbeiterportalModel
{
    public class ModelMitarbeiterportalAntragFehlzeitEdit : BindableBase, IMyModelBackgroundWorker
    {
        public DlgAntragFehlzeitEdit ParentPage { get; set; }
        public RadObservableCollection<DataLohnMitarbeiterlisteEnterprise> TableGenehmigerPflicht { get; set; }
        public RadObservableCollection<DataFehlzeitenStammAusfallschluessel> TableAusfallschluessel { get; set; }
        public RadObservableCollection<DataLohnMitarbeiterlisteEnterprise> TableMitarbeiterliste { get; set; }
        public DataFehlzeitenAntragFehlzeitZusatzinfo AktAntragFehlzeitZusatzinfo{ get; set; }

        List<DateTime> _selectedDateTimes;
        public DataLohnMitarbeiterlisteEnterprise AktMitarbeiter { get; set; }
        public DataFehlzeitenAntragFehlzeit AktAntragFehlzeit { get; set; }
        /// <summary>
        /// Snapshot of the request as last loaded or selected; WarnungGenehmigung compares against
        /// it to find changed dates, half-day flags or substitute.
        /// </summary>
        public DataFehlzeitenAntragFehlzeit AktAntragFehlzeitCompare { get; set; }
        DataFehlzeitenKalenderMitarbeiterMobile _fehlzeitenKalender;
        public DataFehlzeitenKalenderMitarbeiterMobile FehlzeitenKalender
        {
            get => _fehlzeitenKalender;
            set => SetProperty(ref _fehlzeitenKalender, value);
        }

        bool _isSpeichernEnabled;
        public bool IsSpeichernEnabled
        {
            get => _isSpeichernEnabled;
            set => SetProperty(ref _isSpeichernEnabled, value);}

        bool _isVertretungAbfragen;
        public bool IsVertretungAbfragen
        {
            get => _isVertretungAbfragen;
            set => SetProperty(ref _isVertretungAbfragen, value);
        }

        bool _isEintaegig;
        public bool IsEintaegig
        {
            get => _isEintaegig;
            set => SetProperty(ref _isEintaegig, value);
        }
        bool _isMehrtaegig;
        public bool IsMehrtaegig
        {
            get => _isMehrtaegig;
            set => SetProperty(ref _isMehrtaegig, value);
        }

        bool _isReadOnly;
        public bool IsReadOnly
        {
            get => _isReadOnly;
            // Names IsReadWrite along with IsReadOnly, because IsReadWrite is derived from the
            // same field and would otherwise look unchanged to bindings.
            set => SetPropertyEx(ref _isReadOnly, value, nameof(IsReadWrite), null, null, nameof(IsReadOnly));
        }
        public string Error => null;
        bool _isKalender;
        public bool IsKalender
        {
            get => _isKalender;
            set => SetProperty(ref _isKalender, value);
        }

        bool _isGenehmigerVisible;
        public bool IsGenehmigerVisible
        {
            get => _isGenehmigerVisible;
            set => SetProperty(ref _isGenehmigerVisible, value);
        } 
        
       
        public List<DateTime> SelectedDateTimes
        {
            get { return _selectedDateTimes; }
            set => SetProperty(ref _selectedDateTimes, value);
        }
        LohnResult _result;

        public bool IsReadWrite => !_isReadOnly;

        public ModelMitarbeiterportalAntragFehlzeitEdit(DataFehlzeitenStammFehlzeitenart.eWorkflowArt workflowArt)
        {
            AktMitarbeiter = new DataLohnMitarbeiterlisteEnterprise();

            AktAntragFehlzeit = new DataFehlzeitenAntragFehlzeit();
            AktAntragFehlzeit.BeginnFehlzeit = DateTime.Now.Date;
            AktAntragFehlzeit.EndeFehlzeit = DateTime.Now.Date;
            AktAntragFehlzeit.WorkflowArt = workflowArt;

            AktAntragFehlzeitCompare = new DataFehlzeitenAntragFehlzeit();
            // The compare copy starts equal to the defaults, so an untouched new request shows no
            // change.
            AktAntragFehlzeitCompare.CopyFrom(AktAntragFehlzeit);

            TableGenehmigerPflicht = new RadObservableCollection<DataLohnMitarbeiterlisteEnterprise>();
            TableMitarbeiterliste = new RadObservableCollection<DataLohnMitarbeiterlisteEnterprise>();
            TableAusfallschluessel = new RadObservableCollection<DataFehlzeitenStammAusfallschluessel>();
            AktAntragFehlzeitZusatzinfo = new DataFehlzeitenAntragFehlzeitZusatzinfo();

            IsReadOnly = false;
            IsSpeichernEnabled = true;
            IsVertretungAbfragen = false;


            IsEintaegig = false;
            IsMehrtaegig = false;
            IsKalender = true;
            _result = null;

            // The handler is attached to this one instance; later loads use CopyFrom into it
            // instead of replacing it, so the subscription stays in place.
            AktAntragFehlzeit.PropertyChanged += AktAntragFehlzeit_PropertyChanged;
        }

        private void AktAntragFehlzeit_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            switch (e.PropertyName)
            {
                // A new substitute or approver can decide whether saving is allowed, so the checks
                // are run again.
                case nameof(AktAntragFehlzeit.FkInternetMandantMitarbeiterVertretungLfdNr):
                case nameof(AktAntragFehlzeit.FkInternetMandantLohnMitarbeiterGenehmiger1LfdNr):
                    CheckButtons();
                    break;
                case nameof(AktAntragFehlzeit.BeginnFehlzeit):
                    // Moving the start past the end pulls the end along, e.g. start 12th and end
                    // 10th gives end 12th. An end set before the start is not corrected here;
                    // CheckButtons disables saving for it when it runs.
                    if (AktAntragFehlzeit.BeginnFehlzeit > AktAntragFehlzeit.EndeFehlzeit)
                    {
                        AktAntragFehlzeit.EndeFehlzeit = AktAntragFehlzeit.BeginnFehlzeit;
                    }
                    break;
                default: break;
            }
        }

        /// <summary>
        /// The current AktAntragFehlzeit goes into the select request; for a new request it still
        /// holds the constructor defaults.
        /// </summary>
        public void BeginRefresh(MyPageBackgroundWorker.eAction action)
        {
            _result = null;
            if (action == MyPageBackgroundWorker.eAction.RefreshDetails)
            {
                LohnRequest request = new LohnRequest();
                request.FehlzeitenAntragFehlzeit = AktAntragFehlzeit;
                _result = WebApiLohn.Execute(LohnRequest.eCommand.SelectFehlzeitenAntragFehlzeit, request);
            }
        }

        public void EndRefresh(MyPageBackgroundWorker.eAction action)
        {
            if (action == MyPageBackgroundWorker.eAction.RefreshDetails)
            {
                AktAntragFehlzeitZusatzinfo.CopyFrom(_result?.FehlzeitenAntragFehlzeitZusatzinfo);
                AktAntragFehlzeit.CopyFrom(_result?.FehlzeitenAntragFehlzeit);
                // The compare copy receives the same server state, so WarnungGenehmigung measures
                // edits from what was loaded.
                AktAntragFehlzeitCompare.CopyFrom(_result?.FehlzeitenAntragFehlzeit);


                TableAusfallschluessel.Replace(_result?.FehlzeitenStammAusfallschluessel);
                TableMitarbeiterliste.Replace(_result?.MitarbeiterlisteEnterprise);


                // Built from the approver choices in the extra info; its count decides the
                // single-candidate preselection below.
                TableGenehmigerPflicht = new RadObservableCollection<DataLohnMitarbeiterlisteEnterprise>(_result.FehlzeitenAntragFehlzeitZusatzinfo.AuswahlGenehmiger1);

                // Wenn eine neue Erfassung durchgeführt wird, dann den Genehmiger vorwählen, wenn nur ein Genehmiger möglich ist
                if (AktAntragFehlzeit.FehlzeitenAntragFehlzeitLfdNr <= 1)
                {
                    // Den Default-Genehmiger nur bei Auswahl pflichtig vorselektieren, da die Default-Genehmiger oft leer sind
                    if (_result?.FehlzeitenAntragFehlzeitZusatzinfo.FkInternetMandantLohnMitarbeiterGenehmiger1DefaultLfdNr > 0
                        && _result?.FehlzeitenAntragFehlzeitZusatzinfo.Genehmiger1Auswaehlen == DataWorkflowFehlzeiten.eGenehmigerAuswaehlen.PflichtAuswaehlbarDefaultHauptverantwortlicher)
                    {
                        {
                            AktAntragFehlzeit.FkInternetMandantLohnMitarbeiterGenehmiger1LfdNr
                            = _result.FehlzeitenAntragFehlzeitZusatzinfo.FkInternetMandantLohnMitarbeiterGenehmiger1DefaultLfdNr;
                        }
                    }
                    else if (TableGenehmigerPflicht.Count == 1 && _result.FehlzeitenAntragFehlzeitZusatzinfo.Genehmiger1Auswaehlen == DataWorkflowFehlzeiten.eGenehmigerAuswaehlen.PflichtAuswaehlbar)
                    {
                        // Reached only when the default branch did not apply; with two or more
                        // candidates nothing is preselected, and unless the loaded request already
                        // has an approver, CheckButtons keeps saving off until one is picked.
                        AktAntragFehlzeit.FkInternetMandantLohnMitarbeiterGenehmiger1LfdNr = TableGenehmigerPflicht[0].InternetMandantLohnMitarbeiterLfdNr;
                    }
                }

                // The read-only state follows the loaded request and, through IsReadOnly, also
                // updates IsReadWrite.
                IsReadOnly = AktAntragFehlzeit.IsReadOnly;

                ParentPage.CbFehlzeit.SelectedIndex = 0;
                CheckButtons();

                // Runs after CheckButtons, so the calendar left in place is the one for the start
                // date's month, replacing the range CheckButtons just loaded.
                SelectFehlzeitenAntragFehlzeitKalender(AktAntragFehlzeit.BeginnFehlzeit);
                // Marks every day from start to end, both included; start 3rd and end 5th gives
                // three dates.
                SelectedDateTimes = GetDatesBetween(AktAntragFehlzeit.BeginnFehlzeit, AktAntragFehlzeit.EndeFehlzeit);

            }
        }
        /// <summary>
        /// Takes over a request without a server call and sets both the working copy and the
        /// compare copy, so no change is seen until the user edits.
        /// </summary>
        public void Select(DataFehlzeitenAntragFehlzeit data)
        {
            AktAntragFehlzeit.CopyFrom(data);
            AktAntragFehlzeitCompare.CopyFrom(data);
            IsReadOnly = AktAntragFehlzeit.IsReadOnly;
            CheckButtons();
        }

        /// <summary>
        /// A read-only request returns at once without opening the picker and without running
        /// CheckButtons. A cancelled picker leaves the substitute unchanged, but the checks still
        /// run.
        /// </summary>
        public void MitarbeiterAuswaehlen()
        {
            if (AktAntragFehlzeit.IsReadOnly)
            {
                return;
            }
            DlgMitarbeiterAuswaehlen dlg = new DlgMitarbeiterAuswaehlen(TableMitarbeiterliste);
            dlg.ShowDialog();
            if (dlg.Auswahl != null)
            {
                AktAntragFehlzeit.BezeichnungVertretung = dlg.Auswahl.Kurzname2;
                AktAntragFehlzeit.FkInternetMandantMitarbeiterVertretungLfdNr = dlg.Auswahl.InternetMandantLohnMitarbeiterLfdNr;
            }

            CheckButtons();
        }

        /// <summary>
        /// Steps one day at a time from startDate, keeping its time of day, and returns an empty
        /// list when endDate is before startDate.
        /// </summary>
        List<DateTime> GetDatesBetween(DateTime startDate, DateTime endDate)
        {
            List<DateTime> datesInRange = new List<DateTime>();

            for (DateTime date = startDate; date <= endDate; date = date.AddDays(1))
            {
                datesInRange.Add(date);
            }

            return datesInRange;
        }

        

        /// <summary>
        /// Widens the requested range to ten days before BeginOfMonth of the start and ten days
        /// after EndOfMonth of the end. A missing result sets FehlzeitenKalender to null.
        /// </summary>
        public void SelectFehlzeitenAntragFehlzeitKalender(DateTime vonDatum, DateTime bisDatum)
        {
            LohnRequest request = new LohnRequest();

            request.DatumVon = vonDatum.BeginOfMonth().AddDays(-10);
            request.DatumBis = bisDatum.EndOfMonth().AddDays(10);

            LohnResult result = WebApiLohn.Execute(LohnRequest.eCommand.SelectFehlzeitenAntragFehlzeitKalender, request);
            FehlzeitenKalender = result?.FehlzeitenKalenderMitarbeiterMobile;

        }
        /// <summary>
        /// Covers the given date up to the end of its month, widened in the same way by the
        /// overload.
        /// </summary>
        public void SelectFehlzeitenAntragFehlzeitKalender(DateTime vonDatum)
        {
            SelectFehlzeitenAntragFehlzeitKalender(vonDatum, vonDatum.EndOfMonth());

        }
        /// <summary>
        /// Returns true when saving may go on. New requests, numbered below 1, never ask. Otherwise
        /// the user is asked only when dates or half-day flags changed while an approval is already
        /// granted, or when the substitute changed while the substitute already approved. The
        /// calendar case is checked first, so at most one question is shown, and its answer is
        /// returned.
        /// </summary>
        public bool WarnungGenehmigung()
        {
            if (AktAntragFehlzeit.FehlzeitenAntragFehlzeitLfdNr < 1)
            {
                return true;
            }
            bool warnung1 = AktAntragFehlzeitZusatzinfo.IsGenehmigung1Erforderlich && AktAntragFehlzeit.Genehmigung1.GenehmigungStatus == DataWorkflowGenehmigung.eGenehmigungStatus.Genehmigt;
            bool warnung2 = AktAntragFehlzeitZusatzinfo.IsGenehmigung2Erforderlich && AktAntragFehlzeit.Genehmigung2.GenehmigungStatus == DataWorkflowGenehmigung.eGenehmigungStatus.Genehmigt;
            // Depends on IsVertretungAbfragen as last set by CheckButtons.
            bool warnungVertreter = IsVertretungAbfragen && AktAntragFehlzeit.GenehmigungVertreter.GenehmigungStatus == DataWorkflowGenehmigung.eGenehmigungStatus.Genehmigt;

            bool isKonfliktKalender =
                AktAntragFehlzeit.BeginnFehlzeit != AktAntragFehlzeitCompare.BeginnFehlzeit ||
                AktAntragFehlzeit.EndeFehlzeit != AktAntragFehlzeitCompare.EndeFehlzeit ||
                AktAntragFehlzeit.IsErsterTagNachmittag != AktAntragFehlzeitCompare.IsErsterTagNachmittag ||
                AktAntragFehlzeit.IsLetzterTagVormittag != AktAntragFehlzeitCompare.IsLetzterTagVormittag;

            bool isKonfliktVertretung = AktAntragFehlzeit.FkInternetMandantMitarbeiterVertretungLfdNr
                != AktAntragFehlzeitCompare.FkInternetMandantMitarbeiterVertretungLfdNr;

            if (isKonfliktKalender && (warnung1 || warnung2 || warnungVertreter))
            {
                return MyRadWindow.Confirm("GlobalHeader-GenehmigungFehlzeitWirdGeloescht");
            }

            if (isKonfliktVertretung && warnungVertreter)
            {
                return MyRadWindow.Confirm("GlobalHeader-GenehmigungVertretungFehlzeitWirdGeloescht");
            }
            return true;
        }

        /// <summary>
        /// Inserts when the request has no number above zero and updates otherwise. Fehlermeldung
        /// holds a single value, so at most one of the three messages is shown. WarnungGenehmigung
        /// is not called from here.
        /// </summary>
        public void Speichern()
        {
            LohnRequest request = new LohnRequest();
            request.FehlzeitenAntragFehlzeit = AktAntragFehlzeit;

            if (AktAntragFehlzeit.FehlzeitenAntragFehlzeitLfdNr > 0)
            {
                _result = WebApiLohn.Execute(LohnRequest.eCommand.UpdateFehlzeitenAntragFehlzeit, request);
            }
            else
            {
                _result = WebApiLohn.Execute(LohnRequest.eCommand.InsertFehlzeitenAntragFehlzeit, request);
            }

            if (_result?.Fehlermeldung == LohnResultXamarin.eFehlermeldung.UrlaubskontingentUeberschritten)
            {
                MyRadWindow.AlertAsync("GlobalMessage-UrlaubsanfrageUrlaubskontingentUeberschritten");
            }

            if (_result?.Fehlermeldung == LohnResultXamarin.eFehlermeldung.VertretungFuerZeitraumUebernommen)
            {
                MyRadWindow.AlertAsync("Combobox-VertretungFuerZeitraumUebernommen");
            }

            if (_result?.Fehlermeldung == LohnResultXamarin.eFehlermeldung.VertretungIstAbwesend)
            {
                MyRadWindow.AlertAsync("Combobox-VertretungIstAbwesend");
            }

        }

        /// <summary>
        /// Saving starts enabled. The approver switch is the first rule to touch it, and each later
        /// rule can only switch it off again.
        /// </summary>
        public void CheckButtons()
        {
            IsSpeichernEnabled = true;

            switch (AktAntragFehlzeitZusatzinfo.Genehmiger1Auswaehlen)
            {
                case DataWorkflowFehlzeiten.eGenehmigerAuswaehlen.NichtAuswaehlbar:
                    {
                        IsGenehmigerVisible = false;
                        break;
                    }
                case DataWorkflowFehlzeiten.eGenehmigerAuswaehlen.PflichtAuswaehlbarDefaultHauptverantwortlicher:
                case DataWorkflowFehlzeiten.eGenehmigerAuswaehlen.PflichtAuswaehlbar:
                    {
                        // In the mandatory modes the picker appears only with more than one
                        // candidate, since a single one is preselected on load, and saving needs a
                        // chosen approver. In the optional mode a single candidate is enough to
                        // show it.
                        IsGenehmigerVisible = AktAntragFehlzeitZusatzinfo.AuswahlGenehmiger1.Count > 1;
                        IsSpeichernEnabled = AktAntragFehlzeit.FkInternetMandantLohnMitarbeiterGenehmiger1LfdNr > 0;

                        break;
                    }
                case DataWorkflowFehlzeiten.eGenehmigerAuswaehlen.OptionalAuswaehlbar:
                    {
                        IsGenehmigerVisible = AktAntragFehlzeitZusatzinfo.AuswahlGenehmiger1.Count > 0;

                        break;
                    }
                default:
                    break;
            }

            // An absence key number below 1 means none is chosen, so saving stays off.
            if (AktAntragFehlzeit.FkFehlzeitenStammAusfallschluesselLfdNr < 1)
            {
                IsSpeichernEnabled = false;
            }


            // Counts working days from start to end. Sundays never count, and Saturdays count only
            // when IsSamstagArbeitstag is set. Friday to Monday without Saturday work gives 2. The
            // loop stops once 200 working days are counted.
            int count = 0;
            DateTime d = AktAntragFehlzeit.BeginnFehlzeit.Date;
            while (count < 200 && d.Date <= AktAntragFehlzeit.EndeFehlzeit.Date)
            {
                if (d.DayOfWeek == DayOfWeek.Sunday || (d.DayOfWeek == DayOfWeek.Saturday && AktAntragFehlzeitZusatzinfo.IsSamstagArbeitstag == false))
                {
                    count--;
                }
                count++;
                d = d.AddDays(1);
            }


            // A substitute is asked for when the request ends today or later and reaches the
            // working-day threshold, or when one is already chosen. With a threshold of 3, Friday
            // to Monday (2 days) asks only if a substitute is set; a threshold of 0 asks for every
            // request not ended yet.
            IsVertretungAbfragen = ((AktAntragFehlzeit.EndeFehlzeit.Date >= DateTime.Now.Date && count >= AktAntragFehlzeitZusatzinfo.VertretungErforderlichNachTagen)
                || AktAntragFehlzeit.FkInternetMandantMitarbeiterVertretungLfdNr > 0);

            if (IsVertretungAbfragen && AktAntragFehlzeit.FkInternetMandantMitarbeiterVertretungLfdNr < 1)
            {
                IsSpeichernEnabled = false;
            }

            // Warnung bei Austritt oder Eintritt
            if (AktAntragFehlzeit.BeginnFehlzeit.Date < AktAntragFehlzeitZusatzinfo.Eintritt.Date)
            {
                IsSpeichernEnabled = false;
            }

            if (AktAntragFehlzeit.EndeFehlzeit < AktAntragFehlzeit.BeginnFehlzeit)
            {
                IsSpeichernEnabled = false;
            }

            // An exit date equal to DateTime.MinValue skips this check.
            if (AktAntragFehlzeit.EndeFehlzeit.Date > AktAntragFehlzeitZusatzinfo.Austritt.Date
                && AktAntragFehlzeitZusatzinfo.Austritt != DateTime.MinValue)
            {
                IsSpeichernEnabled = false;
            }


            // Compares dates only, so times of day do not make a request multi-day.
            IsEintaegig = AktAntragFehlzeit.BeginnFehlzeit.Date == AktAntragFehlzeit.EndeFehlzeit.Date;
            IsMehrtaegig = !IsEintaegig;
            // Read-only overrides every rule above and always leaves saving off.
            if (IsReadOnly)
            {
                IsSpeichernEnabled = false;
            }

            // Every run of CheckButtons sends a calendar request for the start-to-end range,
            // including each run caused by a substitute or approver change.
            SelectFehlzeitenAntragFehlzeitKalender(AktAntragFehlzeit.BeginnFehlzeit, AktAntragFehlzeit.EndeFehlzeit);
        }

        /// <summary>
        /// Loads the calendar around the month that contains the given date.
        /// </summary>
        internal void DisplayModeChanged(DateTime d)
        {
            SelectFehlzeitenAntragFehlzeitKalender(d);
        }
    }
}
