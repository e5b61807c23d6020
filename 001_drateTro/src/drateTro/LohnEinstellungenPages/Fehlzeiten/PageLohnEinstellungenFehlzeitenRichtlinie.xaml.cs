/*
 * Settings page for a Fehlzeiten Richtlinie held in its own
 * ModelLohnEinstellungenFehlzeitenRichtlinie, with combo boxes bound to model tables and to static
 * tables on DataFehlzeitenStammRichtlinie. The main-Richtlinie and Zeitraum buttons save the
 * current Richtlinie first and then open a modal picker dialog on the same model. After the main
 * dialog closes, the page refreshes its details. The cut-off date that starts the entitlement year
 * is shown as day and month only, and it is stored normalized to year 1.
 */
using drateTro.GlobalPages;
using drateTro.BridalorControls;
using drateTro.LohnEinstellungenModel.Fehlzeiten;
using privoRo.Lohn.Fehlzeiten;
using System;
using System.Globalization;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using Telerik.Windows.Controls;

namespace drateTro.LohnEinstellungenPages.Fehlzeiten
{
	/// <summary>
	/// Interaction logic for PageLohnEinstellungenFehlzeitenRichtlinie.xaml
	/// </summary>
	public partial class PageLohnEinstellungenFehlzeitenRichtlinie : MyPageEinstellungen
	{
		private ModelLohnEinstellungenFehlzeitenRichtlinie _model;

		public PageLohnEinstellungenFehlzeitenRichtlinie()
		{
			_model = new ModelLohnEinstellungenFehlzeitenRichtlinie();
			
			InitializeComponent();

			_model.Parent				= this;
			DataContext					= _model;
			CbWorkflowFehlzeit.ItemsSource					= _model.TableWorkflowFehlzeit;
			CbBeginnAnspruchsjahr.ItemsSource				= DataFehlzeitenStammRichtlinie.TableBeginnAnspruchsjahr;
			CbKuerzungAuszeit.ItemsSource					= DataFehlzeitenStammRichtlinie.TableKuerzungAuszeit;
			CbAnteiligeBerechnungTeilzeit.ItemsSource		= DataFehlzeitenStammRichtlinie.TableAnteiligeBerechnungTeilzeit;
			CbSaldo.ItemsSource								= _model.TableSaldenbildung;
		}

		private void OnAuswahlRichtlinieMainClick(object sender, RoutedEventArgs e)
		{
			_model.SaveAktRichtlinie();
			// Both the current Richtlinie and the current main Richtlinie are saved before the
			// picker can switch them.
			_model.SaveRichtlinieMain(_model.AktRichtlinieMain);
			new DlgFehlzeitenRichtlinieMainAuswaehlen(_model).ShowDialog();
			// The details are refreshed after the dialog closes, whatever was chosen there,
			// because ShowDialog's result is not checked.
			ParentPage.RefreshData(MyPageBackgroundWorker.eAction.RefreshDetails);
		}

		private void OnZeitraumClick(object sender, RoutedEventArgs e)
		{
			_model.SaveAktRichtlinie();
			new DlgFehlzeitenRichtlinieZeitraumAuswaehlen(_model).ShowDialog();
		}

		public override void BeginRefresh(MyPageBackgroundWorker.eAction action)
		{
			_model.BeginRefresh(action);
		}

		public override void EndRefresh(MyPageBackgroundWorker.eAction action)
		{
			_model.EndRefresh(action);
		}

		public override void OnPageExit()
		{
			_model.OnPageExit();
		}

		/// <summary>
		/// Zeigt den Stichtag nur mit Tag und Monat an und normalisiert ihn
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void OnStichtagBeginnAnspruchsjahrLoaded(object sender, RoutedEventArgs e)
		{
			if (sender is RadDatePicker dp)
			{
				dp.DisplayFormat	= DateTimePickerFormat.Short;
				// CurrentCulture is cloned because the shared instance may be read-only; only the
				// copy's short date pattern is changed to dd.MM.
				CultureInfo culture = (CultureInfo)CultureInfo.CurrentCulture.Clone();
				culture.DateTimeFormat.ShortDatePattern = "dd.MM";
				dp.Culture			= culture;

				// Normalizes the value already in the model when the picker loads, not only when
				// the user changes it later.
				NormalizeStichtagBeginnAnspruchsjahr(_model.AktRichtlinie.StichtagBeginnAnspruchsjahr);
			}
		}

		private void OnStichtagBeginnAnspruchsjahrSelectionChanged(object sender, SelectionChangedEventArgs e)
		{
			// The newly chosen date arrives in AddedItems, and items that are not DateTime values
			// are ignored.
			if (e.AddedItems.Count > 0)
			{
				var data = e.AddedItems[0];
				if (data is DateTime)
				{
					var datum = (DateTime)data;
					NormalizeStichtagBeginnAnspruchsjahr(datum);
				}
			}
		}

		private void NormalizeStichtagBeginnAnspruchsjahr(DateTime datum)
		{
			DateTime neuerWert = NormalizeDayAndMonthDate(datum);
			// Writes only when the normalized value differs, so a date that is already normalized
			// causes no assignment.
			if (_model.AktRichtlinie.StichtagBeginnAnspruchsjahr != neuerWert)
			{
				_model.AktRichtlinie.StichtagBeginnAnspruchsjahr = neuerWert;
			}
		}

		private static DateTime NormalizeDayAndMonthDate(DateTime datum)
		{
			// MinValue and MaxValue pass through unchanged; MaxValue would otherwise become
			// 31.12.0001.
			if (datum == DateTime.MinValue || datum == DateTime.MaxValue) { return datum; }
			// Year 1 is not a leap year, so 29 February is clamped to the 28th: 29.02.2024 becomes
			// 28.02.0001, while 15.08.2023 becomes 15.08.0001.
			int day = Math.Min(datum.Day, DateTime.DaysInMonth(1, datum.Month));
			return new DateTime(1, datum.Month, day);
		}
	}
}
