/*
 * A lookup control that lets the user pick an employee record from a bound collection by typing
 * into an autosuggest box, and keeps the picked record's InternetMandantLohnMitarbeiterLfdNr in
 * Wert. Typing filters ItemsSource by Kurzname2, and submitting a suggestion sets Wert and raises
 * MitarbeiterChoosen. Wert and the box text are kept in step in both directions. A change to Wert
 * or ItemsSource writes the matching record's Kurzname2 into the box, and a text change made from
 * code that matches a Kurzname2 sets Wert back. Click comes from the lookup button or the
 * query-button command, and Clear comes from the user emptying the text.
 */
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;

using Telerik.Windows.Controls;
using AutoSuggestBox = Telerik.Windows.Controls.AutoSuggestBox;
using Telerik.Windows.Data;

namespace drateTro.UserControls
{
  public partial class MyBridalorMitarbeiterlisteEnterpriseLookup : MyBridalorControl
  {
    /// <summary>
    /// Bubbling event that both BtnLookup_Click and ExecuteQueryButton raise, so a containing view
    /// handles one event whichever way the lookup is triggered.
    /// </summary>
    public static readonly RoutedEvent ClickEvent = EventManager.RegisterRoutedEvent("Click", RoutingStrategy.Bubble, typeof(RoutedEventHandler), typeof(MyBridalorMitarbeiterlisteEnterpriseLookup));

    public event RoutedEventHandler Click
    {
      add { AddHandler(ClickEvent, value); }
      remove { RemoveHandler(ClickEvent, value); }
    }

    /// <summary>
    /// Raised only when user input leaves the box empty, just before Wert is reset to 0.
    /// </summary>
    public static readonly RoutedEvent ClearEvent = EventManager.RegisterRoutedEvent("Clear", RoutingStrategy.Bubble, typeof(RoutedEventHandler), typeof(MyBridalorMitarbeiterlisteEnterpriseLookup));

    public event RoutedEventHandler Clear
    {
      add { AddHandler(ClearEvent, value); }
      remove { RemoveHandler(ClearEvent, value); }
    }

    /// <summary>
    /// A change runs OnItemsSourcePropertyChanged, which moves the collection-change subscription
    /// to the new collection and rewrites the box text for the current Wert.
    /// </summary>
    public static readonly DependencyProperty ItemsSourceProperty = DependencyProperty.Register("ItemsSource", typeof(IEnumerable<privoRo.Lohn.DataLohnMitarbeiterlisteEnterprise>), typeof(MyBridalorMitarbeiterlisteEnterpriseLookup), new PropertyMetadata(OnItemsSourcePropertyChanged));

    /// <summary>
    /// Carries the chosen record to MitarbeiterChoosen handlers.
    /// </summary>
    public class MitarbeiterChoosenEventArgs(RoutedEvent routedEvent, privoRo.Lohn.DataLohnMitarbeiterlisteEnterprise mitarbeiter) : RoutedEventArgs(routedEvent)
    {
      private readonly privoRo.Lohn.DataLohnMitarbeiterlisteEnterprise _mitarbeiter = mitarbeiter;
      public privoRo.Lohn.DataLohnMitarbeiterlisteEnterprise Mitarbeiter { get { return _mitarbeiter; } }
    }

    public delegate void MitarbeiterChoosenEventHandler(object sender, MitarbeiterChoosenEventArgs e);
    public static readonly RoutedEvent MitarbeiterChoosenEvent = EventManager.RegisterRoutedEvent( "MitarbeiterChoosen", RoutingStrategy.Bubble, typeof(MitarbeiterChoosenEventHandler), typeof(MyBridalorMitarbeiterlisteEnterpriseLookup));

    public event MitarbeiterChoosenEventHandler MitarbeiterChoosen
    {
        add { AddHandler(MitarbeiterChoosenEvent, value); }
        remove { RemoveHandler(MitarbeiterChoosenEvent, value); }
    }

    private DelegateCommand _queryButtonCommand;
    public DelegateCommand QueryButtonCommand
    {
        get
        {
            // Created on first access and cached, so every read returns the same command instance.
            return _queryButtonCommand ??= new DelegateCommand(ExecuteQueryButton);
        }
    }

    /// <summary>
    /// Defaults to -1. OnWertChanged shows the matching record's Kurzname2 in the box, or empties
    /// the box when no single record matches.
    /// </summary>
    public static readonly DependencyProperty WertProperty = DependencyProperty.Register("Wert", typeof(int), typeof(MyBridalorMitarbeiterlisteEnterpriseLookup), new PropertyMetadata(-1, OnWertChanged));

    public MyBridalorMitarbeiterlisteEnterpriseLookup()
    {
      InitializeComponent();

      radSuggestBox.TextChanged += RadSuggestBox_TextChanged;
      radSuggestBox.QuerySubmitted += RadSuggestBox_QuerySubmitted;
      radSuggestBox.QueryButtonCommand = QueryButtonCommand;
    }

    private void RadSuggestBox_QuerySubmitted(object sender, AutoSuggestBox.QuerySubmittedEventArgs e)
    {
      // When the user submits free text instead of picking an entry, Suggestion is not a record
      // and nothing changes.
      privoRo.Lohn.DataLohnMitarbeiterlisteEnterprise? mitarbeiter = e.Suggestion as privoRo.Lohn.DataLohnMitarbeiterlisteEnterprise;
      if (mitarbeiter != null)
      {
        int id = mitarbeiter.InternetMandantLohnMitarbeiterLfdNr;
        // Setting Wert runs OnWertChanged, which also rewrites the box text.
        Wert = id;

        RaiseEvent(new MitarbeiterChoosenEventArgs(MitarbeiterChoosenEvent, mitarbeiter));

        // Scrolls the inner TextBox back to its start so the beginning of a long name is visible.
        radSuggestBox?.ChildrenOfType<TextBox>()?.FirstOrDefault()?.ScrollToHorizontalOffset(0);
      }
    }

    private void RadSuggestBox_TextChanged(object sender, AutoSuggestBox.TextChangedEventArgs e)
    {
      switch (e.Reason)
      {
        case AutoSuggestBox.TextChangeReason.UserInput:
          // For example, typing "mei" keeps records whose Kurzname2 contains "Mei" or "MEI". A
          // record with a null Kurzname2 drops out, because null > -1 is false. Without an
          // ItemsSource the list is empty.
          radSuggestBox.ItemsSource = ItemsSource?.Where(a => a.Kurzname2?.IndexOf(radSuggestBox.Text, System.StringComparison.CurrentCultureIgnoreCase) > -1) ?? new RadObservableCollection<privoRo.Lohn.DataLohnMitarbeiterlisteEnterprise>();
          if (string.IsNullOrEmpty(radSuggestBox.Text))
          {
            RaiseEvent(new RoutedEventArgs(ClearEvent));
            Wert = 0;
          }
          break;
        case AutoSuggestBox.TextChangeReason.ProgrammaticChange:
          // Text set from code is matched exactly and case-sensitively against Kurzname2, which is
          // unlike the substring filter used for typing.
          if (ItemsSource?.Any(a => a.Kurzname2 == radSuggestBox.Text) == true)
          {
            // If several records share the same Kurzname2, the first one wins.
            var item = ItemsSource.FirstOrDefault(a => a.Kurzname2 == radSuggestBox.Text);
            Wert = item.InternetMandantLohnMitarbeiterLfdNr;
            // Raises MitarbeiterChoosen, as a picked suggestion does.
            this.RaiseEvent(new MitarbeiterChoosenEventArgs(MitarbeiterChoosenEvent, item));
          }
          break;
      }
    }

    private static void OnItemsSourcePropertyChanged(DependencyObject sender, DependencyPropertyChangedEventArgs e)
    {
      if ((sender as MyBridalorMitarbeiterlisteEnterpriseLookup) is not MyBridalorMitarbeiterlisteEnterpriseLookup control)
      {
        return;
      }
      // Both values are cast to RadObservableCollection, so a null old or new value passes through
      // as null.
      control.OnItemsSourceChanged((RadObservableCollection<privoRo.Lohn.DataLohnMitarbeiterlisteEnterprise>)e.OldValue, (RadObservableCollection<privoRo.Lohn.DataLohnMitarbeiterlisteEnterprise>)e.NewValue);
      // Looks up the current Wert in the new collection. With the default -1, the box is emptied
      // unless some record has that number.
      privoRo.Lohn.DataLohnMitarbeiterlisteEnterprise? item = control.ItemsSource?.FirstOrDefault(a => a.InternetMandantLohnMitarbeiterLfdNr == control.Wert);
      control.radSuggestBox.Text = item == null ? "" : item.Kurzname2;
    }

    private void OnItemsSourceChanged(RadObservableCollection<privoRo.Lohn.DataLohnMitarbeiterlisteEnterprise> oldValue, RadObservableCollection<privoRo.Lohn.DataLohnMitarbeiterlisteEnterprise> newValue)
    {
      // Unsubscribing stops a replaced collection from still calling into this control.
      if (oldValue is not null)
      {
        oldValue.CollectionChanged -= newValueINotifyCollectionChanged_CollectionChanged;
      }
      if (newValue is not null)
      {
        newValue.CollectionChanged += newValueINotifyCollectionChanged_CollectionChanged;
      }
    }

    private void newValueINotifyCollectionChanged_CollectionChanged(object sender, System.Collections.Specialized.NotifyCollectionChangedEventArgs e)
    {
    }

    private static void OnWertChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
    {
      if ((d as MyBridalorMitarbeiterlisteEnterpriseLookup) is not MyBridalorMitarbeiterlisteEnterpriseLookup control)
      {
        return;
      }
      var b = (MyBridalorMitarbeiterlisteEnterpriseLookup)d;
      // The match must be exactly one record. Zero matches or duplicate numbers empty the box.
      IEnumerable<privoRo.Lohn.DataLohnMitarbeiterlisteEnterprise>? item = b.ItemsSource?.Where(a => a.InternetMandantLohnMitarbeiterLfdNr == (int)e.NewValue);
      if (item != null && item.Count() == 1)
      {
        // Writes back the same value, so WPF sees no change and this callback is not re-entered.
        b.Wert = item.First().InternetMandantLohnMitarbeiterLfdNr;
        control.radSuggestBox.Text = item.First().Kurzname2;
      }
      else
      {
        control.radSuggestBox.Text = "";
      }
    }

    private void BtnLookup_Click(object sender, RoutedEventArgs e)
    {
        RaiseEvent(new RoutedEventArgs(ClickEvent));
    }

    public RadObservableCollection<privoRo.Lohn.DataLohnMitarbeiterlisteEnterprise> ItemsSource
    {
      get { return (RadObservableCollection<privoRo.Lohn.DataLohnMitarbeiterlisteEnterprise>)GetValue(ItemsSourceProperty); }
      set { SetValue(ItemsSourceProperty, value); }
    }

    public int Wert
    {
      get { return (int)GetValue(WertProperty); }
      set { SetValue(WertProperty, value); }
    }

    /// <summary>
    /// Bound as the suggest box's query-button command, it raises the same Click event as the
    /// lookup button.
    /// </summary>
    private void ExecuteQueryButton(object obj)
    {
       this.RaiseEvent(new RoutedEventArgs(ClickEvent));
    }
  }
}
