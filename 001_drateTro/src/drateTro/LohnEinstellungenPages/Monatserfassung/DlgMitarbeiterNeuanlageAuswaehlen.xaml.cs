/*
 * Manages the new-employee templates held by a
 * ModelLohnEinstellungenMonatserfassungNeuanlageTemplate and lets the user pick one. The model's
 * TableTemplates fills GridTemplates. When the selection moves, the template being left is saved
 * through the model before the new one is passed to SelectTemplate, and a newly created template
 * is selected at once. Both closing buttons first save the currently selected template; only the
 * select button also sets Auswahl, which otherwise stays null.
 */
#nullable disable

using System.Windows;
using drateTro.GlobalPages;
using drateTro.LohnEinstellungenModel.Monatserfassung;
using privoRo.Lohn.Monatsdaten;
using Telerik.Windows.Controls;

namespace drateTro.LohnEinstellungenPages.Monatserfassung
{
	public partial class DlgMitarbeiterNeuanlageAuswaehlen : MyRadWindowBase
	{
		#region --------------- private Properties ---------------

		/// <summary>
		/// Supplied by the caller, so every save, create and delete acts on the caller's model.
		/// </summary>
		ModelLohnEinstellungenMonatserfassungNeuanlageTemplate _model { get; set; }

		#endregion
		#region --------------- public Properties ----------------

		public DataLohnMonatsdatenVorerfassungMitarbeiterNeuanlageTemplate Auswahl { get; set; }

		#endregion

		#region --------------- Konstruktoren ---------------------

		// --------------------------------------------------------------------------------------------------
		public DlgMitarbeiterNeuanlageAuswaehlen(ModelLohnEinstellungenMonatserfassungNeuanlageTemplate model)
		{
			_model = model;
			InitializeComponent();

			this.Auswahl = null;
			this.DataContext = _model;
			this.GridTemplates.ItemsSource = _model.TableTemplates;
		}

		// --------------------------------------------------------------------------------------------------
		private void GridTemplates_SelectionChanged(object sender, SelectionChangeEventArgs e)
		{
			// Only templates still present in the grid are saved, so a template removed from the
			// list is not written back when it loses selection.
			foreach (var x in e.RemovedItems)
				if (this.GridTemplates.Items.Contains(x))
					_model.SaveTemplate((DataLohnMonatsdatenVorerfassungMitarbeiterNeuanlageTemplate)x);

			// Runs after the saves above, so the old template is stored before the model switches
			// to the new one.
			foreach (var x in e.AddedItems)
				_model.SelectTemplate((DataLohnMonatsdatenVorerfassungMitarbeiterNeuanlageTemplate)x);
		}

		#endregion
		#region --------------- Events ---------------------

		// --------------------------------------------------------------------------------------------------
		private void OnClickNewTemplate(object sender, RoutedEventArgs e)
		{
			// NewTemplate returns the created template, which becomes the grid's selection right
			// away.
			this.GridTemplates.SelectedItem = _model.NewTemplate();
		}

		// --------------------------------------------------------------------------------------------------
		private void OnClickRemoveTemplate(object sender, System.Windows.Controls.SelectionChangedEventArgs e)
		{
			// Each item newly selected in the sending control is handed to LoescheTemplate.
			foreach (var x in e.AddedItems)
				_model.LoescheTemplate((DataLohnMonatsdatenVorerfassungMitarbeiterNeuanlageTemplate)x);
		}

		// --------------------------------------------------------------------------------------------------
		private void OnAbbrechenClick(object sender, RoutedEventArgs e)
		{
			// Saves even on cancel, so edits to the selected template are kept. With nothing
			// selected, the model receives null.
			_model.SaveTemplate(this.GridTemplates.SelectedItem as DataLohnMonatsdatenVorerfassungMitarbeiterNeuanlageTemplate);
			this.Auswahl = null;
			this.Close();
		}

		// --------------------------------------------------------------------------------------------------
		private void OnAuswaehlenClick(object sender, RoutedEventArgs e)
		{
			_model.SaveTemplate(this.GridTemplates.SelectedItem as DataLohnMonatsdatenVorerfassungMitarbeiterNeuanlageTemplate);
			// The same selected template that was just saved becomes the result; null if nothing
			// is selected.
			this.Auswahl = this.GridTemplates.SelectedItem as DataLohnMonatsdatenVorerfassungMitarbeiterNeuanlageTemplate;
			this.Close();
		}

		#endregion
	}
}
