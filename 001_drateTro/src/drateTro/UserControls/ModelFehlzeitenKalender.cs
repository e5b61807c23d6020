/*
 * Holds day entries, day rows, and the rows for the currently chosen dates. InitTage refills the
 * first two collections from a DataFehlzeitenKalenderMitarbeiterMobile. FilterByDate rebuilds the
 * third from the rows, so InitTage must run first for filtering to find anything. The collections
 * are created on first access and then only cleared and refilled, never replaced, so bindings to
 * them keep working.
 */
using System;
using System.Collections.ObjectModel;
using System.Linq;
using privoRo.Global;
using privoRo.Lohn.Fehlzeiten;
using Telerik.Windows.Controls;

namespace drateTro.UserControls
{
    public class ModelFehlzeitenKalender : BindableBase
    {
        private DateTime _lastSelectedDisplayMonth;
        private ObservableCollection<DataFehlzeitenKalenderMitarbeiterMobile.DataFehlzeitenTagZeile> _filteredEventsCollection;

        public void InitTage(DataFehlzeitenKalenderMitarbeiterMobile fehlzeiten)
        {
            // Clears and refills in place. The day entries are the Value of each FehlzeitenTag
            // item, in its enumeration order.
            TageCollection.Clear();
            foreach (var tag in fehlzeiten.FehlzeitenTag.Select(a => a.Value)) TageCollection.Add(tag);
            FehlzeitenTagZeileCollection.Clear();
            foreach (var zeile in fehlzeiten.FehlzeitenTagZeile) FehlzeitenTagZeileCollection.Add(zeile);
        }

        public void FilterByDate(System.Collections.Generic.IList<DateTime> dates)
        {
            FilteredEventsCollection.Clear();
            foreach (var date in dates)
            {
                // Uses full DateTime equality, including the time. A chosen date of midnight on a
                // day does not match a row dated 08:00 that day. A date listed twice adds its rows
                // twice, and an empty list leaves the collection empty.
                foreach (var listWhere in FehlzeitenTagZeileCollection.Where(e => e.Datum == date))
                {
                    FilteredEventsCollection.Add(listWhere);
                }
            }
        }

        public DateTime LastSelectedDisplayMonth
        {
            get => _lastSelectedDisplayMonth;
            set => SetProperty(ref _lastSelectedDisplayMonth, value);
        }

        private ObservableCollection<DataFehlzeitenKalenderMitarbeiterMobile.DataFehlzeitenTag> _tageCollection;

        public ObservableCollection<DataFehlzeitenKalenderMitarbeiterMobile.DataFehlzeitenTag> TageCollection =>
            _tageCollection ??
            (_tageCollection = new ObservableCollection<DataFehlzeitenKalenderMitarbeiterMobile.DataFehlzeitenTag>());


        private ObservableCollection<DataFehlzeitenKalenderMitarbeiterMobile.DataFehlzeitenTagZeile>
            _fehlzeitenTagZeileCollection;

        public ObservableCollection<DataFehlzeitenKalenderMitarbeiterMobile.DataFehlzeitenTagZeile>
            FehlzeitenTagZeileCollection => _fehlzeitenTagZeileCollection ??
                                            (_fehlzeitenTagZeileCollection =
                                                new ObservableCollection<DataFehlzeitenKalenderMitarbeiterMobile.
                                                    DataFehlzeitenTagZeile>());

        public ObservableCollection<DataFehlzeitenKalenderMitarbeiterMobile.DataFehlzeitenTagZeile>
            FilteredEventsCollection => _filteredEventsCollection ??
                                        (_filteredEventsCollection =
                                            new ObservableCollection<DataFehlzeitenKalenderMitarbeiterMobile.
                                                DataFehlzeitenTagZeile>());

        public BridalorFehlzeitenKalender ParentPage { get; set; }
        public bool DisableOnSelectionChangedEvent { get; set; }
    }
}
