/*
 * Displays the passed ModelReise through XAML bindings on its DataContext; the OK button only
 * closes the window and hands nothing back.
 */
using System.Windows;
using Telerik.Windows.Controls;
using drateTro.GlobalPages;
using drateTro.LohnReisekostenModel;
using privoRo.Lohn.Reisekosten;

namespace drateTro.LohnReisekostenPages;

public partial class DlgMitarbeiterInfoAnzeigen : MyRadWindowBase
{
    public DlgMitarbeiterInfoAnzeigen ( ModelReise model )
    {
        InitializeComponent ();
        DataContext = model;
    }

    private void OnOkClick ( object sender, RoutedEventArgs e )
    {
        Close ();
    }
}
