/*
 * Lets the user pick a payroll period from a combo box and hands the choice back through
 * AktZeitraum once the dialog closes. DateTime.MinValue means no period was chosen, either after
 * cancelling or when saving with nothing selected. The save button becomes usable only once a
 * selection is made.
 */
using privoRo.Lohn;
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;

namespace drateTro.LohnPages
{
	/// <summary>
	/// Interaktionslogik für DlgLohnMonatserfassungZeitraumAendern.xaml
	/// </summary>
	public partial class DlgLohnMonatserfassungZeitraumAendern : drateTro.GlobalPages.MyRadWindowBase
	{
		private DateTime _aktZeitraum;
		/// <summary>
		/// The caller reads this after the dialog closes; DateTime.MinValue stands for "no period
		/// chosen".
		/// </summary>
		public DateTime AktZeitraum
		{
			get { return _aktZeitraum; }
			set { SetProperty(ref _aktZeitraum, value); }
		}

		public DlgLohnMonatserfassungZeitraumAendern(List<DataLohnMonatsdatenVorerfassungMainShort> zeitraeume)
		{
			InitializeComponent();
			this.DataContext = this;
			CbZeitraum.ItemsSource = zeitraeume;
			// Starting at MinValue means closing the window without saving reports no choice.
			AktZeitraum = DateTime.MinValue;
		}

		/// <summary>
		/// The period the element is assigned to now is preselected.
		/// </summary>
		public DlgLohnMonatserfassungZeitraumAendern(List<DataLohnMonatsdatenVorerfassungMainShort> zeitraeume, DateTime aktZeitraum) : this(zeitraeume)
		{
			// Find returns null when no entry has this period, so the combo box then stays without
			// a selection.
			CbZeitraum.SelectedItem = zeitraeume.Find(z => z.Zeitraum == aktZeitraum);
		}

		private void CbZeitraum_SelectionChanged(object sender, SelectionChangedEventArgs e)
		{
			// The body runs only when the change added an item, so clearing the selection never
			// enables saving; nothing here disables the button again.
			foreach (object obj in e.AddedItems)
			{
				this.BtnSpeichern.IsEnabled = true;
			}
		}

		private void OnAbbrechenClick(object sender, RoutedEventArgs e)
		{
			AktZeitraum = DateTime.MinValue;
			this.Close();
		}

		private void OnSpeichernClick(object sender, RoutedEventArgs e)
		{
			// If nothing is selected, or the item is not a
			// DataLohnMonatsdatenVorerfassungMainShort, the as-cast and ?? give MinValue, the same
			// result as cancelling.
			AktZeitraum = (CbZeitraum.SelectedItem as DataLohnMonatsdatenVorerfassungMainShort)?.Zeitraum ?? DateTime.MinValue;
			this.Close();
		}
	}
}
