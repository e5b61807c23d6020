/*
 * A dialog for choosing employee filter rows and a month range, then running one DMS request for
 * those employees on a background worker. The rows from the model's filter table start in the
 * unselected list, and the two selection handlers move rows between the unselected and selected
 * lists. The lock button is enabled only while the selected list has rows. Clicking it shows the
 * busy indicator and starts the worker, which builds and executes the request. Its completion
 * handler then runs on the UI thread: it hides the indicator, sets IsSperren, closes the window
 * and shows an alert.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Markup;
using Telerik.Windows.Controls;
using Telerik.Windows.Data;
using privoRo.Extras;
using privoRo.Global;
using drateTro.GlobalPages;
using drateTro.Session;
using drateTro.TelerikExtensions;
using System.Linq;
using System.ComponentModel;
using privoRo.Lohn;
using privoRo.Dms;
using drateTro.WebApi;
using drateTro.LohnDmsModel;

namespace drateTro.LohnDmsPages
{
    public partial class DlgLohnDmsLohnarchivDokumenteFreigabeZuruecksetzen : MyRadWindowBase, IComponentConnector
    {
        /// <summary>
        /// Created and wired once in the constructor, then reused by every lock click.
        /// </summary>
        readonly BackgroundWorker _worker2;

        /// <summary>
        /// Stays false when the dialog is closed through cancel, and becomes true only in the
        /// completion handler, so a caller can read it after the window closes.
        /// </summary>
        bool _isSperren;

        /// <summary>
        /// Both dates are sent as PeriodeVon and PeriodeBis, and both start at the first day of the
        /// current month, so the default range is a single month.
        /// </summary>
        DateTime _datumVon;
        DateTime _datumBis;

        /// <summary>
        /// Together these lists hold the model's filter rows, and the selection handlers move each
        /// row out of one list and into the other.
        /// </summary>
        RadObservableCollection<DataLohnMitarbeiterFilterZeile> _tableFilterSelected;
        RadObservableCollection<DataLohnMitarbeiterFilterZeile> _tableFilterUnselected;

        public DlgLohnDmsLohnarchivDokumenteFreigabeZuruecksetzen(ModelLohnDmsLohnarchivMain model)
        {
            InitializeComponent();
            DataContext = this;

            DateVon.Culture = Global.MyGlobal.CloneCultureInfo;
            // The pattern "MMMM yyyy" makes the picker show the full month name and a four-digit
            // year instead of a day-level date.
            DateVon.Culture.DateTimeFormat.ShortDatePattern = "MMMM yyyy";
            DateVon.Culture = DateVon.Culture;

            DateBis.Culture = Global.MyGlobal.CloneCultureInfo;
            DateBis.Culture.DateTimeFormat.ShortDatePattern = "MMMM yyyy";
            // DateBis is given DateVon's culture object, so both pickers use the same month-year
            // pattern.
            DateBis.Culture = DateVon.Culture;

            DatumVon = DateTime.Now.BeginOfMonth();
            DatumBis = DateTime.Now.BeginOfMonth();

            TableFilterSelected = new RadObservableCollection<DataLohnMitarbeiterFilterZeile>();
            TableFilterUnselected = new RadObservableCollection<DataLohnMitarbeiterFilterZeile>();

            // Every row from the model starts out unselected.
            TableFilterUnselected.AddRange(model.TableFilter);

            GridSelected.ItemsSource = TableFilterSelected;
            GridUnselected.ItemsSource = TableFilterUnselected;

            IsSperren = false;
            // The button stays disabled until a row has been moved into the selected list.
            BtnSperren.IsEnabled = false;

            CanClose = false;

            _worker2 = new BackgroundWorker();
            _worker2.DoWork += new DoWorkEventHandler(_worker_DoWork);
            _worker2.RunWorkerCompleted += new RunWorkerCompletedEventHandler(_worker_RunWorkerCompleted);
        }

        /// <summary>
        /// Only rows of the filter row type are moved, and any other added item is skipped. The
        /// button state is worked out again after all the moves.
        /// </summary>
        void OnSelectZuordnung_Click(object sender, System.Windows.Controls.SelectionChangedEventArgs e)
        {
            foreach (var item in e.AddedItems)
            {
                if (item is DataLohnMitarbeiterFilterZeile zeile)
                {
                    TableFilterSelected.Add(zeile);
                    TableFilterUnselected.Remove(zeile);
                }
            }

            BtnSperren.IsEnabled = TableFilterSelected.Count > 0;
        }

        /// <summary>
        /// This reads AddedItems too, so a newly selected row in this handler's grid is moved back
        /// to the unselected list.
        /// </summary>
        void OnUnSelectZuordnung_Click(object sender, System.Windows.Controls.SelectionChangedEventArgs e)
        {
            foreach (var item in e.AddedItems)
            {
                if (item is DataLohnMitarbeiterFilterZeile zeile)
                {
                    TableFilterSelected.Remove(zeile);
                    TableFilterUnselected.Add(zeile);
                }
            }

            BtnSperren.IsEnabled = TableFilterSelected.Count > 0;
        }

        void OnAbbrechenClick(object sender, RoutedEventArgs e)
        {
            Close();
        }

        void OnSperrenClick(object sender, RoutedEventArgs e)
        {
            MyBusyIndicator.IsBusy = true;

            _worker2.RunWorkerAsync();
        }

        /// <summary>
        /// Runs on the worker thread. Employee numbers from all selected rows are merged and
        /// deduplicated. For example, rows holding [3,5] and [5,7] send [3,5,7]. The |= makes
        /// IsAlleMitarbeiter true if at least one row has ArtZuordnung Alle. The value returned by
        /// Execute is not used.
        /// </summary>
        void _worker_DoWork(object sender, DoWorkEventArgs e)
        {
            List<int> internetMandantMitarbeiterLfdNrList = new List<int>();
            bool isAlleMitarbeiter = false;
            foreach (var item in TableFilterSelected)
            {
                internetMandantMitarbeiterLfdNrList.AddRange(item.InternetMandantMitarbeiterLfdNr);
                isAlleMitarbeiter |= item.ArtZuordnung == DataLohnMitarbeiterFilterZeile.eArtZuordnung.Alle;
            }

            DmsRequest request = new DmsRequest();
            request.InternetMandantMitarbeiterLfdNr = internetMandantMitarbeiterLfdNrList.Distinct().ToList();
            request.PeriodeVon = DatumVon;
            request.PeriodeBis = DatumBis;
            request.IsAlleMitarbeiter = isAlleMitarbeiter;

            WebApiDms.Execute(DmsRequest.eCommand.LohnarchivDokumenteFuerMitarbeiterSperren, request);
        }

        void _worker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            // The UI work is sent through the Dispatcher. The window closes before the alert
            // appears.
            Dispatcher.BeginInvoke(new Action(() =>
            {
                MyBusyIndicator.IsBusy = false;
                IsSperren = true;
                Close();
                MyRadWindow.Alert("GlobalHeader-DokumenteWurdenGesperrt", false, null);
            }));
        }

        #region Properties..

        public bool IsSperren
        {
            get { return _isSperren; }
            set { SetProperty(ref _isSperren, value); }
        }

        public DateTime DatumVon
        {
            get { return _datumVon; }
            set { SetProperty(ref _datumVon, value); }
        }

        public DateTime DatumBis
        {
            get { return _datumBis; }
            set { SetProperty(ref _datumBis, value); }
        }

        public RadObservableCollection<DataLohnMitarbeiterFilterZeile> TableFilterSelected
        {
            get { return _tableFilterSelected; }
            set { SetProperty(ref _tableFilterSelected, value); }
        }

        public RadObservableCollection<DataLohnMitarbeiterFilterZeile> TableFilterUnselected
        {
            get { return _tableFilterUnselected; }
            set { SetProperty(ref _tableFilterUnselected, value); }
        }

        #endregion

    }
}
