/*
 * Extends Telerik's RadGridView with a throttled text search, a Ctrl+F shortcut to a custom search
 * box, and bindable command-bar options. Setting SearchTerm raises PropertyChanged, which
 * WhenAnyValue observes. The latest text then goes through the grid's SearchByText command on the
 * UI thread. On Loaded, the grid restyles parts of its visual tree. When ShowCustomSearch is true,
 * it also focuses the TextBox named "searchControl" and wires a sibling button named
 * "btnClearInput" to clear it. Both parts are found only by those names.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Input;
using System.Windows.Media;
using Telerik.Windows.Controls;
using Telerik.Windows.Controls.GridView;
using drateTro.GlobalPages;
using drateTro.Global;
using ReactiveUI;
using ReactiveUI.Primitives;
using Telerik.Windows.Controls.DragDrop;
using Telerik.Windows;
using HorizontalAlignment = System.Windows.HorizontalAlignment;

namespace drateTro.UserControls;

public class MyLBRadGridView : RadGridView
{
    public MyLBRadGridView()
    {
        Loaded += MyLBRadGridView_Loaded;
        
        // Throttle keeps only the last value after 350 ms of quiet, so "a", "ab", "abc" typed
        // quickly produce one search for "abc". ObserveOn is needed because Throttle's timer fires
        // off the UI thread, and Execute must run on it.
        this.WhenAnyValue(x => x.SearchTerm)
            .Throttle(TimeSpan.FromMilliseconds(350))
            .ObserveOn(RxSchedulers.MainThreadScheduler)
            .Subscribe(text =>
            {
                ((RoutedUICommand)RadGridViewCommands.SearchByText).Execute(text, this);
            });
        
        var binding = new KeyBinding
        {
            Command = ReactiveCommand.Create(() =>
            {
                // ShowCustomSearch is checked at keypress time, so changing it after load still
                // takes effect for Ctrl+F.
                if(ShowCustomSearch)
                {  
                    foreach (var element in this.ChildrenOfType<TextBox>())
                    {
                        if (element?.Name == "searchControl")
                        {
                            element.Focus();
                        }    
                    }
                }
            }),
            Key = Key.F,
            Modifiers = ModifierKeys.Control
        };
        InputBindings.Add(binding);
    }
    /// <summary>
    /// Starting empty rather than null means the initial value WhenAnyValue emits is an empty
    /// string, which is searched once after 350 ms.
    /// </summary>
    private string _searchTerm = string.Empty;

    public static readonly DependencyProperty ShowCommandBarProperty =
        DependencyProperty.Register(
            "ShowCommandBar",
            typeof(bool),
            typeof(MyLBRadGridView),
            new PropertyMetadata(false));

    public bool ShowCommandBar
    {
        get => (bool)GetValue(ShowCommandBarProperty);
        set => SetValue(ShowCommandBarProperty, value);
    }

    public static readonly DependencyProperty CommandBarContentProperty =
        DependencyProperty.Register(
            "CommandBarContent",
            typeof(object),
            typeof(MyLBRadGridView),
            new PropertyMetadata(null));

    public object CommandBarContent
    {
        get => GetValue(CommandBarContentProperty);
        set => SetValue(CommandBarContentProperty, value);
    }

    public static readonly DependencyProperty ShowCustomSearchProperty =
        DependencyProperty.Register(
            "ShowCustomSearch",
            typeof(bool),
            typeof(MyLBRadGridView),
            new PropertyMetadata(false));

    public bool ShowCustomSearch
    {
        get => (bool)GetValue(ShowCustomSearchProperty);
        set => SetValue(ShowCustomSearchProperty, value);
    }
    
    /// <summary>
    /// Only elements that exist when Loaded fires are restyled. Elements created afterwards are not
    /// touched by this handler.
    /// </summary>
    private void MyLBRadGridView_Loaded(object sender, RoutedEventArgs e)
    {
        var scrollingGrids = this.ChildrenOfType<SelectiveScrollingGrid>();
        var indentPresenters = this.ChildrenOfType<IndentPresenter>();
        var scrollContentPresenters = this.ChildrenOfType<ScrollContentPresenter>();

        foreach (var sg in scrollingGrids)
        {
            sg.Background = Brushes.Transparent;
        }
        
        foreach (var ip in indentPresenters)
        {
           ip.Visibility = Visibility.Collapsed;
        }
        
        foreach (var ip in scrollContentPresenters)
        {
           ip.Margin = new Thickness(1);
        }

        if (ShowCustomSearch)
        {
            foreach (var element in this.ChildrenOfType<TextBox>())
            {
                if (element?.Name == "searchControl")
                {
                    element.Focus();
                    // If the search box's parent is not a Grid, the handler returns before wiring
                    // the clear button, but the box has already been focused.
                    if (element.Parent is not Grid wrapGrid) return;
                    foreach (RadButton rBtn in wrapGrid.ChildrenOfType<RadButton>())
                    {
                        if (rBtn.Name == "btnClearInput")
                        {
                            // The lambda captures this TextBox, so the button always clears the
                            // box found at load time.
                            rBtn.Command = ReactiveCommand.Create(() =>
                            {
                                element.Text = "";
                            });
                        }
                    }
                   
                    // Only the first TextBox named "searchControl" is handled; any later match is
                    // ignored.
                    return;
                }    
            }
        }
    }

    public string SearchTerm
    {
        get => _searchTerm;
        // Any value, including null, is stored and announced, and after the throttle it is passed
        // unchanged to SearchByText.
        set
        {
            _searchTerm = value;
            OnPropertyChanged(nameof(SearchTerm));
        }
    }
    
}
