/*
 * A RadAutoSuggestBox subclass provides a type-ahead lookup over
 * DataLohnMandantMitarbeiterStammKind items matched on Vorname. A RadObservableCollection bound to
 * Kinder seeds a private full list once. Every text change, whether typed or set from code,
 * rebuilds ItemsSource from that list with a case-insensitive substring match. SelectedKind and
 * Text stay in step, and the query button opens a selection dialog over the full list.
 */
using drateTro.LohnPersonalaktePages;
using privoRo.Lohn;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using Telerik.Windows.Controls;
using AutoSuggestBox = Telerik.Windows.Controls.AutoSuggestBox;
using Telerik.Windows.Data;

namespace drateTro.TelerikExtensions
{
	public class MyLBKindLookup : RadAutoSuggestBox
	{
        /// <summary>
        /// Full list kept apart from ItemsSource, which the text handler keeps replacing with
        /// filtered results.
        /// </summary>
        private RadObservableCollection<DataLohnMandantMitarbeiterStammKind>? _originalSource;
		private DelegateCommand? _customQueryButtonCommand;

		public static readonly DependencyProperty SelectedKindProperty =
		   DependencyProperty.Register(nameof(SelectedKind), typeof(DataLohnMandantMitarbeiterStammKind), typeof(MyLBKindLookup),
			   new PropertyMetadata(null, OnSelectedKindChanged));

		public static readonly DependencyProperty KinderProperty = DependencyProperty.Register(nameof(Kinder), typeof(IEnumerable<DataLohnMandantMitarbeiterStammKind>), typeof(MyLBKindLookup), new PropertyMetadata(null, OnItemsSourcePropertyChanged));

		public MyLBKindLookup()
		{
			this.TextChanged += MyLBKindLookup_TextChanged;
			this.QuerySubmitted += MyLBKindLookup_QuerySubmitted;

			// Vorname must be a string property, because Filter and GetResultsByText read it
			// directly.
			this.TextMemberPath = "Vorname";
			this.DisplayMemberPath = "Vorname";
			this.QueryButtonCommand = CustomQueryButtonCommand;
		}

		/// <summary>
		/// No suggestion restores the selected item's Vorname; a suggestion of another type becomes
		/// null through the as-cast and clears the selection.
		/// </summary>
		private void MyLBKindLookup_QuerySubmitted(object? sender, AutoSuggestBox.QuerySubmittedEventArgs obj)
		{
			if (obj.Suggestion == null)
			{
				if (SelectedKind != null)
					Text = SelectedKind.Vorname;
			}
			else
				SelectedKind = obj.Suggestion as DataLohnMandantMitarbeiterStammKind;
		}


		public bool Filter(object? value)
		{
			return value != null && ((DataLohnMandantMitarbeiterStammKind)value).Vorname.ToLowerInvariant().Contains(Text.ToLowerInvariant());
		}

		public List<DataLohnMandantMitarbeiterStammKind> GetResultsByText(string searchText)
		{
			string lowerText = searchText.ToLowerInvariant();
			return OriginalSource.Where(x => x.Vorname.ToLowerInvariant().Contains(lowerText)).ToList();
		}

        /// <summary>
        /// Unlike the lookups in MyLBDokumenttypLookup.cs, selecting an item narrows the list too.
        /// Choosing "Anna" sets Text from code and leaves only names containing "anna", such as
        /// "Annabell". Clearing the selection sets Text to empty, which matches every item and
        /// restores the full list.
        /// </summary>
        private void MyLBKindLookup_TextChanged(object? sender, AutoSuggestBox.TextChangedEventArgs e)
        {
            // User typing and programmatic text changes rebuild the suggestion list.
            if (e.Reason == AutoSuggestBox.TextChangeReason.UserInput || e.Reason == AutoSuggestBox.TextChangeReason.ProgrammaticChange)
                ItemsSource = GetResultsByText(Text);

            if (string.IsNullOrEmpty(Text))
                SelectedKind = null;
        }

        public RadObservableCollection<DataLohnMandantMitarbeiterStammKind> OriginalSource
		{
			get => _originalSource ??= new RadObservableCollection<DataLohnMandantMitarbeiterStammKind>();
		}

		private static void OnItemsSourcePropertyChanged(DependencyObject sender, DependencyPropertyChangedEventArgs e)
		{
			if (sender is MyLBKindLookup instance)
				instance.OnItemsSourceChanged((IEnumerable)e.OldValue, (IEnumerable)e.NewValue);
		}
		

		private void OnItemsSourceChanged(IEnumerable? oldValue, IEnumerable? newValue)
		{
			// Accepted only while OriginalSource is empty and only as a RadObservableCollection;
			// later bindings and other collection types are ignored.
			if (newValue is RadObservableCollection<DataLohnMandantMitarbeiterStammKind> newList && OriginalSource.Count == 0)
			{
				OriginalSource.Clear();
                OriginalSource.AddRange(newList);
                ItemsSource = newList;
			}
		}

		private static void OnSelectedKindChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
		{
			if (d is not MyLBKindLookup instance) return;

			if (e.NewValue is DataLohnMandantMitarbeiterStammKind selectedDok)
			{
				instance.Text = selectedDok.Vorname;
				return;
			}

			instance.Text = string.Empty;
			// For a value that is not a DataLohnMandantMitarbeiterStammKind, this set re-enters
			// the callback once with null.
			instance.SelectedKind = null;
		}

		private void ExecuteCustomQueryButton(object? obj)
		{
			// The dialog receives the full list, independent of the current filter, and ShowDialog
			// blocks until it closes.
			var dialog = new DlgKindAuswaehlen(OriginalSource);
			dialog.ShowDialog();
			if (dialog.Auswahl == null)
				return;

			SelectedKind = dialog.Auswahl;
			// SelectedKind is non-null here because Auswahl was checked; setting Text from code
			// also refilters ItemsSource to names containing it.
			Text = SelectedKind.Vorname;

		}

		public DelegateCommand CustomQueryButtonCommand
		{
			get => _customQueryButtonCommand ??= new DelegateCommand(ExecuteCustomQueryButton);
		}
		
		public DataLohnMandantMitarbeiterStammKind? SelectedKind
		{
			get => (DataLohnMandantMitarbeiterStammKind?)GetValue(SelectedKindProperty);
			set => SetValue(SelectedKindProperty, value);
		}

		public IEnumerable<DataLohnMandantMitarbeiterStammKind>? Kinder
		{
			get => (IEnumerable<DataLohnMandantMitarbeiterStammKind>?)GetValue(KinderProperty);
			set => SetValue(KinderProperty, value);
		}
	}
}
