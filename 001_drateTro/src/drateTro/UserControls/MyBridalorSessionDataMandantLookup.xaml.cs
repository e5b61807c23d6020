/*
 * A lookup control for choosing a SessionDataMandant by typing into the Telerik suggest box
 * radSuggestBox. ItemsSource holds the full list, and Wert holds the chosen MandantLfdNr. Typing
 * filters the suggestions by BezeichnungBetriebInklMandantNr. Submitting, or setting text in code
 * that matches a label, stores that entry's number in Wert and raises ItemChoosen. Changing Wert
 * or ItemsSource writes the matching label back into the box. The query button raises Click, and
 * the clear button empties the text.
 */
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Linq;
using System.Windows;
using Telerik.Windows.Controls;
using Telerik.Windows.Data;
using privoRo.Session;

namespace drateTro.UserControls
{
    public partial class MyBridalorSessionDataMandantLookup
    {
        /// <summary>
        /// Bubbles up from the query button command and from BtnLookup_Click; listeners attach
        /// through the Click event accessors.
        /// </summary>
        public static readonly RoutedEvent ClickEvent = EventManager.RegisterRoutedEvent("Click", RoutingStrategy.Bubble, typeof(RoutedEventHandler), typeof(MyBridalorSessionDataMandantLookup));
        /// <summary>
        /// Raised with the chosen entry when a submit or a text set in code settles on one
        /// SessionDataMandant.
        /// </summary>
        public static readonly RoutedEvent ItemChoosenEvent = EventManager.RegisterRoutedEvent("ItemChoosen", RoutingStrategy.Bubble, typeof(ItemChoosenEventHandler), typeof(MyBridalorSessionDataMandantLookup));

        /// <summary>
        /// The change callback moves the collection subscription to the new list and redraws the
        /// box text from the current Wert.
        /// </summary>
        public static readonly DependencyProperty ItemsSourceProperty = DependencyProperty.Register(nameof(ItemsSource), typeof(IEnumerable<SessionDataMandant>), typeof(MyBridalorSessionDataMandantLookup), new PropertyMetadata(OnItemsSourcePropertyChanged));

        /// <summary>
        /// Defaults to -1; when no entry in ItemsSource has this number, OnWertChanged blanks the
        /// text.
        /// </summary>
        public static readonly DependencyProperty WertProperty = DependencyProperty.Register(nameof(Wert), typeof(int), typeof(MyBridalorSessionDataMandantLookup), new PropertyMetadata(-1, OnWertChanged));

        private DelegateCommand _queryButtonCommand;

        private DelegateCommand _clearButtonCommand;

        public MyBridalorSessionDataMandantLookup()
        {
            InitializeComponent();

            radSuggestBox.TextChanged += RadSuggestBox_TextChanged;
            radSuggestBox.QuerySubmitted += RadSuggestBox_QuerySubmitted;
            // Reading the property creates the cached command, so the box and the public getter
            // share one instance.
            radSuggestBox.QueryButtonCommand = QueryButtonCommand;
            radSuggestBox.ClearButtonCommand = ClearButtonCommand;
            // The box does not write a chosen suggestion into the text itself;
            // RadSuggestBox_QuerySubmitted sets the text instead.
            radSuggestBox.UpdateTextOnSuggestionChosen = false;
        }

        private void RadSuggestBox_QuerySubmitted(object sender, Telerik.Windows.Controls.AutoSuggestBox.QuerySubmittedEventArgs e)
        {
            // A submit without a suggestion still picks an entry when the current filter leaves
            // exactly one match; with zero or several matches it falls through to the test below.
            if (e?.Suggestion == null)
            {
                // This is the filtered list set in RadSuggestBox_TextChanged, not the full
                // ItemsSource.
                var result = radSuggestBox?.ItemsSource as IEnumerable<SessionDataMandant>;

                if (result != null && result.Count() == 1)
                {
                    Wert = result.First().MandantLfdNr;
                    radSuggestBox.Text = result.First()?.BezeichnungBetriebInklMandantNr;
                    RaiseEvent(new ItemChoosenEventArgs(ItemChoosenEvent, result.First()));
                    return;
                }
            }

            // A submit with no suggestion and no single match fails this test, so Wert and the
            // text stay as they were.
            if (e.Suggestion is SessionDataMandant mandant)
            {
                Wert = mandant.MandantLfdNr;
                radSuggestBox.Text = mandant?.BezeichnungBetriebInklMandantNr;
                RaiseEvent(new ItemChoosenEventArgs(ItemChoosenEvent, mandant));
                // Scrolls the inner TextBox back to its start so that a long label shows its
                // beginning.
                radSuggestBox.ChildrenOfType<System.Windows.Controls.TextBox>()
                    ?.FirstOrDefault()?.ScrollToHorizontalOffset(0);
            }
        }

        private void RadSuggestBox_TextChanged(object sender, Telerik.Windows.Controls.AutoSuggestBox.TextChangedEventArgs e)
        {
            // Any reason other than the three listed does nothing.
            switch (e.Reason)
            {
                case Telerik.Windows.Controls.AutoSuggestBox.TextChangeReason.UserInput:
                case Telerik.Windows.Controls.AutoSuggestBox.TextChangeReason.SuggestionChosen:
                    // Keeps entries whose label contains the text, ignoring case, so typing "abc"
                    // keeps "Xabc 5". Empty text keeps every entry because IndexOf of "" returns
                    // 0. Entries with a null label drop out, since a null compared with > -1 is
                    // false.
                    radSuggestBox.ItemsSource = ItemsSource?.Where(a => a.BezeichnungBetriebInklMandantNr?.IndexOf(radSuggestBox.Text, System.StringComparison.CurrentCultureIgnoreCase) > -1) ?? new RadObservableCollection<SessionDataMandant>();
                    break;
                case Telerik.Windows.Controls.AutoSuggestBox.TextChangeReason.ProgrammaticChange:
                    // Text set in code must equal a label exactly, with case counted, before Wert
                    // is changed and ItemChoosen is raised. The suggestion list is left unfiltered
                    // in this case.
                    if (ItemsSource != null && ItemsSource.Any(a => a.BezeichnungBetriebInklMandantNr?.Equals(radSuggestBox.Text) == true))
                    {
                        var mandant = ItemsSource.FirstOrDefault(a => a.BezeichnungBetriebInklMandantNr?.Equals(radSuggestBox.Text) == true);

                        if (mandant != null)
                        {
                            // When labels repeat, the first matching entry wins.
                            Wert = ItemsSource.FirstOrDefault(a => a.BezeichnungBetriebInklMandantNr?.Equals(radSuggestBox.Text) == true).MandantLfdNr;
                            RaiseEvent(new ItemChoosenEventArgs(ItemChoosenEvent, mandant));
                        }
                    }

                    return;
            }
        }

        /// <summary>
        /// Carries the chosen entry to ItemChoosen handlers, which read it through Mandant.
        /// </summary>
        public class ItemChoosenEventArgs : RoutedEventArgs
        {
            private readonly SessionDataMandant _mandant;

            public ItemChoosenEventArgs(RoutedEvent routedEvent, SessionDataMandant mandant)
                : base(routedEvent)
            {
                _mandant = mandant;
            }

            public SessionDataMandant Mandant => _mandant;
        }

        private static void OnItemsSourcePropertyChanged(DependencyObject sender, DependencyPropertyChangedEventArgs e)
        {
            if (!(sender is MyBridalorSessionDataMandantLookup control))
            {
                return;
            }

            // On the first assignment the old value is null, and the is-checks in
            // OnItemsSourceChanged skip it.
            control.OnItemsSourceChanged((RadObservableCollection<SessionDataMandant>)e.OldValue, (RadObservableCollection<SessionDataMandant>)e.NewValue);

            // The new list may or may not contain the current Wert; when it does not, the text
            // becomes empty.
            var selectedMandant = control.ItemsSource?.FirstOrDefault(a => a.MandantLfdNr == control.Wert);
            control.radSuggestBox.Text = selectedMandant is null ? "" : selectedMandant.BezeichnungBetriebInklMandantNr;
        }

        private void OnItemsSourceChanged(RadObservableCollection<SessionDataMandant> oldValue, RadObservableCollection<SessionDataMandant> newValue)
        {
            // The handler is removed from the old list before it is added to the new one, so a
            // replaced collection no longer reaches this control.
            if (oldValue is INotifyCollectionChanged)
            {
                ((INotifyCollectionChanged)oldValue).CollectionChanged -= newValueINotifyCollectionChanged_CollectionChanged;
            }

            if (newValue is INotifyCollectionChanged)
            {
                ((INotifyCollectionChanged)newValue).CollectionChanged += newValueINotifyCollectionChanged_CollectionChanged;
            }
        }

        private void newValueINotifyCollectionChanged_CollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
        {
        }

        private static void OnWertChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            if (!(d is MyBridalorSessionDataMandantLookup sender))
            {
                return;
            }

            MyBridalorSessionDataMandantLookup personLookup = (MyBridalorSessionDataMandantLookup)d;

            // SingleOrDefault throws InvalidOperationException when two entries share the same
            // MandantLfdNr.
            var mandant = personLookup.ItemsSource?.SingleOrDefault(a => a.MandantLfdNr == (int)e.NewValue);

            if (mandant != null)
            {
                // Writing back an equal value does not trigger this callback again, because a
                // dependency property ignores a set that leaves its value unchanged.
                personLookup.Wert = mandant.MandantLfdNr;
                sender.radSuggestBox.Text = mandant.BezeichnungBetriebInklMandantNr;
            }
            else
            {
                // An unknown number, such as the default -1, or a null ItemsSource blanks the text
                // while Wert keeps that number.
                sender.radSuggestBox.Text = "";
            }
        }

        public event RoutedEventHandler Click
        {
            add
            {
                AddHandler(ClickEvent, value);
            }

            remove
            {
                RemoveHandler(ClickEvent, value);
            }
        }

        public event ItemChoosenEventHandler ItemChoosen
        {
            add
            {
                AddHandler(ItemChoosenEvent, value);
            }

            remove
            {
                RemoveHandler(ItemChoosenEvent, value);
            }
        }

        /// <summary>
        /// The query button reaches this through QueryButtonCommand, which the constructor assigns.
        /// </summary>
        void ExecuteQueryButton(object obj)
        {
            RaiseEvent(new RoutedEventArgs(ClickEvent));
        }

        void ExecuteClearButton(object obj)
        {
            // Opens the drop-down and focuses the box before emptying the text; clearing does not
            // reset Wert.
            radSuggestBox.IsDropDownOpen = true;
            radSuggestBox.Focus();
            radSuggestBox.Text = string.Empty;
        }
        public RadObservableCollection<SessionDataMandant> ItemsSource
        {
            get
            {
                return (RadObservableCollection<SessionDataMandant>)GetValue(ItemsSourceProperty);
            }
            set
            {
                SetValue(ItemsSourceProperty, value);
            }
        }

        public DelegateCommand QueryButtonCommand
        {
            get
            {
                // The command is created on the first read and then cached in the field.
                return _queryButtonCommand ?? (_queryButtonCommand = new DelegateCommand(ExecuteQueryButton));
            }
        }

        public DelegateCommand ClearButtonCommand
        {
            get
            {
                return _clearButtonCommand ?? (_clearButtonCommand = new DelegateCommand(ExecuteClearButton));
            }
        }

        public int Wert
        {
            get
            {
                return (int)GetValue(WertProperty);
            }
            set
            {
                SetValue(WertProperty, value);
            }
        }

        public delegate void ItemChoosenEventHandler(object sender, ItemChoosenEventArgs e);

        /// <summary>
        /// Raises the same Click event as the query button command.
        /// </summary>
        private void BtnLookup_Click(object sender, RoutedEventArgs e)
        {
            RaiseEvent(new RoutedEventArgs(ClickEvent));
        }
    }
}
