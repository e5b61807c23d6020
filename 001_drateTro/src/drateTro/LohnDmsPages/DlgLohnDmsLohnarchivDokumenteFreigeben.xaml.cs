/*
 * Lets the user pick employee filter rows and a month range, then asks the server to release
 * payroll archive documents for them. The constructor puts every model filter row in the
 * unselected grid. Selecting a row in either grid moves it to the other grid. The release button
 * is enabled only while at least one row is selected. Clicking it reads the checkbox and starts a
 * background worker, which builds and sends the request. The completion handler then closes the
 * window and leaves IsFreigeben true for the caller.
 */
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.ComponentModel;
using telerik = Telerik.Windows.Controls.Primitives;
using Telerik.Windows.Controls.GridView;
using Telerik.Windows.Data;
using drateTro.WebApi;
using drateTro.TelerikExtensions;
using drateTro.LohnDmsModel;
using privoRo.Lohn;
using drateTro.Global;
using privoRo.Dms;
using MyDateTimeExtensions = privoRo.Global.MyDateTimeExtensions;
using System.Windows.Threading;
using System;

namespace drateTro.LohnDmsPages
{
    /// <summary>
    /// Interaktionslogik für DlgLohnDmsLohnarchivDokumenteFreigeben.xaml
    /// </summary>
    public partial class DlgLohnDmsLohnarchivDokumenteFreigeben : drateTro.GlobalPages.MyRadWindowBase
    {
        #region -------------------------------- Member --------------------------------

        /// <summary>
        /// Created once in the constructor and reused; BackgroundWorker throws if RunWorkerAsync is
        /// called again while it is still running.
        /// </summary>
        private readonly BackgroundWorker _worker2 = null;

        /// <summary>
        /// Read from the checkbox on the UI thread before the worker starts, so DoWork uses this
        /// field instead of touching the control.
        /// </summary>
        private bool _isKeineBenachrichtigung = false;
        /// <summary>
        /// Becomes true only in the completion handler, so it stays false when the window is closed
        /// through cancel.
        /// </summary>
        private bool _isFreigeben = false; public bool IsFreigeben { get { return _isFreigeben; } set { SetProperty(ref _isFreigeben, value); } }

        /// <summary>
        /// Sent as PeriodeVon; the window is its own DataContext, so the date pickers can bind to
        /// these properties.
        /// </summary>
        private DateTime _datumVon = DateTime.MinValue;
        public DateTime DatumVon { get { return _datumVon; } set { SetProperty(ref _datumVon, value); } }
        private DateTime _datumBis = DateTime.MinValue;
        public DateTime DatumBis { get { return _datumBis; } set { SetProperty(ref _datumBis, value); } }


        /// <summary>
        /// The two collections hold the rows as the grids show them; each row sits in exactly one
        /// of them as long as it is only moved by the handlers below.
        /// </summary>
        private RadObservableCollection<DataLohnMitarbeiterFilterZeile> _tableFilterSelected = null;
        public RadObservableCollection<DataLohnMitarbeiterFilterZeile> TableFilterSelected { get { return _tableFilterSelected; } set { SetProperty(ref _tableFilterSelected, value); } }
        private RadObservableCollection<DataLohnMitarbeiterFilterZeile> _tableFilterUnselected = null; 
        public RadObservableCollection<DataLohnMitarbeiterFilterZeile> TableFilterUnselected { get { return _tableFilterUnselected; } set { SetProperty(ref _tableFilterUnselected, value); } }
        
        #endregion

        #region -------------------------------- Konstruktor --------------------------------

        public DlgLohnDmsLohnarchivDokumenteFreigeben(ModelLohnDmsLohnarchivMain model)
        {
            InitializeComponent();
            this.DataContext = this;            

            // Datum Max-Wert und Datum-Format auf Monat ändern
            DateVon.Culture = MyGlobal.CloneCultureInfo;
            // The month pattern is set on the culture object obtained from
            // MyGlobal.CloneCultureInfo and then assigned to Culture again, so the picker is given
            // the changed culture.
            DateVon.Culture.DateTimeFormat.ShortDatePattern = "MMMM yyyy";
            DateVon.Culture = DateVon.Culture;

            DateBis.Culture = MyGlobal.CloneCultureInfo;
            DateBis.Culture.DateTimeFormat.ShortDatePattern = "MMMM yyyy";
            // DateBis ends up with the same culture object as DateVon.
            DateBis.Culture = DateVon.Culture;
           
            // Defaultwerte setzen
            DatumVon = MyDateTimeExtensions.BeginOfMonth(DateTime.Now);
            // Both bounds start at the same value, so the default range is a single period.
            DatumBis = MyDateTimeExtensions.BeginOfMonth(DateTime.Now);

            TableFilterSelected = new RadObservableCollection<DataLohnMitarbeiterFilterZeile>();
            TableFilterUnselected = new RadObservableCollection<DataLohnMitarbeiterFilterZeile>();
            // Every filter row of the model starts out unselected.
            TableFilterUnselected.AddRange(model.TableFilter);

            // The grids are bound straight to the collections, so a row moved between them
            // vanishes from one grid and appears in the other.
            GridSelected.ItemsSource = TableFilterSelected;
            GridUnselected.ItemsSource = TableFilterUnselected;
            
            IsFreigeben = false;

            // Disabled until the first row is selected.
            BtnFreigeben.IsEnabled = false;

            this.CanClose = false;

            // Hintergrund-Prozesse definieren
            _isKeineBenachrichtigung = false;
            _worker2 = new BackgroundWorker();
            _worker2.DoWork += _worker_DoWork;
            _worker2.RunWorkerCompleted += _worker_RunWorkerCompleted;

        }
        #endregion

        #region ---------------------------- Click-Events ----------------------------
        /// <summary>
        /// Selecting rows in the unselected grid moves them into the selection. Because a moved row
        /// leaves this grid's source, it cannot be selected there twice. Example: two rows picked
        /// while one is already selected gives three selected rows and an enabled button.
        /// </summary>
        private void OnSelectZuordnung_Click(object sender, SelectionChangedEventArgs e)
        {
            foreach (DataLohnMitarbeiterFilterZeile itm in e.AddedItems)
            {
                if (itm != null)
                {
                    TableFilterSelected.Add(itm);
                    TableFilterUnselected.Remove(itm);
                }
            }

            BtnFreigeben.IsEnabled = TableFilterSelected.Count > 0;
        }

        /// <summary>
        /// Handles selection in the selected grid, so AddedItems are the rows just clicked there,
        /// and they are moved back.
        /// </summary>
        private void OnUnSelectZuordnung_Click(object sender, SelectionChangedEventArgs e)
        {
            foreach (DataLohnMitarbeiterFilterZeile itm in e.AddedItems)
            {
                if (itm != null)
                {
                    TableFilterSelected.Remove(itm);
                    TableFilterUnselected.Add(itm);
                }
            }

            // Moving the last selected row back brings the count to 0 and disables the button
            // again.
            BtnFreigeben.IsEnabled = TableFilterSelected.Count > 0; 
        }

        private void OnAbbrechenClick(object sender, RoutedEventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// The busy indicator is shown and the checkbox read before the worker starts, because
        /// DoWork does not run on the UI thread.
        /// </summary>
        private void OnFreigebenClick(object sender, RoutedEventArgs e)
        {
            MyBusyIndicator.IsBusy = true;

            _isKeineBenachrichtigung = CbKeineBenachrichtigung.IsChecked == true;
            _worker2.RunWorkerAsync();
        }
        #endregion

        #region ---------------------------- Hintergrund-Prozesse ----------------------------
        /// <summary>
        /// Runs on a worker thread. It collects the numbers from every selected row and sends them
        /// with the period and both flags in a single command.
        /// </summary>
        private void _worker_DoWork(object sender, DoWorkEventArgs e)
        {
            List<int> lfdnrListe = new List<int>();
            bool isAlleMitarbeiter = false;
            foreach (DataLohnMitarbeiterFilterZeile itm in TableFilterSelected)
            {
                lfdnrListe.AddRange(itm.InternetMandantMitarbeiterLfdNr);
                // With |= a single row of kind Alle sets the flag for the whole request, whatever
                // the order of the rows.
                isAlleMitarbeiter |= itm.ArtZuordnung == DataLohnMitarbeiterFilterZeile.eArtZuordnung.Alle;
            }

            // Befehl an Server senden
            DmsRequest request = new DmsRequest();
            // Rows may share numbers; for example, [3,5] and [5,7] are sent as [3,5,7].
            request.InternetMandantMitarbeiterLfdNr = lfdnrListe.Distinct().ToList();
            request.PeriodeVon = DatumVon;
            request.PeriodeBis = DatumBis;
            request.IsKeineBenachrichtigung = _isKeineBenachrichtigung;
            request.IsAlleMitarbeiter = isAlleMitarbeiter;
            WebApiDms.Execute(DmsRequest.eCommand.LohnarchivDokumenteFuerMitarbeiterFreigeben, request);

        }

        /// <summary>
        /// Marshals onto the dispatcher. IsFreigeben is set before Close so code reading it after
        /// the window closes sees true, and the alert follows the close.
        /// </summary>
        private void _worker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            Dispatcher.BeginInvoke(new Action(() =>
            {
                MyBusyIndicator.IsBusy = false;

                IsFreigeben = true;
                this.Close();

                MyRadWindow.Alert("GlobalHeader-DokumenteWurdenFreigegeben");
            }));
        }

        #endregion
    }
}
