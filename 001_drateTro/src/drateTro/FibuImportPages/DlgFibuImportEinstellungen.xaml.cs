/*
 * Lets the user edit a DataFibuImportEinstellungen object through a ModelFibuImportEinstellungen
 * that is bound as DataContext. It opens on the tab of the import type the model marks visible. A
 * mapping picked in a sub-dialog is copied into the model and, for Tormevan, its key is stored in
 * the settings. OK saves through the model, Cancel reloads it, and both close the window.
 */
using System.Windows;
using drateTro.FibuImportModel;
using privoRo.Fibu;
using drateTro.FibuPages;
using drateTro.GlobalPages;

namespace drateTro.FibuImportPages;

public partial class DlgFibuImportEinstellungen : MyRadWindowBase
{
    private ModelFibuImportEinstellungen _model;

    public DlgFibuImportEinstellungen(DataFibuImportEinstellungen einstellungen)
    {
        //model
        _model = new ModelFibuImportEinstellungen();
        _model.Einstellungen = einstellungen;
        // The DataContext is assigned before InitializeComponent, so the bindings already have the
        // model when the XAML is loaded.
        DataContext = _model;

        InitializeComponent();
        Loaded += DlgFibuImportEinstellungen_Loaded;

    }
    #region EVENTS
    /// <summary>
    /// The visibility checks run in order, so when several flags are true the last match wins:
    /// Ellevan over Tormevan over Alridor.
    /// </summary>
    private void DlgFibuImportEinstellungen_Loaded(object sender, RoutedEventArgs e)
    {
        //init
        _model.Init();

        //import datev
        if (_model.IsAlridorVisible)
        {
            TabEinstellungen.SelectedItem = TabAlridor;
        }
        if (_model.IsTormevanVisible)
        {
            TabEinstellungen.SelectedItem = TabTormevan;
        }
        if (_model.IsEllevanVisible)
        {
            TabEinstellungen.SelectedItem = TabEllevan;
        }

        //window to Front
        BringToFront();
    }

    private void OnKontenueberleitungClick(object sender, RoutedEventArgs e)
    {
        //Dialog anzeigen
        var dlg = new DlgKontenueberleitungAuswaehlen(_model.FibuKontenueberleitung.Table, _model.AktKontenueberleitung);
        dlg.ShowDialog();
        // A null Auswahl means nothing was chosen, and the current mapping and the settings stay
        // unchanged.
        if (dlg.Auswahl != null)
        {
            _model.AktKontenueberleitung.CopyFrom(dlg.Auswahl);

            //Variable updaten, nur Datev hat das in den Einstellungen
            if (_model.IsTormevanVisible)
            {
                _model.Einstellungen.ImportTormevan.DatevFibuKontenueberleitungLfdNr = dlg.Auswahl.PrimaryKey;
            }
        }

    }


    private void OnOkClick(object sender, RoutedEventArgs e)
    {
        _model.Speichern();
        Close();
    }

    private void OnAbbrechenClick(object sender, RoutedEventArgs e)
    {
        _model.Reload();
        Close();
    }
    #endregion
}
