/*
 * Lets the user pick an employee from a list the web API returns and records a re-entry for that
 * employee with the chosen entry date. On Loaded, the dialog queries the API with the current
 * client number and the period number from the main model, then fills TableMitarbeiter, which is
 * the grid's ItemsSource. Selecting a row sets Auswahl and enables the save button. Activating a
 * row or clicking save sends the update request, sets IsSpeichern and closes the window. After a
 * cancel, IsSpeichern stays false.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using Telerik.Windows.Controls;
using Telerik.Windows.Data;
using Telerik.Windows.Controls.GridView;

using privoRo.Lohn;
using drateTro.GlobalPages;
using privoRo.Global;
using drateTro.WebApi;
using drateTro.Global;
using drateTro.Session;

using drateTro.LohnModel;

namespace drateTro.LohnPages
{
	/// <summary>
	/// Interaction logic for DlgLohnMitarbeiterStammdatenWiedereintritt.xaml
	/// </summary>
	public partial class DlgLohnMitarbeiterStammdatenWiedereintritt : MyRadWindowBase
	{
		#region members
		/// <summary>
		/// Becomes true only after Speichern has run, from either the save button or row
		/// activation.
		/// </summary>
		public bool IsSpeichern = false;

		/// <summary>
		/// Its AktZeitraum supplies the period number that scopes both the list query and the
		/// update request.
		/// </summary>
		private readonly ModelLohnMonatsdatenVorerfassungMain _modelMain;
		#endregion

		#region properties

		private DataLohnMitarbeiterliste _auswahl;
		public DataLohnMitarbeiterliste Auswahl { get { return _auswahl; } set { SetProperty(ref _auswahl, value); } }

		private DateTime _eintrittsdatum;
		public DateTime Eintrittsdatum { get { return _eintrittsdatum; } set { SetProperty(ref _eintrittsdatum, value); } }

		private RadObservableCollection<DataLohnMitarbeiterliste> _tableMitarbeiter;
		public RadObservableCollection<DataLohnMitarbeiterliste> TableMitarbeiter { get { return _tableMitarbeiter; } set { SetProperty(ref _tableMitarbeiter, value); } }

		#endregion

		#region constructors & event handlers are here
		public DlgLohnMitarbeiterStammdatenWiedereintritt(ModelLohnMonatsdatenVorerfassungMain modelMain)
		{
			InitializeComponent();

			IsSpeichern = false;
			Auswahl = null;
			_modelMain = modelMain;

			TableMitarbeiter = new RadObservableCollection<DataLohnMitarbeiterliste>();

			DataContext = this;

			GridAuswahl.ItemsSource = TableMitarbeiter;

			Eintrittsdatum = DateTime.Now.Date.BeginOfMonth();

			// Save stays disabled until a selection change reports at least one added item.
			BtnSpeichern.IsEnabled = false;

			this.GridAuswahl.RowActivated += GridAuswahl_RowActivated;
			this.Loaded += DlgLohnMitarbeiterStammdatenWiedereintritt_Loaded;
		}

		private void GridAuswahl_RowActivated(object sender, Telerik.Windows.Controls.GridView.RowEventArgs e)
		{
			// If the activated row's item is not a DataLohnMitarbeiterliste, the cast gives null
			// and the handler returns without saving or closing.
			DataLohnMitarbeiterliste modelSelected = ((RadRowItem)e.Row).Item as DataLohnMitarbeiterliste;

			if (modelSelected == null) { return; }

			// Auswahl must be set before Speichern, because Speichern reads the employee keys from
			// it.
			this.Auswahl = modelSelected;
			Speichern();

			IsSpeichern = true;
			this.Close();
		}

		private void DlgLohnMitarbeiterStammdatenWiedereintritt_Loaded(object sender, RoutedEventArgs e)
		{
			LohnRequest request = new LohnRequest();
			request.MandantLfdNr = MySession.AktMandant.MandantLfdNr;
			request.LohnMonatsdatenVorerfassungMainLfdNr = _modelMain.AktZeitraum.LohnMonatsdatenVorerfassungMainLfdNr;

			LohnResult result = WebApiLohn.Execute(LohnRequest.eCommand.MonatsdatenSelectMitarbeiterstammdatenWiedereintritt, request);

			// A null result or a null list leaves the grid empty. AddRange fills the existing
			// collection, so the grid binding set in the constructor stays valid.
			if (result?.LohnMitarbeiterliste != null)
			{
				TableMitarbeiter.AddRange(result.LohnMitarbeiterliste);
			}

		}


		private void GridAuswahl_SelectionChanged(object sender, Telerik.Windows.Controls.SelectionChangeEventArgs e)
		{
			// Resetting first means a pure deselection disables save and clears Auswahl. When
			// several items are added at once, the last one becomes Auswahl.
			BtnSpeichern.IsEnabled = false;

			Auswahl = null;

			foreach (var item in e.AddedItems)
			{
				BtnSpeichern.IsEnabled = true;

				Auswahl = item as DataLohnMitarbeiterliste;
			}
		}

		private void OnAbbrechenClick(object sender, RoutedEventArgs e)
		{
			this.Close();
		}

		private void OnSpeichernClick(object sender, RoutedEventArgs e)
		{
			Speichern();

			IsSpeichern = true;
			this.Close();
		}

		
		private void Speichern()
		{
			DataLohnMonatsdatenVorerfassungMitarbeiterStammdaten data = new DataLohnMonatsdatenVorerfassungMitarbeiterStammdaten();
			data.Eintritt = this.Eintrittsdatum;
			// With no selection, both the employee key and the employee number are sent as 0.
			data.FkInternetMandantLohnMitarbeiterLfdNr = Auswahl == null ? 0 : Auswahl.InternetMandantLohnMitarbeiterLfdNr;
			data.Mitarbeiternummer = Auswahl == null ? 0 : Auswahl.Mitarbeiternummer;

			LohnRequest request = new LohnRequest();
			request.MandantLfdNr = MySession.AktMandant.MandantLfdNr;
			request.LohnMonatsdatenVorerfassungMitarbeiterStammdaten = data;
			// The employee key is sent both inside the data object and on the request itself.
			request.InternetMandantMitarbeiterLfdNr = data.FkInternetMandantLohnMitarbeiterLfdNr;
			request.LohnMonatsdatenVorerfassungMainLfdNr = _modelMain.AktZeitraum.LohnMonatsdatenVorerfassungMainLfdNr;

			// The callers close the window right after this returns, whatever the result contains.
			var result = WebApiLohn.Execute(LohnRequest.eCommand.MonatsdatenUpdateMitarbeiterstammdatenWiedereintritt, request);
		
		}

		#endregion
	}
}
