/*
 * Edits a copy of a time-tracking variable and, on save, inserts or updates it through the model.
 * The variable chosen in the combo box decides whether the combo-values grid or the decimal
 * formatting choice is shown, and it sets the window height. The caller's variable is overwritten
 * only after a successful update, so cancelling or a failed save leaves it as it was.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using Telerik.Windows.Controls;
using Telerik.Windows.Controls.GridView;
using drateTro.GlobalPages;
using drateTro.TelerikExtensions;
using privoRo.Lohn.Zeiterfassung;
using privoRo.Global;
using drateTro.LohnEinstellungenModel.Zeiterfassung;

namespace drateTro.LohnEinstellungenPages.Zeiterfassung
{
	public partial class DlgZeiterfassungVariableEdit : MyRadWindowBase
	{
		#region Properties

		/// <summary>
		/// Both start collapsed. UpdateWerteComboboxVisibility sets them and raises
		/// OnPropertyChanged by hand, because they are plain auto-properties.
		/// </summary>
		public Visibility IsWerteComboboxVisible { get; set; } = Visibility.Collapsed;
		public Visibility IsFormatierungVisible { get; set; } = Visibility.Collapsed;

		public DataZeiterfassungStammVariable EditVariable { get; set; }
		public List<DataCombobox<MyGlobalEnums.eZeiterfassungVariableBereich>> TableVariableBereich { get; set; }
		public List<DataCombobox<DataZeiterfassungStammModell.eBeschriftungGruppierung>> TableGruppierungen { get; set; }
		public List<DataCombobox<DataZeiterfassungStammVariable.eVariableSonderfunktion>> TableVariableSonderfunktion { get; set; }
		public List<DataCombobox<MyGlobalEnums.eSpalteFormatierung>> TableFormatierungIndividuellesDecimalFeld { get; set; }
		#endregion

		#region Constructor

		public DlgZeiterfassungVariableEdit(ModelLohnEinstellungenZeiterfassungVariablen model, DataZeiterfassungStammVariable variable, bool isNew)
		{
			_model = model;
			_isNew = isNew;
			_originalVariable = variable;

			EditVariable = new DataZeiterfassungStammVariable();
			// All edits go to this copy; _originalVariable stays untouched until an update
			// succeeds.
			EditVariable.CopyFrom(variable);

			TableVariableBereich = DataZeiterfassungStammVariable.TableVariableBereich;
			// With no current settings, an empty list keeps the grouping combo bound to something.
			TableGruppierungen = model.AktEinstellungen?.TableGruppierungen ?? new List<DataCombobox<DataZeiterfassungStammModell.eBeschriftungGruppierung>>();
			TableVariableSonderfunktion = DataZeiterfassungStammVariable.TableVariableSonderfunktion;
			TableFormatierungIndividuellesDecimalFeld = MyGlobalEnums.TableFormatierungIndividuellesDecimalFeld;

			// The value list is edited in this wrapper and written back to
			// EditVariable.WerteCombobox only in OnSpeichernClick.
			WerteComboboxEdit = new ModelLohnEinstellungenZeiterfassungVariablen.DataWerteComboboxEdit(EditVariable.WerteCombobox);

			InitializeComponent();
			DataContext = this;

			var eZeiterfassungVariableValues = Enum.GetValues(typeof(MyGlobalEnums.eZeiterfassungVariable)).Cast<MyGlobalEnums.eZeiterfassungVariable>().ToList();

			CmbVariable.ItemsSource = eZeiterfassungVariableValues;
			CmbVariable.SelectedItem = EditVariable.Variable;
			// The handler is attached after the initial selection, so that selection does not fire
			// it; the visibility is set by the explicit call below instead.
			CmbVariable.SelectionChanged += CmbVariable_SelectionChanged;

			UpdateWerteComboboxVisibility();
		}

		private void CmbVariable_SelectionChanged(object sender, SelectionChangedEventArgs e)
		{
			UpdateWerteComboboxVisibility();
		}

		private void UpdateWerteComboboxVisibility()
		{
			// Falls back to the stored variable when the combo has no enum selected.
			MyGlobalEnums.eZeiterfassungVariable selectedVariable = (CmbVariable.SelectedItem is MyGlobalEnums.eZeiterfassungVariable temp ? temp : EditVariable.Variable);

			// Only names starting with WertCombobox show the values grid and get height 650. Names
			// starting with WertDecimal show formatting, keep 435, and the two cases are
			// exclusive.
			bool isWerteCombobox = selectedVariable.ToString().StartsWith("WertCombobox");
			IsWerteComboboxVisible = (isWerteCombobox ? Visibility.Visible : Visibility.Collapsed);
			OnPropertyChanged("IsWerteComboboxVisible");

			bool isFormatierung = selectedVariable.ToString().StartsWith("WertDecimal");
			IsFormatierungVisible = (isFormatierung ? Visibility.Visible : Visibility.Collapsed);
			OnPropertyChanged("IsFormatierungVisible");

			Height = (isWerteCombobox ? 650 : 435);
		}

		#endregion

		#region Events

		private void OnClickNewWert(object sender, RoutedEventArgs e)
		{
			var newItem = WerteComboboxEdit.NewItem();
			GridWerteCombobox.SelectedItem = newItem;
		}

		/// <summary>
		/// Handles a selection change. The last added item is taken as the value to remove, and
		/// nothing is removed unless the user confirms.
		/// </summary>
		private void OnClickRemoveWert(object sender, SelectionChangedEventArgs e)
		{
			DataCombobox<int> newItem = null;
			foreach (object removed in e.AddedItems)
			{
				newItem = (DataCombobox<int>)removed;
			}

			if (newItem != null)
			{
				if (!MyRadWindow.Confirm("GlobalHeader-EintragLoeschen", false, null))
				{
					return;
				}

				WerteComboboxEdit.RemoveItem(newItem);
			}
		}

		#endregion Events

		#region Buttons

		private void OnSpeichernClick(object sender, RoutedEventArgs e)
		{
			object temp = CmbVariable.SelectedItem;
			if (temp is MyGlobalEnums.eZeiterfassungVariable variable)
			{
				EditVariable.Variable = variable;
			}

			// The stored values are replaced wholesale by the edited list, so deleted entries
			// disappear too.
			EditVariable.WerteCombobox.Clear();
			EditVariable.WerteCombobox.AddRange(WerteComboboxEdit.ToList());

			if (_isNew)
			{
				// The dialog closes only when the model reports success; otherwise it stays open
				// with the edits intact.
				if (_model.InsertVariable(EditVariable))
				{
					Close();
				}
			}
			else
			{
				if (_model.UpdateVariable(EditVariable))
				{
					// After a successful update, the changes are copied back into the caller's
					// object and the list is filtered again so the change shows.
					_originalVariable.CopyFrom(EditVariable);
					_model.FilterVariablen();
					Close();
				}
			}
		}

		private void OnAbbrechenClick(object sender, RoutedEventArgs e)
		{
			Close();
		}

		#endregion Buttons

		#region Helper

		private ModelLohnEinstellungenZeiterfassungVariablen _model;
		private DataZeiterfassungStammVariable _originalVariable;

		public ModelLohnEinstellungenZeiterfassungVariablen.DataWerteComboboxEdit WerteComboboxEdit { get; set; }

		private bool _isNew;

		#endregion
	}
}
