/*
 * Code-behind for the Delta import settings page. The constructor wraps the passed settings in a
 * model, makes it the DataContext and binds three grids to its tables, each holding
 * DataFibuKontenfilterZeile rows. Model initialisation waits for the Loaded event, and OnSave
 * forwards to the model. The add handlers append an empty row, while the remove handlers react to
 * selection changes.
 */
using GemBox.Document.Tables;
using drateTro.GlobalPages;
using privoRo.Fibu;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;

namespace drateTro.FibuImportModel.Delta
{
  public partial class PageFibuImportEinstellungenDelta : Page, IMyPageFibuImportEinstellungen
  {
    private ModelFibuImportEinstellungenDelta _model;
    public PageFibuImportEinstellungenDelta(DataFibuImportEinstellungen einstellungen)
    {
      _model = new ModelFibuImportEinstellungenDelta();
      _model.AktEinstellungen = einstellungen;
      InitializeComponent();
      DataContext = _model;

      GridKontenfilter.ItemsSource = _model.TableFibuKontenfilter;
      GridWareneinkauf.ItemsSource = _model.TableFibuKontenueberleitungWareneinkaufZeile;
      GridAufteilungUSt.ItemsSource = _model.TableFibuKontenueberleistungAufteilungUSt;

      Loaded += PageFibuImportEinstellungenDelta_Loaded;
    }

    private void PageFibuImportEinstellungenDelta_Loaded(object sender, RoutedEventArgs e)
    {
      // Loaded can fire again when the page re-enters the visual tree, and OnInit runs each time.
      _model.OnInit();
    }


    private void OnClickNewKontenfilter(object sender, RoutedEventArgs e)
    {
      _model.TableFibuKontenfilter.Add(new DataFibuKontenfilterZeile());
    }
    /// <summary>
    /// Driven by selection: every row that becomes selected is removed from the filter table at
    /// once. The Wareneinkauf and AufteilungUSt handlers below work the same way.
    /// </summary>
    private void OnClickRemoveKontenfilter(object sender, SelectionChangedEventArgs e)
    {
      foreach (var item in e.AddedItems)
        _model.TableFibuKontenfilter.Remove(item as DataFibuKontenfilterZeile);
    }
    private void OnClickNewWareneinkauf(object sender, RoutedEventArgs e)
    {
      _model.TableFibuKontenueberleitungWareneinkaufZeile.Add(new DataFibuKontenfilterZeile());
    }
    private void OnClickRemoveWareneinkauf(object sender, SelectionChangedEventArgs e)
    {
      foreach (var item in e.AddedItems)
        _model.TableFibuKontenueberleitungWareneinkaufZeile.Remove(item as DataFibuKontenfilterZeile);
    }
    private void OnClickNewAufteilungUSt(object sender, RoutedEventArgs e)
    {
      _model.TableFibuKontenueberleistungAufteilungUSt.Add(new DataFibuKontenfilterZeile());
    }
    private void OnClickRemoveAufteilungUSt(object sender, SelectionChangedEventArgs e)
    {
      foreach (var item in e.AddedItems)
        _model.TableFibuKontenueberleistungAufteilungUSt.Remove(item as DataFibuKontenfilterZeile);
    }


    public void OnSave()
    {
      _model.OnSave();
    }
  }
}
