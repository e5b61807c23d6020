/*
 * A lookup control that shows a count of the chosen payroll accounts and lets the user change that
 * choice in a dialog. The query button runs ExecuteQueryButton. It opens the selection dialog with
 * list copies of all accounts and the selected accounts. On OK it stores the result in
 * ItemsSourceSelected and raises the bubbling OnSelectedItemsChanged event. The change callback of
 * ItemsSourceSelected rewrites the summary text, so any later assignment to that property keeps
 * the displayed count current.
 */
using drateTro.Global;
using privoRo.Lohn;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;

namespace drateTro.UserControls
{
    /// <summary>
    /// Interaction logic for BridalorLohnLugKontoLookup.xaml
    /// </summary>
    public partial class BridalorLohnLugKontoLookup : MyBridalorControl
    {
        public BridalorLohnLugKontoLookup()
        {
            InitializeComponent();
            // Registration with the model is done in Loaded rather than here, presumably because
            // Model is not yet available while the constructor runs.
            Loaded += BridalorLohnLugKontoNN_Loaded;
            // Reading QueryButtonCommand creates the command lazily, so the suggest box and later
            // callers share the same instance.
            radSuggestBox.QueryButtonCommand = this.QueryButtonCommand;
        }
        private void BridalorLohnLugKontoNN_Loaded(object sender, RoutedEventArgs e)
        {
            Model?.Register(this);
        }

        private static void OnItemsSourceSelectedChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            if (d is not BridalorLohnLugKontoLookup control) return;
            // Runs only when the value actually changes, so the default of null never triggers it
            // and the text stays unset until something is assigned.
            control.UpdateDisplayValue();
        }

        private void UpdateDisplayValue()
        {

            // A null list and an empty list both count as having no filter.
            if (ItemsSourceSelected == null || ItemsSourceSelected.Count == 0)
            {
                radSuggestBox.Text = MyGlobal.GetTranslation("Combobox-KeinFilter");
            }
            else
            {
                // With three selected accounts, the text is "3 " followed by the translated
                // suffix.
                radSuggestBox.Text = $"{ItemsSourceSelected.Count} {MyGlobal.GetTranslation("GlobalHeader-LohnKontenAusgewaehlt")}";
            }
        }

        private void ExecuteQueryButton(object obj)
        {
            // ToList hands the dialog new list instances, so edits inside the dialog do not change
            // the bound lists until OK is confirmed. Null sources become empty lists.
            var dlg = new DlgBridalorLohnLugKontoAuswaehlen(ItemsSourceAlle?.ToList() ?? new List<DataLohnLuGFibukonto>(), ItemsSourceSelected?.ToList() ?? new List<DataLohnLuGFibukonto>());
            if (dlg.ShowDialog() == true)
            {
                // A new list instance always differs from the old one, so this assignment fires
                // OnItemsSourceSelectedChanged.
                ItemsSourceSelected = dlg.TableSelected.ToList();

                // The event carries its own copy of the selection, separate from the list now
                // stored in ItemsSourceSelected.
                var routedEventArgs = new BridalorLohnLugKontoEventArgs(OnSelectedItemsChangedEvent, dlg.TableSelected.ToList());
                RaiseEvent(routedEventArgs);
            }

            // Refreshes the text even when the dialog was cancelled.
            UpdateDisplayValue();


        }

        public List<DataLohnLuGFibukonto> ItemsSourceAlle
        {
            get => (List<DataLohnLuGFibukonto>)GetValue(ItemsSourceAlleProperty);
            set => SetValue(ItemsSourceAlleProperty, value);
        }
        public List<DataLohnLuGFibukonto> ItemsSourceSelected
        { 
            get => (List<DataLohnLuGFibukonto>)GetValue(ItemsSourceSelectedProperty);
            set => SetValue(ItemsSourceSelectedProperty, value);
        }

        // Routed Event Declaration
        public static readonly RoutedEvent OnSelectedItemsChangedEvent =
            EventManager.RegisterRoutedEvent(
                nameof(OnSelectedItemsChanged), RoutingStrategy.Bubble, typeof(RoutedEventHandler), typeof(BridalorLohnLugKontoLookup));

        public static readonly DependencyProperty ItemsSourceAlleProperty =
            DependencyProperty.Register(
                nameof(ItemsSourceAlle),typeof(List<DataLohnLuGFibukonto>),typeof(BridalorLohnLugKontoLookup),new PropertyMetadata(null));

        public static readonly DependencyProperty ItemsSourceSelectedProperty =
            DependencyProperty.Register(nameof(ItemsSourceSelected), typeof(List<DataLohnLuGFibukonto>), typeof(BridalorLohnLugKontoLookup),new PropertyMetadata(null, OnItemsSourceSelectedChanged));

        public event RoutedEventHandler OnSelectedItemsChanged
        {

            add { AddHandler(OnSelectedItemsChangedEvent, value); }
            remove { RemoveHandler(OnSelectedItemsChangedEvent, value); }
        }

        public Telerik.Windows.Controls.DelegateCommand QueryButtonCommand => _queryButtonCommand ?? (_queryButtonCommand = new Telerik.Windows.Controls.DelegateCommand(this.ExecuteQueryButton));
        private Telerik.Windows.Controls.DelegateCommand _queryButtonCommand;

        // EventArgs for the event
        public class BridalorLohnLugKontoEventArgs : RoutedEventArgs
        {
            /// <summary>
            /// Wraps the selection that the dialog confirmed.
            /// </summary>
            public BridalorLohnLugKontoEventArgs(RoutedEvent routedEvent, List<DataLohnLuGFibukonto> selectedItems) : base(routedEvent)
            {
                SelectedItems = selectedItems;
            }
            public bool Cancel { get; set; } = false;

            public List<DataLohnLuGFibukonto> SelectedItems { get; }
        }
    }
}
