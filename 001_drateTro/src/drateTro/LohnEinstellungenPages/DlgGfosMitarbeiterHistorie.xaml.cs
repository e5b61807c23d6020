/*
 * Shows the passed master-data rows in a grid and takes the caller's read-write flag into
 * IsReadWrite. Cancel closes the dialog with DialogResult false.
 */
using System.Windows;
using drateTro.GlobalPages;
using privoRo.Lohn;
using privoRo.Lohn.Fehlzeiten;
using privoRo.Lohn.Integrationen.Gfos;
using drateTro.LohnEinstellungenModel.Zeiterfassung;
using drateTro.TelerikExtensions;

namespace drateTro.LohnEinstellungenPages;

public partial class DlgGfosMitarbeiterHistorie
{
    #region DlgGfosMitarbeiterHistorie

    /// <summary>
    /// Konstruktor
    /// </summary>
    public DlgGfosMitarbeiterHistorie(Telerik.Windows.Data.RadObservableCollection<DataGfosMitarbeiterStammdaten>  tableGfosMitarbeiterStammdaten,bool isReadWrite)
    {
        Owner = Application.Current.MainWindow;
        InitializeComponent();
        WindowBaseShadowEx.SetIsShadow(this,true);

        // The grid gets its own collection filled from the passed one, so adding or removing rows
        // in the grid does not change the caller's collection.
        gridGfosMitarbeiterstammdaten.ItemsSource = new Telerik.Windows.Data.RadObservableCollection<DataGfosMitarbeiterStammdaten>(tableGfosMitarbeiterStammdaten);
        IsReadWrite = isReadWrite;
    }
    #endregion
    #region ModelLohnEinstellungenZeiterfassungGFOSEinstellungen
    private ModelLohnEinstellungenZeiterfassungGFOSEinstellungen _model { get; set; }
    #endregion

    #region CheckButtons
    /// <summary>
    /// Prüft die Einstellungen von Buttons
    /// </summary>
    public override void CheckButtons()
    {
        base.CheckButtons();
    }
    #endregion
    #region OnAuswaehlenClick
    private void OnAuswaehlenClick(object sender,RoutedEventArgs e)
    {
    }
    #endregion
    #region OnAbbrechenClick
    private void OnAbbrechenClick(object sender,RoutedEventArgs e)
    {
        // A caller that opened the window with ShowDialog gets false back as the result.
        DialogResult = false;
        Close();
    }
    #endregion
}
