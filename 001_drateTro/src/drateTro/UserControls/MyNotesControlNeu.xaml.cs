/*
 * WPF code-behind for a control that shows notes and tickets in a Telerik grid and passes nearly
 * all work to a MyNotesControlModelNeu instance. The constructor creates that model, makes it the
 * DataContext and gives it a reference back to the control. The public properties read and write
 * the model's state. Grid, button and menu events hand the selection or the event arguments to
 * model methods, while the context menu handler decides here which items are shown and whether
 * changing the month is allowed.
 */
using System.Windows;
using System.Windows.Controls;
using Telerik.Windows.Controls.GridView;
using privoRo.Lohn.Dokumenttyp;
using privoRo.Lohn.Monatsdaten;
using privoRo.Lohn.Tickets;


namespace drateTro.UserControls;

/// <summary>
/// Interaktionslogik für MyNotesControlNeu.xaml
/// </summary>
public partial class MyNotesControlNeu : MyUserControl
{
    #region properties

    /// <summary>
    /// Created once in the constructor and not replaced afterwards; every public property and
    /// handler goes through it.
    /// </summary>
    private MyNotesControlModelNeu _model { get; set; }

    public int LohnMonatsdatenVorerfassungContainerLfdNr
    {
        get => _model.LohnMonatsdatenVorerfassungContainerLfdNr;
        set => _model.LohnMonatsdatenVorerfassungContainerLfdNr = value;
    }

    public DataBridalorStichwortFilter AktFilter
    {
        get => _model.AktFilter;
        // The incoming filter is passed to CopyFrom on the model's existing filter instead of
        // being assigned, so the model keeps the same filter object.
        set => _model.AktFilter.CopyFrom(value);
    }

    public bool IsFestgeschrieben
    {
        get => _model.IsFestgeschrieben;
        set => _model.IsFestgeschrieben = value;
    }
    
    public bool IsZugriffReadOnly
    {
        get => _model.IsZugriffReadOnly;
        set => _model.IsZugriffReadOnly = value;
    }
    
    public bool IsSonderrechte
    {
        get => _model.IsSonderrechte;
        set => _model.IsSonderrechte = value;
    }

    public Telerik.Windows.Data.RadObservableCollection<IMonatsdatenBearbeitungshinweis> TableNotes
      => _model.TableNotes;

    public Telerik.Windows.Data.RadObservableCollection<DataBridalorTicketStammClient> TableTicketStamm
      => _model.TableTicketStamm;

    #endregion
    
    public MyNotesControlNeu()
    {
        // Created before InitializeComponent because the forwarding properties dereference _model;
        // a property set from the XAML during initialization would otherwise throw a
        // NullReferenceException.
        _model = new MyNotesControlModelNeu();
        InitializeComponent();
    
        DataContext = _model;
        _model.Parent = this;

        GridNotes.LostFocus += GridNotes_LostFocus;
        GridNotes.RowActivated += GridNotes_RowActivated;
    }

    private void MyBridalorSplitbutton2025_Loaded(object sender, RoutedEventArgs e)
    {
        if(sender is not MyBridalorSplitbutton2025  splitButton) return;
        _model.InitSplitButton(splitButton);
    }

    // ReSharper disable once InconsistentNaming
    private void GridNotes_LostFocus(object sender, RoutedEventArgs e)
    {
        _model.OnUpdate(GridNotes.SelectedItem as IMonatsdatenBearbeitungshinweis);
    }
    
    private void GridNotes_RowActivated(object sender, RowEventArgs e)
    {
        // Only activated ticket rows reach the model; ordinary notes and items of other types are
        // ignored.
        if(e.Row?.Item is not IMonatsdatenBearbeitungshinweis hinweis) return;
        if(hinweis is DataLohnMonatsdatenVorerfassungTicketShort ticket) _model.OnUpdateTicket(ticket);
    }

    private void GridNotes_SelectionChanged(object sender, Telerik.Windows.Controls.SelectionChangeEventArgs e)
    {
        _model.OnUpdate(e);
    }

    private void OnDeleteClick(object sender, SelectionChangedEventArgs e)
    {
        _model.OnDeleteClick(e);
    }

    private void OnFeldStatusClick(object sender, SelectionChangedEventArgs e)
    {
        _model.OnFeldStatusClick(e);
    }

    private void GridNotesContextMenu_Opened(object sender, RoutedEventArgs e)
    {
        var item = GridNotesContextMenu.GetClickedElement<GridViewRow>();
        // No row under the click, for example on empty grid space: every menu item is hidden, so
        // the menu opens without entries.
        if (item == null)
        {
            foreach (Telerik.Windows.Controls.RadMenuItem menuItem in GridNotesContextMenu.Items)
                menuItem.Visibility = Visibility.Collapsed;
            return;
        }
        // For other row types the menu keeps the visibility and enabled state left over from its
        // previous opening.
        if(item.DataContext is not DataLohnMonatsdatenVorerfassungBearbeitungshinweis hinweis) return;

        // Any single condition locks month changing; for example, an editable control with a note
        // whose FeldStatus is Verarbeitet still yields true.
        var festgeschrieben = _model.IsZugriffReadOnly || _model.IsFestgeschrieben
                              || hinweis.IsFestgeschrieben
                              || hinweis.FeldStatus == privoRo.Global.MyGlobalEnums.eFeldStatus.Verarbeitet
                              || hinweis.FeldStatus == privoRo.Global.MyGlobalEnums.eFeldStatus.Unbekannt;

        // Selecting the right-clicked row matters because the menu click handlers act on
        // GridNotes.SelectedItem, not on the clicked row.
        GridNotes.SelectedItem = item.DataContext;
        foreach (Telerik.Windows.Controls.RadMenuItem menuItem in GridNotesContextMenu.Items)
        {
            menuItem.Visibility = Visibility.Visible;
            // Only the item tagged MonatAendern is enabled or disabled here; the other items are
            // only made visible.
            if (((FrameworkElement) menuItem).Tag as string == "MonatAendern")
                menuItem.IsEnabled = !festgeschrieben;
        }
    }

    private void MonatAendern_Click(object sender, Telerik.Windows.RadRoutedEventArgs e)
    {
        _model.MonatAendern(GridNotes.SelectedItem as IMonatsdatenBearbeitungshinweis);
    }

    private void HistorieAnzeigen_Click(object sender, Telerik.Windows.RadRoutedEventArgs e)
    {
        _model.HistorieAnzeigen(GridNotes.SelectedItem as IMonatsdatenBearbeitungshinweis);
    }

    private void OnFeldSonderrechtClick(object sender, SelectionChangedEventArgs e)
    {
        _model.OnFeldSonderrechtClick(e);
    }

    private void OnNewBearbeitungshinweisClick(object sender, RoutedEventArgs e)
    {
        _model.OnNewBearbeitungshinweisClick();
    }

    private void OnNewTicketClick(object sender, RoutedEventArgs e)
    {
        _model.OnNewTicketClick();
    }

    public void CheckButtons()
    {
        _model.CheckButtons();
    }
}
