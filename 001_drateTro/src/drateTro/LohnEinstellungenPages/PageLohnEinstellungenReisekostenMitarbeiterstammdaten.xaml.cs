/*
 * Settings page for employee travel-expense master data: the model is the DataContext and supplies
 * the employee grid rows and the guideline choices, while refresh and page-exit calls are passed
 * straight to the model.
 */
using System.Windows.Controls;
using drateTro.GlobalPages;
using drateTro.LohnEinstellungenModel;
using Telerik.Windows.Controls;

namespace drateTro.LohnEinstellungenPages
{
	public partial class PageLohnEinstellungenReisekostenMitarbeiterstammdaten : IMyPageLohnEinstellungen
	{
		ModelLohnEinstellungenReisekostenMitarbeiterstammdaten _model;

		public PageLohnEinstellungenReisekostenMitarbeiterstammdaten()
		{
			_model = new ModelLohnEinstellungenReisekostenMitarbeiterstammdaten();
			InitializeComponent();

			// Gives the model a reference back to this page.
			_model.Parent = this;
			DataContext = _model;

			GridMitarbeiter.ItemsSource = _model.TableMitarbeiter;
            CbReisekostenrichtlinie.ItemsSource = _model.TableReisekostenrichtlinien;
        }

		private void GridMitarbeiter_SelectionChanged(object sender, SelectionChangeEventArgs e)
		{
			//Datenzeile unfokussieren und speichern
			foreach (privoRo.Lohn.DataLohnMitarbeiterliste item in e.RemovedItems) _model.SaveMitarbeiter(item);

			// Removed rows are saved first, so the previous employee's edits are stored before the
			// next one loads.
			foreach (privoRo.Lohn.DataLohnMitarbeiterliste item in e.AddedItems) _model.SelectMitarbeiter(item);
		}

		#region IMyPageLohnEinstellungen

		public void BeginRefresh(MyPageBackgroundWorker.eAction action)
		{
			_model.BeginRefresh(action);
		}

		public void EndRefresh(MyPageBackgroundWorker.eAction action)
		{
			_model.EndRefresh(action);
		}

		public void OnPageExit()
		{
			_model.OnPageExit();
		}

		public PageLohnEinstellungenMain ParentPage { get; set; }
		#endregion

	}
}
