/*
 * This page lists the periods of one kind next to a calendar, with the model supplying the
 * calendar's day styling. The constructor creates the model, registers it through the inherited
 * Model property, binds the grid and sets the calendar to the start of the current half-year. Grid
 * activation, selection and the status and remove controls each forward their items to a matching
 * model method. On load the page records feature usage, fills the combo column and collapses seven
 * toolbar buttons of the main page.
 */
using System;
using System.Windows;
using drateTro.Global;
using drateTro.GlobalPages;
using drateTro.LohnPersonalakteModel;
using privoRo.Lohn.Fehlzeiten;
using Telerik.Windows.Controls;
using Telerik.Windows.Controls.GridView;

namespace drateTro.LohnPersonalaktePages;

public partial class PageLohnPersonalakteArbeitsunfaehig : MyPagePersonalakte
{
    public PageLohnPersonalakteArbeitsunfaehig()
    {
        _model = new ModelPersonalakteArbeitsunfaehig();
        // The same instance is kept both as the base class's Model and in the typed _model field.
        Model = _model;

        InitializeComponent();

        _model.ParentPage = this;
        DataContext = _model;

        // The displayed month is the first of the current half-year. For example, on 15 September
        // the month is 9, which is greater than 6, so the display date becomes 1 July; in March it
        // is 1 January.
        int year = DateTime.Now.Year;
        int month = (DateTime.Now.Month <= 6) ? 1 : 7;
        DateTime date = new DateTime(year, month, 1);
        CalFehltage.Culture = MyGlobal.CloneCultureInfo;
        CalFehltage.DayButtonStyleSelector = _model.MyStyleSelector;
        CalFehltage.DisplayDate = date;

        GridFehlzeiten.ItemsSource = _model.TableArbeitsunfaehig;
        GridFehlzeiten.RowActivated += GridFehlzeiten_RowActivated;
        Loaded += PageLohnPersonalakteArbeitsunfaehig_Loaded;
    }

    private void GridFehlzeiten_RowActivated(object sender, RowEventArgs e)
    {
        // The item is passed on even when it is null, which happens when the activated row holds
        // no such item.
        var item = e?.Row?.Item as DataFehlzeitenArbeitsunfaehig;

        _model.UpdateArbeitsunfaehigkeit(item);
    }

    private void PageLohnPersonalakteArbeitsunfaehig_Loaded(object sender, RoutedEventArgs e)
    {
        MyTracking.TrackFeature("Lohn.Personalakte.Arbeitsunfähigkeit");

        (GridFehlzeiten.Columns[3] as GridViewComboBoxColumn).ItemsSource = _model.TableFehlzeitenart;

        MainPage.ToolbarItems.BtnGear.Visibility = Visibility.Collapsed;
        MainPage.ToolbarItems.BtnPrint.Visibility = Visibility.Collapsed;
        MainPage.ToolbarItems.BtnSavePdf.Visibility = Visibility.Collapsed;
        MainPage.ToolbarItems.BtnClipboardCopy.Visibility = Visibility.Collapsed;
        MainPage.ToolbarItems.BtnImportExcel.Visibility = Visibility.Collapsed;
        MainPage.ToolbarItems.BtnExportExcel.Visibility = Visibility.Collapsed;
        MainPage.ToolbarItems.BtnDocumentDelete.Visibility = Visibility.Collapsed;
    }

    /// <summary>
    /// Only items newly added to the selection reach SelectZeile; clearing the selection calls
    /// nothing.
    /// </summary>
    private void GridFehlzeiten_SelectionChanged(object sender, SelectionChangeEventArgs e)
    {
        foreach (DataFehlzeitenArbeitsunfaehig item in e.AddedItems)
        {
            _model.SelectZeile(item);
        }
    }

    private void OnFeldStatusClick(object sender, System.Windows.Controls.SelectionChangedEventArgs e)
    {
        foreach (DataFehlzeitenArbeitsunfaehig item in e.AddedItems)
        {
            _model.OnFeldStatusClick(item);
        }
    }

    private void OnClickNewArbeitsunfaehigkeit(object sender, RoutedEventArgs e)
    {
        _model.CreateArbeitsunfaehigkeit();
    }

    /// <summary>
    /// Removal is triggered by a selection change, and each newly selected item is passed to
    /// RemoveArbeitsunfaehigkeit.
    /// </summary>
    private void OnClickRemoveArbeitsunfaehigkeit(object sender, System.Windows.Controls.SelectionChangedEventArgs e)
    {
        foreach (DataFehlzeitenArbeitsunfaehig item in e.AddedItems)
        {
            _model.RemoveArbeitsunfaehigkeit(item);
        }
    }

    private ModelPersonalakteArbeitsunfaehig _model;
}
