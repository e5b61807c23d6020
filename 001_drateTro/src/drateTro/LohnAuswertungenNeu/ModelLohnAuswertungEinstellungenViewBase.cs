/*
 * Holds the editable settings of one report for a settings page. LoadEinstellungenUI copies a
 * DataLohnAuswertungEinstellungenBase into bindable lists: all fields, selected fields, sort
 * fields, label tags and filter entries. It also sets visibility flags from the runtime subclass
 * type. ContentView switches between a column-selection model and a column-preview model, and
 * keeping a subscription to the preview's SelectedFeld decides whether the two insert-column
 * buttons are shown and enabled. UpdateFilterEinstellungen writes filter choices back into
 * EinstellungenBase, and both save commands call the virtual SaveSettings before asking ParentPage
 * to refresh with a save or execute action.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using drateTro.DataLohn.Auswertungen.Einstellungen;
using drateTro.Global;
using drateTro.GlobalPages;
using drateTro.LohnAuswertungenPagesNeu;
using drateTro.TelerikExtensions;
using drateTro.UserControls;
using privoRo.Global;
using MyGlobal = drateTro.Global.MyGlobal;
using privoRo.Lohn;
using DataLohnAuswertungAttributeAuswertung = privoRo.Lohn.Auswertungen.DataLohnAuswertungAttributeAuswertung;
using privoRo.Lohn.Auswertungen.Ausfuehren;
using privoRo.Lohn.Auswertungen.Einstellungen;
using Telerik.Windows.Controls;
using Telerik.Windows.Data;
using privoRo.Lohn.Funktionsmatrix;

namespace drateTro.LohnAuswertungenNeu
{
  public class ModelLohnAuswertungEinstellungenViewBase : ModelLohnAuswertungEinstellungFilterBase, IMyModelBackgroundWorker
  {
    /// <summary>
    /// Bindable state for one list filter: the settings property it targets (PropName), the chosen
    /// filter mode, the rows currently offered (ItemsSource) and the full row set (OriginalSource).
    /// OnConfirm rebuilds ItemsSource from OriginalSource.
    /// </summary>
    public class MyLBAuswertungFilter : BindableBase
    {
      public MyLBAuswertungFilter()
      {

      }
      private string _bezeichnungGlobal;
      /// <summary>
      /// Unchecks only the rows now in ItemsSource, so rows held only in OriginalSource keep their
      /// IsSelected state. ItemsSource must be set before this is called, because foreach over a
      /// null collection throws.
      /// </summary>
      public void ClearSelectedItems()
      {
        foreach (var item in ItemsSource)
        {
          item.IsSelected = false;
        }
      }

      public string BezeichnungGlobal
      {
        get => _bezeichnungGlobal;
        set => SetProperty(ref _bezeichnungGlobal, value);
      }

      private DataCombobox<DataLohnAuswertungEinstellungenBase.eArtFilter> _selectedItem;
      public DataCombobox<DataLohnAuswertungEinstellungenBase.eArtFilter> SelectedItem
      {
        get => _selectedItem;
        set => SetProperty(ref _selectedItem, value);
      }

      private string _propName;
      public string PropName
      {
        get => _propName;
        set => SetProperty(ref _propName, value);
      }
      private RadObservableCollection<DataLohnAuswertungEinstellungenFilterZeile> _itemsSource;
      public RadObservableCollection<DataLohnAuswertungEinstellungenFilterZeile> ItemsSource
      {
        get => _itemsSource;

        set => SetProperty(ref _itemsSource, value);
      }

      /// <summary>
      /// Kept next to ItemsSource so that narrowing ItemsSource does not lose rows; OnConfirm
      /// filters from this list and never from ItemsSource.
      /// </summary>
      private List<DataLohnAuswertungEinstellungenFilterZeile> _originalSource;
      public List<DataLohnAuswertungEinstellungenFilterZeile> OriginalSource
      {
        get => _originalSource;
        set => SetProperty(ref _originalSource, value);
      }


      #region Visible

      /// <summary>
      /// Starts visible; ExecuteFilterChanged sets it from the filter mode picked for the matching
      /// PropName.
      /// </summary>
      private bool _isVisible = true;
      public bool IsVisible
      {
        get => _isVisible;
        set => SetProperty(ref _isVisible, value);
      }

      #endregion
    }

    #region Felder

    /// <summary>
    /// AlleFelder holds every available field and AusgewaehlteFelder the checked ones.
    /// SortierungsFelder is rebuilt from AusgewaehlteFelder by CreateSortierungsFelder.
    /// </summary>
    private RadObservableCollection<DataLohnAuswertungEinstellungenFeld> _alleFelder;
    private RadObservableCollection<DataLohnAuswertungEinstellungenFeld> _ausgewaehlteFelder;
    private RadObservableCollection<DataLohnAuswertungEinstellungenFeld> _sortierungsFelder;
    private RadObservableCollection<DataLohnAuswertungEinstellungenFeld> _auswertungEinstellungenFelder;
    private RadObservableCollection<DataCombobox<MyGlobalEnums.eAuswertungLabel>> _auswertunglabel;
    private RadObservableCollection<LohnAuswertungEinstellungFilterEinstellung> _auswertungsFilter;
    private MyLBFontAwesomeButton _buttonAddEmptyColumn;
    private MyLBFontAwesomeButton _buttonAddTextColumn;
    private RadObservableCollection<ImageButton> _buttons;
    private DelegateCommand _commandFilterChanged;
    private DelegateCommand _commandOpenTemplateFilter;
    private DelegateCommand _commandSave;
    private DelegateCommand _commandSaveAndRefresh;
    /// <summary>
    /// Either a column-selection or a column-preview model; changing it rewires the SelectedFeld
    /// subscription and the insert-column buttons.
    /// </summary>
    private BindableBase _contentView;
    private RadObservableCollection<RadButton> _dynamicButtons;
    private RadObservableCollection<MyLBAuswertungFilter> _filter;
    private GridViewColumnCollection _gridColumns;
    /// <summary>
    /// These four flags are derived from the runtime subclass type in LoadEinstellungenUI and are
    /// not reset anywhere else in this class.
    /// </summary>
    private bool _isLohnentwicklung;
    private bool _isLohnwerteInZeilen;
    private bool _isAggregationVisible;
    private bool _isBuchungsliste;
    private DataLohnAuswertungEinstellungenBase _einstellungenBase;
    /// <summary>
    /// Backing field of Result; because it is public, writing it directly skips SetProperty and
    /// raises no change notification.
    /// </summary>
    public LohnResult _result;
    private DataCombobox<MyGlobalEnums.eAuswertungsintervallListen> _selectedAuswertungIntervall;
    /// <summary>
    /// Back SelectedLohnAggregationLfdNr and SelectedLohnFehlzeitenLfdNr; both default to 0.
    /// </summary>
    private int _selectedLohnAggregationLfdNr;
    private int _selectedLohnFehlzeitenLfdNr;
    private MyGlobalEnums.eAuswertungTemplate _selectedTemplate;
    /// <summary>
    /// The preview currently subscribed to. It is stored so the handler can be detached from the
    /// previous preview when ContentView changes.
    /// </summary>
    private ModelLohnAuswertungEinstellungenSpaltenVorschau _spaltenVorschau;
    private RadObservableCollection<SubAction> _subActions;
    private RadObservableCollection<DataCombobox<MyGlobalEnums.eAuswertungSubTemplate>> _subTemplates;
    private RadObservableCollection<DataCombobox<MyGlobalEnums.eAuswertungLabel>> _tableAuswertungLabel;
    private RadObservableCollection<DataCombobox<MyGlobalEnums.eAuswertungTemplate>> _templates;

    public RadObservableCollection<DataLohnFehlzeiten> TableLohnFehlzeiten { get; set; }

    public RadObservableCollection<DataLohnAggregationKategorie> TableLohnAggregationKategorie { get; set; }


    public RadObservableCollection<DataLohnFehlzeitenKategorie> TableLohnFehlzeitenKategorie { get; set; }

    public RadObservableCollection<DataLohnAggregation> TableLohnAggregation { get; set; }

    public GridViewColumnCollection GridColumns
    {
      get => _gridColumns;

      set => SetProperty(ref _gridColumns, value);
    }

    public RadObservableCollection<DataLohnAuswertungEinstellungenFeld> AlleFelder
    {
      get => _alleFelder;
      set => SetProperty(ref _alleFelder, value);
    }

    public RadObservableCollection<DataLohnAuswertungEinstellungenFeld> AusgewaehlteFelder
    {
      get => _ausgewaehlteFelder;
      set => SetProperty(ref _ausgewaehlteFelder, value);
    }

    public RadObservableCollection<DataLohnAuswertungEinstellungenFeld> SortierungsFelder
    {
      get => _sortierungsFelder;
      set => SetProperty(ref _sortierungsFelder, value);
    }

    public DataCombobox<MyGlobalEnums.eAuswertungsintervallListen> SelectedAuswertungIntervall
    {
      get => _selectedAuswertungIntervall;
      set => SetProperty(ref _selectedAuswertungIntervall, value);
    }

    public RadObservableCollection<DataCombobox<MyGlobalEnums.eAuswertungLabel>> TableAuswertungLabel
    {
      get => _tableAuswertungLabel;
      set => SetProperty(ref _tableAuswertungLabel, value);
    }

    public RadObservableCollection<DataLohnAuswertungEinstellungenFeld> AuswertungEinstellungenFelder
    {
      get => _auswertungEinstellungenFelder;
      set => SetProperty(ref _auswertungEinstellungenFelder, value);
    }


    public RadObservableCollection<DataCombobox<MyGlobalEnums.eAuswertungLabel>> AuswertungLabel
    {
      get => _auswertunglabel;
      set => SetProperty(ref _auswertunglabel, value);
    }

    private bool _isSubTemplateVisible = true;

    /// <summary>
    /// Created on first read, so callers never get null from the getter; the lazy creation itself
    /// raises no PropertyChanged.
    /// </summary>
    public RadObservableCollection<LohnAuswertungEinstellungFilterEinstellung> AuswertungsFilter
    {
      get
      {
        if (_auswertungsFilter == null)
          _auswertungsFilter = new RadObservableCollection<LohnAuswertungEinstellungFilterEinstellung>();

        return _auswertungsFilter;
      }
      set => SetProperty(ref _auswertungsFilter, value);
    }

    public MyGlobalEnums.eAuswertungTemplate SelectedTemplate
    {
      get => _selectedTemplate;
      set => SetProperty(ref _selectedTemplate, value);
    }

    public BindableBase ContentView
    {
      get => _contentView;
      set => SetProperty(ref _contentView, value);
    }

    /// <summary>
    /// Created on first read and never replaced, since there is no setter.
    /// </summary>
    public RadObservableCollection<ImageButton> Buttons => _buttons ?? (_buttons = new RadObservableCollection<ImageButton>());

    /// <summary>
    /// Filled once from MyGlobalEnums.TableAuswertungTemplate on first read; there is no setter, so
    /// later changes to that table are not reflected.
    /// </summary>
    public RadObservableCollection<DataCombobox<MyGlobalEnums.eAuswertungTemplate>> Templates
    {
      get
      {
        if (_templates == null)
        {
          _templates = new RadObservableCollection<DataCombobox<MyGlobalEnums.eAuswertungTemplate>>(
            MyGlobalEnums.TableAuswertungTemplate);
        }

        return _templates;
      }
    }

    /// <summary>
    /// May be null. Label syncing and refresh calls go through null-conditional access, so without
    /// a page the save commands still run SaveSettings but trigger no refresh.
    /// </summary>
    public PageLohnAuswertungEinstellungen ParentPage
    {
      get;
      set;
    }

    /// <summary>
    /// Each command is created on first access and the same instance is returned afterwards.
    /// </summary>
    public DelegateCommand CommandSaveAndRefresh => _commandSaveAndRefresh ?? (_commandSaveAndRefresh = new DelegateCommand(ExecuteCommandSaveAndRefresh));

    public DelegateCommand CommandFilterChanged => _commandFilterChanged ?? (_commandFilterChanged = new DelegateCommand(ExecuteFilterChanged));

    public DelegateCommand CommandOpenTemplateFilter => _commandOpenTemplateFilter ?? (_commandOpenTemplateFilter = new DelegateCommand(ExecuteOpenTemplateFilter));

    public DelegateCommand CommandSave => _commandSave ?? (_commandSave = new DelegateCommand(ExecuteCommandSave));

    public RadObservableCollection<SubAction> SubActions
    {
      get
      {
        if (_subActions == null)
        {
          _subActions = new RadObservableCollection<SubAction>();
        }

        return _subActions;
      }
      set => SetProperty(ref _subActions, value);
    }


    public RadObservableCollection<DataCombobox<MyGlobalEnums.eAuswertungsintervallListen>> Auswertungsintervalle { get; }

    /// <summary>
    /// Field type passed on to every column-preview model this class creates.
    /// </summary>
    public Type TypeFelder { get; }

    public RadObservableCollection<DataCombobox<MyGlobalEnums.eAuswertungTabellenblatt>> TableAuswertungTabellenblatt { get; private set; }

    public RadObservableCollection<MyLBAuswertungFilter> Filter
    {
      get
      {
        return _filter;
      }

      set => SetProperty(ref _filter, value);
    }

    public bool IsSubTemplateVisible
    {
      get => _isSubTemplateVisible;
      set => SetProperty(ref _isSubTemplateVisible, value);
    }

    /// <summary>
    /// Chooses the first ContentView in LoadEinstellungenUI: true gives the selection model, false
    /// gives the preview model.
    /// </summary>
    public bool IsCreatedForm { get; set; }

    /// <summary>
    /// Builds all collections and subscribes the two insert-button handlers and its own
    /// PropertyChanged. It ends with a button update; since ContentView is still null, both buttons
    /// start collapsed and disabled. AlleFelder and Filter get ObservableItemCollection instances,
    /// which the RadObservableCollection-typed properties accept.
    /// </summary>
    public ModelLohnAuswertungEinstellungenViewBase(List<DataCombobox<MyGlobalEnums.eAuswertungSubTemplate>> tableSubTemplates, Type typeFelder)
    {
      if (tableSubTemplates != null)
      {
        // A null list is allowed and simply leaves SubTemplates empty; the getter creates the
        // collection on first access.
        SubTemplates.AddRange(tableSubTemplates);
      }
      GridColumns = new GridViewColumnCollection();
      AlleFelder = new ObservableItemCollection<DataLohnAuswertungEinstellungenFeld>();
      AusgewaehlteFelder = new RadObservableCollection<DataLohnAuswertungEinstellungenFeld>();
      TableAuswertungLabel = new RadObservableCollection<DataCombobox<MyGlobalEnums.eAuswertungLabel>>(MyGlobalEnums.TableAuswertungLabel);
      AuswertungLabel = new RadObservableCollection<DataCombobox<MyGlobalEnums.eAuswertungLabel>>();
      AuswertungEinstellungenFelder = new RadObservableCollection<DataLohnAuswertungEinstellungenFeld>();
      Filter = new ObservableItemCollection<MyLBAuswertungFilter>();

      Auswertungsintervalle =
            new RadObservableCollection<DataCombobox<MyGlobalEnums.eAuswertungsintervallListen>>(
              MyGlobalEnums.TableAuswertungsintervallListen);

      TypeFelder = typeFelder;

      TableAuswertungTabellenblatt = new RadObservableCollection<DataCombobox<MyGlobalEnums.eAuswertungTabellenblatt>>(
        MyGlobalEnums.TableAuwertungTabellenblatt);

      // Adds the single "save and refresh" entry, bound to the same command as
      // CommandSaveAndRefresh.
      SubActions.Add(new SubAction
                       {
                         Command = CommandSaveAndRefresh,
                         Bezeichnung = MyGlobal.GetTranslation("GlobalHeader-SpeichernUndRefresh"),
                         IconUnicode = "save",
                       });

      // Reading these properties creates the buttons, so the handlers are attached to the
      // instances the getters keep returning.
      ButtonAddEmptyColumn.Click += ButtonAddEmptyColumn_Click;
      ButtonAddTextColumn.Click += ButtonAddTextColumn_Click;

      PropertyChanged += ModelLohnAuswertungEinstellungenViewBase_PropertyChanged;

      UpdateSpalteEinfuegenButtons();
    }

    /// <summary>
    /// Reacts only to ContentView. The old preview is unhooked before the new one is hooked, so a
    /// replaced preview can no longer toggle the buttons, and repeated switches do not stack
    /// handlers.
    /// </summary>
    private void ModelLohnAuswertungEinstellungenViewBase_PropertyChanged(object sender, System.ComponentModel.PropertyChangedEventArgs e)
    {
      if (e.PropertyName != nameof(ContentView))
        return;

      if (_spaltenVorschau != null)
      {
        _spaltenVorschau.PropertyChanged -= SpaltenVorschau_PropertyChanged;
      }

      // The "as" cast yields null for a selection model, which leaves no preview subscription
      // while column selection is shown.
      _spaltenVorschau = ContentView as ModelLohnAuswertungEinstellungenSpaltenVorschau;

      if (_spaltenVorschau != null)
      {
        _spaltenVorschau.PropertyChanged += SpaltenVorschau_PropertyChanged;
      }

      UpdateSpalteEinfuegenButtons();
    }

    private void SpaltenVorschau_PropertyChanged(object sender, System.ComponentModel.PropertyChangedEventArgs e)
    {
      if (e.PropertyName == nameof(ModelLohnAuswertungEinstellungenSpaltenVorschau.SelectedFeld))
      {
        UpdateSpalteEinfuegenButtons();
      }
    }

    /// <summary>
    /// Buttons are visible only while the preview model is shown, and enabled only when it has a
    /// selected field. A selection model gives collapsed and disabled; a preview with no selection
    /// gives visible but disabled; a preview with a selected field gives visible and enabled.
    /// </summary>
    private void UpdateSpalteEinfuegenButtons()
    {
      var isSpaltenVorschau = ContentView is ModelLohnAuswertungEinstellungenSpaltenVorschau;
      var visibility = isSpaltenVorschau ? Visibility.Visible : Visibility.Collapsed;
      var hasSelectedFeld = (ContentView as ModelLohnAuswertungEinstellungenSpaltenVorschau)?.SelectedFeld != null;

      ButtonAddEmptyColumn.Visibility = visibility;
      ButtonAddTextColumn.Visibility = visibility;
      ButtonAddEmptyColumn.IsEnabled = hasSelectedFeld;
      ButtonAddTextColumn.IsEnabled = hasSelectedFeld;
    }

    /// <summary>
    /// Inserts a placeholder column directly after the selected column of the preview. With fields
    /// [A, B, C] and B selected, IndexOf gives 1, so the new field lands at index 2: [A, B, empty,
    /// C].
    /// </summary>
    private void ButtonAddEmptyColumn_Click(object sender, RoutedEventArgs e)
    {
      if (ContentView is ModelLohnAuswertungEinstellungenSpaltenVorschau view)
      {
        if (view.SelectedFeld == null) return;

        // If SelectedFeld is not in AusgewaehlteFelder, IndexOf returns -1 and the insert goes to
        // position 0.
        var idx = view.AusgewaehlteFelder.IndexOf(view.SelectedFeld);

        var emptyField = new DataLohnAuswertungEinstellungenFeld
                           {
                             IsAusgewaehlt = true,
                             Kategorie = DataLohnAuswertungAttributeAuswertung.eKategorie.LeeresFeld,
                             KategorieName = MyGlobal.GetTranslation("Combobox-LeeresFeld"),
                             FeldName = "LeeresFeld"
                           };
        // Sets the display name only for the current language, MyGlobal.Sprache.
        emptyField.SetBezeichnungGlobal(MyGlobal.Sprache, MyGlobal.GetTranslation("GlobalHeader-LeeresFeld"));
        view.AusgewaehlteFelder.Insert(idx + 1, emptyField);
      }
    }

    /// <summary>
    /// Same placement rule as the empty column: the new field goes one index after the selected
    /// field.
    /// </summary>
    private void ButtonAddTextColumn_Click(object sender, RoutedEventArgs e)
    {
      if (ContentView is ModelLohnAuswertungEinstellungenSpaltenVorschau view)
      {
        if (view.SelectedFeld == null) return;

        var idx = view.AusgewaehlteFelder.IndexOf(view.SelectedFeld);

        // Differs from the empty column only in its category, name keys and EinstellungenAnzeigen
        // set to Textfeld.
        var textField = new DataLohnAuswertungEinstellungenFeld
                          {
                            IsAusgewaehlt = true,
                            Kategorie = DataLohnAuswertungAttributeAuswertung.eKategorie.Textfeld,
                            KategorieName = MyGlobal.GetTranslation("Combobox-Textfeld"),
                            FeldName = "Textfeld",
                            EinstellungenAnzeigen = DataLohnAuswertungAttributeAuswertung.eEinstellungenAnzeigen.Textfeld
                          };
        textField.SetBezeichnungGlobal(MyGlobal.Sprache, MyGlobal.GetTranslation("GlobalHeader-Textfeld"));

        view.AusgewaehlteFelder.Insert(idx + 1, textField);
      }
    }

    #endregion Felder

    #region IMyModelBackgrounWorker

    /// <summary>
    /// Hooks for the background worker interface; empty here, so subclasses decide what to do
    /// before and after a refresh.
    /// </summary>
    public virtual void BeginRefresh(MyPageBackgroundWorker.eAction action)
    {
    }

    public virtual void EndRefresh(MyPageBackgroundWorker.eAction action)
    {
    }

    #endregion IMyModelBackgrounWorker

    public GridViewAuswertungFeldColumn CreateColumn(DataLohnAuswertungAusfuehrenFeld dataLohnAuswertungAusfuehrenFeld)
    {
      return new GridViewAuswertungFeldColumn(dataLohnAuswertungAusfuehrenFeld);
    }

    /// <summary>
    /// Empty here. Both save commands call it before asking the page to refresh, so subclasses
    /// persist their settings in it.
    /// </summary>
    public virtual void SaveSettings()
    {

    }

    /// <summary>
    /// Copies each filter entry into EinstellungenBase. The entry's PropName is matched against the
    /// name of the target property, and both the row list (a ToList snapshot) and the filter mode
    /// are set. When no mode is selected, KeinFilter is written. Entries with an unknown PropName
    /// are ignored. EinstellungenBase must be set whenever AuswertungsFilter holds entries.
    /// </summary>
    public virtual void UpdateFilterEinstellungen()
    {
      foreach (var item in AuswertungsFilter)
      {
        switch (item.PropName)
        {
          case nameof(EinstellungenBase.FilterKostenstellen):
            EinstellungenBase.TableFilterKostenstellen = item.ItemsSource.ToList();
            EinstellungenBase.FilterKostenstellen =
              item.SelectedArtFilter?.Wert ?? DataLohnAuswertungEinstellungenBase.eArtFilter.KeinFilter;
            break;
          case nameof(EinstellungenBase.FilterGeschlecht):
            EinstellungenBase.TableFilterGeschlecht = item.ItemsSource.ToList();
            EinstellungenBase.FilterGeschlecht =
              item.SelectedArtFilter?.Wert ?? DataLohnAuswertungEinstellungenBase.eArtFilter.KeinFilter;
            break;
          case nameof(EinstellungenBase.FilterGruppe1):
            EinstellungenBase.TableFilterGruppe1 = item.ItemsSource.ToList();
            EinstellungenBase.FilterGruppe1 =
              item.SelectedArtFilter?.Wert ?? DataLohnAuswertungEinstellungenBase.eArtFilter.KeinFilter;
            break;
          case nameof(EinstellungenBase.FilterGruppe2):
            EinstellungenBase.TableFilterGruppe2 = item.ItemsSource.ToList();
            EinstellungenBase.FilterGruppe2 =
              item.SelectedArtFilter?.Wert ?? DataLohnAuswertungEinstellungenBase.eArtFilter.KeinFilter;
            break;
          case nameof(EinstellungenBase.FilterGruppe3):
            EinstellungenBase.TableFilterGruppe3 = item.ItemsSource.ToList();
            EinstellungenBase.FilterGruppe3 =
              item.SelectedArtFilter?.Wert ?? DataLohnAuswertungEinstellungenBase.eArtFilter.KeinFilter;
            break;
          case nameof(EinstellungenBase.FilterGruppe4):
            EinstellungenBase.TableFilterGruppe4 = item.ItemsSource.ToList();
            EinstellungenBase.FilterGruppe4 =
              item.SelectedArtFilter?.Wert ?? DataLohnAuswertungEinstellungenBase.eArtFilter.KeinFilter;
            break;
          case nameof(EinstellungenBase.FilterGruppe5):
            EinstellungenBase.TableFilterGruppe5 = item.ItemsSource.ToList();
            EinstellungenBase.FilterGruppe5 =
              item.SelectedArtFilter?.Wert ?? DataLohnAuswertungEinstellungenBase.eArtFilter.KeinFilter;
            break;
          case nameof(EinstellungenBase.FilterGruppe6):
            EinstellungenBase.TableFilterGruppe6 = item.ItemsSource.ToList();
            EinstellungenBase.FilterGruppe6 =
              item.SelectedArtFilter?.Wert ?? DataLohnAuswertungEinstellungenBase.eArtFilter.KeinFilter;
            break;
          case nameof(EinstellungenBase.FilterGruppe7):
            EinstellungenBase.TableFilterGruppe7 = item.ItemsSource.ToList();
            EinstellungenBase.FilterGruppe7 =
              item.SelectedArtFilter?.Wert ?? DataLohnAuswertungEinstellungenBase.eArtFilter.KeinFilter;
            break;
          case nameof(EinstellungenBase.FilterGruppe8):
            EinstellungenBase.TableFilterGruppe8 = item.ItemsSource.ToList();
            EinstellungenBase.FilterGruppe8 =
              item.SelectedArtFilter?.Wert ?? DataLohnAuswertungEinstellungenBase.eArtFilter.KeinFilter;
            break;
          case nameof(EinstellungenBase.FilterGruppe9):
            EinstellungenBase.TableFilterGruppe9 = item.ItemsSource.ToList();
            EinstellungenBase.FilterGruppe9 =
              item.SelectedArtFilter?.Wert ?? DataLohnAuswertungEinstellungenBase.eArtFilter.KeinFilter;
            break;
          case nameof(EinstellungenBase.FilterGruppe10):
            EinstellungenBase.TableFilterGruppe10 = item.ItemsSource.ToList();
            EinstellungenBase.FilterGruppe10 =
              item.SelectedArtFilter?.Wert ?? DataLohnAuswertungEinstellungenBase.eArtFilter.KeinFilter;
            break;
          case nameof(EinstellungenBase.FilterStatusMitarbeiter):
            EinstellungenBase.TableFilterStatusMitarbeiter = item.ItemsSource.ToList();
            EinstellungenBase.FilterStatusMitarbeiter =
              item.SelectedArtFilter?.Wert ?? DataLohnAuswertungEinstellungenBase.eArtFilter.KeinFilter;
            break;
          case nameof(EinstellungenBase.FilterFibugruppe):
            EinstellungenBase.TableFilterFibugruppe = item.ItemsSource.ToList();
            EinstellungenBase.FilterFibugruppe =
              item.SelectedArtFilter?.Wert ?? DataLohnAuswertungEinstellungenBase.eArtFilter.KeinFilter;
            break;
          case nameof(EinstellungenBase.FilterBeschaeftigungsbetrieb):
            EinstellungenBase.TableFilterBeschaeftigungsbetrieb = item.ItemsSource.ToList();
            EinstellungenBase.FilterBeschaeftigungsbetrieb =
              item.SelectedArtFilter?.Wert ?? DataLohnAuswertungEinstellungenBase.eArtFilter.KeinFilter;
            break;
          case nameof(EinstellungenBase.FilterAbteilungen):
            EinstellungenBase.TableFilterAbteilungen = item.ItemsSource.ToList();
            EinstellungenBase.FilterAbteilungen =
              item.SelectedArtFilter?.Wert ?? DataLohnAuswertungEinstellungenBase.eArtFilter.KeinFilter;
            break;
          case nameof(EinstellungenBase.FilterBetriebe):
            EinstellungenBase.TableFilterBetriebe = item.ItemsSource.ToList();
            EinstellungenBase.FilterBetriebe =
              item.SelectedArtFilter?.Wert ?? DataLohnAuswertungEinstellungenBase.eArtFilter.KeinFilter;
            break;
          case nameof(EinstellungenBase.FilterMitarbeiter):
            EinstellungenBase.TableFilterMitarbeiter = item.ItemsSource.ToList();
            EinstellungenBase.FilterMitarbeiter =
              item.SelectedArtFilter?.Wert ?? DataLohnAuswertungEinstellungenBase.eArtFilter.KeinFilter;
            break;
          case nameof(EinstellungenBase.FilterMitarbeitergruppen):
            EinstellungenBase.TableFilterMitarbeitergruppen = item.ItemsSource.ToList();
            EinstellungenBase.FilterMitarbeitergruppen =
              item.SelectedArtFilter?.Wert ?? DataLohnAuswertungEinstellungenBase.eArtFilter.KeinFilter;
            break;
          case nameof(EinstellungenBase.FilterKostentraeger):
            EinstellungenBase.TableFilterKostentraeger = item.ItemsSource.ToList();
            EinstellungenBase.FilterKostentraeger =
              item.SelectedArtFilter?.Wert ?? DataLohnAuswertungEinstellungenBase.eArtFilter.KeinFilter;
            break;
          // The employee-number filter takes a numeric range from VonNummer and BisNummer instead
          // of a row list.
          case nameof(EinstellungenBase.FilterMitarbeiternummern):
            EinstellungenBase.FilterMitarbeiternummern =
              item.SelectedArtFilter?.Wert ?? DataLohnAuswertungEinstellungenBase.eArtFilter.KeinFilter;
            EinstellungenBase.FilterMitarbeiternummerVon = item.VonNummer;
            EinstellungenBase.FilterMitarbeiternummerBis = item.BisNummer;
            break;
        }
      }
    }

    /// <summary>
    /// Opens the dialog that edits the filter template of the current settings. Only a true dialog
    /// result replaces AuswertungsFilter and writes it back; cancelling leaves the filters
    /// unchanged.
    /// </summary>
    private void ExecuteOpenTemplateFilter(object obj)
    {
      var page = new PageLohnAuswertungEinstellungFilterBearbeiten(EinstellungenBase);

      if (page.ShowDialog() == true)
      {
        AuswertungsFilter.Clear();
        AuswertungsFilter.AddRange(page.Model?.AuswertungsFilter);
        UpdateFilterEinstellungen();
      }
    }

    /// <summary>
    /// Save and SaveAndRefresh differ only in the action passed to the page: Save versus Execute.
    /// </summary>
    private void ExecuteCommandSave(object obj)
    {
      SaveSettings();

      ParentPage?.RefreshData(MyPageBackgroundWorker.eAction.Save);
    }

    private void ExecuteCommandSaveAndRefresh(object obj)
    {
      SaveSettings();

      ParentPage?.RefreshData(MyPageBackgroundWorker.eAction.Execute);
    }

    /// <summary>
    /// Fills the UI from stored settings; a null argument does nothing. If the stored Auswertung is
    /// not found in the template table, the method returns after setting EinstellungenBase and
    /// AuswertungEinstellungenFelder. In that case labels, field lists, ContentView, filters and
    /// flags keep their previous values. The second parameter is not read here.
    /// </summary>
    public void LoadEinstellungenUI(DataLohnAuswertungEinstellungenBase einstellungenBase, List<DataLohnAggregationKategorie> tableLohnFehlzeitenKategorie = null)
    {
      if (einstellungenBase != null)
      {
        EinstellungenBase = einstellungenBase;

        AuswertungEinstellungenFelder.Replace(einstellungenBase.AuswertungFelder);

        var selectedTemplate =
          MyGlobalEnums.TableAuswertungTemplate?.FirstOrDefault(a => a.Wert == einstellungenBase.Auswertung)?.Wert;

        if (selectedTemplate == null)
          return;

        SelectedTemplate = selectedTemplate.Value;

        AuswertungLabel.Clear();
        // The page's tag combobox is cleared together with AuswertungLabel so that it mirrors the
        // labels added below.
        ParentPage?.CbTags.SelectedItems.Clear();

        // Combobox-Werte aus DB anzeigen
        foreach (var label in einstellungenBase.AuswertungLabel)
        {
          // Stored labels without an entry in TableAuswertungLabel are skipped. SingleOrDefault
          // throws if the table holds two entries with the same value.
          var labelModel = TableAuswertungLabel.SingleOrDefault(a => a.Wert == label);

          if (labelModel != null)
          {
            AuswertungLabel.Add(labelModel);
            ParentPage?.CbTags.SelectedItems.Add(labelModel);
          }
        }

        AlleFelder.Clear();
        AusgewaehlteFelder.Clear();

        // Both lists use the user order. With fields ordered 1 X, 2 Y, 3 Z where only X and Z are
        // checked, AlleFelder becomes [X, Y, Z] and AusgewaehlteFelder [X, Z].
        AlleFelder.AddRange(einstellungenBase.AuswertungFelder?.OrderBy(a => a.ReihenfolgeBenutzer));

        foreach (var feld in einstellungenBase.AuswertungFelder?.Where(a => a.IsAusgewaehlt)
          .OrderBy(a => a.ReihenfolgeBenutzer))
        {
          feld.UpdateEinstellungenAnzeigenName();

          AusgewaehlteFelder.Add(feld);
        }

        // Must run after AusgewaehlteFelder is filled, because the sort list is copied from it.
        CreateSortierungsFelder();

        // A view model is created only on the first load; later loads keep the current view and
        // its mode.
        if (ContentView == null)
        {
          if (IsCreatedForm)
            ContentView = new ModelLohnAuswertungEinstellungenSpaltenAuswahl(AlleFelder, AusgewaehlteFelder);
          else
            ContentView = new ModelLohnAuswertungEinstellungenSpaltenVorschau(AlleFelder, AusgewaehlteFelder, TypeFelder);
        }
        // Only filter entries whose Status equals 1 are shown.
        var list = CreateAuswertungsFilterForTemplate(einstellungenBase);

          AuswertungsFilter.Clear();

          AuswertungsFilter.AddRange(list.Where(a => a.Status == 1));

        // Flags come from the concrete subclass, so the same base code serves every report type.
        IsLohnentwicklung = this is ModelLohnAuswertungEinstellungenLohnentwicklung;
        IsLohnwerteInZeilen = this is ModelLohnAuswertungEinstellungenLohnwerteInZeilen;
        IsBuchungsliste = this is ModelLohnAuswertungEinstellungenBuchungsliste;


        // Travel-cost reports count as aggregated only for the two aggregated subtypes, trips or
        // trip components.
        if (this is ModelLohnAuswertungEinstellungenReistenkosten model)
          IsReisekostenAggregation = model.LohnAuswertungEinstellungenReisekosten.AuswertungUntertyp == MyGlobalEnums.eAuswertungSubTemplate.ReisekostenReisenAggregiert || model.LohnAuswertungEinstellungenReisekosten.AuswertungUntertyp == MyGlobalEnums.eAuswertungSubTemplate.ReisekostenReisebestandteileAggregiert;

        // Example: a Lohnentwicklung model gets aggregation, report settings and interval all
        // visible. A BetrieblicheAltersvorsorge model gets only the interval; a travel-cost model
        // that is not aggregated gets only the interval as well.
        IsAggregationVisible = IsLohnentwicklung || IsLohnwerteInZeilen;

        IsBerichtseinstellungenVisible = (IsLohnentwicklung || IsLohnwerteInZeilen || IsReisekostenAggregation);
        IsAuswertungsintervallVisible = IsBerichtseinstellungenVisible || this is ModelLohnAuswertungEinstellungenBetrieblicheAltersvorsorge || this is ModelLohnAuswertungEinstellungenReistenkosten;
      }
    }

    /// <summary>
    /// Returns true when switching to the given aggregation number would leave a selected field
    /// pointing to a category that does not belong to it. Example: a field with category 7, when
    /// the new aggregation owns only categories 3 and 4, yields true. Fields with category 0 are
    /// ignored. Without a preview model the result is always false.
    /// </summary>
    public bool IsWarnungKategorieWechsel(int datevLohnAggregationLfdNr)
    {
      if (ContentView is ModelLohnAuswertungEinstellungenSpaltenVorschau view)
      {
        var lohnAggregationKategorien = view.LohnAggregationKategorien
          .Where(a => a.FkDatevLohnAggregationLfdNr == datevLohnAggregationLfdNr)
          .OrderBy(a => a.DatevLohnAggregationKategorieLfdNr);
        foreach (var feld in AusgewaehlteFelder)
        {
          if (feld.FkDatevLohnAggregationKategorieLfdNr > 0
            && !lohnAggregationKategorien.Any(a => a.DatevLohnAggregationKategorieLfdNr == feld.FkDatevLohnAggregationKategorieLfdNr))
          {
            return true;
          }
        }
      }

      return false;
    }

    /// <summary>
    /// Same check as IsWarnungKategorieWechsel, but for absence categories and
    /// FkDatevLohnFehlzeitenKategorieLfdNr.
    /// </summary>
    public bool IsFehlzeitenWechsel(int datevLohnFehlzeitenLfdNr)
    {
      if (ContentView is ModelLohnAuswertungEinstellungenSpaltenVorschau view)
      {
        var lohnFehlzeitenKategorien = view.LohnFehlzeitenKategorien
          .Where(a => a.FkDatevLohnFehlzeitenLfdNr == datevLohnFehlzeitenLfdNr)
          .OrderBy(a => a.DatevLohnFehlzeitenKategorieLfdNr);
        foreach (var feld in AusgewaehlteFelder)
        {
          if (feld.FkDatevLohnFehlzeitenKategorieLfdNr > 0
            && !lohnFehlzeitenKategorien.Any(a => a.DatevLohnFehlzeitenKategorieLfdNr == feld.FkDatevLohnFehlzeitenKategorieLfdNr))
          {
            return true;
          }
        }
      }

      return false;
    }

    /// <summary>
    /// Rebuilds the sort choices as a copy of the selected fields, with an extra "none" entry at
    /// index 0 that has an empty FeldName. Both sort property names are read before the list is
    /// replaced and written back afterwards, so any change made to them while SortierungsFelder is
    /// reassigned is undone. EinstellungenBase must not be null.
    /// </summary>
    public void CreateSortierungsFelder()
    {
      var sortierung1 = EinstellungenBase.Sortierung1PropertyName;
      var sortierung2 = EinstellungenBase.Sortierung2PropertyName;

      SortierungsFelder = new RadObservableCollection<DataLohnAuswertungEinstellungenFeld>(AusgewaehlteFelder);
      SortierungsFelder.Insert(0,
        new DataLohnAuswertungEinstellungenFeld { BezeichnungGlobal = MyGlobal.GetTranslation("Combobox-Keine"), FeldName = string.Empty });

      EinstellungenBase.Sortierung1PropertyName = sortierung1;
      EinstellungenBase.Sortierung2PropertyName = sortierung2;
    }

    /// <summary>
    /// Hands new category lists to the preview and resets to 0 any field reference that no longer
    /// exists. Example: a field with aggregation category 5, when the new list holds only 2 and 3,
    /// is set to 0 and then renamed. Nothing happens unless the preview model is shown.
    /// </summary>
    public void UpdateCurrentViewKategorien(RadObservableCollection<DataLohnAggregationKategorie> kategorien,
      RadObservableCollection<DataLohnFehlzeitenKategorie> fehlzeitenKategorien)
    {
      if (ContentView is ModelLohnAuswertungEinstellungenSpaltenVorschau view)
      {
        view.LohnAggregationKategorien = kategorien;
        view.LohnFehlzeitenKategorien = fehlzeitenKategorien;

        foreach (var feld in view.AusgewaehlteFelder)
        {
          if (feld.FkDatevLohnAggregationKategorieLfdNr > 0
            && !kategorien.Any(a => a.DatevLohnAggregationKategorieLfdNr == feld.FkDatevLohnAggregationKategorieLfdNr))
          {
            feld.FkDatevLohnAggregationKategorieLfdNr = 0;
          }
          if (feld.FkDatevLohnFehlzeitenKategorieLfdNr > 0
            && !fehlzeitenKategorien.Any(a => a.DatevLohnFehlzeitenKategorieLfdNr == feld.FkDatevLohnFehlzeitenKategorieLfdNr))
          {
            feld.FkDatevLohnFehlzeitenKategorieLfdNr = 0;
          }
          // Display names are refreshed for every selected field, including unchanged ones,
          // against the new lists.
          feld.UpdateEinstellungenAnzeigenName(kategorien.ToList(), fehlzeitenKategorien.ToList());
        }
      }
    }

    /// <summary>
    /// Shows the list part of a filter only when its mode is Template or TemplateUndBenutzer; any
    /// other mode or no selection hides it. The filter is found by PropName, and SingleOrDefault
    /// throws if two filters share that name.
    /// </summary>
    private void ExecuteFilterChanged(object obj)
    {
      if (!Filter.Any())
        return;

      if (obj is LohnAuswertungEinstellungFilterEinstellungCombobox item)
      {
        var filter = Filter.SingleOrDefault(a => a.PropName.Equals(item.PropName));

        if (filter == null)
          return;

        filter.IsVisible = item.SelectedItem?.Wert == DataLohnAuswertungEinstellungenBase.eArtFilter.Template ||
                            item?.SelectedItem?.Wert == DataLohnAuswertungEinstellungenBase.eArtFilter.TemplateUndBenutzer;
      }
    }

    /// <summary>
    /// Checks or unchecks every field of one category. It works only while the selection model is
    /// shown; in preview mode the call does nothing.
    /// </summary>
    public void ToggleCheckboxes(bool check, string kategorieName)
    {
      if (!(ContentView is ModelLohnAuswertungEinstellungenSpaltenAuswahl view))
      {
        return;
      }

      foreach (var feld in view?.AlleFelder)
      {
        if (feld.KategorieName == kategorieName)
        {
          feld.IsAusgewaehlt = check;
        }
      }
    }

    /// <summary>
    /// Switching to selection carries the preview's selected fields into a new selection model.
    /// Switching back takes the checked fields, replaces AusgewaehlteFelder, rebuilds the sort list
    /// and creates a new preview. Each new ContentView triggers the property-changed handler, which
    /// rewires the insert buttons.
    /// </summary>
    public void UpdateAuswahlmodus(bool isAuswahl)
    {
      if (isAuswahl)
      {
        if (ContentView is ModelLohnAuswertungEinstellungenSpaltenVorschau spaltenVorschauModel)
        {
          var model = new ModelLohnAuswertungEinstellungenSpaltenAuswahl(AlleFelder,
            spaltenVorschauModel.AusgewaehlteFelder);

          ContentView = model;
        }
      }
      else
      {
        if (ContentView is ModelLohnAuswertungEinstellungenSpaltenAuswahl spaltenAuswahlModel)
        {
          var selectedFelder = spaltenAuswahlModel.GetAusgewaehlteFelder();
          AusgewaehlteFelder.Replace(selectedFelder);
          CreateSortierungsFelder();

          var model = new ModelLohnAuswertungEinstellungenSpaltenVorschau(AlleFelder, AusgewaehlteFelder, TypeFelder);
          ContentView = model;
        }
      }
    }

    /// <summary>
    /// After the Betriebe lookup is confirmed, narrows the employee filter to employees of the
    /// selected businesses. Example: if the businesses with keys 1 and 4 are checked, only
    /// OriginalSource rows with FkMandantLfdNr 1 or 4 remain. The old rows are unchecked before the
    /// list is replaced. Lookups for any other PropName are ignored.
    /// </summary>
    public void OnConfirm(MyBridalorAuswertungFilterLookup lookup)
    {
      if (lookup?.DataContext is ModelLohnAuswertungEinstellungenViewBase.MyLBAuswertungFilter listLookupModel)
      {
        if (listLookupModel.PropName == "FilterBetriebe")
        {
          var mitarbeiterFilter =
            Filter.SingleOrDefault(a => a.PropName == "FilterMitarbeiter");

          if (mitarbeiterFilter != null)
          {
            mitarbeiterFilter.ClearSelectedItems();

            var selectedMandants = listLookupModel.ItemsSource?.Where(a => a.IsSelected).Select(a => a.Primaerschluessel);

            var selections = mitarbeiterFilter.OriginalSource.Where(a => selectedMandants.Contains(a.FkMandantLfdNr)).ToList();

            mitarbeiterFilter.ItemsSource = new RadObservableCollection<DataLohnAuswertungEinstellungenFilterZeile>(selections);
          }
        }

      }
    }


    #region Command

    /// <summary>
    /// Empty here; subclasses supply the delete behaviour.
    /// </summary>
    public virtual void DeleteAuswertung()
    {

    }

    /// <summary>
    /// Runs the report from the current settings by passing only template, subtype and settings key
    /// to RunReport; nothing happens when no settings are loaded.
    /// </summary>
    public void AuswertungAusfuehren()
    {
      var eb = EinstellungenBase;

      if (eb != null)
      {
        var model = new DataLohnAuswertungEinstellungenClient
        {
          AuswertungTemplate = eb.Auswertung,
          AuswertungUntertyp = eb.AuswertungUntertyp,
          BridalorAuswertungenEinstellungenLfdNr = eb.BridalorAuswertungenEinstellungenLfdNr
        };

        ModelLohnAuswertungenUebersicht.RunReport(model);
      }
    }

    /// <summary>
    /// Flips the descending flag of the first sort key; ToggleSort2 does the same for the second.
    /// Both do nothing without settings.
    /// </summary>
    public void ToggleSort1()
    {
      if (EinstellungenBase != null)
        EinstellungenBase.IsSortierung1Absteigend = !EinstellungenBase.IsSortierung1Absteigend;
    }

    public void ToggleSort2()
    {
      if (EinstellungenBase != null)
        EinstellungenBase.IsSortierung2Absteigend = !EinstellungenBase.IsSortierung2Absteigend;
    }


    #endregion Command

    #region Properties

    private bool _isBerichtseinstellungenVisible;
    private bool _isAuswertungsintervallVisible;

    public LohnResult Result
    {
      get => _result;
      set => SetProperty(ref _result, value);
    }

    /// <summary>
    /// Copies only the function-matrix groups into the preview model, and only while the preview is
    /// shown; Result itself is not set. A null result or null group list gives an empty collection.
    /// </summary>
    public void SetResult(LohnResult result)
    {

      if (ContentView is ModelLohnAuswertungEinstellungenSpaltenVorschau sp)
      {
        var newLfmg = result?.LohnBridalorFunktionsmatrixGruppe == null ? new RadObservableCollection<DataLohnBridalorFunktionsmatrixGruppe>() : new RadObservableCollection<DataLohnBridalorFunktionsmatrixGruppe>(result?.LohnBridalorFunktionsmatrixGruppe);

        sp.BridalorFunktionmatrixGruppen = newLfmg;
      }
    }
    #endregion Properties

    public DataLohnAuswertungEinstellungenBase EinstellungenBase
    {
      get => _einstellungenBase;
      set => SetProperty(ref _einstellungenBase, value);
    }

    public RadObservableCollection<RadButton> DynamicButtons
    {
      get => _dynamicButtons ?? (_dynamicButtons = new RadObservableCollection<RadButton>());
      set => SetProperty(ref _dynamicButtons, value);
    }

    public bool IsLohnentwicklung
    {
      get => _isLohnentwicklung;
      set => SetProperty(ref _isLohnentwicklung, value);
    }

    public bool IsLohnwerteInZeilen
    {
      get => _isLohnwerteInZeilen;
      set => SetProperty(ref _isLohnwerteInZeilen, value);
    }

    public bool IsAggregationVisible
    {
      get => _isAggregationVisible;
      set => SetProperty(ref _isAggregationVisible, value);
    }
    public bool IsBuchungsliste
    {
      get => _isBuchungsliste;
      set => SetProperty(ref _isBuchungsliste, value);
    }

    /// <summary>
    /// Created once and then reused, so the Click handler attached in the constructor stays on the
    /// button the view binds to.
    /// </summary>
    public MyLBFontAwesomeButton ButtonAddEmptyColumn
    {
      get
      {
        return _buttonAddEmptyColumn ??= new MyLBFontAwesomeButton()
        {
          Unicode = UserControls.MyLBImageButtonIconType.Columns3,
          Content = MyGlobal.GetTranslation("GlobalHeader-LeereZeileUnterhalb")
        };
      }
    }

    public MyLBFontAwesomeButton ButtonAddTextColumn
    {
      get
      {
        return _buttonAddTextColumn ??= new MyLBFontAwesomeButton()
        {
          Unicode = UserControls.MyLBImageButtonIconType.Columns3,
          Content = MyGlobal.GetTranslation("GlobalHeader-TextspalteUnterhalb"),
        };
      }
    }

    public int SelectedLohnAggregationLfdNr
    {
      get => _selectedLohnAggregationLfdNr;
      set => SetProperty(ref _selectedLohnAggregationLfdNr, value);
    }

    public int SelectedLohnFehlzeitenLfdNr
    {
      get => _selectedLohnFehlzeitenLfdNr;
      set => SetProperty(ref _selectedLohnFehlzeitenLfdNr, value);
    }


    public bool IsBerichtseinstellungenVisible
    {
      get => _isBerichtseinstellungenVisible;
      set => SetProperty(ref _isBerichtseinstellungenVisible, value);
    }

    public bool IsAuswertungsintervallVisible
    {
      get => _isAuswertungsintervallVisible;
      set => SetProperty(ref _isAuswertungsintervallVisible, value);
    }

    private BindableBase _berichtseinstellungenViewModel;

    public BindableBase BerichtseinstellungenViewModel
    {
      get => _berichtseinstellungenViewModel;
      set => SetProperty(ref _berichtseinstellungenViewModel, value);
    }

    /// <summary>
    /// Filled in the constructor from the given list; there is no setter.
    /// </summary>
    public RadObservableCollection<DataCombobox<MyGlobalEnums.eAuswertungSubTemplate>> SubTemplates
    {
      get
      {
        return _subTemplates ?? (_subTemplates = new RadObservableCollection<DataCombobox<MyGlobalEnums.eAuswertungSubTemplate>>());
      }
    }

    /// <summary>
    /// Set only in LoadEinstellungenUI and only for the travel-cost subclass; other types keep the
    /// default false.
    /// </summary>
    public bool IsReisekostenAggregation { get; private set; }
  }
}
