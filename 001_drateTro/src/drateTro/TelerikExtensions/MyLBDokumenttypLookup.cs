/*
 * Two RadAutoSuggestBox subclasses provide type-ahead lookups: one over
 * DataLohnBridalorDokumenttyp items matched on BezeichnungGlobal, one over
 * DataFehlzeitenPersonalakte items matched on BezeichnungFehlzeit. Each keeps its own full copy of
 * the collection bound to its list property. Whenever the user types, each rebuilds ItemsSource
 * from that copy with a case-insensitive substring match. The selected-item dependency property
 * and Text are kept in step: choosing an item writes its label into Text, and emptying Text clears
 * the selection. The document-type box also opens a selection dialog over the full list from its
 * query button.
 */
using drateTro.LohnPersonalaktePages;
using privoRo.Lohn;
using privoRo.Lohn.Fehlzeiten;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using Telerik.Windows.Controls;
using AutoSuggestBox = Telerik.Windows.Controls.AutoSuggestBox;
using Telerik.Windows.Data;

namespace drateTro.TelerikExtensions
{
	/// <summary>
	/// The base control's ItemsSource is overwritten with filtered lists, so the complete item list
	/// lives only in OriginalSource.
	/// </summary>
	public class MyLBDokumenttypLookup : RadAutoSuggestBox
	{
        /// <summary>
        /// Created lazily by OriginalSource and filled from the first non-empty
        /// RadObservableCollection bound to Dokumenttypen.
        /// </summary>
        private RadObservableCollection<DataLohnBridalorDokumenttyp>? _originalSource;
		private DelegateCommand? _customQueryButtonCommand;

		/// <summary>
		/// Its change callback writes the chosen item's BezeichnungGlobal into Text, or empties
		/// Text when the new value is not a DataLohnBridalorDokumenttyp.
		/// </summary>
		public static readonly DependencyProperty SelectedDokumenttypProperty =
		   DependencyProperty.Register(nameof(SelectedDokumenttyp), typeof(DataLohnBridalorDokumenttyp), typeof(MyLBDokumenttypLookup),
			   new PropertyMetadata(null, OnSelectedDokumenttypChanged));

		/// <summary>
		/// Binding target for the item list; its callback only seeds OriginalSource, and the
		/// filtering code never reads this property's getter.
		/// </summary>
		public static readonly DependencyProperty DokumenttypenProperty = DependencyProperty.Register(nameof(Dokumenttypen), typeof(IEnumerable<DataLohnBridalorDokumenttyp>), typeof(MyLBDokumenttypLookup), new PropertyMetadata(null, OnItemsSourcePropertyChanged));

		public MyLBDokumenttypLookup()
		{
			this.TextChanged += MyLBDokumenttypLookup_TextChanged;
			this.QuerySubmitted += MyLBDokumenttypLookup_QuerySubmitted;

			// Both paths must name a string property of DataLohnBridalorDokumenttyp. Filter and
			// GetResultsByText read BezeichnungGlobal directly, so all three must agree.
			this.TextMemberPath = "BezeichnungGlobal";
			this.DisplayMemberPath = "BezeichnungGlobal";
			// Routes the built-in query button to ExecuteCustomQueryButton, which opens the
			// selection dialog.
			this.QueryButtonCommand = CustomQueryButtonCommand;
		}

		/// <summary>
		/// With no suggestion, Text reverts to the current selection's label, so typed text that
		/// matched nothing does not stay; without a selection the typed text is kept. A suggestion
		/// of another type becomes null through the as-cast, which clears both the selection and
		/// Text.
		/// </summary>
		private void MyLBDokumenttypLookup_QuerySubmitted(object? sender, AutoSuggestBox.QuerySubmittedEventArgs obj)
		{
			if (obj.Suggestion == null)
			{
				if (SelectedDokumenttyp != null)
					Text = SelectedDokumenttyp.BezeichnungGlobal;
			}
			else
				SelectedDokumenttyp = obj.Suggestion as DataLohnBridalorDokumenttyp;
		}


		/// <summary>
		/// Case-insensitive substring match on the current Text. It throws if value is not a
		/// DataLohnBridalorDokumenttyp.
		/// </summary>
		public bool Filter(object? value)
		{
			return value != null && ((DataLohnBridalorDokumenttyp)value).BezeichnungGlobal.ToLowerInvariant().Contains(Text.ToLowerInvariant());
		}

		/// <summary>
		/// Searches the full OriginalSource rather than the current ItemsSource, so deleting
		/// characters widens the list again. For example, "RECH" becomes "rech" and keeps an item
		/// labelled "Abrechnung"; an empty string matches every item.
		/// </summary>
		public List<DataLohnBridalorDokumenttyp> GetResultsByText(string searchText)
		{
			string lowerText = searchText.ToLowerInvariant();
			return OriginalSource.Where(x => x.BezeichnungGlobal.ToLowerInvariant().Contains(lowerText)).ToList();
		}

        private void MyLBDokumenttypLookup_TextChanged(object? sender, AutoSuggestBox.TextChangedEventArgs e)
        {
            // Only user typing rebuilds the suggestions here. Text set from code is not refiltered
            // in this handler.
            if (e.Reason == AutoSuggestBox.TextChangeReason.UserInput)
                ItemsSource = GetResultsByText(Text);

            // Clearing the box clears the selection as well; its callback then sets Text to empty,
            // which it already is.
            if (string.IsNullOrEmpty(Text))
                SelectedDokumenttyp = null;
        }

        public RadObservableCollection<DataLohnBridalorDokumenttyp> OriginalSource
		{
			// Created on first access, so GetResultsByText and the dialog never see null; with
			// nothing bound, every search returns an empty list.
			get => _originalSource ??= new RadObservableCollection<DataLohnBridalorDokumenttyp>();
		}

		private static void OnItemsSourcePropertyChanged(DependencyObject sender, DependencyPropertyChangedEventArgs e)
		{
			if (sender is MyLBDokumenttypLookup instance)
				instance.OnItemsSourceChanged((IEnumerable)e.OldValue, (IEnumerable)e.NewValue);
		}


		private void OnItemsSourceChanged(IEnumerable? oldValue, IEnumerable? newValue)
		{
			// Only a RadObservableCollection is accepted, and only while OriginalSource is empty.
			// A plain List or array is ignored, and a collection bound after items were loaded
			// leaves everything unchanged. Items are copied at this moment, so items added to the
			// bound collection later are never searched.
			if (newValue is RadObservableCollection<DataLohnBridalorDokumenttyp> newList && OriginalSource.Count == 0)
			{
				OriginalSource.Clear();
                OriginalSource.AddRange(newList);
                // The bound collection itself is shown until the first keystroke replaces it with
                // a filtered list.
                ItemsSource = newList;
			}
		}

		private static void OnSelectedDokumenttypChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
		{
			if (d is not MyLBDokumenttypLookup instance) return;

			if (e.NewValue is DataLohnBridalorDokumenttyp selectedDok)
			{
				// Setting Text from code raises TextChanged with ProgrammaticChange, which leaves
				// ItemsSource as it is.
				instance.Text = selectedDok.BezeichnungGlobal;
				return;
			}

			// Reached for null and for any value that is not a DataLohnBridalorDokumenttyp.
			// Setting null again from inside the callback does not recurse, because the value is
			// then unchanged.
			instance.Text = string.Empty;
			instance.SelectedDokumenttyp = null;
		}

		private void ExecuteCustomQueryButton(object? obj)
		{
			// The dialog receives the full list, independent of the current filter, and ShowDialog
			// blocks until it closes.
			var dialog = new DlgDokumenttypAuswahl(OriginalSource);
			dialog.ShowDialog();
			if (dialog.Auswahl == null)
				return;

			// Setting the selection already writes the label into Text through
			// OnSelectedDokumenttypChanged; the next line writes the same value.
			SelectedDokumenttyp = dialog.Auswahl;
			Text = dialog.Auswahl.BezeichnungGlobal;

		}

		public DelegateCommand CustomQueryButtonCommand
		{
			// Created once and then reused, so the object assigned to QueryButtonCommand in the
			// constructor stays the one returned here.
			get => _customQueryButtonCommand ??= new DelegateCommand(ExecuteCustomQueryButton);
		}
		
		public DataLohnBridalorDokumenttyp? SelectedDokumenttyp
		{
			get => (DataLohnBridalorDokumenttyp?)GetValue(SelectedDokumenttypProperty);
			set => SetValue(SelectedDokumenttypProperty, value);
		}

		public IEnumerable<DataLohnBridalorDokumenttyp>? Dokumenttypen
		{
			get => (IEnumerable<DataLohnBridalorDokumenttyp>?)GetValue(DokumenttypenProperty);
			set => SetValue(DokumenttypenProperty, value);
		}
	}

	/// <summary>
	/// Type-ahead box for absence entries, labelled by BezeichnungFehlzeit. The dependency property
	/// is held in SelectedKindProperty and exposed through SelectedFehlzeitPersonalakte, and its
	/// list property is named Kinder.
	/// </summary>
	public class MyLBFehlzeitenPersonalakteLookup : RadAutoSuggestBox
	{
        /// <summary>
        /// Same roles as in MyLBDokumenttypLookup: the full list seeded from the first non-empty
        /// RadObservableCollection bound to Kinder, and the lazily created query command.
        /// </summary>
        private RadObservableCollection<DataFehlzeitenPersonalakte>? _originalSource;
		private DelegateCommand? _customQueryButtonCommand;

		public static readonly DependencyProperty SelectedKindProperty =
		   DependencyProperty.Register(nameof(SelectedFehlzeitPersonalakte), typeof(DataFehlzeitenPersonalakte), typeof(MyLBFehlzeitenPersonalakteLookup),
			   new PropertyMetadata(null, OnSelectedKindChanged));

		public static readonly DependencyProperty KinderProperty = DependencyProperty.Register(nameof(Kinder), typeof(IEnumerable<DataFehlzeitenPersonalakte>), typeof(MyLBFehlzeitenPersonalakteLookup), new PropertyMetadata(null, OnItemsSourcePropertyChanged));

		public MyLBFehlzeitenPersonalakteLookup()
		{
			this.TextChanged += MyLBFehlzeitenPersonalakteLookup_TextChanged;
			this.QuerySubmitted += MyLBFehlzeitenPersonalakteLookup_QuerySubmitted;

			// TextMemberPath, DisplayMemberPath, Filter and GetResultsByText all rely on
			// BezeichnungFehlzeit being a string property.
			this.TextMemberPath = "BezeichnungFehlzeit";
			this.DisplayMemberPath = "BezeichnungFehlzeit";
			this.QueryButtonCommand = CustomQueryButtonCommand;
		}

		/// <summary>
		/// Same submit rule as the document-type box: no suggestion restores the selected item's
		/// label, and a suggestion becomes the selection.
		/// </summary>
		private void MyLBFehlzeitenPersonalakteLookup_QuerySubmitted(object? sender, AutoSuggestBox.QuerySubmittedEventArgs obj)
		{
			if (obj.Suggestion == null)
			{
				if (SelectedFehlzeitPersonalakte != null)
					Text = SelectedFehlzeitPersonalakte.BezeichnungFehlzeit;
			}
			else
                SelectedFehlzeitPersonalakte = obj.Suggestion as DataFehlzeitenPersonalakte;
		}


		public bool Filter(object? value)
		{
			return value != null && ((DataFehlzeitenPersonalakte)value).BezeichnungFehlzeit.ToLowerInvariant().Contains(Text.ToLowerInvariant());
		}

		public List<DataFehlzeitenPersonalakte> GetResultsByText(string searchText)
		{
			string lowerText = searchText.ToLowerInvariant();
			// Searches the full list, so an empty search text returns every entry.
			return OriginalSource.Where(x => x.BezeichnungFehlzeit.ToLowerInvariant().Contains(lowerText)).ToList();
		}

        private void MyLBFehlzeitenPersonalakteLookup_TextChanged(object? sender, AutoSuggestBox.TextChangedEventArgs e)
        {
            // Text set from code, for example by OnSelectedKindChanged, keeps the current
            // suggestions.
            if (e.Reason == AutoSuggestBox.TextChangeReason.UserInput)
                ItemsSource = GetResultsByText(Text);

            if (string.IsNullOrEmpty(Text))
                SelectedFehlzeitPersonalakte = null;
        }

        public RadObservableCollection<DataFehlzeitenPersonalakte> OriginalSource
		{
			get => _originalSource ??= new RadObservableCollection<DataFehlzeitenPersonalakte>();
		}

		private static void OnItemsSourcePropertyChanged(DependencyObject sender, DependencyPropertyChangedEventArgs e)
		{
			if (sender is MyLBFehlzeitenPersonalakteLookup instance)
				instance.OnItemsSourceChanged((IEnumerable)e.OldValue, (IEnumerable)e.NewValue);
		}
		

		private void OnItemsSourceChanged(IEnumerable? oldValue, IEnumerable? newValue)
		{
			// Seeds the full list only once, and only from a RadObservableCollection, as in
			// MyLBDokumenttypLookup.
			if (newValue is RadObservableCollection<DataFehlzeitenPersonalakte> newList && OriginalSource.Count == 0)
			{
				OriginalSource.Clear();
                OriginalSource.AddRange(newList);
                ItemsSource = newList;
			}
		}

		private static void OnSelectedKindChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
		{
			if (d is not MyLBFehlzeitenPersonalakteLookup instance) return;

			if (e.NewValue is DataFehlzeitenPersonalakte selectedDok)
			{
				instance.Text = selectedDok.BezeichnungFehlzeit;
				return;
			}

			instance.Text = string.Empty;
			// For a value of another type, this set re-enters the callback once with null, which
			// empties Text again and stops.
			instance.SelectedFehlzeitPersonalakte = null;
		}

		private void ExecuteCustomQueryButton(object? obj)
		{
		}

		public DelegateCommand CustomQueryButtonCommand
		{
			get => _customQueryButtonCommand ??= new DelegateCommand(ExecuteCustomQueryButton);
		}

		public DataFehlzeitenPersonalakte? SelectedFehlzeitPersonalakte
		{
			get => (DataFehlzeitenPersonalakte?)GetValue(SelectedKindProperty);
			set => SetValue(SelectedKindProperty, value);
		}

		public IEnumerable<DataFehlzeitenPersonalakte>? Kinder
		{
			get => (IEnumerable<DataFehlzeitenPersonalakte>?)GetValue(KinderProperty);
			set => SetValue(KinderProperty, value);
		}
	}

}
