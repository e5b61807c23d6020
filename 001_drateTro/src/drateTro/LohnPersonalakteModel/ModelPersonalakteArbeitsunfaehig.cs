/*
 * Loads the current employee's incapacity-for-work entries and absence types for one year, or for
 * all years, from the payroll web API, and shows them in bound tables and as marked days on a
 * calendar. BeginRefresh fetches into _result and EndRefresh fills the collections from it, so
 * both must run for the same RefreshChildPage action, in that order; any other action leaves the
 * tables as they were. Create and update go through a modal edit dialog, and delete through a
 * direct API call; each then requests a child-page refresh, which repeats that fetch-and-fill
 * cycle. A status click changes one entry in place and sends it with a status-update command,
 * without a refresh.
 */
using drateTro.Global;
using drateTro.GlobalPages;
using drateTro.LohnPersonalaktePages;
using drateTro.Session;
using drateTro.TelerikExtensions;
using drateTro.UserControls;
using drateTro.WebApi;
using privoRo.Global;
using privoRo.Lohn;
using privoRo.Lohn.Fehlzeiten;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Windows;
using Telerik.Windows.Data;

namespace drateTro.LohnPersonalakteModel
{
    public class ModelPersonalakteArbeitsunfaehig : ModelPersonalakteBase
    {
        public ModelPersonalakteArbeitsunfaehig()
        {

            // Both action flags start visible, and nothing in this class changes them afterwards.
            IsOpenVisible = true;
            IsModifyVisible = true;
            _zugriffsrechte = new MyZugriffsrechte();

            _result = null;
            MyStyleSelector = new MyCalendarDayButtonStyleSelector();

            // The collections are created once and later only cleared and refilled, so bindings
            // keep the same instances.
            TableArbeitsunfaehig = new RadObservableCollection<DataFehlzeitenArbeitsunfaehig>();
            TableFehlzeitenart = new RadObservableCollection<DataFehlzeitenStammFehlzeitenart>();
        }

        public override void BeginRefresh(MyPageBackgroundWorker.eAction action)
        {
            // Reset first so that EndRefresh never sees an earlier result, whether the action is
            // different or the fetch throws.
            _result = null;



            if ((action == MyPageBackgroundWorker.eAction.RefreshChildPage))
            {

                LohnRequest lohnAnforderung = new LohnRequest();

                lohnAnforderung.InternetMandantMitarbeiterLfdNr = MySession.AktMitarbeiter.MandantMitarbeiterLfdNr;
                // The all-years flag travels as QueryParamBool1, and the one-year range is sent
                // regardless.
                lohnAnforderung.QueryParamBool1 = ParentPage.MainModel.IsAlleJahreAnzeigen;
                // The range covers the selected year from 1 January to 31 December: adding one
                // year to 1 January and subtracting one day lands on 31 December of the same year.
                lohnAnforderung.DatumVon = new DateTime(ParentPage.MainModel.Jahr, 1, 1);
                lohnAnforderung.DatumBis = lohnAnforderung.DatumVon.AddYears(1).AddDays(-1);

                _result = WebApiLohn.Execute(LohnRequestXamarin.eCommand.SelectAllPersonalakteArbeitsunfaehig, lohnAnforderung);
                _zugriffsrechte.Init(_result);
            }

        }


        public override void EndRefresh(MyPageBackgroundWorker.eAction action)
        {
            if ((action == MyPageBackgroundWorker.eAction.RefreshChildPage))
            {
                // All four collections are emptied even when _result is null, so a missing result
                // shows an empty table and an unmarked calendar.
                TableArbeitsunfaehig.Clear();
                TableFehlzeitenart.Clear();
                MyStyleSelector.Feiertag.Clear();
                MyStyleSelector.Krankheit.Clear();

                if ((_result?.FehlzeitenStammFehlzeitenart != null))
                {
                    TableFehlzeitenart.AddRange(_result.FehlzeitenStammFehlzeitenart);
                }

                if ((_result?.BridalorFeiertag != null))
                {
                    foreach (var bridalorFeiertag in _result.BridalorFeiertag)
                    {
                        // Only the date part is stored, so holidays match calendar days whatever
                        // time the server sends.
                        MyStyleSelector.Feiertag.Add(bridalorFeiertag.Datum.Date);
                    }
                }


                if ((_result?.FehlzeitenArbeitsunfaehig != null))
                {
                    TableArbeitsunfaehig.AddRange(_result.FehlzeitenArbeitsunfaehig);
                }



                // Each entry's days are expanded inclusively: an entry from the 3rd to the 5th
                // adds three days. If the end lies before the start, no day is added. The Contains
                // check keeps overlapping entries from adding a day twice.
                foreach (var arbeitsunfaehig in TableArbeitsunfaehig)
                {
                    for (DateTime tag = arbeitsunfaehig.DatumVon.Date; tag <= arbeitsunfaehig.DatumBis.Date; tag = tag.AddDays(1))
                    {
                        if (!MyStyleSelector.Krankheit.Contains(tag)) MyStyleSelector.Krankheit.Add(tag);
                    }
                }

                // Setting null first makes the following assignment a real change, so the calendar
                // re-applies its day styles with the new holiday and sickness sets.
                ParentPage.CalFehltage.DayButtonStyleSelector = null;
                ParentPage.CalFehltage.DayButtonStyleSelector = MyStyleSelector;
            }
        }


        /// <summary>
        /// Scrolls the calendar to the half-year in which the entry starts. For example, a start in
        /// month 8 gives month 7, so the calendar shows 1 July of that year, while month 6 gives 1
        /// January.
        /// </summary>
        public void SelectZeile(DataFehlzeitenArbeitsunfaehig item)
        {
            if ((item == null))
            {
                return;
            }

            int jahr = item.DatumVon.Year;
            int halbjahr = (item.DatumVon.Month <= 6) ? 1 : 7;

            DateTime datum = new DateTime(jahr, halbjahr, 1);

            ParentPage.CalFehltage.DisplayDate = datum;
        }



        /// <summary>
        /// Opens the edit dialog with a blank entry, sharing the period list and the absence types
        /// loaded by the last refresh.
        /// </summary>
        public void CreateArbeitsunfaehigkeit()
        {
            var model = new ModelPersonalakteEditArbeitsunfaehig(ParentPage.MainModel.TableZeitraum, TableFehlzeitenart);
            DlgPersonalakteEditArbeitsunfaehig window = new DlgPersonalakteEditArbeitsunfaehig(model) { Owner = Application.Current.MainWindow };
            window.ShowDialog();

            // The dialog result is not checked, so the list reloads after both saving and
            // cancelling.
            ParentPage.MainPage.RefreshData(MyPageBackgroundWorker.eAction.RefreshChildPage);
        }


        /// <summary>
        /// Like CreateArbeitsunfaehigkeit, but the dialog model is loaded from the selected row
        /// first; a null row opens nothing.
        /// </summary>
        public void UpdateArbeitsunfaehigkeit(DataFehlzeitenArbeitsunfaehig data)
        {
            if ((data == null))
            {
                return;
            }

            var model = new ModelPersonalakteEditArbeitsunfaehig(ParentPage.MainModel.TableZeitraum, TableFehlzeitenart);
            model.SelectArbeitsunfaehig(data);
            DlgPersonalakteEditArbeitsunfaehig window = new DlgPersonalakteEditArbeitsunfaehig(model) { Owner = Application.Current.MainWindow };
            window.ShowDialog();

            ParentPage.MainPage.RefreshData(MyPageBackgroundWorker.eAction.RefreshChildPage);
        }


        public void RemoveArbeitsunfaehigkeit(DataFehlzeitenArbeitsunfaehig arbeitsunfaehig)
        {

            // Numbers below 1 mark entries the server has not stored, the same test InsertUpdate
            // uses to choose an insert, so there is nothing to remove.
            if ((arbeitsunfaehig == null) || (arbeitsunfaehig.FehlzeitenArbeitsunfaehigLfdNr < 1))
            {
                return;
            }

            bool isJa = MyRadWindow.Confirm("GlobalHeader-ArbeitsunfaehigkeitLoeschen");

            if (!isJa)
            {
                return;
            }

            var anfrage = new LohnRequest();
            anfrage.FehlzeitenArbeitsunfaehig = arbeitsunfaehig;

            WebApiLohn.Execute(LohnRequestXamarin.eCommand.RemovePersonalakteArbeitsunfaehig, anfrage);

            ParentPage.MainPage.RefreshData(MyPageBackgroundWorker.eAction.RefreshChildPage);

        }


        /// <summary>
        /// Advances the entry's status one step per click. Locked entries and entries without write
        /// access are skipped.
        /// </summary>
        public void OnFeldStatusClick(DataFehlzeitenArbeitsunfaehig arbeitsunfaehig)
        {
            if (arbeitsunfaehig == null || arbeitsunfaehig.IsFestgeschrieben || arbeitsunfaehig.IsZugriffReadOnly)
            {
                return;
            }

            // For these users the cycle is Fehlerhaft → Freigegeben → NichtFreigegeben →
            // Fehlerhaft, and Unbekannt goes to NichtFreigegeben; Verarbeitet has no case here, so
            // it stays unchanged but is still sent.
            if (MySession.IsUserMandantenkennung)
            {
                switch (arbeitsunfaehig.FeldStatus)
                {
                    case MyGlobalEnums.eFeldStatus.Fehlerhaft:
                        arbeitsunfaehig.FeldStatus = MyGlobalEnums.eFeldStatus.Freigegeben;
                        break;
                    case MyGlobalEnums.eFeldStatus.Unbekannt:
                        arbeitsunfaehig.FeldStatus = MyGlobalEnums.eFeldStatus.NichtFreigegeben;
                        break;
                    case MyGlobalEnums.eFeldStatus.Freigegeben:
                        arbeitsunfaehig.FeldStatus = MyGlobalEnums.eFeldStatus.NichtFreigegeben;
                        break;
                    case MyGlobalEnums.eFeldStatus.NichtFreigegeben:
                        arbeitsunfaehig.FeldStatus = MyGlobalEnums.eFeldStatus.Fehlerhaft;
                        break;
                }
            }
            else
            {
                // For other users Freigegeben advances to Verarbeitet, which goes back to
                // NichtFreigegeben, giving a four-step cycle; Unbekannt still enters at
                // NichtFreigegeben.
                switch (arbeitsunfaehig.FeldStatus)
                {
                    case MyGlobalEnums.eFeldStatus.Fehlerhaft:
                        arbeitsunfaehig.FeldStatus = MyGlobalEnums.eFeldStatus.Freigegeben;
                        break;
                    case MyGlobalEnums.eFeldStatus.Unbekannt:
                        arbeitsunfaehig.FeldStatus = MyGlobalEnums.eFeldStatus.NichtFreigegeben;
                        break;
                    case MyGlobalEnums.eFeldStatus.Freigegeben:
                        arbeitsunfaehig.FeldStatus = MyGlobalEnums.eFeldStatus.Verarbeitet;
                        break;
                    case MyGlobalEnums.eFeldStatus.NichtFreigegeben:
                        arbeitsunfaehig.FeldStatus = MyGlobalEnums.eFeldStatus.Fehlerhaft;
                        break;
                    case MyGlobalEnums.eFeldStatus.Verarbeitet:
                        arbeitsunfaehig.FeldStatus = MyGlobalEnums.eFeldStatus.NichtFreigegeben;
                        break;
                }
            }

            // The row already shows the new status through the in-place change, and no refresh
            // follows.
            var anfrage = new LohnRequest();
            anfrage.FehlzeitenArbeitsunfaehig = arbeitsunfaehig;

            WebApiLohn.Execute(LohnRequestXamarin.eCommand.UpdatePersonalakteArbeitsunfaehigStatus, anfrage);

        }


        public override void CheckButtons()
        {
            base.CheckButtons();

        }
        public override void OnPageExit()
        {
            base.OnPageExit();
        }



        public bool IsOpenVisible
        {
            get
            {
                return isOpenVisible;
            }

            set
            {
                SetProperty(ref isOpenVisible, value);
            }
        }

        public bool IsModifyVisible
        {
            get
            {
                return isModifyVisible;
            }

            set
            {
                SetProperty(ref isModifyVisible, value);
            }
        }



        public RadObservableCollection<DataFehlzeitenArbeitsunfaehig> TableArbeitsunfaehig { get; set; }
        public RadObservableCollection<DataFehlzeitenStammFehlzeitenart> TableFehlzeitenart { get; set; }
        /// <summary>
        /// Must be set before any refresh or action, because it is dereferenced without null
        /// checks.
        /// </summary>
        public PageLohnPersonalakteArbeitsunfaehig ParentPage;

        private bool isOpenVisible;
        private bool isModifyVisible;

        /// <summary>
        /// Carries the holiday and sickness day sets that EndRefresh rebuilds and the calendar
        /// reads to style its day buttons.
        /// </summary>
        public MyCalendarDayButtonStyleSelector MyStyleSelector { get; set; }
        /// <summary>
        /// Passes the fetched data from BeginRefresh to EndRefresh.
        /// </summary>
        private LohnResult _result;
        /// <summary>
        /// Re-initialised from each fetched result.
        /// </summary>
        private MyZugriffsrechte _zugriffsrechte;
    }
}
