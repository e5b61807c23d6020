/*
 * A dropdown of checkable filter elements with a search box, a select-all checkbox and
 * Confirm/Cancel buttons, whose caption shows how many elements are selected. Setting Items
 * snapshots each element's Key and IsSelected into OriginalList, copies the elements into
 * MyFilteredItems (the list box source) and refreshes the caption. Checkbox edits change
 * IsSelected on the shared Items objects directly; closing the dropdown runs ResetList, which
 * copies the snapshot back, so only a Confirm, which renews the snapshot first, makes edits stick.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using drateTro.LohnAufgabenModel;
using Telerik.Windows.Data;

namespace drateTro.UserControls
{
    public partial class MyBridalorGridFilterLookup : MyBridalorControl
    {
	    /// <summary>
	    /// Read from application resources in the constructor; UpdateCaption paints the dropdown
	    /// with the accent brush when at least one element is selected and with the default brush
	    /// otherwise.
	    /// </summary>
	    public Brush LBPrimaryAccentBrush { get; set; }
	    public Brush LBDefaultForeground { get; set; }

		#region Events

		/// <summary>
		/// Raised after the snapshot is renewed, by the Confirm button and by ClearAllSelections,
		/// so handlers see the confirmed IsSelected values in Items.
		/// </summary>
		public static readonly RoutedEvent OnConfirmEvent = EventManager.RegisterRoutedEvent("OnConfirm",
			RoutingStrategy.Bubble,
			typeof(RoutedEventHandler),
			typeof(MyBridalorGridFilterLookup));
		public event RoutedEventHandler OnConfirm
		{
			add { AddHandler(OnConfirmEvent, value); }
			remove { RemoveHandler(OnConfirmEvent, value); }
		}	
		public static readonly RoutedEvent OnCancelEvent = EventManager.RegisterRoutedEvent("OnCancel",
			RoutingStrategy.Bubble,
			typeof(RoutedEventHandler),
			typeof(MyBridalorGridFilterLookup));
		public event RoutedEventHandler OnCancel
		{
			add { AddHandler(OnCancelEvent, value); }
			remove { RemoveHandler(OnCancelEvent, value); }
		}
		#endregion
		
		#region Dependency Properties

		/// <summary>
		/// No change callback is registered, so a new value shows only at the next UpdateCaption.
		/// </summary>
		public static readonly DependencyProperty IsBezeichnungAnzeigenProperty =
		    DependencyProperty.Register(nameof(IsBezeichnungAnzeigen), typeof(bool), typeof(MyBridalorGridFilterLookup));


		public static readonly DependencyProperty ItemsProperty =
			DependencyProperty.Register(nameof(Items), typeof(RadObservableCollection<ModelAufgabenFilterElement>), typeof(MyBridalorGridFilterLookup),
				new PropertyMetadata(null, OnItemsChanged));

		public static readonly DependencyProperty CaptionProperty =
			DependencyProperty.Register(nameof(Caption), typeof(string), typeof(MyBridalorGridFilterLookup),
				new PropertyMetadata(null, OnCaptionChange));

		#endregion

		public MyBridalorGridFilterLookup()
		{
			InitializeComponent();
			Loaded+= MyBridalorGridFilterLookup_Loaded; ;
			radListBox.SelectionChanged += RadListBoxOnSelectionChanged;
			
			radDropdown.DropDownOpened += RadDropdownOnDropDownOpened;
			radDropdown.DropDownClosed += RadDropdownOnDropDownClosed;
		    // Holds the same element objects as Items, so checking an entry in a filtered view
		    // changes Items.
		    MyFilteredItems = new ObservableItemCollection<ModelAufgabenFilterElement>();
		    
		    LBPrimaryAccentBrush = Application.Current.FindResource("LBPrimaryAccentBrush") as Brush;
		    LBDefaultForeground = Application.Current.FindResource("LBDefaultForeground") as Brush;
		    this.radListBox.ItemsSource = this.MyFilteredItems;

		    this.filter.TextChanged += Filter_TextChanged; ;
		}

        private void Filter_TextChanged(object sender, TextChangedEventArgs e)
        {
            if (sender is TextBox tbx)
            UpdateFilteredItems(tbx.Text);
        }
        

        private void RadDropdownOnDropDownClosed(object sender, RoutedEventArgs e)
		{
		    ResetList();
		}

		private void RadDropdownOnDropDownOpened(object sender, RoutedEventArgs e)
		{
			// Clearing the text raises TextChanged, which refills MyFilteredItems with all of
			// Items, so each opening starts unfiltered.
			if (filter == null) return;
			filter?.Clear();
			filter?.Focus();
		}

		private void RadListBoxOnSelectionChanged(object sender, SelectionChangedEventArgs e)
		{
			UpdateCaption();
		}

		private void MyBridalorGridFilterLookup_Loaded(object sender, RoutedEventArgs e)
		{
		    Model?.Register(this);
		}

		private static void OnCaptionChange(DependencyObject d, DependencyPropertyChangedEventArgs e)
		{
			if (d is MyBridalorGridFilterLookup control)
				control.UpdateCaption();
		}
		
		/// <summary>
		/// Counts across all of Items, not just the filtered view; a null Items counts as zero.
		/// Example: Caption "Status" with three selected and IsBezeichnungAnzeigen true gives
		/// "Status (3)" in the accent brush.
		/// </summary>
		public void UpdateCaption()
		{
			var cnt = Items == null ? 0 : Items.Count(a => a.IsSelected);
			if (cnt > 0)
			{
				radDropdown.Content = IsBezeichnungAnzeigen ? $"{Caption} ({cnt})" : $"Ausgewählte Filter ({cnt})";
				radDropdown.Foreground = LBPrimaryAccentBrush;
			}
			else
            {
				radDropdown.Foreground = LBDefaultForeground;
                radDropdown.Content = IsBezeichnungAnzeigen ? Caption : "Kein ausgewählter Filter";
            }
				
		}

		private static void OnItemsChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
		{
			if (d is MyBridalorGridFilterLookup control)
			{
				// Snapshot first, so a later close restores the state the new Items arrived with.
				control.CloneOriginalList();
			    control.MyFilteredItems.Clear();
			    if (control.Items != null)
			        control.MyFilteredItems.AddRange(control.Items);
				control.UpdateCaption();
			}
				
		}

		/// <summary>
		/// Only Key and IsSelected are copied into new objects, so later edits to Items leave the
		/// snapshot unchanged; a null Items gives an empty snapshot, which makes ResetList restore
		/// nothing.
		/// </summary>
		private void CloneOriginalList()
		{
			OriginalList = new List<ModelAufgabenFilterElement>();
			if (Items == null) return;

			foreach (var item in Items)
			{
				OriginalList.Add(new ModelAufgabenFilterElement()
				{
					Key = item.Key,
					IsSelected = item.IsSelected
				});
			}
		}

		List<ModelAufgabenFilterElement> OriginalList { get; set; }

		private void BtnConfirm_OnClick(object sender, RoutedEventArgs e)
		{	
			// The snapshot must be taken before closing, because closing runs ResetList, which
			// would otherwise roll the confirmed choices back.
			CloneOriginalList();
			radDropdown.IsOpen = false;
			RaiseEvent(new RoutedEventArgs(OnConfirmEvent));
		}

		/// <summary>
		/// An element whose Key occurs once in the snapshot gets its snapshot value back; an
		/// element with no entry keeps its value, and keys occurring twice are skipped, which keeps
		/// SingleOrDefault from throwing.
		/// </summary>
		private void ResetList()
		{
			if (OriginalList?.Count > 0)
			{
				foreach (var item in Items)
				{
					if (OriginalList?.Count(a=>a.Key == item.Key) <= 1)
					{
						var original = OriginalList?.SingleOrDefault(a=>a.Key == item.Key);
						item.IsSelected = original?.IsSelected ?? item.IsSelected;
					}
				}	
			}
			
			if (OriginalList?.Count > 0)
			{
				foreach (var item in Items)
				{
					if (OriginalList?.Count(a=>a.Key == item.Key) <= 1)
					{
						var original = OriginalList?.SingleOrDefault(a=>a.Key == item.Key);
						item.IsSelected = original?.IsSelected ?? item.IsSelected;
					}
				}	
			}
			UpdateCaption();
		}
		
		private void BtnCancel_OnClick(object sender, RoutedEventArgs e)
		{
			radDropdown.IsOpen = false;
			RaiseEvent(new RoutedEventArgs(OnCancelEvent));
		}

		public RadObservableCollection<ModelAufgabenFilterElement> Items
		{
			get
			{
				return (RadObservableCollection<ModelAufgabenFilterElement>)GetValue(ItemsProperty);
			}
			set
			{
				SetValue(ItemsProperty, value);
			}
		}

		public string Caption
		{
			get
			{
				return (string)GetValue(CaptionProperty);
			}
			set
			{
				SetValue(CaptionProperty, value);
			}
		}


	    public bool IsBezeichnungAnzeigen
	    {
			get { return (bool)GetValue(IsBezeichnungAnzeigenProperty); }
	        set { SetValue(IsBezeichnungAnzeigenProperty, value); }
	    }

        private RadObservableCollection<ModelAufgabenFilterElement> _myFilteredItems;

        public RadObservableCollection<ModelAufgabenFilterElement> MyFilteredItems
        {
            get => _myFilteredItems;
            set => SetProperty(ref _myFilteredItems, value);
        }

        /// <summary>
        /// Case-insensitive substring match on Bezeichnung; null Bezeichnung never matches, and
        /// empty text shows all of Items.
        /// </summary>
        void UpdateFilteredItems(string f)
        {
            MyFilteredItems.Clear();
            if (string.IsNullOrEmpty(f))
            {
                MyFilteredItems.AddRange(Items);
                return;
            }
            MyFilteredItems.AddRange(Items.Where(a=>a.Bezeichnung != null && a.Bezeichnung.ToLower().Contains(f.ToLower())).ToList());
        }

        /// <summary>
        /// Applies to every element, including those hidden by the search; an indeterminate state
        /// counts as unchecked.
        /// </summary>
        private void ToggleButton_Checked(object sender, RoutedEventArgs e)
        {
            if (sender is CheckBox tb)
            {
                if (Items == null) 
                    return;
                foreach (var item in Items)
                {
                    item.IsSelected = tb.IsChecked.HasValue && tb.IsChecked.Value;
                }
                UpdateCaption();
            }
        }

        /// <summary>
        /// Going through the Confirm path renews the snapshot, so the cleared state survives the
        /// close.
        /// </summary>
        internal void ClearAllSelections()
        {
            if (Items != null)
            {
                foreach (var item in Items)
                {
                    item.IsSelected = false;
                }
            }
            UpdateCaption();
            // Also trigger the same logic as BtnConfirm_OnClick to update filter state
            BtnConfirm_OnClick(null, null);
        }
    }
}
