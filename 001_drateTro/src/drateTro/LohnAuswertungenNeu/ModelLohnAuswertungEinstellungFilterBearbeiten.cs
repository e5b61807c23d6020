/*
 * Backs a dialog for editing the filter rows of an evaluation setting. The constructor loads the
 * template choices, builds an apply and a cancel button, and fills AuswertungsFilter from the
 * passed settings through the base class. Choosing a row in SelectedFilter publishes that row's
 * items through SelectedItemsSource. Moving onto or away from the business filter narrows the
 * employee filter to employees of the selected businesses and clears its selection. Apply closes
 * the parent page with DialogResult true; cancel closes it without setting a result.
 */
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using drateTro.Global;
using drateTro.GlobalPages;
using drateTro.LohnAuswertungenPagesNeu;
using drateTro.UserControls;
using privoRo.Global;
using MyGlobal = drateTro.Global.MyGlobal;
using privoRo.Lohn.Auswertungen.Einstellungen;
using Telerik.Windows.Data;
using static privoRo.Global.MyGlobalEnums;

namespace drateTro.LohnAuswertungenNeu;

public class ModelLohnAuswertungEinstellungFilterBearbeiten : ModelLohnAuswertungEinstellungFilterBase, GlobalPages.IMyModelBackgroundWorker
{
	private RadObservableCollection<DataCombobox<eAuswertungTemplate>> _templates;
	private DataLohnAuswertungEinstellungenBase _lohnEinstellungenMitarbeiterlisteMaui;
	private DataCombobox<eAuswertungTemplate> _selectedTemplate;
	private RadObservableCollection<MyLBImageButton> _buttons;
	private LohnAuswertungEinstellungFilterEinstellung _selectedFilter;
	private RadObservableCollection<DataLohnAuswertungEinstellungenFilterZeile> _selectedItemsSource;
	private RadObservableCollection<LohnAuswertungEinstellungFilterEinstellung> _auswertungsFilter;

	public ModelLohnAuswertungEinstellungFilterBearbeiten(DataLohnAuswertungEinstellungenBase lohnEinstellungenMitarbeiterlisteMaui)
	{
		// The spread builds a new collection from the template table, so adding or removing
		// entries here leaves the table itself unchanged.
		Templates =
		[
			.. MyGlobalEnums.TableAuswertungTemplate
		];

		// The settings must be stored before InitFilterZeilen runs, because the filter rows are
		// built from this property.
		LohnEinstellungenMitarbeiterlisteMaui = lohnEinstellungenMitarbeiterlisteMaui;
		
		MyLBImageButton btnSpeichern = new()
		{
			Content = MyGlobal.GetTranslation("GlobalHeader-Uebernehmen"),
			Margin = new Thickness(0, 0, 10, 0),
			Style = Application.Current.FindResource("MyLBButtonPrimary") as Style
		};

		MyLBImageButton btnAbbrechen = new()
		{
			Content = MyGlobal.GetTranslation("GlobalHeader-Abbrechen"),
			Margin = new Thickness(0, 0, 0, 0),
			Style = Application.Current.FindResource("MyLBButtonDefault") as Style
		};

		btnSpeichern.Click += BtnSpeichern_Click;
		btnAbbrechen.Click += BtnAbbrechen_Click;

		Buttons.Add(btnSpeichern);
		Buttons.Add(btnAbbrechen);
		
		InitFilterZeilen();
	}

	/// <summary>
	/// Clearing first means a repeated call replaces the rows instead of appending duplicates.
	/// </summary>
	private void InitFilterZeilen()
	{
		AuswertungsFilter.Clear();
		AuswertungsFilter.AddRange(CreateAuswertungsFilterForTemplate(LohnEinstellungenMitarbeiterlisteMaui));
	}

	private void BtnAbbrechen_Click(object sender, RoutedEventArgs e)
	{
		// No DialogResult is set here, which is how the caller tells cancel apart from apply.
		ParentPage?.Close();
	}

	private void BtnSpeichern_Click(object sender, RoutedEventArgs e)
	{
		ParentPage.DialogResult = true;
		ParentPage?.Close();
	}

	/// <summary>
	/// The interface requires this method, but the dialog does no work around a background refresh.
	/// </summary>
	public void BeginRefresh(MyPageBackgroundWorker.eAction action)
	{
	}

	public void EndRefresh(MyPageBackgroundWorker.eAction action)
	{
	}

	public RadObservableCollection<MyLBImageButton> Buttons => _buttons ??= new RadObservableCollection<MyLBImageButton>();
	public RadObservableCollection<DataCombobox<eAuswertungTemplate>> Templates
	{
		get => _templates;
		set => SetProperty(ref _templates, value);
	}

	public DataCombobox<eAuswertungTemplate> SelectedTemplate
	{
		get => _selectedTemplate;
		set => SetProperty(ref _selectedTemplate, value);
	}

	public DataLohnAuswertungEinstellungenBase LohnEinstellungenMitarbeiterlisteMaui
	{
		get => _lohnEinstellungenMitarbeiterlisteMaui;
		set => SetProperty(ref _lohnEinstellungenMitarbeiterlisteMaui, value);
	}

	public LohnAuswertungEinstellungFilterEinstellung SelectedFilter
	{
		get => _selectedFilter;
		set
		{
			// The row being left refreshes its caption to show the selections just made; nothing
			// happens when no row was selected yet.
			if (_selectedFilter != null)
			{
				_selectedFilter.UpdateCaption();
				
				// Leaving the business filter means its selection may have changed, and employee
				// choices depend on the selected businesses, so they are dropped and the rows narrowed again.
				if (_selectedFilter.PropName == nameof(LohnEinstellungenMitarbeiterlisteMaui.FilterBetriebe))
				{
					//Mitarbeiter müssen zurückgesetzt werden, die hängen am Betrieb
					ClearMitarbeiterFilter();
					UpdateMitarbeiterFilter();
				}
			}
			SetProperty(ref _selectedFilter, value);
			SelectedItemsSource = value?.ItemsSource;
			
			// Entering the business filter also narrows the employee rows to the current business
			// selection, which resets any employee choices.
			if (value?.PropName == nameof(LohnEinstellungenMitarbeiterlisteMaui.FilterBetriebe))
			{
				UpdateMitarbeiterFilter();
			}	
		}
	}

	private void ClearMitarbeiterFilter()
	{
		// SingleOrDefault returns null when there is no employee filter and throws if more than
		// one row has that name.
		LohnAuswertungEinstellungFilterEinstellung filterMitarbeiter = AuswertungsFilter.SingleOrDefault(a => a.PropName == nameof(LohnEinstellungenMitarbeiterlisteMaui.FilterMitarbeiter));
		if (filterMitarbeiter != null)
		{
			filterMitarbeiter.ResetSelectedItems();
			filterMitarbeiter.UpdateCaption();
		}
	}

	private void UpdateMitarbeiterFilter()
	{
		LohnAuswertungEinstellungFilterEinstellung filterBetrieb = AuswertungsFilter.SingleOrDefault(a => a.PropName == nameof(LohnEinstellungenMitarbeiterlisteMaui.FilterBetriebe));
		LohnAuswertungEinstellungFilterEinstellung filterMitarbeiter = AuswertungsFilter.SingleOrDefault(a => a.PropName == nameof(LohnEinstellungenMitarbeiterlisteMaui.FilterMitarbeiter));

		if (filterMitarbeiter != null && filterBetrieb != null)
		{
			filterMitarbeiter.ResetSelectedItems();

			// For example, with businesses 3 and 7 selected, only employee rows whose
			// FkMandantLfdNr is 3 or 7 remain, and with no business selected the list is empty.
			// Rows are taken from OriginalSource each time, so employees removed earlier come back
			// once their business is selected again.
			IEnumerable<int> selectedMandants = filterBetrieb.ItemsSource?.Where(a => a.IsSelected).Select(a => a.Primaerschluessel);
			List<DataLohnAuswertungEinstellungenFilterZeile> filteredItemSource = filterMitarbeiter.OriginalSource?.Where(a => selectedMandants.Contains(a.FkMandantLfdNr)).ToList();
			
			// A null OriginalSource yields an empty collection rather than null.
			filterMitarbeiter.ItemsSource = new RadObservableCollection<DataLohnAuswertungEinstellungenFilterZeile>(filteredItemSource ?? []);
			filterMitarbeiter.UpdateCaption();
		}
	}

	public RadObservableCollection<DataLohnAuswertungEinstellungenFilterZeile> SelectedItemsSource
	{
		get => _selectedItemsSource;
		set => SetProperty(ref _selectedItemsSource, value);
	}

	public RadObservableCollection<LohnAuswertungEinstellungFilterEinstellung> AuswertungsFilter => _auswertungsFilter ??= new RadObservableCollection<LohnAuswertungEinstellungFilterEinstellung>();

	public PageLohnAuswertungEinstellungFilterBearbeiten ParentPage { get; set; }
}
