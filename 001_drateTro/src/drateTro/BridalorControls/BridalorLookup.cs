/*
 * An auto-suggest box that picks a value from one of three kinds of source, checked in a fixed
 * order: an arbitrary object list (LookupItemsSourceObject, result in SelectedItem), a
 * string-keyed DataComboboxAuswahl list (WertString), then an int-keyed one (Wert). Typing narrows
 * the suggestions by substring match on the display text. Submitting a suggestion, or choosing a
 * row in BridalorLookupDialog via the query button, stores the value. In the two keyed modes this
 * goes through a cancellable Before event and a following After event. Changes to Wert, WertString
 * or SelectedItem write the matching display text back into Text. Reflection lookups for display
 * members are cached in one static dictionary shared by every instance.
 */
using privoRo.Global;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Windows;
using System.Windows.Controls;
using Telerik.Windows.Controls;
using Telerik.Windows.Controls.AutoSuggestBox;

namespace drateTro.BridalorControls
{
    public class BridalorLookup : RadAutoSuggestBox
    {
        /// <summary>
        /// When non-null this source wins over both keyed lists in text filtering, query submission
        /// and the query button. The keyed properties are then ignored.
        /// </summary>
        public static readonly DependencyProperty LookupItemsSourceObjectProperty = DependencyProperty.Register("LookupItemsSourceObject", typeof(System.Collections.IEnumerable), typeof(BridalorLookup), new PropertyMetadata(null));

        /// <summary>
        /// Binds two-way by default and is only driven in object mode. Each change re-renders Text
        /// through OnSelectedItemChanged.
        /// </summary>
        public static readonly DependencyProperty SelectedItemProperty = DependencyProperty.Register("SelectedItem", typeof(object), typeof(BridalorLookup), new FrameworkPropertyMetadata(null, FrameworkPropertyMetadataOptions.BindsTwoWayByDefault, OnSelectedItemChanged));

        /// <summary>
        /// Name of a public instance property read by reflection. A non-blank value also becomes
        /// DisplayMemberPath and TextMemberPath.
        /// </summary>
        public static readonly DependencyProperty SearchMemberPathProperty = DependencyProperty.Register("SearchMemberPath", typeof(string), typeof(BridalorLookup), new PropertyMetadata(null, OnSearchMemberPathChanged));

        public static readonly DependencyProperty LookupItemsSourceProperty = DependencyProperty.Register("LookupItemsSource", typeof(List<DataComboboxAuswahl<int>>), typeof(BridalorLookup), new PropertyMetadata(null));

        /// <summary>
        /// Checked before LookupItemsSource wherever both could apply, so setting both makes the
        /// int list unreachable for filtering and the dialog.
        /// </summary>
        public static readonly DependencyProperty LookupItemsSourceStringProperty = DependencyProperty.Register("LookupItemsSourceString", typeof(List<DataComboboxAuswahl<string>>), typeof(BridalorLookup), new PropertyMetadata(null));

        /// <summary>
        /// Default -1, two-way. The callback only runs on an actual change, so assigning the
        /// current value again leaves Text untouched.
        /// </summary>
        public static readonly DependencyProperty WertProperty = DependencyProperty.Register("Wert", typeof(int), typeof(BridalorLookup), new FrameworkPropertyMetadata(-1, FrameworkPropertyMetadataOptions.BindsTwoWayByDefault, OnWertChanged));

        public static readonly DependencyProperty WertStringProperty = DependencyProperty.Register("WertString", typeof(string), typeof(BridalorLookup), new FrameworkPropertyMetadata(null, FrameworkPropertyMetadataOptions.BindsTwoWayByDefault, OnWertStringChanged));

        /// <summary>
        /// The default title is also the fallback used when the property is explicitly set to null.
        /// </summary>
        public static readonly DependencyProperty LookupDialogTitleProperty = DependencyProperty.Register("LookupDialogTitle", typeof(string), typeof(BridalorLookup), new PropertyMetadata("Auswahl"));


        /// <summary>
        /// Raised only in the keyed modes, before the value is stored. Handlers may set
        /// LookupAuswahlEventArgs.Cancel to stop the change.
        /// </summary>
        public static readonly RoutedEvent OnBeforeAuswahlChangedEvent = EventManager.RegisterRoutedEvent("OnBeforeAuswahlChanged", RoutingStrategy.Bubble, typeof(RoutedEventHandler), typeof(BridalorLookup));

        /// <summary>
        /// Raised after Wert or WertString has been assigned, so Text is already updated when
        /// handlers run.
        /// </summary>
        public static readonly RoutedEvent OnAfterAuswahlChangedEvent = EventManager.RegisterRoutedEvent("OnAfterAuswahlChanged", RoutingStrategy.Bubble, typeof(RoutedEventHandler), typeof(BridalorLookup));

        /// <summary>
        /// Only one of Wert or WertString is filled, depending on the constructor used. The other
        /// keeps its default, 0 or null.
        /// </summary>
        public class LookupAuswahlEventArgs : RoutedEventArgs
        {
            public LookupAuswahlEventArgs(RoutedEvent routedEvent, int wert, string bezeichnung) : base(routedEvent)
            {
                Wert = wert;
                Bezeichnung = bezeichnung;
            }

            public LookupAuswahlEventArgs(RoutedEvent routedEvent, string wertString, string bezeichnung) : base(routedEvent)
            {
                WertString = wertString;
                Bezeichnung = bezeichnung;
            }

            public int Wert { get; set; }

            public string WertString { get; set; }
            public string Bezeichnung { get; set; }

            /// <summary>
            /// Read by the raiser right after the Before event. True skips the assignment and the
            /// After event.
            /// </summary>
            public bool Cancel { get; set; }
        }

        /// <summary>
        /// Keyed by "type full name|path". Null results are cached too, so a missing property is
        /// not searched again. Access is serialized by locking the dictionary itself.
        /// </summary>
        private static readonly Dictionary<string, PropertyInfo> _dictPropertyInfo = new Dictionary<string, PropertyInfo>();

        /// <summary>
        /// Makes the theme look up the default style keyed to BridalorLookup rather than to
        /// RadAutoSuggestBox.
        /// </summary>
        static BridalorLookup()
        {
            FrameworkElement.DefaultStyleKeyProperty.OverrideMetadata(typeof(BridalorLookup), new FrameworkPropertyMetadata(typeof(BridalorLookup)));
        }

        /// <summary>
        /// Keyed items are shown and searched by Bezeichnung. The query button's command is
        /// replaced so that it opens the selection dialog.
        /// </summary>
        public BridalorLookup()
        {
            DisplayMemberPath = "Bezeichnung";
            TextMemberPath = "Bezeichnung";
            TextChanged += BridalorLookup_TextChanged;
            QuerySubmitted += BridalorLookup_QuerySubmitted;
            QueryButtonCommand = new Telerik.Windows.Controls.DelegateCommand(ExecuteQueryButton);
        }

        /// <summary>
        /// In object mode a null suggestion (submit without picking) restores Text from the current
        /// SelectedItem, and no events are raised. In keyed mode only a suggestion of the matching
        /// DataComboboxAuswahl type changes anything.
        /// </summary>
        private void BridalorLookup_QuerySubmitted(object sender, Telerik.Windows.Controls.AutoSuggestBox.QuerySubmittedEventArgs e)
        {
            if (LookupItemsSourceObject is not null)
            {
                if (e.Suggestion is null)
                {
                    Text = GetMemberText(SelectedItem);
                }
                else
                {
                    SelectedItem = e.Suggestion;
                }
            }
            else
            {
                if (e.Suggestion is DataComboboxAuswahl<int>)
                {
                    DataComboboxAuswahl<int> tmp = e.Suggestion as DataComboboxAuswahl<int>;
                    LookupAuswahlEventArgs beforeargs = new LookupAuswahlEventArgs(OnBeforeAuswahlChangedEvent, tmp.Wert, tmp.Bezeichnung);
                    base.RaiseEvent(beforeargs);
                    if (beforeargs.Cancel)
                    {
                        return;
                    }

                    // Assigning Wert triggers OnWertChanged, which sets Text from
                    // LookupItemsSource.
                    Wert = tmp.Wert;
                    base.RaiseEvent(new LookupAuswahlEventArgs(OnAfterAuswahlChangedEvent, tmp.Wert, tmp.Bezeichnung));
                }
                else if (e.Suggestion is DataComboboxAuswahl<string>)
                {
                    DataComboboxAuswahl<string> tmp = e.Suggestion as DataComboboxAuswahl<string>;
                    LookupAuswahlEventArgs beforeargs = new LookupAuswahlEventArgs(OnBeforeAuswahlChangedEvent, tmp.Wert, tmp.Bezeichnung);
                    base.RaiseEvent(beforeargs);
                    if (beforeargs.Cancel)
                    {
                        return;
                    }

                    WertString = tmp.Wert;
                    base.RaiseEvent(new LookupAuswahlEventArgs(OnAfterAuswahlChangedEvent, tmp.Wert, tmp.Bezeichnung));
                }
            }
        }

        /// <summary>
        /// Rebuilds ItemsSource only for user typing. Programmatic Text writes from the change
        /// callbacks therefore neither refilter nor clear the selection.
        /// </summary>
        private void BridalorLookup_TextChanged(object sender, Telerik.Windows.Controls.AutoSuggestBox.TextChangedEventArgs e)
        {
            if (LookupItemsSourceObject is not null)
            {
                if (e.Reason != Telerik.Windows.Controls.AutoSuggestBox.TextChangeReason.UserInput)
                {
                    return;
                }

                ItemsSource = FilterItemsObject(Text);
                // Emptying the box clears SelectedItem in object mode. The keyed modes leave Wert
                // and WertString unchanged.
                if (string.IsNullOrEmpty(Text))
                {
                    SelectedItem = null;
                }

                return;
            }

            if (e.Reason == Telerik.Windows.Controls.AutoSuggestBox.TextChangeReason.UserInput)
            {
                if (LookupItemsSourceString is not null)
                {
                    // Case-insensitive substring match with current culture: "ber" keeps "Berlin"
                    // and "Oberhausen". Null Bezeichnung is excluded because null > -1 is false.
                    // Empty text keeps every other item, since IndexOf("") is 0.
                    ItemsSource = LookupItemsSourceString.Where(x => x.Bezeichnung?.IndexOf(this.Text, StringComparison.CurrentCultureIgnoreCase) > -1).ToList();
                }
                else
                {
                    // With no keyed source at all the suggestion list becomes empty rather than
                    // null.
                    ItemsSource = LookupItemsSource is null ? new List<DataComboboxAuswahl<int>>() : LookupItemsSource.Where(x => x.Bezeichnung?.IndexOf(this.Text, StringComparison.CurrentCultureIgnoreCase) > -1).ToList();
                }
            }
        }

        /// <summary>
        /// Falls back to the application's main window when the control is not inside a window. The
        /// result can still be null if there is no application or main window.
        /// </summary>
        private Window GetWindowOwner()
        {
            Window owner = Window.GetWindow(this);
            if (owner is null)
            {
                owner = Application.Current?.MainWindow;
            }
            return owner;
        }

        /// <summary>
        /// Opens the modal dialog for the first non-null source in the same order as filtering. A
        /// result is applied only when ShowDialog returns true and the matching selection is
        /// non-null.
        /// </summary>
        private void ExecuteQueryButton(object obj)
        {
            if (LookupItemsSourceObject is not null)
            {
                // The effective member path is passed so the dialog's first column shows the same
                // property the box searches.
                BridalorLookupDialog dialog = new BridalorLookupDialog(LookupDialogTitle ?? "Auswahl", LookupItemsSourceObject, EffectiveMemberPath);
                dialog.Owner = GetWindowOwner();
                bool? dliResult = dialog.ShowDialog();
                if ((dliResult == true) && (dialog.SelectedItemObject is not null))
                {
                    // Object mode sets SelectedItem directly, with no Before or After event.
                    SelectedItem = dialog.SelectedItemObject;
                }
            }
            else if (LookupItemsSourceString is not null)
            {
                BridalorLookupDialog dialog = new BridalorLookupDialog(LookupDialogTitle ?? "Auswahl", LookupItemsSourceString.ToList());
                dialog.Owner = GetWindowOwner();
                bool? dliResult = dialog.ShowDialog();
                if ((dliResult == true) && (dialog.SelectedItemString is not null))
                {
                    LookupAuswahlEventArgs beforeargs = new LookupAuswahlEventArgs(OnBeforeAuswahlChangedEvent, dialog.SelectedItemString.Wert, dialog.SelectedItemString.Bezeichnung);
                    base.RaiseEvent(beforeargs);
                    if (beforeargs.Cancel)
                    {
                        return;
                    }

                    WertString = dialog.SelectedItemString.Wert;
                    base.RaiseEvent(new LookupAuswahlEventArgs(OnAfterAuswahlChangedEvent, dialog.SelectedItemString.Wert, dialog.SelectedItemString.Bezeichnung));
                }
            }
            else if (LookupItemsSource is not null)
            {
                BridalorLookupDialog dialog = new BridalorLookupDialog(LookupDialogTitle ?? "Auswahl", LookupItemsSource.ToList());
                dialog.Owner = GetWindowOwner();
                bool? dliResult = dialog.ShowDialog();
                if ((dliResult == true) && (dialog.SelectedItem is not null))
                {
                    LookupAuswahlEventArgs beforeargs = new LookupAuswahlEventArgs(OnBeforeAuswahlChangedEvent, dialog.SelectedItem.Wert, dialog.SelectedItem.Bezeichnung);
                    base.RaiseEvent(beforeargs);
                    if (beforeargs.Cancel)
                    {
                        return;
                    }

                    Wert = dialog.SelectedItem.Wert;
                    base.RaiseEvent(new LookupAuswahlEventArgs(OnAfterAuswahlChangedEvent, dialog.SelectedItem.Wert, dialog.SelectedItem.Bezeichnung));
                }
            }
        }

        /// <summary>
        /// Reads the new value through control.Wert and looks up its label. With no list or no
        /// match Text becomes "". For example, Wert 3 with an item {3, "Berlin"} shows "Berlin".
        /// </summary>
        private static void OnWertChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            BridalorLookup control = d as BridalorLookup;
            if (control is null)
            {
                return;
            }

            DataComboboxAuswahl<int> item = control.LookupItemsSource?.FirstOrDefault(x => x.Wert == control.Wert);
            string text = item?.Bezeichnung ?? "";
            control.Text = text;
        }

        private static void OnWertStringChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            BridalorLookup control = d as BridalorLookup;
            if (control is null)
            {
                return;
            }

            // Uses string equality on Wert, so a null WertString matches an item whose Wert is
            // null.
            DataComboboxAuswahl<string> item = control.LookupItemsSourceString?.FirstOrDefault(x => x.Wert == control.WertString);
            string text = item?.Bezeichnung ?? "";
            control.Text = text;
        }
        /// <summary>
        /// Writes Text only when it differs, avoiding a redundant TextChanged round.
        /// </summary>
        private static void OnSelectedItemChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            BridalorLookup control = d as BridalorLookup;
            if (control is null)
            {
                return;
            }

            string text = control.GetMemberText(e.NewValue);
            if (control.Text != text)
            {
                control.Text = text;
            }
        }

        /// <summary>
        /// A blank path is ignored and the previous member paths stay. Otherwise the current
        /// selection is re-rendered with the new path.
        /// </summary>
        private static void OnSearchMemberPathChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            BridalorLookup control = d as BridalorLookup;
            if (control is null)
            {
                return;
            }

            string path = e.NewValue as string;
            if (string.IsNullOrWhiteSpace(path))
            {
                return;
            }

            control.DisplayMemberPath = path;
            control.TextMemberPath = path;

            string text = control.GetMemberText(control.SelectedItem);
            if (control.Text != text)
            {
                control.Text = text;
            }
        }

        /// <summary>
        /// Precedence is SearchMemberPath, then DisplayMemberPath, then "Bezeichnung". The
        /// constructor sets DisplayMemberPath, so the last branch is reached only if that property
        /// is later blanked.
        /// </summary>
        private string EffectiveMemberPath
        {
            get
            {
                if (!string.IsNullOrWhiteSpace(SearchMemberPath))
                {
                    return SearchMemberPath;
                }

                if (!string.IsNullOrWhiteSpace(DisplayMemberPath))
                {
                    return DisplayMemberPath;
                }

                return "Bezeichnung";
            }
        }

        /// <summary>
        /// Always returns a new list. Null items are skipped, and an empty or null search keeps
        /// every other item. Matching lower-cases both sides invariantly, unlike the culture-aware
        /// comparison used for the keyed lists.
        /// </summary>
        private IList FilterItemsObject(string suchtext)
        {
            List<object> result = new List<object>();
            if (LookupItemsSourceObject is null)
            {
                return result;
            }

            string path = EffectiveMemberPath;
            string search = suchtext?.ToLowerInvariant() ?? "";
            foreach (object item in LookupItemsSourceObject)
            {
                if (item is null)
                {
                    continue;
                }

                string bezeichnung = GetMemberText(item, path);
                if (search.Length < 1 || bezeichnung.ToLowerInvariant().Contains(search))
                {
                    result.Add(item);
                }
            }

            return result;
        }

        private string GetMemberText(object item)
        {
            return GetMemberText(item, EffectiveMemberPath);
        }

        /// <summary>
        /// A null item gives "". An unresolved property gives item.ToString(), and a null property
        /// value gives "". Only a single top-level property name resolves, so a dotted path such as
        /// "Adresse.Ort" falls back to ToString().
        /// </summary>
        private string GetMemberText(object item, string pfad)
        {
            if (item is null)
            {
                return "";
            }

            PropertyInfo pi = GetPropertyInfo(item.GetType(), pfad);
            if (pi is null)
            {
                return item.ToString();
            }

            object val = pi.GetValue(item);
            return val?.ToString() ?? "";
        }

        /// <summary>
        /// A null type or a blank path returns null without touching the cache.
        /// </summary>
        private static PropertyInfo GetPropertyInfo(Type type, string pfad)
        {
            if (type is null || string.IsNullOrWhiteSpace(pfad))
            {
                return null;
            }

            string key = type.FullName + "|" + pfad;
            lock (_dictPropertyInfo)
            {
                if (_dictPropertyInfo.TryGetValue(key, out PropertyInfo cached))
                {
                    return cached;
                }

                PropertyInfo pi = type.GetProperty(pfad, BindingFlags.Public | BindingFlags.Instance);
                // The add happens inside the same lock as the lookup, so two threads cannot insert
                // the same key.
                _dictPropertyInfo.Add(key, pi);
                return pi;
            }
        }

        public System.Collections.IEnumerable LookupItemsSourceObject
        {
            get
            {
                return (IEnumerable)GetValue(LookupItemsSourceObjectProperty);
            }

            set
            {
                SetValue(LookupItemsSourceObjectProperty, value);
            }
        }

        public object SelectedItem
        {
            get
            {
                return GetValue(SelectedItemProperty);
            }

            set
            {
                SetValue(SelectedItemProperty, value);
            }
        }

        public string SearchMemberPath
        {
            get
            {
                return (string)GetValue(SearchMemberPathProperty);
            }

            set
            {
                SetValue(SearchMemberPathProperty, value);
            }
        }


        public List<DataComboboxAuswahl<int>> LookupItemsSource
        {
            get
            {
                return (List<DataComboboxAuswahl<int>>)GetValue(LookupItemsSourceProperty);
            }

            set
            {
                SetValue(LookupItemsSourceProperty, value);
            }
        }

        public List<DataComboboxAuswahl<string>> LookupItemsSourceString
        {
            get
            {
                return (List<DataComboboxAuswahl<string>>)GetValue(LookupItemsSourceStringProperty);
            }

            set
            {
                SetValue(LookupItemsSourceStringProperty, value);
            }
        }
        /// <summary>
        /// Wrapper for WertProperty. Its -1 default is the value before any selection or binding.
        /// </summary>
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

        public string WertString
        {
            get
            {
                return (string)GetValue(WertStringProperty);
            }

            set
            {
                SetValue(WertStringProperty, value);
            }
        }

        public string LookupDialogTitle
        {
            get
            {
                return (string)GetValue(LookupDialogTitleProperty);
            }

            set
            {
                SetValue(LookupDialogTitleProperty, value);
            }
        }

        /// <summary>
        /// Handlers receive a RoutedEventArgs. Cast it to BridalorLookup.LookupAuswahlEventArgs to
        /// read Wert, WertString or Bezeichnung, or to set Cancel.
        /// </summary>
        public event RoutedEventHandler OnBeforeAuswahlChanged
        {
            add
            {
                AddHandler(OnBeforeAuswahlChangedEvent, value);
            }

            remove
            {
                RemoveHandler(OnBeforeAuswahlChangedEvent, value);
            }
        }

        /// <summary>
        /// Uses the same argument type as the Before event. Setting Cancel has no effect here.
        /// </summary>
        public event RoutedEventHandler OnAfterAuswahlChanged
        {
            add
            {
                AddHandler(OnAfterAuswahlChangedEvent, value);
            }

            remove
            {
                RemoveHandler(OnAfterAuswahlChangedEvent, value);
            }
        }
    }
}
