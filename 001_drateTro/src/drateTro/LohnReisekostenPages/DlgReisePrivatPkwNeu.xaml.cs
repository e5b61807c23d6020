namespace drateTro.LohnReisekostenPages;

using privoRo.Lohn;
using privoRo.Lohn.Reisekosten;
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Markup;
using Telerik.Windows.Controls;
using static privoRo.Lohn.Reisekosten.DataReisekostenReiseReise;


/// <summary>
/// Dialog to enter or edit a trip leg with a private car.
/// </summary>
public partial class DlgReisePrivatPkwNeu : RadWindowReisebestandteil
  {
  #region Members

  #region Properties

  /// <summary>
  /// The edited trip leg; null if the dialog was not saved.
  /// </summary>
  public DataReisekostenReiseReise AktReiseReise { get; set; }

  #endregion

  #endregion

  #region Constructor/Destructor

  /// <summary>
  /// Initialize the dialog with the current model and data.
  /// </summary>
  public DlgReisePrivatPkwNeu( drateTro.LohnReisekostenModel.ModelReise model, DataReisekostenReiseReise reiseReise )
    {
    _model = model;
    _isSpeichern = false;
    AktReise = _model.AktReise;

    // The dialog edits a copy, so cancelling leaves the caller's reiseReise untouched; the caller
    // reads the result from AktReiseReise.
    AktReiseReise = new DataReisekostenReiseReise();
    AktReiseReise.CopyFrom( reiseReise );

    InitializeComponent();
    DataContext = this;
    Owner = model.ParentWindow;

    CbKost.ItemsSource = _model.TableKost;
    CbKunden.ItemsSource = _model.TableKunden;
    CbProjekt.ItemsSource = _model.TableProjekte;

    EdtKennzeichen.ItemsSource = _model.TableAutosuggestKennzeichen;

    CbFahrzeugtyp.ItemsSource = DataReisekostenReiseReise.TableFahrzeugtyp;

    // Recalculation runs when the distance field loses focus, not on every keystroke, so partial
    // input such as "1" before "12" is not calculated.
    EdtEntfernungManuell.LostFocus += new RoutedEventHandler( OnRecalc_Click );

    Loaded += new RoutedEventHandler( DlgReisePrivatPkwNeu_Loaded );
    Closed += new EventHandler<WindowClosedEventArgs>( DlgReisePrivatPkwNeu_Closed );
    }

  /// <summary>
  /// Handles the RadWindow.Loaded event.
  /// </summary>
  private void DlgReisePrivatPkwNeu_Loaded( object sender, RoutedEventArgs e )
    {
    CheckButtons();
    EdtAbfahrtsort.Focus();

    drateTro.Global.MyTooltipExtension.SetToolTip( EdtKennzeichen, this, 1 );
    drateTro.Help.ModelHilfeMain.InitHelp( this );
    }

  /// <summary>
  /// Handles the RadWindow.Closed event.
  /// </summary>
  private void DlgReisePrivatPkwNeu_Closed( object sender, WindowClosedEventArgs e )
    {
    // Closing by any path other than a successful save (Abbrechen, the window close button) yields
    // null, which tells the caller the dialog was not saved.
    if ( !_isSpeichern )
      {
      AktReiseReise = null;
      }
    }

  /// <summary>
  /// Handles the startort button click event.
  /// </summary>
  private void OnStartortClick( object sender, RoutedEventArgs e )
    {
    var dlg = new DlgReisezielAuswaehlen( _model, AktReiseReise.FkReisekostenStammReisezielStartortLfdNr );
    dlg.Owner = this;
    dlg.ShowDialog();

    // Auswahl is null when the selection dialog is cancelled; the current start location is then
    // kept.
    if ( dlg.Auswahl != null )
      {
      AktReiseReise.FkReisekostenStammReisezielStartortLfdNr = dlg.Auswahl.ReisekostenStammReisezielLfdNr;
      AktReiseReise.Startort = dlg.Auswahl.Kurzname;
      }
    }

  /// <summary>
  /// Handles the zielort button click event.
  /// </summary>
  private void OnZielortClick( object sender, RoutedEventArgs e )
    {
    var dlg = new DlgReisezielAuswaehlen( _model, AktReiseReise.FkReisekostenStammReisezielZielortLfdNr );
    dlg.Owner = this;
    dlg.ShowDialog();

    // A cancelled selection keeps the current destination.
    if ( dlg.Auswahl != null )
      {
      AktReiseReise.FkReisekostenStammReisezielZielortLfdNr = dlg.Auswahl.ReisekostenStammReisezielLfdNr;
      AktReiseReise.Zielort = dlg.Auswahl.Kurzname;
      }
    }

  /// <summary>
  /// Handles the replace zielort mit startort button click event.
  /// </summary>
  private void OnReplaceClick( object sender, RoutedEventArgs e )
    {
    // Key and display name are swapped together so Startort always matches
    // FkReisekostenStammReisezielStartortLfdNr and Zielort matches its key.
    int lfdNr = AktReiseReise.FkReisekostenStammReisezielZielortLfdNr;
    AktReiseReise.FkReisekostenStammReisezielZielortLfdNr = AktReiseReise.FkReisekostenStammReisezielStartortLfdNr;
    AktReiseReise.FkReisekostenStammReisezielStartortLfdNr = lfdNr;

    string strTmp = AktReiseReise.Zielort;
    AktReiseReise.Zielort = AktReiseReise.Startort;
    AktReiseReise.Startort = strTmp;
    }

  /// <summary>
  /// Rückfahrt oder Entfernung hat geändert, neu berechnen
  /// </summary>
  private void OnRecalc_Click( object sender, RoutedEventArgs e )
    {
    _model.OnReiseRecalc( AktReiseReise );
    }

  /// <summary>
  /// Handles the delete click event.
  /// </summary>
  private void OnBearbeitungshinweisLoeschen( object sender, RoutedEventArgs e )
    {
    AktReiseReise.BearbeitungshinweisKontrolle = "";
    }

  /// <summary>
  /// Hinweise auf nicht mehr aktuell geprüft setzen
  /// </summary>
  private void OnGeprueftClick( object sender, RoutedEventArgs e )
    {
    _model.OnGeprueft( AktReiseReise );
    }

  /// <summary>
  /// Handles the delete click event.
  /// </summary>
  private void OnFirmenwagenDelete_Click( object sender, RoutedEventArgs e )
    {
    Button button = sender as Button;
    // The sender is the X button inside a suggestion item template, so its DataContext is the
    // suggestion entry to remove; any other context is ignored.
    DataLohnAutosuggest data = button?.DataContext as DataLohnAutosuggest;
    if ( data != null )
      {
      _model.RemoveAutosuggestKennzeichen( data );
      }
    }

  private void RefreshKategorie()
    {
    switch ( AktReiseReise.Art )
      {
      case eArt.Dienstfahrt:
        AktReiseReise.NameKategorie = global::drateTro.Global.MyGlobal.GetTranslation( "GlobalLabel-Dienstfahrt" );
        break;

      case eArt.ErsteTaetigkeitsstaette:
        AktReiseReise.NameKategorie = global::drateTro.Global.MyGlobal.GetTranslation( "GlobalLabel-ErsteTaetigkeitsstaette" );
        break;

      case eArt.Familienheimfahrt:
        AktReiseReise.NameKategorie = global::drateTro.Global.MyGlobal.GetTranslation( "GlobalLabel-Familienheimfahrt" );
        break;
      }

    }

  /// <summary>
   /// prüft Abhängige Pflichtfelder
   /// </summary>
  protected override bool PruefePflichtfelder()
    {
    // Markers from a previous check are cleared first, so fields fixed since then are no longer
    // flagged.
    ClearPflichtfelder();

    // Start and destination are required only when the trip demands travel destinations; outward
    // trip and distance are always checked.
    if ( AktReise.IsReisezielPflichtfeld )
      {
      PruefePflichtfeld( "GlobalHeader-Abfahrtsort", AktReiseReise.Startort );
      }

    if ( AktReise.IsReisezielPflichtfeld )
      {
      PruefePflichtfeld( "GlobalHeader-Ankunftsort", AktReiseReise.Zielort );
      }

    PruefePflichtfeld( "GlobalHeader-Hinfahrt", AktReiseReise.Hinfahrt );

    PruefePflichtfeld( "GlobalHeader-Entfernung", AktReiseReise.EntfernungManuell );

    // The base check decides the result, so fields registered above take part in it.
    return base.PruefePflichtfelder();
    }

  /// <summary>
  /// buttons abhängig von Pflichtfeldern checken
  /// </summary>
  public override void CheckButtons()
    {
    base.CheckButtons();
    }

  /// <summary>
  /// Handles the speichern click event.
  /// </summary>
  private void OnSpeichernClick( object sender, RoutedEventArgs e )
    {
    if ( !PruefePflichtfelder() )
      {
      return;
      }

    // The flag must be set before Close(), because the Closed handler reads it to decide whether
    // AktReiseReise is kept or set to null.
    _isSpeichern = true;
    Close();
    }

  /// <summary>
  /// Handles the abbrechen event.
  /// </summary>
  private void OnAbbrechenClick( object sender, RoutedEventArgs e )
    {
    Close();
    }

  #region Members

  private bool _isSpeichern;

  #endregion

  #endregion

  }
