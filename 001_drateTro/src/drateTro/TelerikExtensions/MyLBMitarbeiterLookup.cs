/*
 * Auto-suggest box over a list of DataLohnMitarbeiterlisteEnterprise items, matched and shown by
 * Kurzname2. Setting the Mitarbeiter property copies a RadObservableCollection into OriginalSource
 * once. After that, each user keystroke replaces ItemsSource with a case-insensitive substring
 * filter over that copy. SelectedMitarbeiter is the result. A chosen suggestion or a pick from the
 * query-button dialog sets it, its change callback writes Kurzname2 into Text, and clearing the
 * text resets it to null.
 */
using drateTro.LohnPersonalaktePages;
using privoRo.Lohn;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using Telerik.Windows.Controls;
using Telerik.Windows.Controls.AutoSuggestBox;
using Telerik.Windows.Data;

namespace drateTro.TelerikExtensions
{
    public class MyLBMitarbeiterLookup : RadAutoSuggestBox
    {
        private RadObservableCollection<DataLohnMitarbeiterlisteEnterprise> _originalSource;
        private DelegateCommand _customQueryButtonCommand;

        public MyLBMitarbeiterLookup()
            : base()
        {
            this.TextChanged += new System.EventHandler<Telerik.Windows.Controls.AutoSuggestBox.TextChangedEventArgs>(this.MyLBMitarbeiterLookup_TextChanged);
            this.QuerySubmitted += new System.EventHandler<Telerik.Windows.Controls.AutoSuggestBox.QuerySubmittedEventArgs>(this.MyLBMitarbeiterLookup_QuerySubmitted);
            // The same path is used for the text placed in the box and for the entries in the
            // drop-down.
            this.TextMemberPath = "Kurzname2";
            this.DisplayMemberPath = "Kurzname2";
            // Replaces the built-in query button action, so pressing the button opens the
            // selection dialog instead of submitting the typed text.
            this.QueryButtonCommand = this.CustomQueryButtonCommand;
        }

        private void MyLBMitarbeiterLookup_QuerySubmitted(object sender, QuerySubmittedEventArgs obj)
        {
            // With no suggestion chosen, the typed text is discarded. The box shows the current
            // selection's Kurzname2 again, or stays as typed if nothing is selected.
            if (obj.Suggestion == null)
            {
                if (this.SelectedMitarbeiter != null)
                {
                    this.Text = this.SelectedMitarbeiter.Kurzname2;
                }

                return;
            }

            this.SelectedMitarbeiter = obj.Suggestion as DataLohnMitarbeiterlisteEnterprise;
        }

        /// <summary>
        /// Same matching rule as GetResultsByText but against the current Text. Empty text matches
        /// every item, since Contains with an empty string is true.
        /// </summary>
        public bool Filter(object value)
        {
            if (value == null)
            {
                return false;
            }

            DataLohnMitarbeiterlisteEnterprise mitarbeiter = (DataLohnMitarbeiterlisteEnterprise)value;

            return mitarbeiter.Kurzname2.ToLowerInvariant().Contains(this.Text.ToLowerInvariant());
        }

        /// <summary>
        /// Example: searchText "ab" returns every item whose Kurzname2 lowercases to contain "ab",
        /// such as "Abel". The search runs over OriginalSource, not the current ItemsSource, so a
        /// narrowed list can widen again as the user deletes characters.
        /// </summary>
        public List<DataLohnMitarbeiterlisteEnterprise> GetResultsByText(string searchText)
        {
            string lowerText = searchText.ToLowerInvariant();

            return this.OriginalSource.Where(x => x.Kurzname2.ToLowerInvariant().Contains(lowerText)).ToList();
        }

        private void MyLBMitarbeiterLookup_TextChanged(object sender, Telerik.Windows.Controls.AutoSuggestBox.TextChangedEventArgs e)
        {
            // Only user typing refilters. Text set in code, such as by the selection callback,
            // leaves ItemsSource as it is.
            if (e.Reason == TextChangeReason.UserInput)
            {
                this.ItemsSource = GetResultsByText(this.Text);
            }
            // Runs for every change reason, so emptying the box by any means clears the selection.
            if (string.IsNullOrEmpty(this.Text))
            {
                this.SelectedMitarbeiter = null;
            }
        }

        public RadObservableCollection<DataLohnMitarbeiterlisteEnterprise> OriginalSource
        {
            get
            {
                // Created on first access, so callers never see null. It stays empty until
                // OnItemsSourceChanged fills it.
                return this._originalSource ?? (this._originalSource = new RadObservableCollection<DataLohnMitarbeiterlisteEnterprise>());
            }
        }

        private static void OnItemsSourcePropertyChanged(DependencyObject sender, DependencyPropertyChangedEventArgs e)
        {
            MyLBMitarbeiterLookup senderAsMyLBMitarbeiterLookup = sender as MyLBMitarbeiterLookup;
            if (senderAsMyLBMitarbeiterLookup != null)
            {
                senderAsMyLBMitarbeiterLookup.OnItemsSourceChanged((IEnumerable)e.OldValue, (IEnumerable)e.NewValue);
            }
        }

        /// <summary>
        /// Only the first assignment that arrives while OriginalSource is empty is copied. An
        /// assignment of an empty collection leaves it empty, so a later list is still taken. Any
        /// IEnumerable that is not a RadObservableCollection of this item type is ignored.
        /// </summary>
        private void OnItemsSourceChanged(IEnumerable oldValue, IEnumerable newValue)
        {
            RadObservableCollection<DataLohnMitarbeiterlisteEnterprise> mitarbeiterList = newValue as RadObservableCollection<DataLohnMitarbeiterlisteEnterprise>;
            if (mitarbeiterList != null && this.OriginalSource.Count == 0)
            {
                this.OriginalSource.Clear();
                this.OriginalSource.AddRange(mitarbeiterList);
                // Shows the full list that was passed in. Typing later swaps ItemsSource for a
                // filtered List.
                this.ItemsSource = mitarbeiterList;
            }
        }

        public static readonly DependencyProperty SelectedMitarbeiterProperty = DependencyProperty.Register("SelectedMitarbeiter",
            typeof(DataLohnMitarbeiterlisteEnterprise),
            typeof(MyLBMitarbeiterLookup),
            new System.Windows.PropertyMetadata(null, new System.Windows.PropertyChangedCallback(OnSelectedMitarbeiterChanged)));

        /// <summary>
        /// Its change callback feeds OriginalSource. Updates after the first copy have no effect on
        /// the suggestions.
        /// </summary>
        public static readonly DependencyProperty MitarbeiterProperty = DependencyProperty.Register("Mitarbeiter",
            typeof(IEnumerable<DataLohnMitarbeiterlisteEnterprise>),
            typeof(MyLBMitarbeiterLookup),
            new System.Windows.PropertyMetadata(null, new System.Windows.PropertyChangedCallback(OnItemsSourcePropertyChanged)));

        private static void OnSelectedMitarbeiterChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            if (!(d is MyLBMitarbeiterLookup combitLookup))
            {
                return;
            }

            var mitarbeiter = e.NewValue as DataLohnMitarbeiterlisteEnterprise;

            // Keeps the visible text in step with the selection whenever it changes, whether it
            // comes from a suggestion, the dialog or a binding.
            if (mitarbeiter != null)
            {
                combitLookup.Text = mitarbeiter.Kurzname2;
            }
            else
            {
                combitLookup.Text = string.Empty;
                combitLookup.SelectedMitarbeiter = null;
            }
        }

        private void ExecuteCustomQueryButton(object obj)
        {
            // The dialog receives the full OriginalSource, not the filtered suggestions, and
            // ShowDialog blocks until it closes.
            DlgMitarbeiterAuswaehlen window = new DlgMitarbeiterAuswaehlen(this.OriginalSource, "GlobalHeader-MitarbeiterAuswaehlen");
            window.ShowDialog();
            
            // Closing the dialog without a choice leaves the current selection and text unchanged.
            if (window.Auswahl == null)
            {
                return;
            }

            this.SelectedMitarbeiter = window.Auswahl;
            this.Text = window.Auswahl.Kurzname2;
        }

        /// <summary>
        /// Built once and cached, so the instance assigned in the constructor is the one later
        /// reads return.
        /// </summary>
        public DelegateCommand CustomQueryButtonCommand => this._customQueryButtonCommand
            ?? (this._customQueryButtonCommand = new DelegateCommand(this.ExecuteCustomQueryButton));

        public DataLohnMitarbeiterlisteEnterprise SelectedMitarbeiter
        {
            get { return (DataLohnMitarbeiterlisteEnterprise)this.GetValue(SelectedMitarbeiterProperty); }
            set { this.SetValue(SelectedMitarbeiterProperty, value); }
        }

        public IEnumerable<DataLohnMitarbeiterlisteEnterprise> Mitarbeiter
        {
            get { return (IEnumerable<DataLohnMitarbeiterlisteEnterprise>)this.GetValue(MitarbeiterProperty); }
            set { this.SetValue(MitarbeiterProperty, value); }
        }
    }
}
