/*
 * Dialog code-behind for editing the Überleitung rows of one Personio field, with all data work
 * handed to the model. The grid shows the model's TableFelderUeberleitung, and on load the model's
 * SelectAllFeldUeberleitung is called with the field. On each selection change, the deselected
 * rows go to SaveFeldUeberleitung and then the newly selected rows go to SelectFeldUeberleitung.
 * The back button passes the current row to SaveFeldUeberleitung before the window closes.
 */
using privoRo.Lohn.Integrationen.Personio;

namespace drateTro.LohnEinstellungenPages.Integrationen;

public partial class DlgFeldPersonioUeberleitung
{
    #region private

    private DataBridalorIntegrationPersonioFeld
        _feld;

    private LohnEinstellungenModel.Integrationen.ModelLohnEinstellungenIntegrationPersonio
        _model;

    #endregion
    #region public

    public DlgFeldPersonioUeberleitung(LohnEinstellungenModel.Integrationen.ModelLohnEinstellungenIntegrationPersonio model, DataBridalorIntegrationPersonioFeld feld)
    {
        _feld = feld;
        _model = model;

        InitializeComponent();

        Owner = System.Windows.Application.Current.MainWindow;

        GridWerte.ItemsSource = model.TableFelderUeberleitung;
        GridWerte.SelectionChanged += GridWert_SelectionChanged;
        Loaded += DlgFeldPersonioUeberleitung_Loaded;
    }

    private void DlgFeldPersonioUeberleitung_Loaded(object sender, System.Windows.RoutedEventArgs e)
    {
        // This runs on Loaded rather than in the constructor, so the call happens once the window
        // and its bound grid are loaded.
        _model.SelectAllFeldUeberleitung(_feld);
    }

    private void GridWert_SelectionChanged(object sender, Telerik.Windows.Controls.SelectionChangeEventArgs e)
    {
        // Deselected rows are handled before selected ones. When the selection moves from row A to
        // row B, A reaches SaveFeldUeberleitung first and B then reaches SelectFeldUeberleitung.
        foreach (DataBridalorIntegrationPersonioFeldUeberleitung item in e.RemovedItems)
        {
            _model.SaveFeldUeberleitung(item);
        }

        foreach (DataBridalorIntegrationPersonioFeldUeberleitung item in e.AddedItems)
        {
            _model.SelectFeldUeberleitung(item);
        }
    }

    private void OnClickNewWert(object sender, System.Windows.RoutedEventArgs e)
    {
        _model.NewFeldUeberleitung(_feld);
    }

    private void OnClickRemoveWert(object sender, System.Windows.Controls.SelectionChangedEventArgs e)
    {
        // Each item in the event's AddedItems goes to RemoveFeldUeberleitung, and afterwards
        // SelectAllFeldUeberleitung is called again for the same field.
        foreach (DataBridalorIntegrationPersonioFeldUeberleitung item in e.AddedItems)
        {
            _model.RemoveFeldUeberleitung(item);
        }
        _model.SelectAllFeldUeberleitung(_feld);
    }


    private void OnZurueckClick(object sender, System.Windows.RoutedEventArgs e)
    {
        // With no row selected the cast yields null, and null is what SaveFeldUeberleitung
        // receives.
        _model.SaveFeldUeberleitung(GridWerte.SelectedItem as DataBridalorIntegrationPersonioFeldUeberleitung);

        Close();
    }

    #endregion
}
