/*
 * An employee picker built on an auto-suggest box, whose integer Wert holds the chosen employee
 * number (InternetMandantLohnMitarbeiterLfdNr, -1 when nothing is chosen). Typing filters
 * ItemsSource by Kurzname. A choice comes either from submitting a suggestion or from the generic
 * selection dialog behind the query button. Each path first raises OnBeforeAuswahlChanged with the
 * candidate number, and it assigns Wert only if no handler set Cancel. The Wert change callback
 * then looks up the matching item and writes its Kurzname into the box.
 */
using drateTro.Global;
using privoRo.Global;
using privoRo.Lohn;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using static drateTro.UserControls.BridalorLohnLugKontoLookup;

namespace drateTro.UserControls
{
    /// <summary>
    /// Interaction logic for BridalorLohnMitarbeiterEnterprise.xaml
    /// </summary>
    public partial class BridalorLohnMitarbeiterEnterprise : MyBridalorControl
    {
        public BridalorLohnMitarbeiterEnterprise()
        {
            InitializeComponent();
            this.Loaded += BridalorLohnMitarbeiterEnterprise_Loaded;

            // Both the list display and the text written back on selection use the short name.
            radSuggestBox.DisplayMemberPath = "Kurzname";
            radSuggestBox.TextMemberPath = "Kurzname";
            radSuggestBox.TextChanged += RadSuggestBox_TextChanged;
            radSuggestBox.QuerySubmitted += RadSuggestBox_QuerySubmitted;
            radSuggestBox.QueryButtonCommand = this.QueryButtonCommand;
        }

        private void RadSuggestBox_QuerySubmitted(object? sender, Telerik.Windows.Controls.AutoSuggestBox.QuerySubmittedEventArgs e)
        {
            // Handle the custom suggestion submission if needed
            if (e.Suggestion != null)
            {
                // Submitted suggestions can be either dialog-style choice items or employee list
                // entries, and both lead to the same cancelable event and Wert assignment.
                if (e.Suggestion is DataComboboxAuswahl<int> auswahl)
                {
                    var beforeArgs = new BridalorMitarbeiterEnterpriseArgs(OnBeforeAuswahlChangedEvent, auswahl.Wert);
                    RaiseEvent(beforeArgs);
                    // All bubbling handlers see the same args instance, so a Cancel set by any one
                    // of them blocks the assignment.
                    if (beforeArgs.Cancel) return;
                    else
                    {
                        // Actually set the value after the cancel check
                        Wert = auswahl.Wert;
                    }
                }
                else if (e.Suggestion is DataLohnMitarbeiterlisteEnterprise mitarbeiter)
                {
                    var beforeArgs = new BridalorMitarbeiterEnterpriseArgs(OnBeforeAuswahlChangedEvent, mitarbeiter.InternetMandantLohnMitarbeiterLfdNr);
                    RaiseEvent(beforeArgs);
                    if (!beforeArgs.Cancel) Wert = mitarbeiter.InternetMandantLohnMitarbeiterLfdNr;
                }
            }
        }

        private void RadSuggestBox_TextChanged(object? sender, Telerik.Windows.Controls.AutoSuggestBox.TextChangedEventArgs e)
        {
            switch (e.Reason)
            {
                case Telerik.Windows.Controls.AutoSuggestBox.TextChangeReason.UserInput:
                    // Filtering is a case-insensitive substring match on Kurzname: typing "mü"
                    // keeps "Müller". An entry with a null Kurzname gives a null comparison, which
                    // is not greater than -1, so that entry is dropped. A null ItemsSource yields
                    // an empty collection.
                    radSuggestBox.ItemsSource = ItemsSource?
                        .Where(a => a.Kurzname?.IndexOf(radSuggestBox.Text, StringComparison.CurrentCultureIgnoreCase) > -1) ?? new Telerik.Windows.Data.RadObservableCollection<DataLohnMitarbeiterlisteEnterprise>();
                    break;
                case Telerik.Windows.Controls.AutoSuggestBox.TextChangeReason.Autocomplete:
                    if (ItemsSource.Any(a => a.InternetMandantLohnMitarbeiterLfdNr.Equals(radSuggestBox.Text)))
                    {
                        Wert = ItemsSource.FirstOrDefault(a => a.InternetMandantLohnMitarbeiterLfdNr.Equals(radSuggestBox.Text)).InternetMandantLohnMitarbeiterLfdNr;                        

                    }
                    break;
                default:
                    break;
            }
        }


        private void BridalorLohnMitarbeiterEnterprise_Loaded(object sender, RoutedEventArgs e)
        {
            Model?.Register(this);
        }

        private static void OnWertChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            if (d is not BridalorLohnMitarbeiterEnterprise control) return;
            // Finds the first item whose number equals the new Wert. If there is no match, or
            // ItemsSource is null, the text is cleared, as for the default -1. Only Wert changes
            // trigger this; ItemsSource has no callback, so the text reflects whatever list is
            // present when Wert changes.
            DataLohnMitarbeiterlisteEnterprise curr = control.ItemsSource?.FirstOrDefault(a => a.InternetMandantLohnMitarbeiterLfdNr == control.Wert);
            if (curr != null)
            {
                control.radSuggestBox.Text = curr.Kurzname;
            }
            else
            {
                control.radSuggestBox.Text = "";
            }



        }

        private void ExecuteQueryButton(object obj)
        {
            var liste = new List<DataComboboxAuswahl<int>>();
            // Maps each employee to a choice item that uses Kurzname as its label and the employee
            // number as its value, so the dialog result can be fed straight into Wert.
            liste.AddRange(ItemsSource.Select(x => new DataComboboxAuswahl<int>()
            {
                Bezeichnung = x.Kurzname,
                Wert = x.InternetMandantLohnMitarbeiterLfdNr

            }));


            // The dialog shows the whole ItemsSource, unfiltered by the current text.
            var dlg = new DlgGenericAuswahl<DataComboboxAuswahl<int>>(drateTro.Global.MyGlobal.GetTranslation("GlobalHeader-MitarbeiterAuswaehlen"), liste, width: 900, height: 800);
            if (dlg.ShowDialog() == true)
            {
                // Same veto step as for submitted suggestions. Assigning a Wert equal to the
                // current one does not fire OnWertChanged.
                var beforeArgs = new BridalorMitarbeiterEnterpriseArgs(OnBeforeAuswahlChangedEvent, dlg.SelectedItem.Wert);
                RaiseEvent(beforeArgs);
                if (beforeArgs.Cancel) return;
                else
                {
                    // Actually set the value after the cancel check
                    Wert = dlg.SelectedItem.Wert;
                }
            }
        }

        /// <summary>
        /// Bubbling event raised by BtnLookup_Click, so containers can react to the lookup button
        /// without referencing this control.
        /// </summary>
        public static readonly RoutedEvent ClickEvent =
            EventManager.RegisterRoutedEvent(
                nameof(Click),                // Name of the event
                RoutingStrategy.Bubble,       // Routing strategy
                typeof(RoutedEventHandler),   // Delegate type
                typeof(BridalorLohnMitarbeiterEnterprise)             // Owner type

                );

        // Routed Event Declaration
        public static readonly RoutedEvent OnBeforeAuswahlChangedEvent =
            EventManager.RegisterRoutedEvent(
                nameof(OnBeforeAuswahlChanged), RoutingStrategy.Bubble, typeof(RoutedEventHandler), typeof(BridalorLohnMitarbeiterEnterprise));

        public Telerik.Windows.Controls.RadAutoSuggestBox RadAutoSuggestBox { get; private set; }

        // Hook into button click and raise the routed event
        private void BtnLookup_Click(object sender, RoutedEventArgs e)
        {
            RaiseEvent(new RoutedEventArgs(ClickEvent));
        }

        public static readonly DependencyProperty ItemsSourceProperty =
           DependencyProperty.Register(
               nameof(ItemsSource),                // Name of the property
               typeof(Telerik.Windows.Data.RadObservableCollection<DataLohnMitarbeiterlisteEnterprise>),                 // Type of the property
               typeof(BridalorLohnMitarbeiterEnterprise)                // Owner type
               );

        /// <summary>
        /// Default -1 marks "no employee selected", and OnWertChanged keeps the displayed text in
        /// step with the value.
        /// </summary>
        public static readonly DependencyProperty WertProperty =
          DependencyProperty.Register(
              nameof(Wert),                // Name of the property
              typeof(int),  // Type of the property
              typeof(BridalorLohnMitarbeiterEnterprise), new PropertyMetadata(-1, OnWertChanged)               // Owner type
              );

        public Telerik.Windows.Data.RadObservableCollection<DataLohnMitarbeiterlisteEnterprise> ItemsSource
        {
            get => (Telerik.Windows.Data.RadObservableCollection<DataLohnMitarbeiterlisteEnterprise>)GetValue(ItemsSourceProperty);
            set => SetValue(ItemsSourceProperty, value);
        }


        public int Wert
        {
            get => (int)GetValue(WertProperty);
            set => SetValue(WertProperty, value);
        }

        // CLR Event that fires when the routed event is raised
        public event RoutedEventHandler Click
        {
            add { AddHandler(ClickEvent, value); }
            remove { RemoveHandler(ClickEvent, value); }
        }

        // CLR Event that fires when the routed event is raised
        public event RoutedEventHandler OnBeforeAuswahlChanged
        {
            add { AddHandler(OnBeforeAuswahlChangedEvent, value); }
            remove { RemoveHandler(OnBeforeAuswahlChangedEvent, value); }
        }


        public Telerik.Windows.Controls.DelegateCommand QueryButtonCommand => _queryButtonCommand ?? (_queryButtonCommand = new Telerik.Windows.Controls.DelegateCommand(this.ExecuteQueryButton));
        private Telerik.Windows.Controls.DelegateCommand _queryButtonCommand;



        /// <summary>
        /// Carries the candidate employee number to OnBeforeAuswahlChanged handlers. Setting Cancel
        /// keeps the current Wert.
        /// </summary>
        public class BridalorMitarbeiterEnterpriseArgs : RoutedEventArgs
        {
            public BridalorMitarbeiterEnterpriseArgs(RoutedEvent routedEvent, int wert) : base(routedEvent)
            {
                InternetMandantLfdNr = wert;
            }
            public int InternetMandantLfdNr { get; set; }
            public bool Cancel { get; set; } = false;
        }

    }

}
