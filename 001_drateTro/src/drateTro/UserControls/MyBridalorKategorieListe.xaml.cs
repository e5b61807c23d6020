/*
 * A searchable single-choice list of document types with Confirm and Cancel buttons that only
 * raise routed events. Setting a non-null Items copies its entries into MyFilteredItems, the list
 * box source, and UpdateFilteredItems narrows that copy by the search text. Picking an entry sets
 * SelectedDokumenttyp, whose change callback writes the chosen type's BezeichnungGlobal into
 * TblFilter, while a null selection empties TblFilter.
 */
using Telerik.Windows.Data;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using privoRo.Lohn;

namespace drateTro.UserControls
{
	/// <summary>
	/// Interaktionslogik für MyBridalorKategorieListe.xaml
	/// </summary>
	public partial class MyBridalorKategorieListe : MyBridalorControl
	{
	    /// <summary>
	    /// Read from application resources in the constructor; nothing in this code-behind reads
	    /// them.
	    /// </summary>
	    public Brush LBPrimaryAccentBrush { get; set; }
	    public Brush LBDefaultForeground { get; set; }
        
		#region Events

		/// <summary>
		/// Raised by the Confirm button alone; SelectedDokumenttyp and the list are left as they
		/// are.
		/// </summary>
		public static readonly RoutedEvent OnConfirmEvent = EventManager.RegisterRoutedEvent("OnConfirm",
			RoutingStrategy.Bubble,
			typeof(RoutedEventHandler),
			typeof(MyBridalorKategorieListe));

		public event RoutedEventHandler OnConfirm
		{
			add { AddHandler(OnConfirmEvent, value); }
			remove { RemoveHandler(OnConfirmEvent, value); }
		}	
		public static readonly RoutedEvent OnCancelEvent = EventManager.RegisterRoutedEvent("OnCancel",
			RoutingStrategy.Bubble,
			typeof(RoutedEventHandler),
			typeof(MyBridalorKategorieListe));

		public event RoutedEventHandler OnCancel
		{
			add { AddHandler(OnCancelEvent, value); }
			remove { RemoveHandler(OnCancelEvent, value); }
		}
		#endregion
		
		#region Dependency Properties

		/// <summary>
		/// Its change callback keeps TblFilter's text in step with the selected type's name.
		/// </summary>
		public static readonly DependencyProperty SelectedDokumenttypProperty =
        	DependencyProperty.Register(nameof(SelectedDokumenttyp), typeof(DataLohnBridalorDokumenttyp), typeof(MyBridalorKategorieListe),
            		new PropertyMetadata(null, OnSelectedDokumenttypChanged));


		public static readonly DependencyProperty ItemsProperty =
			DependencyProperty.Register(nameof(Items), typeof(RadObservableCollection<DataLohnBridalorDokumenttyp>), typeof(MyBridalorKategorieListe),
				new PropertyMetadata(null, OnItemsChanged));

    
		#endregion

		public MyBridalorKategorieListe()
		{
			InitializeComponent();
			Loaded+= MyBridalorKategorieListe_Loaded; ;
            MyFilteredItems = new ObservableItemCollection<DataLohnBridalorDokumenttyp>();
		    
		    LBPrimaryAccentBrush = Application.Current.FindResource("LBPrimaryAccentBrush") as Brush;
		    LBDefaultForeground = Application.Current.FindResource("LBDefaultForeground") as Brush;
            SelectedDokumenttyp = null;
            this.radListBox.ItemsSource = this.MyFilteredItems;
		}

        private void Filter_TextChanged(object sender, TextChangedEventArgs e)
        {
            if (sender is TextBox tbx)
            UpdateFilteredItems(tbx.Text);
        }
        
		private void MyBridalorKategorieListe_Loaded(object sender, RoutedEventArgs e)
		{
		    Model?.Register(this);
		}

		/// <summary>
		/// A null new value returns early, so clearing Items leaves the previous entries in
		/// MyFilteredItems; new entries are copied unfiltered, whatever the current search text.
		/// </summary>
		private static void OnItemsChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
		{
            if(e.NewValue == null) return;

			if (d is MyBridalorKategorieListe control)
			{
                control?.MyFilteredItems.Clear();
                control?.MyFilteredItems.AddRange(control.Items);
			}
				
		}

        /// <summary>
        /// For a non-null type TblFilter ends up holding its BezeichnungGlobal whether or not the
        /// box already had text; any other value, null included, clears both the selection and the
        /// text.
        /// </summary>
        private static void OnSelectedDokumenttypChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            if (!(d is MyBridalorKategorieListe control)) return;

            if (e.NewValue is DataLohnBridalorDokumenttyp newType)
            {
                control.SelectedDokumenttyp = newType;
                if (string.IsNullOrEmpty(control.TblFilter.Text))
                {
                    control.TblFilter.Text = newType?.BezeichnungGlobal;
                }
                else 
                {
                    control.TblFilter.Text = control.SelectedDokumenttyp?.BezeichnungGlobal;
                }
            }
            else
            {
                control.SelectedDokumenttyp = null;
                control.TblFilter.Text = string.Empty;
            }
        }


        /// <summary>
        /// Only raises the event, with no list or selection changes.
        /// </summary>
        private void BtnConfirm_OnClick(object sender, RoutedEventArgs e)
		{	
			RaiseEvent(new RoutedEventArgs(OnConfirmEvent));
		}
		
		private void BtnCancel_OnClick(object sender, RoutedEventArgs e)
		{
			RaiseEvent(new RoutedEventArgs(OnCancelEvent));
		}

		public RadObservableCollection<DataLohnBridalorDokumenttyp> Items
		{
			get
			{
				return (RadObservableCollection<DataLohnBridalorDokumenttyp>)GetValue(ItemsProperty);
			}
			set
			{
				SetValue(ItemsProperty, value);
			}
		}
        
        private RadObservableCollection<DataLohnBridalorDokumenttyp> _myFilteredItems;

        public RadObservableCollection<DataLohnBridalorDokumenttyp> MyFilteredItems
        {
            get => _myFilteredItems;
            set => SetProperty(ref _myFilteredItems, value);
        }

        /// <summary>
        /// Case-insensitive substring match on BezeichnungGlobal; entries with a null name never
        /// match. A null Items shows an empty list.
        /// </summary>
        void UpdateFilteredItems(string f)
        {
            MyFilteredItems?.Clear();
            if (string.IsNullOrEmpty(f))
            {
                MyFilteredItems?.AddRange(Items ?? new RadObservableCollection<DataLohnBridalorDokumenttyp>());
                return;
            }
			MyFilteredItems?.AddRange((Items ?? new RadObservableCollection<DataLohnBridalorDokumenttyp>()).Where(a=> a.BezeichnungGlobal != null && a.BezeichnungGlobal.ToLower().Contains(f.ToLower())).ToList());
        }

        /// <summary>
        /// Only the first added item is used, and a change that only removes items leaves
        /// SelectedDokumenttyp as it was.
        /// </summary>
        private void radListBox_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            if (e.AddedItems.Count > 0)
            {
                SelectedDokumenttyp = e.AddedItems[0] as DataLohnBridalorDokumenttyp;
            }
        }

        /// <summary>
        /// Empties TblFilter only; SelectedDokumenttyp stays set.
        /// </summary>
        private void RadButton_Click(object sender, RoutedEventArgs e)
        {
            TblFilter.Text = "";
        }

		List<DataLohnBridalorDokumenttyp> OriginalList { get; set; }

        /// <summary>
        /// Setting this runs OnSelectedDokumenttypChanged, which rewrites TblFilter.
        /// </summary>
        public DataLohnBridalorDokumenttyp SelectedDokumenttyp
        {
            get => (DataLohnBridalorDokumenttyp)GetValue(SelectedDokumenttypProperty);
            set => SetValue(SelectedDokumenttypProperty, value);
        }
    }
}
