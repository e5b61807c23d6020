/*
 * Lets the user pick a monthly payroll period for the month shown in EdtPeriode, and create or
 * delete such periods through WebApiLohn calls. The period lookup, the create call and the delete
 * call each clear TableAbrechnungen, the grid's item source, and refill it with the list the
 * server returns. CheckButtons then recomputes which buttons are enabled from that list and from
 * the access rights loaded with the last period lookup. The caller reads Auswahl after Close: it
 * holds the chosen entry, or null after cancel.
 */
namespace drateTro.LohnMonatserfassungBetaPages
{
	using drateTro.Global;
	using drateTro.GlobalPages;
	using drateTro.TelerikExtensions;
	using drateTro.WebApi;
	using privoRo.Global;
	using MyGlobal = drateTro.Global.MyGlobal;
	using privoRo.Lohn;
	using System;
	using System.Windows;
	using System.Windows.Controls;
	using System.Windows.Interop;
	using Telerik.Windows.Controls;
	using Telerik.Windows.Controls.Diagrams;
	using Telerik.Windows.Controls.GridView;
	using Telerik.Windows.Data;


	/// <summary>
	/// Interaction logic for DlgLohnMonatsdatenVorerfassungMonatWechseln.xaml
	/// </summary>
	public partial class DlgLohnMonatsdatenVorerfassungMonatWechseln : MyRadWindowBase
	{
        #region variables

        /// <summary>
        /// Month currently chosen. On load it is set to the first day of the stichtag's month, and
        /// it is sent as DatumVon when a period is created.
        /// </summary>
        private DateTime _periode;
        private DateTime _stichtag;

        /// <summary>
        /// Access rights used by CheckButtons; they are initialised from each result of the period
        /// lookup in EdtPeriode_SelectionChanged.
        /// </summary>
        private MyZugriffsrechte _zugriffsrechte;
        #endregion variables

        #region Constructor
        public DlgLohnMonatsdatenVorerfassungMonatWechseln(DateTime stichtag)
		{
			InitializeComponent();
            EdtPeriode.Culture = MyGlobal.CloneCultureInfo;
            // The picker shows only month name and four-digit year instead of a full date.
            EdtPeriode.Culture.DateTimeFormat.ShortDatePattern = "MMMM yyyy";
            this._stichtag = stichtag;
            this._zugriffsrechte = new MyZugriffsrechte();

            // XAML bindings resolve against this window's own properties, such as Periode and
            // TableAbrechnungen.
            DataContext = this;
            this.Auswahl = null;
            this.TableAbrechnungen = new RadObservableCollection<DataLohnMonatsdatenVorerfassungMainShort>();
            GridAuswahl.ItemsSource = this.TableAbrechnungen;

            GridAuswahl.RowActivated += GridAuswahl_RowActivated;
            this.Loaded += DlgLohnMonatsdatenVorerfassungMonatWechseln_Loaded;
        }
        #endregion Constructor

        #region Event Routines
        private void DlgLohnMonatsdatenVorerfassungMonatWechseln_Loaded(object sender, RoutedEventArgs e)
        {
            // Moves the stichtag to the first of its month, so 17 March 2024 becomes 1 March 2024.
            this.Periode = new DateTime(this._stichtag.Year, this._stichtag.Month, 1).Date;
            CheckButtons();
        }
        
        /// <summary>
        /// Activating a row selects it and closes the dialog at once. Rows of type Wiedervorlage or
        /// Unbekannt are ignored here and leave the dialog open.
        /// </summary>
        private void GridAuswahl_RowActivated(object sender, RowEventArgs e)
        {
			var tmpData = (e.Row as RadRowItem)?.Item as DataLohnMonatsdatenVorerfassungMainShort;
			if (tmpData == null) return;
			if (tmpData.Abrechnungsart == MyGlobalEnums.eAbrechnungsart.Wiedervorlage || tmpData.Abrechnungsart == MyGlobalEnums.eAbrechnungsart.Unbekannt) return;
			this.Auswahl = tmpData;
            this.Close();
		}

		private void EdtPeriode_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // Each new period selection replaces the list. Dates equal to DateTime.MinValue are
            // skipped, so such a selection leaves the grid empty.
            this.TableAbrechnungen.Clear();
            foreach(DateTime tmpJahr in e.AddedItems)
            {
                if (tmpJahr == DateTime.MinValue) continue;
                LohnRequest request = new LohnRequest();
                request.DatumVon = tmpJahr;
				LohnResult result = WebApiLohn.Execute<LohnResult>(LohnRequestXamarin.eCommand.MonatsdatenLiesMonatszeitraeumeAuswahl, request);
				if (result?.LohnMonatsdatenVorerfassungMainShort != null)
				{
					this.TableAbrechnungen.AddRange(result.LohnMonatsdatenVorerfassungMainShort);
				}
                // Access rights are reinitialised from every lookup result, so with several added
                // dates the last one determines them.
                this._zugriffsrechte.Init(result);
			}
			CheckButtons();
            // Clears any earlier choice, so a row picked under the previous month is not handed
            // back to the caller.
            this.Auswahl = null;
        }

		private void GridAuswahl_SelectionChanged(object sender, SelectionChangeEventArgs e)
		{
			// Only added items are read; when several are added, the last one becomes Auswahl.
			foreach (var item in e.AddedItems)
			{
				this.Auswahl = item as DataLohnMonatsdatenVorerfassungMainShort;
				CheckButtons();
			}
		}

		private void OnAbbrechenClick(object sender, RoutedEventArgs e)
        {
            // Null tells the caller that nothing was chosen.
            this.Auswahl = null;
            this.Close();
        }

        private void OnAnlegenClick(object sender, RoutedEventArgs e)
        {
            // The server creates the period for the month in Periode and returns that month's
            // list, which replaces the grid content.
            this.TableAbrechnungen.Clear();
            LohnRequest request = new LohnRequest();
            request.DatumVon = this.Periode;
            LohnResult result = WebApiLohn.Execute<LohnResult>(LohnRequestXamarin.eCommand.MonatsdatenCreateZeitraum, request);
            if (result?.LohnMonatsdatenVorerfassungMainShort != null)
            {
				this.TableAbrechnungen.AddRange(result.LohnMonatsdatenVorerfassungMainShort);
			}
            CheckButtons();
        }

        private void OnLoeschenClick(object sender, RoutedEventArgs e)
        {
            DataLohnMonatsdatenVorerfassungMainShort selected = null;
			// Finds the deletable entry, one with neither a release date nor a finalization date,
			// where DateTime.MinValue means unset. If several qualify, the last one in the list is
			// taken.
			foreach(var data in this.TableAbrechnungen)
            {
                if (data.DatumFreigegeben != DateTime.MinValue) continue;
                if (data.DatumFestgeschrieben != DateTime.MinValue) continue;
                selected = data;
			}
			// If there is nothing to delete or the user declines the confirmation, only the button
			// states are refreshed.
			if (selected == null || !MyRadWindow.Confirm("GlobalHeader-AbrufLoeschen"))
			{
				CheckButtons();
				return;
			}
			// The grid and Auswahl are reset before the delete call. The list the server returns
			// then becomes the new grid content.
			this.TableAbrechnungen.Clear();
			this.Auswahl = null;
			LohnRequest request = new LohnRequest();
			request.LohnMonatsdatenVorerfassungMainLfdNr = selected.LohnMonatsdatenVorerfassungMainLfdNr;
			LohnResult result = WebApiLohn.Execute<LohnResult>(LohnRequestXamarin.eCommand.MonatsdatenLoescheZeitraum, request);
			if (result?.LohnMonatsdatenVorerfassungMainShort != null)
			{
				this.TableAbrechnungen.AddRange(result.LohnMonatsdatenVorerfassungMainShort);
			}
			CheckButtons();
		}

        private void OnAuswaehlenClick(object sender, RoutedEventArgs e)
        {
            // Auswahl keeps whatever the grid selection last set, so the caller receives that
            // entry.
            this.Close();
        }
        #endregion Event Routines

        #region Public routines
        public override void CheckButtons()
        {
            bool tmpAccessWechseln = this._zugriffsrechte.IsAccess("Lohn#Monatserfassung#Main#MenuVerwaltung#MonatWechseln");
            bool tmpAccessAnlegen = this._zugriffsrechte.IsAccess("Lohn#Monatserfassung#Main#MenuVerwaltung#MonatAnlegen");
            bool tmpAccessLoeschen = this._zugriffsrechte.IsAccess("Lohn#Monatserfassung#Main#MenuVerwaltung#MonatLoeschen");
            // Delete is possible for an empty list, or when any entry is neither released nor
            // finalized, or is a Wiedervorlage.
            bool tmpEnableLoeschen = this.TableAbrechnungen.Count == 0;
            bool tmpEnableAnlegen = true;
            foreach (var data in this.TableAbrechnungen)
            {
                if ((data.DatumFreigegeben == DateTime.MinValue && data.DatumFestgeschrieben == DateTime.MinValue) || data.Abrechnungsart == MyGlobalEnums.eAbrechnungsart.Wiedervorlage)
                {
                    tmpEnableLoeschen = true;
                }
            }
            // Create is disabled as soon as the month holds an entry of type Abruf1, Abruf2,
            // Abruf3, Abschlag, Nachberechnung1 or Nachberechnung2.
            foreach (var data in this.TableAbrechnungen)
            {
                if (data.Abrechnungsart == MyGlobalEnums.eAbrechnungsart.Abruf1)
                {
                    tmpEnableAnlegen = false;
                }
                if (data.Abrechnungsart == MyGlobalEnums.eAbrechnungsart.Abruf2)
                {
                    tmpEnableAnlegen = false;
                }
                if (data.Abrechnungsart == MyGlobalEnums.eAbrechnungsart.Abruf3)
                {
                    tmpEnableAnlegen = false;
                }
                if (data.Abrechnungsart == MyGlobalEnums.eAbrechnungsart.Abschlag)
                {
                    tmpEnableAnlegen = false;
                }
                if (data.Abrechnungsart == MyGlobalEnums.eAbrechnungsart.Nachberechnung1)
                {
                    tmpEnableAnlegen = false;
                }
                if (data.Abrechnungsart == MyGlobalEnums.eAbrechnungsart.Nachberechnung2)
                {
                    tmpEnableAnlegen = false;
                }
            }
            BtnAnlegen.IsEnabled = tmpEnableAnlegen && tmpAccessAnlegen;
            BtnLoeschen.IsEnabled = tmpEnableLoeschen && tmpAccessLoeschen;
            // Choosing needs a grid selection, the MonatWechseln right and an existing entry of
            // one of those types. For example, a month with only Wiedervorlage entries leaves
            // Create enabled and Choose disabled.
            BtnAuswaehlen.IsEnabled = GridAuswahl.SelectedItem != null && tmpAccessWechseln && !tmpEnableAnlegen;
        }
        #endregion Public routines

        #region properties
        public DateTime Periode
        {
            get => this._periode;
            set => this.SetProperty(ref this._periode, value);
        }
        public RadObservableCollection<DataLohnMonatsdatenVorerfassungMainShort> TableAbrechnungen { get; set; }
        /// <summary>
        /// Result for the caller. It is set by row activation or grid selection, and it is null
        /// after cancel or after a period change.
        /// </summary>
        public DataLohnMonatsdatenVorerfassungMainShort Auswahl { get; set; }

        #endregion properties
    }
}
