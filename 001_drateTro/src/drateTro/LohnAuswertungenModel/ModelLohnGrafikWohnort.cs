/*
 * Builds a map of where active employees live, with one pin for each employee whose coordinates
 * are set, limited to one department or employee group when a grouping is chosen. BeginRefresh
 * loads the client data through the web API and collects the sorted distinct group names into
 * _tableFilter. EndRefresh copies those names into the bindable TableFilter, enables and
 * preselects CbFilter, and then calls RefreshFilter. RefreshFilter rebuilds the pins on
 * MyInformationLayer and zooms MyMap to fit them. Both refresh steps do nothing unless
 * BackgroundAction is RefreshAuswertungen. The constructor never sets CbFilter, MyMap or
 * MyInformationLayer, so they must be assigned before EndRefresh or RefreshFilter runs.
 */
using System.Collections.Generic;
using System.Drawing.Design;
using System.Windows.Controls;
using System.Windows.Media.Imaging;
using drateTro.Global;
using drateTro.GlobalPages;
using privoRo.Global;
using Telerik.Windows.Controls;
using Telerik.Windows.Controls.Map;
using Telerik.Windows.Data;
using Color = System.Windows.Media.Color;
using System.Linq;
using privoRo.Lohn;
using drateTro.WebApi;
using System;

namespace drateTro.LohnAuswertungenModel
{
    public class ModelLohnGrafikWohnort : BindableBase, IMyLohnAuswertungenModel
    {
        //Backup des letzten Refresh
        private readonly List<string> _tableFilter;
        
        private MyLohnAuswertungenPage.eAction _backgroundAction;
        private RadObservableCollection<string> _tableFilter1;
        private RadComboBox _cbFilter;
        private DataLohnAuswertungEinstellungen _aktEinstellungen;
        private DataLohnLuGMandant _lohnLuGMandant;
        private RadMap _myMap;
        private InformationLayer _myInformationLayer;

        /// <summary>
        /// Starts with empty settings, client data and filter lists, so these properties are not
        /// null before the first refresh.
        /// </summary>
        public ModelLohnGrafikWohnort()
        {
            AktEinstellungen = new DataLohnAuswertungEinstellungen();
            LohnLuGMandant = new DataLohnLuGMandant();
            TableFilter = new RadObservableCollection<string>();
            _tableFilter = new List<string>();
        }

        public void BeginRefresh()
        {  
            // Only a refresh of the evaluations reloads data; any other background action leaves
            // the model as it is.
            if(BackgroundAction != MyLohnAuswertungenPage.eAction.RefreshAuswertungen)
            {
                return;
            }

            // Clearing first stops names from an earlier refresh piling up, and leaves the list
            // empty if the request below fails.
            _tableFilter.Clear();
            List<string> names = new List<string>();

            LohnRequest Request = new LohnRequest();
            // The server picks the evaluation through the primary key of the current settings.
            Request.LohnAuswertungEinstellungenLfdNr = AktEinstellungen.PrimaryKey;

            LohnResult Result = WebApiLohn.Execute(LohnRequestXamarin.eCommand.SelectAllMitarbeiterAlterBetriebszugehoerigkeit, Request);
            // On a failed call LohnLuGMandant keeps the data of the previous refresh.
            if (Result == null || Result.LohnMandant == null)
            {
                return;
            }

            //Mandantendaten kopieren
            LohnLuGMandant.CopyFrom(Result.LohnMandant);

            // Without map settings no filter names are collected, and EndRefresh then returns
            // before drawing.
            if (AktEinstellungen.GrafikWohnort != null)
            {
                // Namen ermitteln für Filter
                foreach (var temp in LohnLuGMandant.Mitarbeiter.Values)
                {
                    // DateTime.MinValue marks an employee without an exit date. An exit date in
                    // the past skips the employee, while one later than now keeps them, so only
                    // current staff appear.
                    if ((temp.Austritt != DateTime.MinValue) && (temp.Austritt < DateTime.Now))
                    {
                        continue;
                    }

                    // With no grouping, or with any grouping other than the two below, no names
                    // are added and the filter stays empty.
                    switch (AktEinstellungen.Gruppierung)
                    {
                        case DataLohnAuswertungEinstellungen.eGruppierung.Mitarbeitergruppen:
                        {
                            // The Contains check keeps each group name once, even though many
                            // employees share it.
                            if (names.Contains(temp.Mitarbeitergruppe) == false)
                            {
                                names.Add(temp.Mitarbeitergruppe);
                            }

                            break;
                        }

                        case DataLohnAuswertungEinstellungen.eGruppierung.Abteilungen:
                        {
                            if (names.Contains(temp.Abteilung) == false)
                            {
                                names.Add(temp.Abteilung);
                            }

                            break;
                        }
                    }
                }

                // Sorting uses the default string comparison, so the filter list appears in
                // alphabetical order.
                var sortedNames = from name in names
                    orderby name ascending
                    select name;

                _tableFilter.AddRange(sortedNames);
            }
        }

        public void EndRefresh()
        {
            if (BackgroundAction != MyLohnAuswertungenPage.eAction.RefreshAuswertungen)
            {
                return;
            }

            // Cleared even when the map settings are missing; in that case RefreshFilter is not
            // called and the pins already on the map stay.
            TableFilter.Clear();
            if(AktEinstellungen.GrafikWohnort == null)
            {
                return;
            }

            TableFilter.AddRange(_tableFilter);

            // The filter combo box only makes sense when employees are grouped by department or
            // employee group.
            CbFilter.IsEnabled = AktEinstellungen.Gruppierung != DataLohnAuswertungEinstellungen.eGruppierung.Keine;
            if (TableFilter.Count > 0 && AktEinstellungen.Gruppierung != DataLohnAuswertungEinstellungen.eGruppierung.Keine)
            {
                // Selects the first, alphabetically smallest name so that a filter value is set
                // from the start.
                CbFilter.SelectedIndex = 0;
            }

            RefreshFilter();
        }

        public void RefreshFilter()
        {
            // Every call rebuilds the pins from scratch, so a changed filter never leaves old pins
            // behind.
            MyInformationLayer.Items.Clear();

            foreach (var temp in LohnLuGMandant.Mitarbeiter.Values)
            {
                if ((temp.Austritt != DateTime.MinValue) && (temp.Austritt < DateTime.Now))
                {
                    continue;
                }

                // FilterWert is read only when this grouping is active, because of the
                // short-circuit &&. Employees of other departments are skipped.
                if (AktEinstellungen.Gruppierung == DataLohnAuswertungEinstellungen.eGruppierung.Abteilungen &&
                    temp.Abteilung != AktEinstellungen.GrafikWohnort.FilterWert)
                {
                    continue;
                }

                if (AktEinstellungen.Gruppierung == DataLohnAuswertungEinstellungen.eGruppierung.Mitarbeitergruppen &&
                    temp.Mitarbeitergruppe != AktEinstellungen.GrafikWohnort.FilterWert)
                {
                    continue;
                }

                // Koords gültig
                if (Math.Abs(temp.GeocodeLatitude) < 0.001M || Math.Abs(temp.GeocodeLongitude) < 0.001M)
                {
                    // A coordinate within 0.001 of zero counts as not geocoded. For example,
                    // latitude 48.1 with longitude 0.0004 gets no pin.
                    continue;
                }

                // Hinzufügen
                Uri myUri = new Uri(@"pack://application:,,,/Images16/pin2_red16.png", UriKind.Absolute);

                // A new bitmap is built from the same packed resource for every pin. The Kurzname
                // tooltip identifies the employee on hover.
                BitmapImage mySource = new BitmapImage();
                mySource.BeginInit();
                mySource.UriSource = myUri;
                mySource.EndInit();

                Image myImage = new Image();
                myImage.Source = mySource;
                myImage.SnapsToDevicePixels = true;
                myImage.ToolTip = temp.Kurzname;

                // The point 5% from the left and 95% from the top of the image is placed on the
                // location, which is where the tip of the pin icon sits.
                HotSpot myHotSpot = new HotSpot();
                myHotSpot.XUnits = HotSpotUnit.Fraction;
                myHotSpot.X = 0.05;
                myHotSpot.YUnits = HotSpotUnit.Fraction;
                myHotSpot.Y = 0.95;

                // The geocodes are decimals, while the map Location needs doubles.
                MapLayer.SetLocation(myImage, 
                    new Telerik.Windows.Controls.Map.Location((double) temp.GeocodeLatitude, (double) temp.GeocodeLongitude));
                MapLayer.SetHotSpot(myImage, myHotSpot);

                MyInformationLayer.Items.Add(myImage);
            }
           
            // Computes the rectangle that encloses all pins just added.
            LocationRect myRectangle = MyInformationLayer.GetBestView(MyInformationLayer.Items.Cast<object>());

            // The rectangle is tied to MyMap before its Center and ZoomLevel are read and applied
            // to the map.
            myRectangle.MapControl = MyMap;
            MyMap.Center = myRectangle.Center;
            MyMap.ZoomLevel = myRectangle.ZoomLevel;
        }

        /// <summary>
        /// SetProperty raises the change notification for bindings each time a property is
        /// replaced.
        /// </summary>
        public MyLohnAuswertungenPage.eAction BackgroundAction
        {
            get => _backgroundAction;
            set => SetProperty(ref _backgroundAction, value);
        }

        public RadObservableCollection<string> TableFilter
        {
            get => _tableFilter1;
            set => SetProperty(ref _tableFilter1, value);
        }

        public RadComboBox CbFilter
        {
            get => _cbFilter;
            set => SetProperty(ref _cbFilter, value);
        }

        public DataLohnAuswertungEinstellungen AktEinstellungen
        {
            get => _aktEinstellungen;
            set => SetProperty(ref _aktEinstellungen, value);
        }

        public DataLohnLuGMandant LohnLuGMandant
        {
            get => _lohnLuGMandant;
            set => SetProperty(ref _lohnLuGMandant, value);
        }

        public RadMap MyMap
        {
            get => _myMap;
            set => SetProperty(ref _myMap, value);
        }

        public InformationLayer MyInformationLayer
        {
            get => _myInformationLayer;
            set => SetProperty(ref _myInformationLayer, value);
        }
    }
}
