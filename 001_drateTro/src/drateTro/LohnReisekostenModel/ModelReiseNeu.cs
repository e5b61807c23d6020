/*
 * Holds the working data for creating a new trip across a series of pages, then sends it on
 * through WebApiLohn. Entry and exit methods move values between the main model's per-day
 * dictionary and a collection of calendar appointments. Leaving the base-data page seeds every day
 * with the trip's presets and a midnight location. Entering the allowance page builds one all-day
 * appointment per day, and leaving it writes the edits back, matched by date. ReiseAnlegen sends
 * each hotel, trip and receipt row as its own request.
 */
using System.Windows;
using PostSharp.Patterns.Model;
using Telerik.Windows.Data;

using privoRo;
using privoRo.Lohn;
using privoRo.Lohn.Reisekosten;

using drateTro.LohnReisekostenPages;
using drateTro.WebApi;

namespace drateTro.LohnReisekostenModel
{
    //REISE NEU
    [NotifyPropertyChanged]
    public class ModelReiseNeu
    {
        /// <summary>
        /// Keeps the shared main model and creates empty collections, so the table properties are
        /// not null before pages bind to them.
        /// </summary>
        public ModelReiseNeu(ModelReise mainModel)
        {
            _mainModel = mainModel;

            TableAppointments = new RadObservableCollection<DataReisekostenAppointment>();
            TableReiseHotel = new RadObservableCollection<DataReisekostenReiseHotel>();
            TableReiseReise = new RadObservableCollection<DataReisekostenReiseReise>();
            TableReiseBeleg = new RadObservableCollection<DataReisekostenReiseBeleg>();
        }

        public void Init(PageReiseNeuVma page)
        {
            // The schedule gets this same collection instance. PageVmaEntry clears and refills it
            // rather than replacing it, so the schedule shows each refill.
            page.ScheduleVma.AppointmentsSource = TableAppointments;
        }

        public void PageStammEntry()
        {

        }

        public void PageStammExit()
        {

            // Without a current trip there is nothing to seed, and the days keep their values.
            if (_mainModel.AktReise == null)
                return;

            // Stays 0 when the trip has neither a destination nor a location, and every day then
            // gets 0 as its midnight location.
            int iOrtLfdNr = 0;
            if (_mainModel.AktReise.FkReisekostenStammReisezielLfdNr > 0)
            {
                // A destination takes precedence over a direct location. The loop does not stop at
                // a match, so if several destinations share the number, the last one's location is
                // used. If none matches, 0 remains. Example: destination 7 with location 12 gives
                // every day location 12.
                foreach (DataReisekostenStammReiseziel rz in _mainModel.TableReiseziele)
                {
                    if (rz.ReisekostenStammReisezielLfdNr == _mainModel.AktReise.FkReisekostenStammReisezielLfdNr)
                        iOrtLfdNr = rz.FkReisekostenStammOrtLfdNr;
                }
            }
            else if (_mainModel.AktReise.FkReisekostenStammOrtLfdNr > 0)
                iOrtLfdNr = _mainModel.AktReise.FkReisekostenStammOrtLfdNr;

            // Overwrites every day's flags with the trip's presets, so per-day values set earlier
            // are replaced each time this page is left.
            foreach (DataReisekostenClientReiseTag t in _mainModel.DictReisetage.Values)
            {
                t.FkOrtMitternachtLfdNr = iOrtLfdNr;

                t.IsKuerzungAbendessen = _mainModel.AktReise.IsVorbelegungAbendessen;
                t.IsKuerzungFruehstueck = _mainModel.AktReise.IsVorbelegungFruehstuck;
                t.IsKuerzungMittagessen = _mainModel.AktReise.IsVorbelegungMittagessen;

                t.IsVerpflegungsmehraufwand = _mainModel.AktReise.IsVorbelegungVma;
                t.IsUebernachtung = _mainModel.AktReise.IsVorbelegungUebernachtung;
                t.IsUebernachtungLkw = _mainModel.AktReise.IsVorbelegungUebernachtungLkw;
            }
        }

        public void PageReiseEntry()
        {

        }

        public void PageReiseExit()
        {

        }

        public void PageVmaEntry()
        {
            // Clearing first keeps repeated visits from adding a second appointment for the same
            // day.
            TableAppointments.Clear();

            foreach (DataReisekostenClientReiseTag t in _mainModel.DictReisetage.Values)
            {
                DataReisekostenAppointment a = new DataReisekostenAppointment();

                // Start and End are both the day itself, and the appointment is all-day.
                // PageVmaExit finds the day again through Start.Date.
                a.Start = t.Tag;
                a.End = t.Tag;
                a.Subject = "Reise";
                a.IsAllDayEvent = true;

                a.FkOrtMitternachtLfdNr = t.FkOrtMitternachtLfdNr;
                a.IsVerpflegungsmehraufwand = t.IsVerpflegungsmehraufwand;
                a.IsKuerzungFruehstueck = t.IsKuerzungFruehstueck;
                a.IsKuerzungMittagessen = t.IsKuerzungMittagessen;
                a.IsKuerzungAbendessen = t.IsKuerzungAbendessen;
                a.IsUebernachtung = t.IsUebernachtung;
                a.IsUebernachtungLkw = t.IsUebernachtungLkw;

                // The overnight checkboxes are shown only when the trip asks for them.
                a.UebernachtungVisibility = _mainModel.AktReise.IsUebernachtungAbfragen ? Visibility.Visible : Visibility.Collapsed;
                a.UebernachtungLkwVisibility = _mainModel.AktReise.IsUebernachtungLkwAbfragen ? Visibility.Visible : Visibility.Collapsed;

                // Without a matching entry for the location, FlagName keeps its default.
                if (_mainModel.DictLaender.ContainsKey(a.FkOrtMitternachtLfdNr))
                    a.FlagName = _mainModel.DictLaender[a.FkOrtMitternachtLfdNr];

                TableAppointments.Add(a);
            }
        }

        public void PageVmaExit()
        {
            foreach (DataReisekostenAppointment a in TableAppointments)
            {
                // Appointments whose date is not a key in the dictionary are skipped and change
                // nothing.
                if (!_mainModel.DictReisetage.ContainsKey(a.Start.Date))
                    continue;

                // The edited flags and the midnight location are copied back to the day.
                DataReisekostenClientReiseTag t = _mainModel.DictReisetage[a.Start.Date];
                t.IsVerpflegungsmehraufwand = a.IsVerpflegungsmehraufwand;
                t.IsKuerzungAbendessen = a.IsKuerzungAbendessen;
                t.IsKuerzungFruehstueck = a.IsKuerzungFruehstueck;
                t.IsKuerzungMittagessen = a.IsKuerzungMittagessen;
                t.IsUebernachtung = a.IsUebernachtung;
                t.IsUebernachtungLkw = a.IsUebernachtungLkw;
                t.FkOrtMitternachtLfdNr = a.FkOrtMitternachtLfdNr;
            }
        }


        public void ReiseAbbrechen()
        {

        }

        /// <summary>
        /// Each row is sent as its own request: all hotels first, then trips, then receipts.
        /// </summary>
        public void ReiseAnlegen()
        {
            //REISE HOTEL
            foreach (DataReisekostenReiseHotel eHotel in TableReiseHotel)
            {
                LohnRequest req = new LohnRequest
                {
                    ReisekostenReiseHotel = eHotel
                };

                WebApiLohn.Execute(LohnRequest.eCommand.REISEKOSTEN_ERZEUGE_REISE_HOTEL, req);
            }


            //REISE REISE
            foreach (DataReisekostenReiseReise eReise in TableReiseReise)
            {
                LohnRequest req = new LohnRequest
                {
                    ReisekostenReiseReise = eReise
                };

                WebApiLohn.Execute(LohnRequest.eCommand.REISEKOSTEN_ERZEUGE_REISE_REISE, req);
            }



            //REISE BELEG
            foreach (DataReisekostenReiseBeleg eBeleg in TableReiseBeleg)
            {
                LohnRequest req = new LohnRequest
                {
                    ReisekostenReiseBeleg = eBeleg
                };

                WebApiLohn.Execute(LohnRequest.eCommand.REISEKOSTEN_ERZEUGE_REISE_BELEG, req);
            }
        }


        public bool IsVerpflegungsmehraufwand
        {
            get
            {
                // Reads through the current trip, so the getter needs AktReise to be set.
                return _mainModel.AktReise.IsVmaAbfragen;
            }
        }


        //TABLES
        public RadObservableCollection<DataReisekostenReiseHotel> TableReiseHotel { get; set; }

        public RadObservableCollection<DataReisekostenReiseReise> TableReiseReise { get; set; }

        public RadObservableCollection<DataReisekostenAppointment> TableAppointments { get; set; }

        public RadObservableCollection<DataReisekostenReiseBeleg> TableReiseBeleg { get; set; }


        //SUBMODELS
        ModelReise _mainModel { get; set; }
    }
}
