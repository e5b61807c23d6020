/*
 * Records a re-entry for a former employee of the current client taken from the session. On load
 * it fills a grid with the employees the server lists for re-entry; the user then picks one and an
 * entry date, and Speichern sends the choice. The save button and a row activation both run
 * Speichern and close only when it reports success, so a failed save leaves the dialog open for
 * another try.
 */
namespace drateTro.LohnMonatserfassungMobilePages
{
	using drateTro.GlobalPages;
	using drateTro.Session;
    using drateTro.TelerikExtensions;
	using drateTro.WebApi;
	using privoRo.Global;
	using privoRo.Lohn;
	using privoRo.Session;
	using System;
	using System.Collections.Generic;
	using System.Windows.Interop;
	using Telerik.Windows.Data;
	using System.Windows;
	using System.Windows.Controls;
	using Telerik.Windows.Controls;
	using Telerik.Windows.Controls.GridView;
	using Telerik.Windows.Controls.Diagrams;
	using Telerik.Documents.Common.Model;
	using drateTro.Global;

	/// <summary>
	/// Interaction logic for DlgLohnMitarbeiterStammdatenMobileWiedereintritt.xaml
	/// </summary>
	public partial class DlgLohnMitarbeiterStammdatenMobileWiedereintritt : MyRadWindowBase
	{
        #region variables
        /// <summary>
        /// Stays false until Speichern gets a KeinFehler result. A later failed attempt sets it
        /// back to false, because every call overwrites it.
        /// </summary>
        public bool IsSpeichern;

        private DataLohnMitarbeiterliste _auswahl;
        private DateTime _eintrittsdatum;
        private RadObservableCollection<DataLohnMitarbeiterliste> _tableMitarbeiter;
        #endregion variables

        #region Constructor
        /// <summary>
        /// Caller reads IsSpeichern after closing; it is set true after a save request that the
        /// server reports without error, whether triggered by button or double-click.
        /// </summary>
        public DlgLohnMitarbeiterStammdatenMobileWiedereintritt()
		{
			InitializeComponent();
            IsSpeichern = false;
            this.Auswahl = null;
            this.TableMitarbeiter = new RadObservableCollection<DataLohnMitarbeiterliste>();
			DataContext = this;
			GridAuswahl.ItemsSource = this.TableMitarbeiter;
            // The default entry date is derived from today's date, without time of day, through
            // BeginOfMonth.
            this.Eintrittsdatum = System.DateTime.Now.Date.BeginOfMonth();
            // Saving stays disabled until a grid row is selected.
            BtnSpeichern.IsEnabled = false;

            GridAuswahl.RowActivated += GridAuswahl_RowActivated;
            this.Loaded += DlgLohnMitarbeiterStammdatenWiedereintritt_Loaded;
        }
        #endregion Constructor

        #region Event Routines
        private void GridAuswahl_RowActivated(object sender, RowEventArgs e)
        {
            // Activation takes the activated row itself as Auswahl, whatever the current selection
            // is, and saves at once.
            var tmpData = (e.Row as RadRowItem)?.Item as DataLohnMitarbeiterliste;
            if (tmpData == null) return;
            this.Auswahl = tmpData;
            Speichern();
            if (!this.IsSpeichern) return;
            this.Close();
        }

        private void DlgLohnMitarbeiterStammdatenWiedereintritt_Loaded(object sender, RoutedEventArgs e)
        {
            LohnRequest request = new LohnRequest();
            // The list is requested for the session's client. No row is preselected, so the save
            // button stays disabled after loading.
            request.MandantLfdNr = drateTro.Session.MySession.AktMandant.MandantLfdNr;
            LohnResult result = drateTro.WebApi.WebApiLohn.Execute<LohnResult>(LohnRequestXamarin.eCommand.MonatsdatenSelectMitarbeiterstammdatenMobileWiedereintritt, request);
            if (result?.LohnMitarbeiterliste != null)
			{
				this.TableMitarbeiter.AddRange(result.LohnMitarbeiterliste);
			}
		}

		private void GridAuswahl_SelectionChanged(object sender, SelectionChangeEventArgs e)
        {
            // Resetting first means that clearing the selection disables saving and empties
            // Auswahl. Each added item then sets both again, and the last one wins.
            BtnSpeichern.IsEnabled = false;
			this.Auswahl = null;
			foreach (var item in e.AddedItems)
            {
                BtnSpeichern.IsEnabled = true;
                this.Auswahl = item as DataLohnMitarbeiterliste;
            }
        }

        private void OnAbbrechenClick(object sender, RoutedEventArgs e)
        {
            this.Close();
        }

        private void OnSpeichernClick(object sender, RoutedEventArgs e)
        {
            Speichern();
			if (!this.IsSpeichern) return;
            this.Close();
        }

        /// <summary>
        /// Without a selection both the employee key and number are sent as 0. IsSpeichern is set
        /// true only when the server reports no error.
        /// </summary>
        private void Speichern()
        {
            DataLohnMandantMitarbeiterDatevStamm mitarbeiterDatev = new DataLohnMandantMitarbeiterDatevStamm();
			mitarbeiterDatev.Eintritt = this.Eintrittsdatum;
            // The employee key and number come from the chosen list entry; the entry date is the
            // one edited in the window.
            mitarbeiterDatev.FkInternetMandantMitarbeiterLfdNr = this.Auswahl == null ? 0 : this.Auswahl.InternetMandantLohnMitarbeiterLfdNr;
			mitarbeiterDatev.Mitarbeiternummer = this.Auswahl == null ? 0 : this.Auswahl.Mitarbeiternummer;
			LohnRequest request = new LohnRequest();
            request.MandantLfdNr = drateTro.Session.MySession.AktMandant.MandantLfdNr;
            request.MandantMitarbeiterStammDatev = mitarbeiterDatev;
            LohnResult result = WebApiLohn.Execute<LohnResult>(LohnRequestXamarin.eCommand.MonatsdatenUpdateMitarbeiterstammdatenMobileWiedereintritt, request);
            // Any Fehlermeldung other than KeinFehler leaves the window open without showing a
            // message.
            this.IsSpeichern = result.Fehlermeldung == LohnResultXamarin.eFehlermeldung.KeinFehler;
        }
        #endregion Event Routines

        #region properties
        /// <summary>
        /// Employee to re-enter. It is set by grid selection or row activation and read by
        /// Speichern.
        /// </summary>
        public DataLohnMitarbeiterliste Auswahl
        {
            get => this._auswahl;
            set => this.SetProperty(ref this._auswahl, value);
        }
        public DateTime Eintrittsdatum
        {
            get => this._eintrittsdatum;
            set => this.SetProperty(ref this._eintrittsdatum, value);
        }
        public RadObservableCollection<DataLohnMitarbeiterliste> TableMitarbeiter
        {
            get => this._tableMitarbeiter;
            set => this.SetProperty(ref this._tableMitarbeiter, value);
        }

        #endregion properties
    }
}
