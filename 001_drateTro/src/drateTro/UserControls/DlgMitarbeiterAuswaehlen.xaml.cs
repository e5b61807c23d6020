/*
 * Employee picker with live filtering. The list passed in is copied once, and every later view is
 * rebuilt from that copy. The filter text box and the checkbox for departed employees set two
 * properties, and a throttled ReactiveUI pipeline rebuilds the bound collection from those values.
 * The user picks an employee by activating a row, pressing Enter, or clicking the select button,
 * and all three set Auswahl before closing. Cancel leaves Auswahl null.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using Telerik.Windows.Controls;
using Telerik.Windows.Controls.GridView;
using Telerik.Windows.Data;
using drateTro.GlobalPages;
using drateTro.TelerikExtensions;
using privoRo.Lohn;
using ReactiveUI;
using ReactiveUI.Primitives;

// ReSharper disable UseObjectOrCollectionInitializer, StaticMemberInitializerReferesToMemberBelow, RedundantEmptyDefaultSwitchBranch, UnusedVariable, RedundantStringFormatCall

namespace drateTro.UserControls
{
    public partial class DlgMitarbeiterAuswaehlen
    {
        private RadObservableCollection<DataLohnMitarbeiterlisteEnterprise> _tableMitarbeiter;
        private DataLohnMitarbeiterlisteEnterprise _auswahl;
        private bool _isAusgeschiedeneMitarbeiterAnzeigen;
        private string _searchTerm;

        #region Constructor
        public DlgMitarbeiterAuswaehlen(List<DataLohnMitarbeiterlisteEnterprise> list)
        {
            InitializeComponent();
            Auswahl = null;

            Owner = (System.Windows.Controls.ContentControl)Application.Current.MainWindow;
            // Copies the caller's list so that later filtering never changes it. A null list
            // throws here, because the List constructor rejects a null collection.
            OriginalList = new List<DataLohnMitarbeiterlisteEnterprise>(list);

            WindowBaseShadowEx.SetIsShadow(this, true);
            MyRadWindow.MyResizeToPercent(this, Application.Current.MainWindow, 60); // Client, Main, %Size

            // The getter creates the collection lazily, so the grid is bound to the same instance
            // that the filter pipeline later clears and refills.
            GridAuswahl.ItemsSource = TableMitarbeiter;
            GridAuswahl.RowActivated += GridAuswahl_RowActivated;
            Loaded += DlgMitarbeiterAuswaehlenNeu_Loaded;
            PreviewKeyDown += DlgMitarbeiterAuswaehlenNeu_PreviewKeyDown;

            TbFilter.PreviewKeyDown += TbFilter_PreviewKeyDown;
            // Each keystroke updates SearchTerm, which feeds the filter pipeline below.
            TbFilter.TextChanged += (s, e) =>
            {
                SearchTerm = TbFilter.Text;
            };

			// Both inputs drive one filter; the 65 ms throttle collapses fast typing into a single
			// rebuild. Throttle emits on a timer thread, so the results are observed on the UI
			// thread before the handler touches the bound collection.
			this.WhenAnyValue( x => x.IsAusgeschiedeneMitarbeiterAnzeigen, x => x.SearchTerm).Throttle(TimeSpan.FromMilliseconds(65)).ObserveOn(RxSchedulers.MainThreadScheduler).Subscribe(( result ) =>
		    {
                // WhenAnyValue also emits the current values when the subscription starts, so the
                // grid is first filled about 65 ms after construction.
                TableMitarbeiter.Clear();

                IEnumerable<DataLohnMitarbeiterlisteEnterprise> temp;
                // When departed employees are hidden, an entry is kept only if Austritt is
                // DateTime.MinValue (no exit date) or lies after the current time.
                if(!result.Property1)
                {
                    temp = OriginalList.Where(x => x.Austritt == DateTime.MinValue || x.Austritt > DateTime.Now);
                }
                else
                {
                    temp = OriginalList;
                }

                if(!string.IsNullOrEmpty(result.Property2))
                {
                    // The match is case-insensitive and by substring on Kurzname. For example, the
                    // term "mü" matches "Müller". The list is sorted by Kurzname before it is
                    // added.
                    temp = temp.Where( x => x.Kurzname.ToLower().Contains(result.Property2.ToLower())).ToList();
                }

                TableMitarbeiter.AddRange(temp.OrderBy( x => x.Kurzname));
		    });
        }
        #endregion Constructor

        #region Events

        private void TbFilter_PreviewKeyDown( object sender, KeyEventArgs e )
        {
            // Up and Down move the grid's current item while focus stays in the text box. Setting
            // Handled stops the caret from moving inside the text.
            switch(e.Key)
            {
                case Key.Up:
                    GridAuswahl.Items.MoveCurrentToPrevious();
                    e.Handled = true;
                    break;

				case Key.Enter:
				    GridAuswahl.Items.MoveCurrentToPrevious();
				    e.Handled = true;
			        break;

				case Key.Down:
                    GridAuswahl.Items.MoveCurrentToNext();
                    e.Handled = true;
                    break;
            }
		}

        private void DlgMitarbeiterAuswaehlenNeu_PreviewKeyDown(object sender, KeyEventArgs e)
        {
            // Preview events tunnel from the window first. If the filter leaves exactly one row,
            // Enter picks that row even when nothing is selected. Otherwise Enter uses the
            // selected row, and with no selection the window stays open.
            if(e.Key == Key.Enter)
            {
                if( GridAuswahl.Items.Count == 1 )
                {
                    Auswahl = GridAuswahl.Items[0] as DataLohnMitarbeiterlisteEnterprise;
                    this.Close();
                    return;
                }

                Auswahl = GridAuswahl.SelectedItem as DataLohnMitarbeiterlisteEnterprise;

                if( Auswahl == null )
                {
                    return;
                }

                this.Close();
            }
        }

        // ReSharper disable once FlagArgument
        private void GridAuswahl_RowActivated(object sender, RowEventArgs e)
        {
            // A null row is ignored, so activating nothing keeps the dialog open.
            if(e.Row == null)
			{
                return;
			}

            Auswahl = ((RadRowItem)e.Row).Item as DataLohnMitarbeiterlisteEnterprise;
            Close();
        }

        private void DlgMitarbeiterAuswaehlenNeu_Loaded(object sender, RoutedEventArgs e)
        {
            TbFilter.Focus();
        }

        private void GridAuswahl_SelectionChanged(object sender, Telerik.Windows.Controls.SelectionChangeEventArgs e)
        {
            BtnAuswaehlen.IsEnabled = e.AddedItems.Count > 0;
        }

        private void OnAbbrechenClick(object sender, RoutedEventArgs e)
        {
            Auswahl = null;
            Close();
        }

		private void OnAuswaehlenClick(object sender, RoutedEventArgs e)
		{
            Auswahl = GridAuswahl.SelectedItem as DataLohnMitarbeiterlisteEnterprise;
            Close();
        }

		private void OnAusgeschiedenClick(object sender, RoutedEventArgs e)
		{
            // An indeterminate checkbox counts as unchecked, so departed employees stay hidden.
            IsAusgeschiedeneMitarbeiterAnzeigen = CbAusgeschieden.IsChecked.GetValueOrDefault();
		}
        #endregion Events

        #region Properties
		public bool IsAusgeschiedeneMitarbeiterAnzeigen
		{
			get { return _isAusgeschiedeneMitarbeiterAnzeigen; }
			set { this.SetProperty(ref _isAusgeschiedeneMitarbeiterAnzeigen, value); }
		}

		public string SearchTerm
        {
            get { return _searchTerm; }
            set { this.SetProperty(ref _searchTerm, value); }
        }

        public DataLohnMitarbeiterlisteEnterprise Auswahl
        {
            get { return _auswahl; }
            set { this.SetProperty(ref _auswahl, value); }
        }

        public RadObservableCollection<DataLohnMitarbeiterlisteEnterprise> TableMitarbeiter
		{
		    // Created on first access, so callers never see null unless a null value is set
		    // explicitly.
		    get => _tableMitarbeiter ?? (_tableMitarbeiter = new RadObservableCollection<DataLohnMitarbeiterlisteEnterprise>());
		    set => this.SetProperty(ref _tableMitarbeiter, value);
		}
        #endregion Properties

        #region Variablen
  		private List<DataLohnMitarbeiterlisteEnterprise> OriginalList { get; }
        #endregion Variablen
	}
}
