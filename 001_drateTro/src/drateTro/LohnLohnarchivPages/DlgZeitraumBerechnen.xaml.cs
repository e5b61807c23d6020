/*
 * Asks for a from/to month range, and both dates start at the beginning of the current month.
 * Cancel sets both to DateTime.MinValue before closing, while Berechnen keeps the picked values.
 * No DialogResult is set, so callers tell the two cases apart by these values.
 */
using System;
using System.Windows;
using drateTro.Global;
using drateTro.GlobalPages;
using privoRo.Global;
using MyGlobal = drateTro.Global.MyGlobal;

namespace drateTro.LohnLohnarchivPages
{
    public partial class DlgZeitraumBerechnen : MyRadWindowBase
    {
        #region public properties

        public DateTime VonDatum { get; set; }
        public DateTime BisDatum { get; set; }

        #endregion

        #region public functions

        public DlgZeitraumBerechnen()
        {
            VonDatum = DateTime.Now.BeginOfMonth();
            BisDatum = VonDatum;

            InitializeComponent();
            DateVon.Culture = MyGlobal.CloneCultureInfo;
            // The month-and-year pattern makes each picker show a month rather than a day.
            DateVon.Culture.DateTimeFormat.ShortDatePattern = "MMMM yyyy";
            DateBis.Culture = MyGlobal.CloneCultureInfo;
            DateBis.Culture.DateTimeFormat.ShortDatePattern = "MMMM yyyy";

            Owner = Application.Current.MainWindow;

            this.DataContext = this;
        }

        #endregion

        #region private functions

        private void OnAbbrechenClick(object sender, RoutedEventArgs e)
        {
            VonDatum = DateTime.MinValue;
            BisDatum = DateTime.MinValue;
            Close();
        }

        private void OnBerechnenClick(object sender, RoutedEventArgs e)
        {
            Close();
        }

        #endregion
    }
}
