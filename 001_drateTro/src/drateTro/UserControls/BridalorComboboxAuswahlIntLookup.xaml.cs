/*
 * An autosuggest picker for an int Wert drawn from ItemsSource, a collection of
 * DataComboboxAuswahl<int> items. Whenever Wert or ItemsSource changes, the box text is set to the
 * Bezeichnung of the first item whose Wert matches, or to an empty string when none does. Typing
 * narrows the suggestions by Bezeichnung, and submitting or choosing a suggestion writes that
 * item's Wert back into Wert. The query button opens a grid dialog over all items, and a selection
 * there sets both Wert and the text.
 */
using drateTro.Global;
using privoRo.Global;
using System;
using System.Collections.Specialized;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Data;
using Telerik.Windows.Controls;
using Telerik.Windows.Data;
using static drateTro.Global.MyGlobal;
using static privoRo.Global.MyGlobalEnums;
using Telerik.Windows.Controls.AutoSuggestBox;
using static privoRo.Global.MyGlobal;

namespace drateTro.UserControls
{
	/// <summary>
	/// Interaktionslogik für BridalorComboboxAuswahlIntLookup.xaml
	/// </summary>
	public partial class BridalorComboboxAuswahlIntLookup : MyBridalorControl
	{
		/// <summary>
		/// Bubbling routed event behind the public Click event; BtnLookup_Click raises it.
		/// </summary>
		public static readonly RoutedEvent ClickEvent = EventManager.RegisterRoutedEvent("Click", RoutingStrategy.Bubble, typeof(RoutedEventHandler), typeof(BridalorComboboxAuswahlIntLookup));

		public static readonly DependencyProperty ItemsSourceProperty =
				DependencyProperty.Register("ItemsSource"
						, typeof(RadObservableCollection<DataComboboxAuswahl<int>>)
						, typeof(BridalorComboboxAuswahlIntLookup)
						, new PropertyMetadata(OnItemsSourcePropertyChanged));

		/// <summary>
		/// Defaults to -1, so until a value is set the text shows only an item whose Wert is -1, or
		/// nothing.
		/// </summary>
		public static readonly DependencyProperty WertProperty =
				DependencyProperty.Register("Wert"
						, typeof(int)
						, typeof(BridalorComboboxAuswahlIntLookup)
						, new PropertyMetadata(-1, OnWertChanged));

		public static readonly DependencyProperty DialogTitleProperty =
				DependencyProperty.Register("DialogTitle"
						, typeof(string)
						, typeof(BridalorComboboxAuswahlIntLookup));

		public static readonly DependencyProperty DisplayMemberTypeProperty =
				DependencyProperty.Register("DisplayMemberType"
						, typeof(eDisplayMemberType)
						, typeof(BridalorComboboxAuswahlIntLookup));

		public BridalorComboboxAuswahlIntLookup()
		{
			this.InitializeComponent();
			this.Loaded += BridalorComboboxAuswahlInt_Loaded;
			radSuggestBox.TextChanged += RadSuggestBox_TextChanged;
			radSuggestBox.QuerySubmitted += RadSuggestBox_QuerySubmitted;

			// Reading QueryButtonCommand creates the command on first access, so the suggest box's
			// query button runs ExecuteQueryButton.
			this.radSuggestBox.QueryButtonCommand = this.QueryButtonCommand;
		}

		private void RadSuggestBox_QuerySubmitted(object? sender, Telerik.Windows.Controls.AutoSuggestBox.QuerySubmittedEventArgs e)
		{
			// Only a submitted suggestion of the item type changes Wert; a submission with no
			// suggestion leaves Wert as it was.
			if (e.Suggestion != null && e.Suggestion is DataComboboxAuswahl<int> itemSel)
			{
				Wert = itemSel.Wert;
			}
		}

		/// <summary>
		/// Typed text and text set from code narrow the suggestions; a chosen suggestion writes its
		/// value back through Wert.
		/// </summary>
		private void RadSuggestBox_TextChanged(object? sender, Telerik.Windows.Controls.AutoSuggestBox.TextChangedEventArgs e)
		{
			// Text set by OnWertChanged or OnItemsSourcePropertyChanged arrives here as
			// ProgrammaticChange, so it filters the suggestions just as typing does.
			switch (e.Reason)
			{
				case TextChangeReason.UserInput:
				case TextChangeReason.ProgrammaticChange:
					//ersetzt den Wert in der Auswahl, der über mehrere Ebenen gesetzt wurde
					//z. B.: Wenn im Hauptbetrieb ein Sachkontenrahmen gesetzt wurde,
					//steht dieser auch im unteren Betrieb zur Verfügung. Trägt man in die Bezeichnung
					//im unteren Betrieb einen anderen Wert ein, ist dann aber der des Hauptbetriebes ausgewählt.
					radSuggestBox.ItemsSource = ItemsSource?.Where(a => a.Bezeichnung?.IndexOf(radSuggestBox.Text, StringComparison.CurrentCultureIgnoreCase) > -1) ?? new RadObservableCollection<DataComboboxAuswahl<int>>();
					break;

				case TextChangeReason.SuggestionChosen: //wird z. B. ausgeführt, wenn der gesuchte Wert nicht vollständig eingegeben wird und der gesuchte Eintrag per Click ausgewählt wird. Dann wird im Textfeld ersetzt

					// Needs an exact, case-sensitive match between Bezeichnung and the text. Any
					// guarantees that FirstOrDefault finds an item, and when names repeat the
					// first one wins.
					if (ItemsSource != null && ItemsSource.Any(a => string.Equals(a.Bezeichnung, radSuggestBox.Text)))
						this.Wert = ItemsSource.FirstOrDefault(a => string.Equals(a.Bezeichnung, radSuggestBox.Text)).Wert;
					break;
			}
		}

		private void BridalorComboboxAuswahlInt_Loaded(object? sender, RoutedEventArgs e)
		{
			Model?.Register(this);
		}

		private static void OnItemsSourcePropertyChanged(
			DependencyObject sender,
			DependencyPropertyChangedEventArgs e)
		{
			// Ignores senders that are not this control type.
			if (!(sender is BridalorComboboxAuswahlIntLookup control))
			{
				return;
			}

			// Moves the collection-changed subscription from the old collection to the new one.
			control.OnItemsSourceChanged((RadObservableCollection<DataComboboxAuswahl<int>>)e.OldValue,
				(RadObservableCollection<DataComboboxAuswahl<int>>)e.NewValue);

			// Recomputes the text from the current Wert, so a list assigned after Wert still shows
			// the matching name. With items {1,"Alpha"} and {2,"Beta"} and Wert 2, the text
			// becomes "Beta".
			control.radSuggestBox.Text = control.ItemsSource?.FirstOrDefault(a => a.Wert == control.Wert)?.Bezeichnung ?? "";
		}

		private void OnItemsSourceChanged(
			RadObservableCollection<DataComboboxAuswahl<int>> oldValue,
			RadObservableCollection<DataComboboxAuswahl<int>> newValue)
		{
			// Unsubscribing the old collection means only the current ItemsSource is observed.
			if (oldValue != null)
			{
				oldValue.CollectionChanged -= newValueINotifyCollectionChanged_CollectionChanged;
			}

			if (newValue != null)
			{
				newValue.CollectionChanged += newValueINotifyCollectionChanged_CollectionChanged;
			}
		}

		private void newValueINotifyCollectionChanged_CollectionChanged(object? sender, NotifyCollectionChangedEventArgs e)
		{
		}

		private static void OnWertChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
		{
			if (!(d is BridalorComboboxAuswahlIntLookup control))
				return;
			((BridalorComboboxAuswahlIntLookup)d).Wert = (int)e.NewValue;

			// Wert 5 with no item whose Wert is 5 clears the text. When several items share a
			// Wert, the first one's name is shown.
			control.radSuggestBox.Text = control.ItemsSource?.FirstOrDefault(a => a.Wert == control.Wert)?.Bezeichnung ?? "";
		}

		private void ExecuteQueryButton(object obj)
		{
			// Without items, no dialog opens.
			if (ItemsSource == null)
				return;

			GridViewDataColumn columnWert =
					new GridViewDataColumn()
					{
						Header = drateTro.Global.MyGlobal.GetTranslation("GlobalHeader-Wert"),
						DataMemberBinding = new Binding("Wert"),
						Width = GridViewLength.Auto
					};

			GridViewDataColumn columnBezeichnung =
					new GridViewDataColumn()
					{
						DataMemberBinding = new Binding("Bezeichnung"),
						Header = drateTro.Global.MyGlobal.GetTranslation("GlobalHeader-Bezeichnung"),
						Width = GridViewLength.Auto,
						MinWidth = 300
					};

			// ToList hands the dialog a new list, so the dialog sees the items as they were at
			// this moment.
			DlgRealGenericAuswahl<DataComboboxAuswahl<int>> fmDlg = new DlgRealGenericAuswahl<DataComboboxAuswahl<int>>(
					DialogTitle,
					ItemsSource.ToList(),
					new GridViewDataColumn[] { columnWert, columnBezeichnung },
					new string[] { "Bezeichnung" },
					900,
					800);

			// ShowDialog blocks until the dialog closes. A null SelectedItem then leaves Wert and
			// the text unchanged.
			fmDlg.ShowDialog();

			if (fmDlg.SelectedItem == null)
				return;

			Wert = fmDlg.SelectedItem.Wert;
			// Setting Wert has already set the text through OnWertChanged. This line writes the
			// chosen item's own name, which matters when several items share one Wert.
			radSuggestBox.Text = fmDlg.SelectedItem.Bezeichnung;
		}

		public RadObservableCollection<DataComboboxAuswahl<int>> ItemsSource
		{
			get { return (RadObservableCollection<DataComboboxAuswahl<int>>)GetValue(ItemsSourceProperty); }
			set { this.SetValue(ItemsSourceProperty, value); }
		}

		public string DialogTitle
		{
			get { return (string)GetValue(DialogTitleProperty); }
			set { this.SetValue(DialogTitleProperty, value); }
		}

		public int Wert
		{
			get { return (int)GetValue(WertProperty); }
			set { this.SetValue(WertProperty, value); }
		}

		public eDisplayMemberType DisplayMemberType
		{
			get { return (eDisplayMemberType)GetValue(DisplayMemberTypeProperty); }
			set { SetValue(DisplayMemberTypeProperty, value); }
		}

		public RadAutoSuggestBox RadAutoSuggestBox { get; private set; }

		#region Events

		/// <summary>
		/// Re-raises the click as this control's own bubbling Click event.
		/// </summary>
		private void BtnLookup_Click(object sender, RoutedEventArgs e)
		{
			RaiseEvent(new RoutedEventArgs(ClickEvent));
		}

		public event RoutedEventHandler Click
		{
			add { AddHandler(ClickEvent, value); }
			remove { RemoveHandler(ClickEvent, value); }
		}

		/// <summary>
		/// Created lazily on first access, giving one command instance per control.
		/// </summary>
		private DelegateCommand _queryButtonCommand;
		public DelegateCommand QueryButtonCommand
		{
			get
			{
				if (_queryButtonCommand == null)
				{
					_queryButtonCommand = new DelegateCommand(new System.Action<object>(ExecuteQueryButton));
				}
				return _queryButtonCommand;
			}
		}

		#endregion
	}
}
