/*
 * Backs the absence-policy settings page: a list of main policies, the periods of the selected
 * main policy and the detail of one period, all sent to and read from the payroll web API.
 * BeginRefresh makes the API calls and keeps the answers in _result and _resultZeitraeume.
 * EndRefresh, called afterwards with the same action, copies those answers into the bound
 * collections and current records. Writes are allowed only when IsReadWrite is true, which is
 * taken from the access rights loaded on a child-page refresh. CheckButtons turns the serial
 * numbers of the current records into the two enable flags.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using Telerik.Windows.Controls;
using drateTro.GlobalPages;
using drateTro.Global;
using drateTro.TelerikExtensions;
using drateTro.LohnEinstellungenPages.Fehlzeiten;
using drateTro.WebApi;
using privoRo.Lohn;
using privoRo.Lohn.Fehlzeiten;
using privoRo.Global;
using norbeVo.Workflows.Templates;

namespace drateTro.LohnEinstellungenModel.Fehlzeiten
{
    public class ModelLohnEinstellungenFehlzeitenRichtlinie : privoRo.Global.BindableBase
    {
        /// <summary>
        /// Filled from the child-page result in BeginRefresh and queried for the write permission
        /// in EndRefresh, so the two must run in that order.
        /// </summary>
        private MyZugriffsrechte _zugriffsrechte = null;

        // Tabellen der Ansicht
        public DataFehlzeitenStammRichtlinieMain AktRichtlinieMain { get; set; }
        /// <summary>
        /// Period shown in the detail area; CheckButtons treats a serial number above zero as a
        /// loaded period.
        /// </summary>
        public DataFehlzeitenStammRichtlinie AktRichtlinie { get; set; }
        public Telerik.Windows.Data.RadObservableCollection<DataFehlzeitenStammRichtlinieMain> TableRichtlinienMain { get; set; }
        public Telerik.Windows.Data.RadObservableCollection<DataFehlzeitenStammRichtlinie> TableRichtlinieZeitraum { get; set; }
        public Telerik.Windows.Data.RadObservableCollection<DataWorkflow> TableWorkflowFehlzeit { get; set; }
        public Telerik.Windows.Data.RadObservableCollection<DataComboboxAuswahl<DataFehlzeitenStammAllgemeineEinstellungen.eSaldenbildung>> TableSaldenbildung { get; set; }

        /// <summary>
        /// Holds whatever the last BeginRefresh fetched; set to null at the start of every
        /// BeginRefresh, so EndRefresh reads null when no request was made.
        /// </summary>
        private LohnResult _result = null;
        /// <summary>
        /// Filled only by a detail refresh; BeginRefresh does not reset it.
        /// </summary>
        private LohnResult _resultZeitraeume = null;

        public bool IsReadWrite 
        {
            get { return _isReadWrite; }

            set { SetPropertyEx(ref _isReadWrite, value, "IsReadOnly"); }
        }
        private bool _isReadWrite;

        /// <summary>
        /// Derived from _isReadWrite and has no field of its own.
        /// </summary>
        public bool IsReadOnly
        {
            get { return !_isReadWrite; }
        }

        public bool IsRichtlinieMainAktiv
        {
            get { return _isRichtlinieMainAktiv; }

            set { this.SetProperty(ref _isRichtlinieMainAktiv, value, "IsRichtlinieMainAktiv"); }
        }
        private bool _isRichtlinieMainAktiv;

        public bool IsZeitraumAktiv
        {
            get { return _isZeitraumAktiv; }

            set { this.SetProperty(ref _isZeitraumAktiv, value, "IsZeitraumAktiv"); }
        }
        private bool _isZeitraumAktiv;

        public ModelLohnEinstellungenFehlzeitenRichtlinie() : base()
        {
            _zugriffsrechte = new MyZugriffsrechte();

            _result = null;
            AktRichtlinieMain = new DataFehlzeitenStammRichtlinieMain();
            AktRichtlinie = new DataFehlzeitenStammRichtlinie();
            TableRichtlinienMain = new Telerik.Windows.Data.RadObservableCollection<DataFehlzeitenStammRichtlinieMain>();
            TableRichtlinieZeitraum = new Telerik.Windows.Data.RadObservableCollection<DataFehlzeitenStammRichtlinie>();
            TableWorkflowFehlzeit = new Telerik.Windows.Data.RadObservableCollection<DataWorkflow>();
            TableSaldenbildung = new Telerik.Windows.Data.RadObservableCollection<DataComboboxAuswahl<DataFehlzeitenStammAllgemeineEinstellungen.eSaldenbildung>>();
            // The page starts read-only until a child-page refresh has loaded the access rights.
            IsReadWrite = false;
        }

        /// <summary>
        /// A child-page refresh loads every main policy together with the access rights. A detail
        /// refresh sends two separate requests for the selected main policy: one for the record
        /// with its detail and general settings, one for its list of periods.
        /// </summary>
        public void BeginRefresh(MyPageBackgroundWorker.eAction action)
        {
            _result = null;
            // ChildPageabschnitte
            if (action == MyPageBackgroundWorker.eAction.RefreshChildPage)
            {
                LohnRequest request = new LohnRequest();
                _result = WebApiLohn.Execute(LohnRequestXamarin.eCommand.SelectAllFehlzeitenStammRichtlinieMain, request);
                _zugriffsrechte.Init(_result);
            }

            // Into ChildPage Datailabschnitt
            if (action == MyPageBackgroundWorker.eAction.RefreshDetails)
            {
                // Without a stored main policy (serial number below 1) nothing is fetched, and
                // _result stays null.
                if ( AktRichtlinieMain.FehlzeitenStammRichtlinieMainLfdNr < 1) return;
                LohnRequest request = new LohnRequest();
                request.FehlzeitenStammRichtlinieMain = AktRichtlinieMain;
                _result = WebApiLohn.Execute(LohnRequestXamarin.eCommand.SelectFehlzeitenStammRichtlinieMain, request);
                
                LohnRequest request2 = new LohnRequest();
                request2.FehlzeitenStammRichtlinieMain = AktRichtlinieMain;
                _resultZeitraeume = WebApiLohn.Execute(LohnRequestXamarin.eCommand.SelectAllFehlzeitenStammRichtlinie, request2);
            }

        }

        public void EndRefresh(MyPageBackgroundWorker.eAction action)
        {
            // ChildPageabschnitte
            if (action == MyPageBackgroundWorker.eAction.RefreshChildPage)
            {
                TableSaldenbildung.Clear();
                // After the list is reloaded, the current period, main policy and period table are
                // cleared so that no detail of an earlier selection stays on screen.
                TableRichtlinienMain.Replace(_result?.FehlzeitenStammRichtlinieMain);

                AktRichtlinie.Clear();
                TableWorkflowFehlzeit.Clear();
                TableWorkflowFehlzeit.AddRange(_result?.Workflow);
                // The permission key decides whether this page may write at all; every Save,
                // Remove and CreateZeitraum checks the resulting flag.
                IsReadWrite = _zugriffsrechte.IsAccess("Lohn#Einstellungen#Fehlzeiten#Richtlinie#Schreiben");

                AktRichtlinieMain.Clear();
                TableRichtlinieZeitraum.Clear();
                CheckButtons();
            }

            // Into ChildPage Datailabschnitt
            if (action == MyPageBackgroundWorker.eAction.RefreshDetails)
            {
                AktRichtlinieMain.CopyFrom(_result?.FehlzeitenStammRichtlinieMain);
                AktRichtlinie.CopyFrom(_result?.FehlzeitenStammRichtlinie);
                // The deadline is stored with year 1, so only day and month are kept on screen.
                AktRichtlinie.StichtagBeginnAnspruchsjahr = NormalizeStichtagBeginnAnspruchsjahr(AktRichtlinie.StichtagBeginnAnspruchsjahr);
                TableRichtlinieZeitraum.Replace(_resultZeitraeume?.FehlzeitenStammRichtlinie);
                // The balance options come from the first general-settings entry; each
                // null-conditional step makes a missing result, empty list or missing entry pass
                // null on to Replace.
                TableSaldenbildung.Replace(_result?.FehlzeitenStammAllgemeineEinstellungen?.FirstOrDefault()?.TableSalden);
                CheckButtons();
            }
        }


        /// <summary>
        /// Inserts an empty main policy for the current client group, copies the server's answer
        /// back into that same object and appends it to the list, so the list holds the object that
        /// is returned.
        /// </summary>
        public DataFehlzeitenStammRichtlinieMain NewRichtlinieMain()
        {
            LohnRequest request = new LohnRequest();
            request.FehlzeitenStammRichtlinieMain = new DataFehlzeitenStammRichtlinieMain();
            request.FehlzeitenStammRichtlinieMain.FkBridalorMandantGruppeLfdNr = Session.MySession.AktMandant.BridalorMandantGruppeLfdNr;
            var result = WebApiLohn.Execute(LohnRequestXamarin.eCommand.InsertFehlzeitenStammRichtlinieMain, request);
            request.FehlzeitenStammRichtlinieMain.CopyFrom(result?.FehlzeitenStammRichtlinieMain);
            TableRichtlinienMain.Add(request.FehlzeitenStammRichtlinieMain);
            return request.FehlzeitenStammRichtlinieMain;
        }

        /// <summary>
        /// AktRichtlinieMain is a plain auto-property that raises no change notification, so the
        /// selection is copied into the existing instance rather than replacing it. The detail
        /// refresh then loads its periods.
        /// </summary>
        public void SelectRichtlinieMain(DataFehlzeitenStammRichtlinieMain richtlinieMain)
        {
            AktRichtlinieMain.CopyFrom(richtlinieMain);
            Parent.ParentPage.RefreshData(MyPageBackgroundWorker.eAction.RefreshDetails);
        }

        public void SaveRichtlinieMain(DataFehlzeitenStammRichtlinieMain richtlinieMain)
        {
            if (richtlinieMain == null || richtlinieMain.FehlzeitenStammRichtlinieMainLfdNr < 1 || IsReadWrite == false) return;
            LohnRequest request = new LohnRequest();
            request.FehlzeitenStammRichtlinieMain = richtlinieMain;
            WebApiLohn.Execute(LohnRequestXamarin.eCommand.UpdateFehlzeitenStammRichtlinieMain, request);
        }

        public void RemoveRichtlinieMain(DataFehlzeitenStammRichtlinieMain richtlinieMain)
        {
            if (richtlinieMain == null || richtlinieMain.FehlzeitenStammRichtlinieMainLfdNr < 1 || IsReadWrite == false) return;

            // After confirmation and removal, a full child-page refresh reloads the list and
            // clears the current selection.
            if (MyRadWindow.Confirm("GlobalHeader-DatensatzLoeschen") == false) return;

            LohnRequest request = new LohnRequest();
            request.FehlzeitenStammRichtlinieMain = richtlinieMain;
            WebApiLohn.Execute(LohnRequestXamarin.eCommand.RemoveFehlzeitenStammRichtlinieMain, request);
            Parent.ParentPage.RefreshData(MyPageBackgroundWorker.eAction.RefreshChildPage);
        }

        /// <summary>
        /// A null selection clears the detail. Otherwise the full period is fetched from the server
        /// instead of using the list row.
        /// </summary>
        public void SelectZeitraum( DataFehlzeitenStammRichtlinie zeitraum )
        {
            if (zeitraum == null)
            {
                AktRichtlinie.Clear();
                CheckButtons();
                return;
            }

            LohnRequest request = new LohnRequest();
            request.FehlzeitenStammRichtlinie = zeitraum;
            var result = WebApiLohn.Execute(LohnRequestXamarin.eCommand.SelectFehlzeitenStammRichtlinie, request);
            AktRichtlinie.CopyFrom(result?.FehlzeitenStammRichtlinie);
            CheckButtons();
        }

        public void SaveZeitraum( DataFehlzeitenStammRichtlinie zeitraum )
        {
            if (zeitraum == null || zeitraum.FehlzeitenStammRichtlinieLfdNr < 1 || IsReadWrite == false) return;
            // The deadline is normalised before sending, so the stored value always has year 1.
            zeitraum.StichtagBeginnAnspruchsjahr = NormalizeStichtagBeginnAnspruchsjahr(zeitraum.StichtagBeginnAnspruchsjahr);
            LohnRequest request = new LohnRequest();
            request.FehlzeitenStammRichtlinie = zeitraum;
            WebApiLohn.Execute(LohnRequestXamarin.eCommand.UpdateFehlzeitenStammRichtlinie, request);
        }

        public void SaveAktRichtlinie()
        {
            SaveZeitraum( AktRichtlinie );
        }

        /// <summary>
        /// Works only with a stored main policy and write permission, and otherwise returns null.
        /// The new period is linked to the main policy and client group, valid from today's date,
        /// inserted, filled from the server's answer and appended to the period table.
        /// </summary>
        public DataFehlzeitenStammRichtlinie CreateZeitraum()
        {
            if (AktRichtlinieMain.FehlzeitenStammRichtlinieMainLfdNr < 1 || IsReadWrite == false) return null;

            DataFehlzeitenStammRichtlinie neu = new DataFehlzeitenStammRichtlinie();
            neu.FkBridalorMandantGruppeLfdNr = Session.MySession.AktMandant.BridalorMandantGruppeLfdNr;
            neu.FkFehlzeitenStammRichtlinieMainLfdNr = AktRichtlinieMain.FehlzeitenStammRichtlinieMainLfdNr;
            neu.GueltigAb = DateTime.Now.Date;
            LohnRequest anlegenAnforderung = new LohnRequest();
            anlegenAnforderung.FehlzeitenStammRichtlinie = neu;
            LohnResult anlegenAntwort = WebApiLohn.Execute(LohnRequestXamarin.eCommand.InsertFehlzeitenStammRichtlinie, anlegenAnforderung);

            neu.CopyFrom(anlegenAntwort?.FehlzeitenStammRichtlinie);

            TableRichtlinieZeitraum.Add(neu);
            CheckButtons();

            return neu;
        }

        public void RemoveZeitraum(DataFehlzeitenStammRichtlinie zeitraum)
        {
            if (zeitraum == null || IsReadWrite == false) return;
            LohnRequest request = new LohnRequest();
            request.FehlzeitenStammRichtlinie = zeitraum;
            WebApiLohn.Execute(LohnRequestXamarin.eCommand.RemoveFehlzeitenStammRichtlinie, request);

            // The local table is updated directly instead of being reloaded. The detail is cleared
            // only when it shows the removed period, matched by serial number.
            TableRichtlinieZeitraum.Remove(zeitraum);
            if (AktRichtlinie.FehlzeitenStammRichtlinieLfdNr == zeitraum.FehlzeitenStammRichtlinieLfdNr)
            {
                AktRichtlinie.Clear();
            }
            CheckButtons();
        }

        public void CheckButtons()
        {
            // A serial number above zero marks a record that is stored on the server.
            IsRichtlinieMainAktiv = AktRichtlinieMain.FehlzeitenStammRichtlinieMainLfdNr > 0;
            IsZeitraumAktiv = AktRichtlinie.FehlzeitenStammRichtlinieLfdNr > 0;
        }

        /// <summary>
        /// Saves the period first, then the main policy. Each save returns early on its own guard
        /// (serial number below 1 or read-only), so leaving with nothing selected sends no request.
        /// </summary>
        public void OnPageExit()
        {
            SaveAktRichtlinie();
            SaveRichtlinieMain(AktRichtlinieMain);
        }

        /// <summary>
        /// Keeps the day and month, sets the year to 1 and drops the time of day. MinValue and
        /// MaxValue pass through unchanged. Year 1 is not a leap year, so the day is clamped:
        /// 2024-02-29 gives 0001-02-28, and 2023-10-15 gives 0001-10-15.
        /// </summary>
        private static DateTime NormalizeStichtagBeginnAnspruchsjahr(DateTime datum)
        {
            if (datum == DateTime.MinValue || datum == DateTime.MaxValue)
            {
                return datum;
            }

            int tag = Math.Min(datum.Day, DateTime.DaysInMonth(1, datum.Month));
            return new DateTime(1, datum.Month, tag);
        }

        /// <summary>
        /// Must be set before SelectRichtlinieMain or RemoveRichtlinieMain is called, since both
        /// start a refresh through Parent.ParentPage.
        /// </summary>
        public PageLohnEinstellungenFehlzeitenRichtlinie Parent { get; set; }
    }
}
