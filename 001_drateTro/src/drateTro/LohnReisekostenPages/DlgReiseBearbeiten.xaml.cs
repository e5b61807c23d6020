/*
 * Edits one trip held in a ModelReise that the window, its two child controls and the info dialogs
 * all share. The status buttons forward directly to the model's methods and their undo
 * counterparts, the child controls request a refresh through RefreshDataEvent, and ReiseSpeichern
 * saves the trip once the window has closed.
 */
using System.Windows;
using Telerik.Windows.Controls;
using drateTro.GlobalPages;
using drateTro.LohnReisekostenModel;
using drateTro.TelerikExtensions;
using drateTro.UserControls;

namespace drateTro.LohnReisekostenPages;

public partial class DlgReiseBearbeiten : MyRadWindowBase
{
    public DlgReiseBearbeiten ( ModelReise mainModel )
    {
        _model                    = mainModel;
        _model.ParentWindow       = this;
        _backgroundModel          = mainModel;
        // InitializeComponent has to run before MyBusyIndicator and the two child controls are
        // used, since they come from the XAML.
        InitializeComponent ();
        DataContext               = _model;
        _myBusyIndicator          = MyBusyIndicator;
        uxReisekostenEigenschaften.Init ( _model, this );
        uxReisekostenReiseGrid.Init ( _model, this );
        uxReisekostenEigenschaften.RefreshDataEvent += UxReisekostenEigenschaften_RefreshDataEvent;
        // Both controls share one handler, so a refresh from either runs RefreshData with
        // eAction.Unknown.
        uxReisekostenReiseGrid.RefreshDataEvent     += UxReisekostenEigenschaften_RefreshDataEvent;
        this.MyResize ( 1600, 1000 );
        Closed                                      += DlgReiseBearbeiten_Closed;
    }

    private void UxReisekostenEigenschaften_RefreshDataEvent ()
    {
        RefreshData ( MyPageBackgroundWorker.eAction.Unknown );
    }

    private void OnEingabeBeendet ( object sender, RoutedEventArgs e )
    {
        _model.OnEingabeBeendet ();
    }

    private void OnEingabeBeendetUndo ( object sender, RoutedEventArgs e )
    {
        _model.OnEingabeBeendetUndo ();
    }

    private void OnFestschreiben ( object sender, RoutedEventArgs e )
    {
        _model.OnFestschreiben ();
    }

    private void OnFestschreibenUndo ( object sender, RoutedEventArgs e )
    {
        _model.OnFestschreibenUndo ();
    }

    private void OnGeprueft ( object sender, RoutedEventArgs e )
    {
        _model.OnGeprueft ();
    }

    private void OnGeprueftUndo ( object sender, RoutedEventArgs e )
    {
        _model.OnGeprueftUndo ();
    }

    private void OnMitarbeiterInfoClick ( object sender, RoutedEventArgs e )
    {
        // Opened modally with this window as owner and the same model instance, so it shows the
        // trip being edited.
        var dlg = new DlgMitarbeiterInfoAnzeigen ( _model ) { Owner = this };
        dlg.ShowDialog ();
    }

    private void OnHinweiseClick ( object sender, RoutedEventArgs e )
    {
        var dlg = new DlgHinweiseAnzeigen ( _model ) { Owner = this };
        dlg.ShowDialog ();
    }

    private ModelReise _model { get; set; }

    private void DlgReiseBearbeiten_Closed ( object? sender, Telerik.Windows.Controls.WindowClosedEventArgs e )
    {
        // Saving in Closed covers every way the window closes, including the Schliessen button,
        // which only calls Close.
        _model.ReiseSpeichern ();
    }

    private void OnSchliessenClick ( object sender, RoutedEventArgs e )
    {
        Close ();
    }
}
