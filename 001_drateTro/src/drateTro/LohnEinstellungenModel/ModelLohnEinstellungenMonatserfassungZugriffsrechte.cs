/*
 * View model for a payroll access-rights page that edits, per data field, which roles may access
 * it. The constructor loads the rows from the session's current client settings into
 * TableDatenfelder. EndRefresh rebuilds the grid columns from the roles after a child-page
 * refresh. When the page is left, Speichern saves the rows and replaces them with the server's
 * reply. Parent must be assigned before EndRefresh handles RefreshChildPage, because it reads
 * Parent.GridDatenfelder.
 */
using drateTro.GlobalPages;
using drateTro.LohnEinstellungenPages;
using drateTro.Session;
using drateTro.TelerikExtensions;
using drateTro.WebApi;
using privoRo.Extras;
using static privoRo.Extras.DataExtrasEinstellungenRolle;
using privoRo.Global;
using System.Windows.Controls;
using Telerik.Windows.Controls;
using Telerik.Windows.Data;

namespace drateTro.LohnEinstellungenModel
{
	public class ModelLohnEinstellungenMonatserfassungZugriffsrechte : BindableBase
	{
		#region Constructor

		public ModelLohnEinstellungenMonatserfassungZugriffsrechte()
		{
			AktEinstellungen = MySession.AktEinstellungenLohnMandant;

			// The collection stays empty if the session has no settings, no field block or no
			// rows.
			TableDatenfelder = new RadObservableCollection<DataExtrasEinstellungenRolleZeile>();

			if (AktEinstellungen?.PersonalakteFelder?.Zeilen != null)
				TableDatenfelder.AddRange(AktEinstellungen.PersonalakteFelder.Zeilen);
		}

		#endregion

		#region Services

		public void BeginRefresh(MyPageBackgroundWorker.eAction action) { }

		public void EndRefresh(MyPageBackgroundWorker.eAction action)
		{
			switch (action)
			{
				case MyPageBackgroundWorker.eAction.RefreshChildPage:
					CreateColumns(Parent.GridDatenfelder, AktEinstellungen?.PersonalakteFelder);
					break;
			}

		}

		private void CreateColumns(Telerik.Windows.Controls.RadGridView grid, DataExtrasEinstellungenRolle ueberschrift)
		{
			var Columncount = 0;

			grid.Columns.Clear();
			// The name column is always added, even when there are no roles.
			grid.Columns.Add(MyGridViewDataColumnExtension.CreateCultureStringLeft("Bezeichnung", 300, "GlobalHeader-Bezeichnung"));

			if (ueberschrift?.Rollen == null)
				return;

			foreach (var spalten in ueberschrift.Rollen)
			{
				// The first role gets ZugriffRolleAlle, the second ZugriffRolle01 and the third
				// ZugriffRolle02, with numbering padded to two digits.
				var columnname = Columncount == 0 ? "ZugriffRolleAlle" : "ZugriffRolle" + Columncount.ToString("00");

				grid.Columns.Add(MyGridViewDataColumnExtension.CreateDataAccessColumn(columnname, 30, spalten.Ueberschrift, spalten.Bezeichnung));
				Columncount++;
			}
		}

		#endregion

		#region Events

		public void OnPageExit()
		{
			// Nothing is saved if there is no tab control.
			var page = Parent?.TabZugriff;
			if (page == null)
				return;
			Speichern(page.SelectedItem as RadTabItem);
		}
		#endregion Events

		#region Methoden

		#region Speichern

		public void Speichern(RadTabItem currentPage)
		{
			if (currentPage == null)
				return;


			var anforderung = new ExtrasRequest
			{
				ExtrasEinstellungenLohnMandant = new DataExtrasEinstellungenLohnMandant()
			};


			// Only the "TabFelder" tab has a save path; any other tab does nothing.
			if (currentPage.Name == "TabFelder")
			{

				if (AktEinstellungen?.PersonalakteFelder?.Zeilen == null)
					return;
				// The session rows are replaced by the grid rows, so the session settings carry
				// the edits even if the request fails.
				AktEinstellungen.PersonalakteFelder.Zeilen.Clear();
				AktEinstellungen.PersonalakteFelder.Zeilen.AddRange(TableDatenfelder);
				
				anforderung.ExtrasEinstellungenLohnMandant.PersonalakteFelder = AktEinstellungen.PersonalakteFelder;

				// The request is serialized before sending, and the reply is deserialized before
				// its rows are read.
				anforderung.ExtrasEinstellungenLohnMandant.PersonalakteFelder.OnSerializedMethod();

				var antwort = WebApiExtras.Execute(ExtrasRequest.eCommand.UpdateEinstellungenLohnPersonalakteFelder, anforderung)?.ExtrasEinstellungenLohnMandant;
				// If there is no reply, the grid keeps its locally edited rows.
				if (antwort == null)
					return;
				antwort.PersonalakteFelder.OnDeserializedMethod();
				TableDatenfelder.Clear();
				TableDatenfelder.AddRange(antwort.PersonalakteFelder.Zeilen);
			}
		}
		#endregion

		#endregion Methoden

		#region Properties

		public RadObservableCollection<DataExtrasEinstellungenRolleZeile> TableDatenfelder { get; set; }
		public DataExtrasEinstellungenLohnMandant AktEinstellungen { get; set; }

		public PageLohnEinstellungenMonatsdatenZugriffsrechte Parent
		{
			get; set;
		}

		#endregion Properties
	}
}
