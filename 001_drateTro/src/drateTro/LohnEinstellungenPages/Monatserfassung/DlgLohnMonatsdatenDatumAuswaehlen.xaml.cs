/*
 * Lets the user pick a single date through Datum, with the window itself as the DataContext, and
 * reports confirm or cancel through DialogResult. The caller passes a start date and reads
 * DialogResult after the window closes. When DialogResult is true, the caller takes the edited
 * Datum.
 */
#nullable disable

using System;
using System.Windows;
using Telerik.Windows.Controls;

namespace drateTro.LohnEinstellungenPages.Monatserfassung
{
    // --------------------------------------------------------------------------------------------------
    public partial class DlgLohnMonatsdatenDatumAuswaehlen : GlobalPages.MyRadWindowBase
    {
        #region --------------- private Properties ---------------
        #endregion
        #region --------------- public Properties ----------------

        private DateTime _datum;
		public DateTime Datum
		{
			get { return _datum; }
			set { SetProperty(ref _datum, value); }
		}

		#endregion

		#region --------------- Konstruktoren ---------------------

		// --------------------------------------------------------------------------------------------------
		public DlgLohnMonatsdatenDatumAuswaehlen(DateTime param)
        {
			InitializeComponent();
			this.Owner = Application.Current.MainWindow;
			this.DataContext = this;

			// DateTime.MinValue counts as no date. Passing it, for example as default(DateTime),
			// starts the dialog at the current date and time.
			if (param == DateTime.MinValue)
                this.Datum = DateTime.Now;
            else
                this.Datum = param;
		}

		#endregion
		#region --------------- Events ---------------------

		// --------------------------------------------------------------------------------------------------
		private void OnAbbrechenClick(object sender, RoutedEventArgs e)
        {
			// false tells the caller to ignore Datum.
			this.DialogResult = false;
			this.Close();
		}

		// --------------------------------------------------------------------------------------------------
		private void OnSpeichernClick(object sender, RoutedEventArgs e)
        {
			// true tells the caller that Datum holds the confirmed date.
			this.DialogResult = true;
			this.Close();
		}

		#endregion
	}
}
