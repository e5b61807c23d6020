/*
 * Dialog for editing the expense receipts of one trip. The constructor binds a shared ModelReise
 * as the data context and as the grid's item source. Button and grid handlers pass their work to
 * methods on that model. Selecting a row previews it, and activating a row opens it for editing.
 * The trip is saved when the window closes.
 */
using drateTro.LohnReisekostenModel;
using drateTro.GlobalPages;
using drateTro.TelerikExtensions;
using System.Windows;
using drateTro.Global;
using drateTro.Help;
using privoRo.Lohn.Reisekosten;
using Telerik.Windows.Controls;
using Telerik.Windows.Controls.GridView;

namespace drateTro.LohnReisekostenPages;

/// <summary>
/// Interaktionslogik für DlgReiseBearbeitenAusgabenbeleg.xaml
/// </summary>
public partial class DlgReiseBearbeitenAusgabenbeleg : MyRadWindowBase
{
    #region Model

    /// <summary>
    /// Holds the caller's model object itself, not a copy, so edits made here are visible to the
    /// caller.
    /// </summary>
    private ModelReise _model { get; set; }

    #endregion Model



    #region Constructor

    public DlgReiseBearbeitenAusgabenbeleg(ModelReise mainModel)
    {
        _model = mainModel;
        // Links the model back to this dialog before any handler can call into the model.
        _model.ParentWindow = this;
        _backgroundModel = mainModel;

        // The grid and MyBusyIndicator fields are created from the XAML here, so the lines below
        // must come after this call.
        InitializeComponent();

        this.DataContext = _model;
        GridReisebestandteile.ItemsSource = _model.TableReisebestandteile;
        GridReisebestandteile.RowActivated += GridReisebestandteile_RowActivated;
        _myBusyIndicator = MyBusyIndicator;
        // Sizes the window to 1600 by 1000.
        TelerikExtensions.MyRadWindow.MyResize(this, 1600, 1000);
        this.Loaded += DlgReiseBearbeiten_Loaded;
        this.Closed += DlgReiseBearbeiten_Closed;
    }

    private void GridReisebestandteile_RowActivated(object sender, RowEventArgs e)
    {
        // A null row, or a row whose item is not a IReisekostenReisebestandteil, reaches the model
        // as null.
        _model.ReisebestandteilBearbeiten(((RadRowItem)e.Row)?.Item as IReisekostenReisebestandteil, false);
    }


    private void DlgReiseBearbeiten_Loaded(object sender, RoutedEventArgs e)
    {
        // Tooltips are attached only once the window has loaded and its buttons exist.
        MyTooltipExtension.SetToolTip(BtnTaxi, this, 1);
        MyTooltipExtension.SetToolTip(BtnInvoice, this, 1);
        MyTooltipExtension.SetToolTip(BtnSelfCertification, this, 1);
        MyTooltipExtension.SetToolTip(BtnMoneyUndo, this, 1);
        MyTooltipExtension.SetToolTip(BtnCreditCard, this, 1);
        MyTooltipExtension.SetToolTip(BtnMeal, this, 1);
        MyTooltipExtension.SetToolTip(BtnEdit, this, 1);

        ModelHilfeMain.InitHelp(this);
    }

    #endregion Constructor

    #region UI-Event-Handler

    private void GridReisebestandteile_SelectionChanged(object sender, SelectionChangeEventArgs e)
    {
        // Only newly selected entries are previewed, one after another in the order they were
        // added.
        foreach (IReisekostenReisebestandteil v in e.AddedItems)
        {
            _model.SelectVorschau(v);
        }
    }

    private void OnAddTaxi(object sender, RoutedEventArgs e)
    {
        _model.OnAddTaxi();
    }

    private void OnInvoiceAdd(object sender, RoutedEventArgs e)
    {
        _model.OnAddInvoice();
    }

    private void OnSelfCertificationAdd(object sender, RoutedEventArgs e)
    {
        _model.OnAddSelfCertification();
    }

    private void OnMoneyUndo(object sender, RoutedEventArgs e)
    {
        _model.OnRueckzahlung();
    }

    private void OnCreditCard(object sender, RoutedEventArgs e)
    {
        _model.OnAddCreditCard();
    }

    private void OnMealAdd(object sender, RoutedEventArgs e)
    {
        _model.OnAddMeal();
    }

    private void OnEingabeBeendet(object sender, RoutedEventArgs e)
    {
        _model.OnEingabeBeendet();
    }

    private void OnEingabeBeendetUndo(object sender, RoutedEventArgs e)
    {
        _model.OnEingabeBeendetUndo();
    }
    private void OnFestschreiben(object sender, RoutedEventArgs e)
    {
        _model.OnFestschreiben();
    }

    private void OnFestschreibenUndo(object sender, RoutedEventArgs e)
    {
        _model.OnFestschreibenUndo();
    }

    private void OnGeprueft(object sender, RoutedEventArgs e)
    {
        _model.OnGeprueft();
    }

    private void OnGeprueftUndo(object sender, RoutedEventArgs e)
    {
        _model.OnGeprueftUndo();
    }

    private void OnEdit(object sender, RoutedEventArgs e)
    {
        _model.ReisestammdatenAendern();
        // Reloads the dialog after the trip's master data has been edited.
        RefreshData(MyPageBackgroundWorker.eAction.Unknown);
    }

    private void OnRemoveClick(object sender, System.Windows.Controls.SelectionChangedEventArgs e)
    {
        foreach (IReisekostenReisebestandteil v in e.AddedItems)
        {
            // Return leaves the whole loop, so a null entry or a trip-day entry also stops the
            // handling of any later added entries.
            if (v == null || v is DataReisekostenReiseTag) return;

            // Confirmation is asked for each entry. Cancelling also stops the remaining entries.
            if (!MyRadWindow.Confirm("GlobalHeader-EintragLoeschen", false, this)) return;

            _model.ReisebestandteilLoeschen(v);
        }
    }

    private void OnBearbeitungshinweisLoeschen(object sender, RoutedEventArgs e)
    {
        // Clears the current trip's review note by setting it to an empty string.
        _model.AktReise.BearbeitungshinweisKontrolle = "";
    }

    private void OnMitarbeiterInfoClick(object sender, RoutedEventArgs e)
    {
        // Opened modally and owned by this dialog, so it stays on top until it is closed.
        new DlgMitarbeiterInfoAnzeigen(_model) { Owner = this }.ShowDialog();
    }

    private void OnHinweiseClick(object sender, RoutedEventArgs e)
    {
        new DlgHinweiseAnzeigen(_model) { Owner = this }.ShowDialog();
    }


    private void DlgReiseBearbeiten_Closed(object sender, WindowClosedEventArgs e)
    {
        // Closed fires however the window is shut, including the title bar, so the trip is saved
        // on every close.
        _model.ReiseSpeichern();
    }

    private void OnSchliessenClick(object sender, RoutedEventArgs e)
    {
        // Closing raises Closed, which saves the trip.
        Close();
    }

    #endregion UI-Event-Handler
}
