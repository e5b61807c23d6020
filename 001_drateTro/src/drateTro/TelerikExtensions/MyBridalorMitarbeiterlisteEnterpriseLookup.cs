/*
 * An auto-suggest box whose query button opens a selection dialog over its items and writes the
 * chosen entry back into the box. The constructor wires the query button to
 * CustomQueryButtonCommand, which calls the overridable OpenLookupDialog. That method acts only
 * when ItemsSource is a RadObservableCollection of DataComboboxAuswahl<int>. A confirmed choice
 * sets SelectedValue and Text and raises the bubbling WertAusgewaehlt event, which carries the
 * item's Wert. Setting Wert or SelectedValue from outside runs static callbacks that copy the
 * matching Bezeichnung into Text, or clear the box when the value is of no handled type.
 */
using drateTro.UserControls;
using privoRo.Global;
using System;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using Telerik.Windows.Controls;
using Telerik.Windows.Data;

namespace drateTro.TelerikExtensions
{
    /// <summary>
    /// Closed form of the generic box; OnWertChanged reacts only to instances of this class.
    /// </summary>
    public class MyLBDataComboboxAuswahlLookupInt : MyLBDataComboboxAuswahlLookup<BindableBase>
    {
        public MyLBDataComboboxAuswahlLookupInt() 
            : base()
        {
            this.TextMemberPath = "Bezeichnung";
            this.DisplayMemberPath = "Bezeichnung";
        }

        protected override void OpenLookupDialog()
        {
            base.OpenLookupDialog();
        }
    }

    public class MyLBDataComboboxAuswahlLookup<T> : RadAutoSuggestBox where T : BindableBase
    {
        /// <summary>
        /// Typed as BindableBase, but the change callback only displays a
        /// DataComboboxAuswahl&lt;int&gt;; any other value clears Text and resets this property to
        /// null.
        /// </summary>
        public static readonly DependencyProperty SelectedValueProperty =
            DependencyProperty.Register("SelectedValue", typeof(BindableBase), typeof(MyLBDataComboboxAuswahlLookup<T>), new PropertyMetadata(null, OnSelectedValueChanged));

        /// <summary>
        /// Defaults to -1; the callback matches the new int against the Wert of each item to pick
        /// the text shown.
        /// </summary>
        public static readonly DependencyProperty WertProperty =
            DependencyProperty.Register("Wert", typeof(int), typeof(MyLBDataComboboxAuswahlLookup<T>), new PropertyMetadata(-1, OnWertChanged));

        public static readonly DependencyProperty DialogTitleProperty =
            DependencyProperty.Register("DialogTitle", typeof(string), typeof(MyLBDataComboboxAuswahlLookup<T>), new PropertyMetadata(""));


        // Wird ausgeloest nach erfolgreicher Auswahl
        public static readonly RoutedEvent WertAusgewaehltEvent = EventManager.RegisterRoutedEvent("WertAusgewaehlt", RoutingStrategy.Bubble, typeof(WertAusgewaehltEventHandler), typeof(MyBridalorMitarbeiterlisteEnterpriseLookup));

        private RadObservableCollection<T> _originalSource;
        private DelegateCommand _customQueryButtonCommand;
        public MyLBDataComboboxAuswahlLookup()
        {
            this.TextMemberPath = "Bezeichnung";
            this.DisplayMemberPath = "Bezeichnung";
            // Replaces the query button's action, so pressing the button runs OpenLookupDialog.
            this.QueryButtonCommand = CustomQueryButtonCommand;
        }

        protected virtual void OpenLookupDialog()
        {
            // With any other ItemsSource type nothing happens; ToList hands the dialog its own
            // list rather than the live collection.
            if(this.ItemsSource is RadObservableCollection<DataComboboxAuswahl<int>> originalSource)
            {
                
                DlgGenericAuswahl<DataComboboxAuswahl<int>> dialog = new DlgGenericAuswahl<DataComboboxAuswahl<int>>(DialogTitle, originalSource.ToList(), 900, 800);
                // Only a confirmed dialog changes anything; cancelling keeps the previous
                // selection and text.
                if (dialog.ShowDialog().Value)
                {
                    // Its callback already writes the Bezeichnung into Text; the next line writes
                    // it again with an empty-string fallback.
                    this.SelectedValue = dialog.SelectedItem;
                    this.Text = dialog.SelectedItem?.Bezeichnung ?? string.Empty;
                    // Scroll into view
                    this.ChildrenOfType<TextBox>()?.FirstOrDefault()?.ScrollToHorizontalOffset(0);
                    // Wert itself is not updated here; listeners learn the chosen number only from
                    // this event's argument.
                    RaiseEvent(new WertAusgewaehltEventArgs(WertAusgewaehltEvent, dialog.SelectedItem.Wert));
                }
            }
        }

        #region Properties


        public RadObservableCollection<T> OriginalSource
        {
            get
            {
                // Created on first read and returned as the same instance afterwards.
                return _originalSource ?? (_originalSource = new RadObservableCollection<T>());
            }
        }


        public BindableBase SelectedValue
        {
            get { return (BindableBase)GetValue(SelectedValueProperty); }
            set { SetValue(SelectedValueProperty, value); }
        }

        public int Wert
        {
            get { return (int)GetValue(WertProperty); }
            set { SetValue(WertProperty, value); }
        }

        public string DialogTitle
        {
            get { return (string)GetValue(DialogTitleProperty); }
            set { SetValue(DialogTitleProperty, value); }
        }

        /// <summary>
        /// Wraps the routed event; because it bubbles, ancestor elements can also handle it through
        /// AddHandler.
        /// </summary>
        public event WertAusgewaehltEventHandler WertAusgewaehlt
        {
            add { AddHandler(WertAusgewaehltEvent, value); }
            remove { RemoveHandler(WertAusgewaehltEvent, value); }
        }

        /// <summary>
        /// Created on first access and cached, so the constructor and later readers share one
        /// command instance.
        /// </summary>
        public DelegateCommand CustomQueryButtonCommand => _customQueryButtonCommand ?? (_customQueryButtonCommand = new DelegateCommand(this.ExecuteCustomQueryButton));
        #endregion




        #region Custom Events
        public delegate void WertAusgewaehltEventHandler(Object sender, WertAusgewaehltEventArgs e);

        /// <summary>
        /// Custom Event das beim Auswaehlen eines wertes ausgefuehrt wir
        /// </summary>
        public class WertAusgewaehltEventArgs : RoutedEventArgs
        {
            private readonly object _wert;

            public WertAusgewaehltEventArgs(RoutedEvent routedEvent, object wert)
                : base(routedEvent)
            {
                _wert = wert;
            }

            public object Wert
            {
                get { return _wert; }
            }
        }
        #endregion Custom Events


        #region Command-Behaviour
        private void ExecuteCustomQueryButton(Object obj)
        {
            OpenLookupDialog();
        }
        #endregion Command-Behaviour

        #region PropertyChanged

        /// <summary>
        /// Immer wenn Wert desje Controls gesetzt wird, dann wird dieser Vorgang ausgefuehrt, 
        /// dabei wird der passende Text angezeigt
        /// </summary>
        /// <param name="d">Das aufgerufene Objekt hier normalerweise das UserControl, DialogHost</param>
        /// <param name="e">Neuere Werte von Wert</param>
        private static void OnWertChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            if (d is MyLBDataComboboxAuswahlLookupInt == false)
                return;

            MyLBDataComboboxAuswahlLookupInt uc = (MyLBDataComboboxAuswahlLookupInt)d;

            object neuWert = e.NewValue;
            // Example: with an item (Wert 3, Bezeichnung "B"), setting Wert to 3 shows "B";
            // setting it to 7 finds no item and sets Text to null.
            if (neuWert is int intWert)
            {
                if (uc.ItemsSource is RadObservableCollection<DataComboboxAuswahl<int>> source)
                {
                    uc.Text = source.FirstOrDefault(x => x.Wert == intWert)?.Bezeichnung;
                }
            }
            else if (neuWert is string stringWert)
            {
                if (uc.ItemsSource is RadObservableCollection<DataComboboxAuswahl<string>> source)
                {
                    uc.Text = source.FirstOrDefault(x => x.Wert == stringWert)?.Bezeichnung;
                }
            }
            else
            { 
                // Clearing SelectedValue also runs OnSelectedValueChanged, which empties Text
                // again.
                uc.Text = string.Empty;
                uc.SelectedValue = null;
            }
        }


        /// <summary>
        /// Immer wenn SelectedValue desje Controls gesetzt wird, dann wird dieser Vorgang ausgefuehrt, 
        /// dabei wird die Bezeichnung angezeigt
        /// </summary>
        /// <param name="d">Das aufgerufene Objekt hier normalerweise das UserControl, DialogHost</param>
        /// <param name="e">Neuere Werte von SelectedValue, normalerweise DataComboboxAuswahl</param>
        private static void OnSelectedValueChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            if (d is MyLBDataComboboxAuswahlLookup<T> == false)
                return;

            MyLBDataComboboxAuswahlLookup<T> uc = (MyLBDataComboboxAuswahlLookup<T>)d;

            // Only a DataComboboxAuswahl<int> is displayed; null or any other type empties the
            // box.
            if (e.NewValue is DataComboboxAuswahl<int> neuerWert)
            {
                uc.Text = neuerWert.Bezeichnung;
            }
            else
            {
                uc.Text = string.Empty;
                // This does not loop: once the value is null, setting null again is no change, and
                // the callback does not run.
                uc.SelectedValue = null;
            }
        }
        #endregion PropertyChanged
    }
}
