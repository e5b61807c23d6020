/*
 * Code-behind for an employee's absence list. It creates its model, links the model back to the
 * page, binds the grid to the model's table, and routes user actions to model methods. On load it
 * records feature use and sets toolbar visibility. Row activation edits an entry, and a calendar
 * click opens an edit dialog for days whose tooltip mentions eAU. A selection change removes
 * entries. The context menu offers history for manually booked rows and deleted entries on any
 * row.
 */
#nullable enable
using drateTro.Global;
using drateTro.GlobalPages;
using drateTro.LohnPersonalakteModel;
using drateTro.UserControls;
using static drateTro.UserControls.MyCalendarModel;
using privoRo.Lohn.Fehlzeiten;
using System;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Threading;
using Telerik.Windows;
using Telerik.Windows.Controls;
using Telerik.Windows.Controls.GridView;

namespace drateTro.LohnPersonalaktePages
{
  /// <summary>
  /// Interaction logic for PageLohnPersonalakteFehlzeiten.xaml
  /// </summary>
  public partial class PageLohnPersonalakteFehlzeiten : MyPagePersonalakte
  {
    private ModelPersonalakteFehlzeiten _model;

    public PageLohnPersonalakteFehlzeiten() : base()
    {
      _model = new ModelPersonalakteFehlzeiten();
      Model = _model;

      InitializeComponent();

      // ParentPage, DataContext and grid wiring come after InitializeComponent because
      // GridFehlzeiten exists only once the XAML is loaded.
      _model.ParentPage = this;
      this.DataContext = _model;
      GridFehlzeiten.ItemsSource = _model.TableFehlzeiten;
      GridFehlzeiten.RowActivated += GridFehlzeiten_RowActivated;

      this.Loaded += PageLohnPersonalakteFehlzeiten_Loaded;
    }

    private void PageLohnPersonalakteFehlzeiten_Loaded(object sender, RoutedEventArgs e)
    {
      MyTracking.TrackFeature("Lohn.Personalakte.Fehlzeiten");

      // When ToolbarItems is null, the toolbar is left unchanged.
      if (MainPage.ToolbarItems != null)
      {
        MainPage.ToolbarItems.BtnGear.Visibility = Visibility.Collapsed;
        MainPage.ToolbarItems.BtnPrint.Visibility = Visibility.Collapsed;
        MainPage.ToolbarItems.BtnSavePdf.Visibility = Visibility.Collapsed;
        MainPage.ToolbarItems.BtnClipboardCopy.Visibility = Visibility.Collapsed;
        MainPage.ToolbarItems.BtnImportExcel.Visibility = Visibility.Collapsed;
        MainPage.ToolbarItems.BtnExportExcel.Visibility = Visibility.Visible;
        MainPage.ToolbarItems.BtnDocumentDelete.Visibility = Visibility.Collapsed; ;
        MainPage.ToolbarItems.BtnCalc.Visibility = Visibility.Visible;
        MainPage.ToolbarItems.BtnDetails.Visibility = Visibility.Visible;

        // Tooltips are set only for the calculation and export buttons.
        MyTooltipExtension.SetToolTip(MainPage.ToolbarItems.BtnCalc, this, MyTooltipExtension.eRefreshState.Enabled);
        MyTooltipExtension.SetToolTip(MainPage.ToolbarItems.BtnExportExcel, this, MyTooltipExtension.eRefreshState.Enabled);
      }
    }

    private void CbNeueBerechnung_Click(object sender, RoutedEventArgs e)
    {
      // Recalculation reloads this page through the main page's RefreshChildPage action.
      MainPage.RefreshData(MyPageBackgroundWorker.eAction.RefreshChildPage);
    }

    private void GridFehlzeiten_RowActivated(object? sender, RowEventArgs e)
    {
      // Only rows whose item is a DataFehlzeitenPersonalakte open editing; other rows and items
      // are ignored.
      if (e.Row is RadRowItem row)
      {
        // call edit
        if (row.Item is DataFehlzeitenPersonalakte d)
        {
          _model.EditFehlzeit(d);
        }
      }
    }

    private void CalendarItemClicked(object? sender, CalendarDayEventArgs e)
    {
      DataFehlzeitenKalenderTag? day = e?.Day;

      // bearbeitung AU
      if (day != null && day is DataFehlzeitenKalenderTag && day.Tooltip != null && day.Tooltip.Contains("eAU"))
      {
        new DlgPersonalakteAntragFehlzeitEditNeu(day.FkFehlzeitenArbeitsunfaehigLfdNr).ShowDialog();
      }
    }

    private void OnClickRemoveFehlzeit(object sender, SelectionChangedEventArgs e)
    {
      // Every newly selected item is passed to RemoveFehlzeit; the foreach cast expects each one
      // to be a DataFehlzeitenPersonalakte.
      foreach (DataFehlzeitenPersonalakte d in e.AddedItems)
      {
        _model.RemoveFehlzeit(d);
      }
    }

    private void GridFehlzeitenContextMenu_Opened(object sender, RoutedEventArgs e)
    {
      bool fehlzeitToolWasClicked = false;

      GridViewRow? row = GridFehlzeitenContextMenu.GetClickedElement<GridViewRow>();

      // get clicked item and select it
      DataFehlzeitenPersonalakte? d = row?.DataContext as DataFehlzeitenPersonalakte;
      // Only manually booked rows are selected and enable history. For example,
      // FkFehlzeitenBuchungManuellLfdNr 0 leaves the selection unchanged and hides
      // "HistorieAnzeigen".
      if (d != null && d.FkFehlzeitenBuchungManuellLfdNr > 0)
      {
        GridFehlzeiten.SelectedItem = row?.DataContext;
        fehlzeitToolWasClicked = true;
      }

      // show or hide context menu item
      foreach (RadMenuItem item in GridFehlzeitenContextMenu.Items)
      {
        // Items whose Tag is not one of the two known strings stay collapsed.
        bool b = false;

        switch (item.Tag as string)
        {
          case "HistorieAnzeigen":
            b = fehlzeitToolWasClicked;
            break;

          case "GeloeschteAnzeigen":
            b = true;
            break;
        }

        item.Visibility = b ? Visibility.Visible : Visibility.Collapsed;
      }
    }

    private void OnHistorieAnzeigenClick(object? sender, RadRoutedEventArgs e)
    {
      // This uses the current selection, which opening the context menu set for manual rows; with
      // no fitting selection, null is passed with false.
      _model.HistorieAnzeigen(GridFehlzeiten.SelectedItem as privoRo.Lohn.Fehlzeiten.DataFehlzeitenPersonalakte, false);
    }
    private void OnGeloeschteAnzeigenClick(object? sender, RadRoutedEventArgs e)
    {
      // No item is passed, and the flag is true.
      _model.HistorieAnzeigen(null, true);
    }

    #region interface
    public override void OnPageExit()
    {
      base.OnPageExit();
    }
    #endregion
  }
}
