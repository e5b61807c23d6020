/*
 * Backs a payroll evaluation result view by holding the grid columns and employee rows, building
 * filter lookup controls from an evaluation result, copying the filter rows back into the next
 * request, and narrowing the date-range choices to the evaluation interval. One reactive
 * subscription turns the aggregation flag on when a newly assigned column set contains a column
 * with row aggregation. A second subscription pushes that flag into the grid once SetGridReference
 * has supplied one. CreateFilterLookups and PrepareFilter are paired through the property-name
 * strings stored in each lookup's data context, so both must use the same names. Confirming a
 * lookup is forwarded to listeners through the ConfirmFilter event.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using ReactiveUI;
using ReactiveUI.Primitives;
using Telerik.Windows.Controls;
using Telerik.Windows.Data;
using drateTro.Global;
using drateTro.GlobalPages;
using drateTro.TelerikExtensions;
using drateTro.UserControls;
using privoRo.Global;
using MyGlobal = drateTro.Global.MyGlobal;
using privoRo.Lohn.Auswertungen.Auswertungen;
using privoRo.Lohn.Auswertungen.Ausfuehren;
using privoRo.Lohn.Auswertungen.Einstellungen;

namespace drateTro.LohnAuswertungenNeu;

/// <summary>
/// View model for the evaluation views, with virtual members that derived models can override:
/// SetGridReference and the BeginRefresh and EndRefresh hooks of the background worker interface.
/// </summary>
public class ModelLohnAuswertungViewBase : BindableBase, IMyModelBackgroundWorker
{
    #region Data


    /// <summary>
    /// Employee rows bound to the grid; the constructor starts it as an empty collection.
    /// </summary>
    private RadObservableCollection<DataLohnAuswertungFelderMitarbeiterBase> _mitarbeiterliste;

    /// <summary>
    /// The constructor's subscription re-checks the columns for aggregation only when this field is
    /// replaced through the property, not when columns are added to the existing collection.
    /// </summary>
    private GridViewColumnCollection _gridColumns;

    private bool _isBerichtsparameterBlockAnzeigen;
    private bool _isDatumBisVisible;

    private string _datumVonLabel;
    /// <summary>
    /// Only the constructor's column scan sets this to true, and nothing in this class sets it back
    /// to false.
    /// </summary>
    private bool _isAggregationsAuswertung;
    #endregion
    #region Properties

    public GridViewColumnCollection GridColumns
    {
        get => _gridColumns;
        set => SetProperty(ref _gridColumns, value);
    }

    public RadObservableCollection<DataLohnAuswertungFelderMitarbeiterBase> Mitarbeiterliste
    {
        get => _mitarbeiterliste;
        set => SetProperty(ref _mitarbeiterliste, value);
    }

    public bool IsBerichtsparameterBlockAnzeigen
    {
        get => _isBerichtsparameterBlockAnzeigen;
        set => SetProperty(ref _isBerichtsparameterBlockAnzeigen, value);
    }

    public bool IsDatumBisVisible
    {
        get => _isDatumBisVisible;
        set => SetProperty(ref _isDatumBisVisible, value);
    }


    public string DatumVonLabel
    {
        // While no label has been set, reading falls back to the translated default header;
        // assigning null brings that default back.
        get => _datumVonLabel ?? Global.MyGlobal.GetTranslation("GlobalHeader-DatumVon");
        set => SetProperty(ref _datumVonLabel, value);
    }

    /// <summary>
    /// Raised from FilterLookup_OnConfirm with this model as sender, carrying the confirmed lookup
    /// control and its filter data context.
    /// </summary>
    public event EventHandler<MyBridalorAuswertungFilterLookupEventArgs> ConfirmFilter;

    public RadObservableCollection<MyBridalorAuswertungFilterLookup> FilterLookups
    {
        // Created on first read, so even after null is assigned the next read returns a fresh
        // empty collection, and CreateFilterLookups can always add to it.
        get => _filterLookups ?? (_filterLookups = new RadObservableCollection<MyBridalorAuswertungFilterLookup>());
        set => SetProperty(ref _filterLookups, value);
    }

    public DelegateCommand CommandResetFilter =>
        _commdResetFilter ??= new DelegateCommand(ExecuteResetFilter);

    /// <summary>
    /// Clears the selections inside every lookup but keeps the lookups themselves in FilterLookups.
    /// </summary>
    public DelegateCommand RemoveAllFilter =>
        _removeAllFilter ??= new DelegateCommand(OnRemoveAllFilter);
    private RadObservableCollection<MyBridalorAuswertungFilterLookup> _filterLookups;
    private DelegateCommand _removeAllFilter;
    private DelegateCommand _commdResetFilter;


    /// <summary>
    /// Assigned by SetGridReference; while it is null the aggregation subscription skips all grid
    /// settings.
    /// </summary>
    public MyLBRadGridView Grid { get; set; }

    public DataCombobox<MyGlobalEnums.eDatumZeitraumArt> SelectedZeitraum
    {
        // Defaults lazily to the first offered entry and caches it in the field, so a later
        // UpdateComboZeitraum does not change an existing selection. If FilteredDatumZeitraum is
        // still null the read returns null and tries again on the next read. The lazy default is
        // stored without a change notification.
        get => _selectedZeitraum ??= FilteredDatumZeitraum?.FirstOrDefault();
        set => SetProperty(ref _selectedZeitraum, value);
    }
    private DataCombobox<MyGlobalEnums.eDatumZeitraumArt> _selectedZeitraum;

    /// <summary>
    /// Full set of date-range entries, copied from the global table in the constructor;
    /// UpdateComboZeitraum picks its choices from this list.
    /// </summary>
    private List<DataCombobox<MyGlobalEnums.eDatumZeitraumArt>> _tableDatumZeitraum;

    /// <summary>
    /// Subset offered in the combo box; null until UpdateComboZeitraum first runs.
    /// </summary>
    private RadObservableCollection<DataCombobox<MyGlobalEnums.eDatumZeitraumArt>> _filteredDatumZeitraum;


    public List<DataCombobox<MyGlobalEnums.eDatumZeitraumArt>> TableDatumZeitraum
    {
        get => _tableDatumZeitraum;
        set => SetProperty(ref _tableDatumZeitraum, value);
    }

    public RadObservableCollection<DataCombobox<MyGlobalEnums.eDatumZeitraumArt>> FilteredDatumZeitraum
    {
        get => _filteredDatumZeitraum;
        set => SetProperty(ref _filteredDatumZeitraum, value);
    }

    public bool IsAggregationsAuswertung
    {
        get => _isAggregationsAuswertung;
        set => SetProperty(ref _isAggregationsAuswertung, value);
    }

    #endregion
    #region Ctor

    public ModelLohnAuswertungViewBase()
    {
        // Assigning the initial empty column set lets the subscription below run once over no
        // columns, leaving the aggregation flag false.
        GridColumns = new GridViewColumnCollection();
        Mitarbeiterliste = new ObservableItemCollection<DataLohnAuswertungFelderMitarbeiterBase>();
        // A new list is built, so adding or removing entries here leaves the global table as it
        // is.
        TableDatumZeitraum = new List<DataCombobox<MyGlobalEnums.eDatumZeitraumArt>>(MyGlobalEnums.TableDatumZeitraumArt);
        // WhenAnyValue emits the current collection at once and again each time GridColumns is
        // assigned a different collection; columns added to the existing collection are not seen.
        this.WhenAnyValue(x => x.GridColumns).Subscribe(x =>
        {
            foreach (var column in x)
            {
                // Each column must be a GridViewAuswertungFeldColumn; any other column type makes
                // this cast throw InvalidCastException.
                var gridViewColumn = (GridViewAuswertungFeldColumn)column;
                // The first column whose row aggregation is anything other than Ohne marks the
                // evaluation as aggregating and ends the scan. Example: with columns Ohne, Ohne
                // and a third one with another value, the third sets the flag and the loop stops
                // there. If no column qualifies, the flag keeps its current value.
                if (gridViewColumn.LohnAuswertungAusfuehrenFeld.ZeileAggregation != MyGlobalEnums.eZeileAggregationBerechnen.Ohne)
                {
                    IsAggregationsAuswertung = true;
                    return;
                }
            }
        });

        // Emits once at construction, while Grid is still null, and then on each change of the
        // flag.
        this.WhenAnyValue(x=>x.IsAggregationsAuswertung).Subscribe(x =>
        {
            // A grid supplied later through SetGridReference receives these settings only on the
            // next change of the flag.
            if (Grid == null) return;
            // Sorting is allowed only for non-aggregating evaluations: a true flag sets
            // CanUserSortColumns to false.
            Grid.CanUserSortColumns = !x;
            // Custom search is hidden and alternate rows take the normal row style, whichever
            // value the flag changed to.
            Grid.ShowCustomSearch = false;
            Grid.AlternateRowStyle = Grid.RowStyle;

        });

    }

    /// <summary>
    /// The grid argument is not used; the column is built from the field alone.
    /// </summary>
    public GridViewAuswertungFeldColumn CreateColumn(DataLohnAuswertungAusfuehrenFeld dataLohnAuswertungAusfuehrenFeld, RadGridView grid = null) => new GridViewAuswertungFeldColumn(dataLohnAuswertungAusfuehrenFeld);

    #endregion

    #region Interface

    /// <summary>
    /// Empty hooks of IMyModelBackgroundWorker that derived models may override around a refresh.
    /// </summary>
    public virtual void BeginRefresh(MyPageBackgroundWorker.eAction action)
    {
    }

    public virtual void EndRefresh(MyPageBackgroundWorker.eAction action)
    {
    }

    #endregion

    #region Methods

    /// <summary>
    /// The command parameter is ignored.
    /// </summary>
    private void OnRemoveAllFilter(object obj)
    {
        foreach (var item in FilterLookups)
            item.ClearAllSelections();
    }

    /// <summary>
    /// Builds one lookup control for one filter table. The same collection instance goes to the
    /// control as Items and to its data context as ItemsSource, so PrepareFilter later reads the
    /// rows in whatever state the control left them. propName is the key that PrepareFilter
    /// switches on.
    /// </summary>
    private MyBridalorAuswertungFilterLookup CreateFilterLookup(RadObservableCollection<DataLohnAuswertungEinstellungenFilterZeile> itemSource, string bezeichnungGlobal, string propName)
    {
        // A null caption is shown as an empty string, while BezeichnungGlobal keeps the null.
        var filter = new MyBridalorAuswertungFilterLookup()
        {
            Caption = bezeichnungGlobal ?? "",
            IsBezeichnungAnzeigen=true,
            Items=itemSource,
            DataContext = new ModelLohnAuswertungEinstellungenViewBase.MyLBAuswertungFilter()
            {
                BezeichnungGlobal = bezeichnungGlobal,
                PropName = propName,
                ItemsSource = itemSource
            }

        };
        // Every lookup created here reports confirmation to this model, which re-raises it as
        // ConfirmFilter.
        filter.OnConfirm += this.FilterLookup_OnConfirm;
        return filter;
    }

    /// <summary>
    /// Works from e.Source rather than sender. Confirmations whose source is not a lookup, or whose
    /// data context is not a MyLBAuswertungFilter, are dropped without raising ConfirmFilter.
    /// </summary>
    private void FilterLookup_OnConfirm(object sender, System.Windows.RoutedEventArgs e)
    {
        var userControl = (e?.Source  as MyBridalorAuswertungFilterLookup);
        if (userControl != null)
        {
            var dataContext = userControl?.DataContext as ModelLohnAuswertungEinstellungenViewBase.MyLBAuswertungFilter;
            if (dataContext != null)
            {
                ConfirmFilter?.Invoke(this, new MyBridalorAuswertungFilterLookupEventArgs(userControl, dataContext));
            }
        }
    }

    public void ExecuteResetFilter(object obj)
    {
       

    }

    /// <summary>
    /// Appends one lookup for each filter flag set on the result, in this fixed order:
    /// Kostenstellen, Geschlecht, Gruppe1 to Gruppe10, Fibugruppe, Beschaeftigungsbetrieb,
    /// Abteilungen, Betriebe, Mitarbeiter, StatusMitarbeiter, Mitarbeitergruppen. FilterLookups is
    /// not cleared first, so a second call adds a second set. Example: a result with only
    /// IsFilterGeschlecht and IsFilterGruppe2 set yields two lookups, the gender lookup first, then
    /// one captioned with BezeichnungGruppe2.
    /// </summary>
    internal void CreateFilterLookups(DataLohnAuswertungAusfuehrenResult LohnAuswertungAusfuehrenResult)
    {
        if (LohnAuswertungAusfuehrenResult.IsFilterKostenstellen)
            FilterLookups.Add(CreateFilterLookup(new RadObservableCollection<DataLohnAuswertungEinstellungenFilterZeile>(LohnAuswertungAusfuehrenResult?.TableFilterKostenstellen),MyGlobal.GetTranslation("GlobalHeader-Kostenstelle"), "TableFilterKostenstellen"));

        if (LohnAuswertungAusfuehrenResult.IsFilterGeschlecht)
            FilterLookups.Add(CreateFilterLookup(new RadObservableCollection<DataLohnAuswertungEinstellungenFilterZeile>(LohnAuswertungAusfuehrenResult?.TableFilterGeschlecht), MyGlobal.GetTranslation("GlobalHeader-Geschlecht"), "TableFilterGeschlecht"));
        
        // The ten group filters take their caption from the result's group names instead of a
        // translation key; a null name ends up as an empty caption.
        if (LohnAuswertungAusfuehrenResult.IsFilterGruppe1)
            FilterLookups.Add(CreateFilterLookup(new RadObservableCollection<DataLohnAuswertungEinstellungenFilterZeile>(LohnAuswertungAusfuehrenResult?.TableFilterGruppe1), LohnAuswertungAusfuehrenResult?.BezeichnungGruppe1, "TableFilterGruppe1"));
        
        if (LohnAuswertungAusfuehrenResult.IsFilterGruppe2)
            FilterLookups.Add(CreateFilterLookup(new RadObservableCollection<DataLohnAuswertungEinstellungenFilterZeile>(LohnAuswertungAusfuehrenResult?.TableFilterGruppe2), LohnAuswertungAusfuehrenResult?.BezeichnungGruppe2, "TableFilterGruppe2"));
        
        if (LohnAuswertungAusfuehrenResult.IsFilterGruppe3)
            FilterLookups.Add(CreateFilterLookup(new RadObservableCollection<DataLohnAuswertungEinstellungenFilterZeile>(LohnAuswertungAusfuehrenResult?.TableFilterGruppe3), LohnAuswertungAusfuehrenResult?.BezeichnungGruppe3, "TableFilterGruppe3"));
        
        if (LohnAuswertungAusfuehrenResult.IsFilterGruppe4)
            FilterLookups.Add(CreateFilterLookup(new RadObservableCollection<DataLohnAuswertungEinstellungenFilterZeile>(LohnAuswertungAusfuehrenResult?.TableFilterGruppe4), LohnAuswertungAusfuehrenResult?.BezeichnungGruppe4, "TableFilterGruppe4"));
        
        if (LohnAuswertungAusfuehrenResult.IsFilterGruppe5)
            FilterLookups.Add(CreateFilterLookup(new RadObservableCollection<DataLohnAuswertungEinstellungenFilterZeile>(LohnAuswertungAusfuehrenResult?.TableFilterGruppe5), LohnAuswertungAusfuehrenResult?.BezeichnungGruppe5, "TableFilterGruppe5"));
        
        if (LohnAuswertungAusfuehrenResult.IsFilterGruppe6)
            FilterLookups.Add(CreateFilterLookup(new RadObservableCollection<DataLohnAuswertungEinstellungenFilterZeile>(LohnAuswertungAusfuehrenResult?.TableFilterGruppe6), LohnAuswertungAusfuehrenResult?.BezeichnungGruppe6, "TableFilterGruppe6"));
        
        if (LohnAuswertungAusfuehrenResult.IsFilterGruppe7)
            FilterLookups.Add(CreateFilterLookup(new RadObservableCollection<DataLohnAuswertungEinstellungenFilterZeile>(LohnAuswertungAusfuehrenResult?.TableFilterGruppe7), LohnAuswertungAusfuehrenResult?.BezeichnungGruppe7, "TableFilterGruppe7"));
        
        if (LohnAuswertungAusfuehrenResult.IsFilterGruppe8)
            FilterLookups.Add(CreateFilterLookup(new RadObservableCollection<DataLohnAuswertungEinstellungenFilterZeile>(LohnAuswertungAusfuehrenResult?.TableFilterGruppe8), LohnAuswertungAusfuehrenResult?.BezeichnungGruppe8, "TableFilterGruppe8"));
        
        if (LohnAuswertungAusfuehrenResult.IsFilterGruppe9)
            FilterLookups.Add(CreateFilterLookup(new RadObservableCollection<DataLohnAuswertungEinstellungenFilterZeile>(LohnAuswertungAusfuehrenResult?.TableFilterGruppe9), LohnAuswertungAusfuehrenResult?.BezeichnungGruppe9, "TableFilterGruppe9"));
        
        if (LohnAuswertungAusfuehrenResult.IsFilterGruppe10)
            FilterLookups.Add(CreateFilterLookup(new RadObservableCollection<DataLohnAuswertungEinstellungenFilterZeile>(LohnAuswertungAusfuehrenResult?.TableFilterGruppe10), LohnAuswertungAusfuehrenResult?.BezeichnungGruppe10, "TableFilterGruppe10"));
        
        if (LohnAuswertungAusfuehrenResult.IsFilterFibugruppe)
            FilterLookups.Add(CreateFilterLookup(new RadObservableCollection<DataLohnAuswertungEinstellungenFilterZeile>(LohnAuswertungAusfuehrenResult?.TableFilterFibugruppe), MyGlobal.GetTranslation("GlobalHeader-FibuGruppe"), "TableFilterFibugruppe"));
        
        if (LohnAuswertungAusfuehrenResult.IsFilterBeschaeftigungsbetrieb)
            FilterLookups.Add(CreateFilterLookup(new RadObservableCollection<DataLohnAuswertungEinstellungenFilterZeile>(LohnAuswertungAusfuehrenResult?.TableFilterBeschaeftigungsbetrieb), MyGlobal.GetTranslation("GlobalHeader-BeschaeftigungsBetrieb"), "TableFilterBeschaeftigungsbetrieb"));
        
        if (LohnAuswertungAusfuehrenResult.IsFilterAbteilungen)
            FilterLookups.Add(CreateFilterLookup(new RadObservableCollection<DataLohnAuswertungEinstellungenFilterZeile>(LohnAuswertungAusfuehrenResult?.TableFilterAbteilungen), MyGlobal.GetTranslation("GlobalHeader-Abteilung"), "TableFilterAbteilungen"));
        
        if (LohnAuswertungAusfuehrenResult.IsFilterBetriebe)
            FilterLookups.Add(CreateFilterLookup(new RadObservableCollection<DataLohnAuswertungEinstellungenFilterZeile>(LohnAuswertungAusfuehrenResult?.TableFilterBetriebe), MyGlobal.GetTranslation("GlobalHeader-Betrieb"), "TableFilterBetriebe"));
        
        if (LohnAuswertungAusfuehrenResult.IsFilterMitarbeiter)
            FilterLookups.Add(CreateFilterLookup(new RadObservableCollection<DataLohnAuswertungEinstellungenFilterZeile>(LohnAuswertungAusfuehrenResult?.TableFilterMitarbeiter), MyGlobal.GetTranslation("GlobalHeader-Mitarbeiter"), "TableFilterMitarbeiter"));
        
        if (LohnAuswertungAusfuehrenResult.IsFilterStatusMitarbeiter)
            FilterLookups.Add(CreateFilterLookup(new RadObservableCollection<DataLohnAuswertungEinstellungenFilterZeile>(LohnAuswertungAusfuehrenResult?.TableFilterStatusMitarbeiter), MyGlobal.GetTranslation("GlobalHeader-StatusMitarbeiterBezeichnung"), "TableFilterStatusMitarbeiter"));
        
        if (LohnAuswertungAusfuehrenResult.IsFilterMitarbeitergruppen)
            FilterLookups.Add(CreateFilterLookup(new RadObservableCollection<DataLohnAuswertungEinstellungenFilterZeile>(LohnAuswertungAusfuehrenResult?.TableFilterMitarbeitergruppen), MyGlobal.GetTranslation("GlobalHeader-Mitarbeitergruppe"), "TableFilterMitarbeitergruppen"));
    }

    /// <summary>
    /// Only stores the grid; the current aggregation flag reaches the grid when it next changes.
    /// </summary>
    public virtual void SetGridReference(MyLBRadGridView grid)
    {
        Grid = grid;
    }

    /// <summary>
    /// Copies the rows of each lookup into the request property named by its PropName. Request
    /// properties with no matching lookup keep their previous values.
    /// </summary>
    protected void PrepareFilter(DataLohnAuswertungAusfuehrenRequest paramLohnAuswertungAusfuehrenRequest)
    {
        // Dispatcher.Invoke runs the loop synchronously on the UI thread and blocks the caller
        // until it finishes, because the lookups are WPF controls whose DataContext has to be read
        // on their own thread.
        System.Windows.Application.Current.Dispatcher.Invoke(() =>
        {
            foreach (var filterLookup in FilterLookups)
            {
                var dataContext = filterLookup.DataContext as ModelLohnAuswertungEinstellungenViewBase.MyLBAuswertungFilter;
                // A lookup whose data context is not a MyLBAuswertungFilter gives a null switch
                // value, and like an unknown PropName it matches no case and is skipped.
                switch (dataContext?.PropName)
                {
                    case "TableFilterKostenstellen":
                        // ToList takes a snapshot, so later changes to the lookup's collection do
                        // not alter a request that has already been prepared.
                        paramLohnAuswertungAusfuehrenRequest.TableFilterKostenstellen = dataContext.ItemsSource.ToList();
                        break;
                    case "TableFilterGeschlecht":
                        paramLohnAuswertungAusfuehrenRequest.TableFilterGeschlecht = dataContext.ItemsSource.ToList();
                        break;
                    case "TableFilterGruppe1":
                        paramLohnAuswertungAusfuehrenRequest.TableFilterGruppe1 = dataContext.ItemsSource.ToList();
                        break;
                    case "TableFilterGruppe2":
                        paramLohnAuswertungAusfuehrenRequest.TableFilterGruppe2 = dataContext.ItemsSource.ToList();
                        break;
                    case "TableFilterGruppe3":
                        paramLohnAuswertungAusfuehrenRequest.TableFilterGruppe3 = dataContext.ItemsSource.ToList();
                        break;
                    case "TableFilterGruppe4":
                        paramLohnAuswertungAusfuehrenRequest.TableFilterGruppe4 = dataContext.ItemsSource.ToList();
                        break;
                    case "TableFilterGruppe5":
                        paramLohnAuswertungAusfuehrenRequest.TableFilterGruppe5 = dataContext.ItemsSource.ToList();
                        break;
                    case "TableFilterGruppe6":
                        paramLohnAuswertungAusfuehrenRequest.TableFilterGruppe6 = dataContext.ItemsSource.ToList();
                        break;
                    case "TableFilterGruppe7":
                        paramLohnAuswertungAusfuehrenRequest.TableFilterGruppe7 = dataContext.ItemsSource.ToList();
                        break;
                    case "TableFilterGruppe8":
                        paramLohnAuswertungAusfuehrenRequest.TableFilterGruppe8 = dataContext.ItemsSource.ToList();
                        break;
                    case "TableFilterGruppe9":
                        paramLohnAuswertungAusfuehrenRequest.TableFilterGruppe9 = dataContext.ItemsSource.ToList();
                        break;
                    case "TableFilterGruppe10":
                        paramLohnAuswertungAusfuehrenRequest.TableFilterGruppe10 = dataContext.ItemsSource.ToList();
                        break;
                    case "TableFilterStatusMitarbeiter":
                        paramLohnAuswertungAusfuehrenRequest.TableFilterStatusMitarbeiter = dataContext.ItemsSource.ToList();
                        break;
                    case "TableFilterFibugruppe":
                        paramLohnAuswertungAusfuehrenRequest.TableFilterFibugruppe = dataContext.ItemsSource.ToList();
                        break;
                    case "TableFilterBeschaeftigungsbetrieb":
                        paramLohnAuswertungAusfuehrenRequest.TableFilterBeschaeftigungsbetrieb = dataContext.ItemsSource.ToList();
                        break;
                    case "TableFilterAbteilungen":
                        paramLohnAuswertungAusfuehrenRequest.TableFilterAbteilungen = dataContext.ItemsSource.ToList();
                        break;
                    case "TableFilterBetriebe":
                        paramLohnAuswertungAusfuehrenRequest.TableFilterBetriebe = dataContext.ItemsSource?.ToList();
                        break;
                    case "TableFilterMitarbeiter":
                        paramLohnAuswertungAusfuehrenRequest.TableFilterMitarbeiter = dataContext.ItemsSource.ToList();
                        break;
                    case "TableFilterMitarbeitergruppen":
                        paramLohnAuswertungAusfuehrenRequest.TableFilterMitarbeitergruppen = dataContext.ItemsSource.ToList();
                        break;

                }
            }
        });
    }

    /// <summary>
    /// Carries the confirmed lookup control together with its filter data context, so handlers can
    /// tell from PropName which filter table was confirmed.
    /// </summary>
    public class MyBridalorAuswertungFilterLookupEventArgs : EventArgs
    {
        public MyBridalorAuswertungFilterLookupEventArgs(MyBridalorAuswertungFilterLookup lookupControl, ModelLohnAuswertungEinstellungenViewBase.MyLBAuswertungFilter dataContext)
        {
            UserControl = lookupControl;
            DataContext = dataContext;
        }

        public MyBridalorAuswertungFilterLookup UserControl { get; set; }
        public ModelLohnAuswertungEinstellungenViewBase.MyLBAuswertungFilter DataContext { get; set; }
    }


    /// <summary>
    /// Rebuilds the date-range choices for an evaluation interval from TableDatumZeitraum. Single
    /// throws if the table lacks a requested entry or holds it twice. Example: ZeitraumQuartal
    /// yields the current and last quarter, then the current and last year, then Benutzerdefiniert,
    /// which makes five entries; Unbekannt yields Benutzerdefiniert alone.
    /// </summary>
    internal void UpdateComboZeitraum(MyGlobalEnums.eAuswertungsintervallListen intervall)
    {
        // A new collection is assigned before it is filled, so bindings first receive the property
        // change for an empty collection and then a collection change for each Add.
        // SelectedZeitraum is not reset here.
        FilteredDatumZeitraum = new RadObservableCollection<DataCombobox<MyGlobalEnums.eDatumZeitraumArt>>();
        switch (intervall)
        {
            // The three monthly intervals share one list of six entries, which becomes seven with
            // Benutzerdefiniert.
            case MyGlobalEnums.eAuswertungsintervallListen.EinMonat:
            case MyGlobalEnums.eAuswertungsintervallListen.ZeitraumMonatlich:
            case MyGlobalEnums.eAuswertungsintervallListen.ZeitraumZweiMonate:
                FilteredDatumZeitraum.Add(TableDatumZeitraum.Single(a => a.Wert == MyGlobalEnums.eDatumZeitraumArt.AktuellerMonat));
                FilteredDatumZeitraum.Add(TableDatumZeitraum.Single(a => a.Wert == MyGlobalEnums.eDatumZeitraumArt.AktuellesQuartal));
                FilteredDatumZeitraum.Add(TableDatumZeitraum.Single(a => a.Wert == MyGlobalEnums.eDatumZeitraumArt.LetzterMonat));
                FilteredDatumZeitraum.Add(TableDatumZeitraum.Single(a => a.Wert == MyGlobalEnums.eDatumZeitraumArt.LetztesQuartal));
                FilteredDatumZeitraum.Add(TableDatumZeitraum.Single(a => a.Wert == MyGlobalEnums.eDatumZeitraumArt.AktuellesJahr));
                FilteredDatumZeitraum.Add(TableDatumZeitraum.Single(a => a.Wert == MyGlobalEnums.eDatumZeitraumArt.LetztesJahr));
                break;
            case MyGlobalEnums.eAuswertungsintervallListen.ZeitraumQuartal:
                FilteredDatumZeitraum.Add(TableDatumZeitraum.Single(a => a.Wert == MyGlobalEnums.eDatumZeitraumArt.AktuellesQuartal));
                FilteredDatumZeitraum.Add(TableDatumZeitraum.Single(a => a.Wert == MyGlobalEnums.eDatumZeitraumArt.LetztesQuartal));
                FilteredDatumZeitraum.Add(TableDatumZeitraum.Single(a => a.Wert == MyGlobalEnums.eDatumZeitraumArt.AktuellesJahr));
                FilteredDatumZeitraum.Add(TableDatumZeitraum.Single(a => a.Wert == MyGlobalEnums.eDatumZeitraumArt.LetztesJahr));
                break;
            // Half-year and year intervals offer only whole years.
            case MyGlobalEnums.eAuswertungsintervallListen.ZeitraumHalbjahr:
                FilteredDatumZeitraum.Add(TableDatumZeitraum.Single(a => a.Wert == MyGlobalEnums.eDatumZeitraumArt.AktuellesJahr));
                FilteredDatumZeitraum.Add(TableDatumZeitraum.Single(a => a.Wert == MyGlobalEnums.eDatumZeitraumArt.LetztesJahr));
                break;
            case MyGlobalEnums.eAuswertungsintervallListen.ZeitraumJahr:
                FilteredDatumZeitraum.Add(TableDatumZeitraum.Single(a => a.Wert == MyGlobalEnums.eDatumZeitraumArt.AktuellesJahr));
                FilteredDatumZeitraum.Add(TableDatumZeitraum.Single(a => a.Wert == MyGlobalEnums.eDatumZeitraumArt.LetztesJahr));
                break;
            // The overall interval offers the widest choice: ten entries, including the
            // year-to-date, day and week ranges, plus Benutzerdefiniert for eleven in total.
            case MyGlobalEnums.eAuswertungsintervallListen.ZeitraumGesamt:
                FilteredDatumZeitraum.Add(TableDatumZeitraum.Single(a => a.Wert == MyGlobalEnums.eDatumZeitraumArt.AktuellerMonat));
                FilteredDatumZeitraum.Add(TableDatumZeitraum.Single(a => a.Wert == MyGlobalEnums.eDatumZeitraumArt.AktuellesQuartal));
                FilteredDatumZeitraum.Add(TableDatumZeitraum.Single(a => a.Wert == MyGlobalEnums.eDatumZeitraumArt.AktuellesJahr));
                FilteredDatumZeitraum.Add(TableDatumZeitraum.Single(a => a.Wert == MyGlobalEnums.eDatumZeitraumArt.AktuellesJahrBisHeute));
                FilteredDatumZeitraum.Add(TableDatumZeitraum.Single(a => a.Wert == MyGlobalEnums.eDatumZeitraumArt.Gestern));
                FilteredDatumZeitraum.Add(TableDatumZeitraum.Single(a => a.Wert == MyGlobalEnums.eDatumZeitraumArt.LetzteWoche));
                FilteredDatumZeitraum.Add(TableDatumZeitraum.Single(a => a.Wert == MyGlobalEnums.eDatumZeitraumArt.LetzterMonat));
                FilteredDatumZeitraum.Add(TableDatumZeitraum.Single(a => a.Wert == MyGlobalEnums.eDatumZeitraumArt.LetztesQuartal));
                FilteredDatumZeitraum.Add(TableDatumZeitraum.Single(a => a.Wert == MyGlobalEnums.eDatumZeitraumArt.LetztesJahrBisHeute));
                FilteredDatumZeitraum.Add(TableDatumZeitraum.Single(a => a.Wert == MyGlobalEnums.eDatumZeitraumArt.LetztesJahr));

                break;
            case MyGlobalEnums.eAuswertungsintervallListen.Unbekannt:
            default:
                break;
        }
        // immer Comboitem Benutzerdefiniert vorhanden
        if (!FilteredDatumZeitraum.Any(a => a.Wert == MyGlobalEnums.eDatumZeitraumArt.Benutzerdefiniert))
        {
            // Appended after the interval entries, so it is the last item; the Any check keeps it
            // from being added twice.
            FilteredDatumZeitraum.Add(TableDatumZeitraum.Single(a => a.Wert == MyGlobalEnums.eDatumZeitraumArt.Benutzerdefiniert));
        }
    }

    #endregion
}
