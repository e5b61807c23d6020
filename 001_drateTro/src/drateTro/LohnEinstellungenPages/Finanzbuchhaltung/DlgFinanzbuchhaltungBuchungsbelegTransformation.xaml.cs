/*
 * Edits AktTransformation, a new object filled by CopyFrom from the transformation passed in; the
 * caller learns the outcome from DialogResult. A ReactiveUI subscription test-evaluates every new
 * FormelNeu with NCalc, giving the parameters BetragSoll, BetragHaben and Mitarbeiternummer the
 * value 1. Any exception message is shown through ErrorMessageFormel. CheckButtons turns the
 * chosen ArtTransformation into two bindable flags, and each combo box change recomputes them.
 */
using drateTro.GlobalPages;
using drateTro.LohnEinstellungenModel.Finanzbuchhaltung;
using privoRo.Global;
using privoRo.Lohn.Finanzbuchhaltung;
using NCalc;
using ReactiveUI;
using ReactiveUI.Primitives;
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using Expression = NCalc.Expression;

namespace drateTro.LohnEinstellungenPages.Finanzbuchhaltung;

/// <summary>
/// Interaction logic for DlgFinanzbuchhaltungBuchungsbelegTransformation.xaml
/// </summary>
public partial class DlgFinanzbuchhaltungBuchungsbelegTransformation : MyRadWindowBase
{
    /// <summary>
    /// Backing field filled lazily by the AktTransformation getter.
    /// </summary>
    private DataBridalorFinanzbuchhaltungBuchungsbelegTransformation _aktTransformation;
    private string _errorMessageFormel;

    private ModelLohnEinstellungenFinanzbuchhaltungBuchungsbeleg _model { get; set; }

    private bool _isArtTransformationSet;
    private bool _isBuchungErsetzen;

    public bool IsBuchungErsetzen
    {
        get => _isBuchungErsetzen;
        set => SetProperty(ref _isBuchungErsetzen, value);
    }

    public bool IsArtTransformationSet
    {
        get => _isArtTransformationSet;
        set => SetProperty(ref _isArtTransformationSet, value);
    }

    public DlgFinanzbuchhaltungBuchungsbelegTransformation(DataBridalorFinanzbuchhaltungBuchungsbelegTransformation dataBridalorFinanzbuchhaltungBuchungsbelegTransformation)
    {
        // Get-only properties, so they can only be assigned here; they are set before
        // InitializeComponent so the combo boxes have their lists when bindings start.
        TableArtTransformation = DataBridalorFinanzbuchhaltungBuchungsbelegTransformation.TableArtTransformation;
        TableSollHabenKennzeichen = DataBridalorFinanzbuchhaltungBuchungsbelegTransformation.TableSollHabenKennzeichen;

        // The getter creates AktTransformation on this first access, so CopyFrom fills a fresh
        // instance.
        AktTransformation.CopyFrom(dataBridalorFinanzbuchhaltungBuchungsbelegTransformation);

        Owner = Application.Current.MainWindow;
        InitializeComponent();
        DataContext = this;
        // WhenAnyValue emits the current formula at once and again on each change of FormelNeu, so
        // a loaded formula is checked immediately.
        this.WhenAnyValue(x => x.AktTransformation.FormelNeu).Subscribe(formel =>
        {
            // An empty or null formula is not evaluated, and ErrorMessageFormel keeps whatever
            // value it had.
            if (string.IsNullOrEmpty(formel)) return;

            ErrorMessageFormel = "";

            var expression = new Expression(formel);
            // Each of the three known names evaluates to 1. For example, "BetragSoll * 0.5" gives
            // 0.5 and leaves the message empty. Other names get no value from this handler.
            expression.EvaluateParameter += (name, args) =>
            {
                if (name == nameof(DataBridalorFinanzbuchhaltungBuchungsbelegTransformation.BetragSoll) ||
                    name == nameof(DataBridalorFinanzbuchhaltungBuchungsbelegTransformation.BetragHaben) ||
                    name == nameof(DataBridalorFinanzbuchhaltungBuchungsbelegTransformation.Mitarbeiternummer))
                {
                    args.Result = 1;
                }
            };

            try
            {
                expression.Evaluate();
            }
            catch (Exception ex)
            {
                // Parse and evaluation errors alike end up here; the message is shown to the user
                // while the formula stays as typed.
                ErrorMessageFormel = ex.Message;
            }
        });
    }

    public override void CheckButtons()
    {
        base.CheckButtons();

        // The getter never returns null, so ?. does not change the result. The first flag is true
        // for every type except Keine; the second is true only for BuchungErsetzen.
        IsArtTransformationSet = AktTransformation?.ArtTransformation != DataBridalorFinanzbuchhaltungBuchungsbelegTransformation.eArtTransformation.Keine;
        IsBuchungErsetzen = (AktTransformation?.ArtTransformation == DataBridalorFinanzbuchhaltungBuchungsbelegTransformation.eArtTransformation.BuchungErsetzen);
    }

    private void RadComboBox_SelectionChanged(object sender, SelectionChangedEventArgs e)
    {
        CheckButtons();
    }

    private void OnOkClick(object sender, RoutedEventArgs e)
    {
        // A positive LohnartFilter switches IsFilterLohnart on. A value of zero or less leaves the
        // flag as it was instead of clearing it.
        if (AktTransformation.LohnartFilter > 0)
            AktTransformation.IsFilterLohnart = true; 

        DialogResult = true;
        Close();
    }

    private void OnAbbrechenClick(object sender, RoutedEventArgs e)
    {
        DialogResult = false;
        Close();
    }

    public DataBridalorFinanzbuchhaltungBuchungsbelegTransformation AktTransformation
    {
        // Never returns null: the first read creates an empty transformation.
        get => _aktTransformation ?? (_aktTransformation = new DataBridalorFinanzbuchhaltungBuchungsbelegTransformation());
        set => SetProperty(ref _aktTransformation, value);
    }

    public string ErrorMessageFormel
    {
        get => _errorMessageFormel;
        set => SetProperty(ref _errorMessageFormel, value);
    }

    public List<DataCombobox<DataBridalorFinanzbuchhaltungBuchungsbelegTransformation.eArtTransformation>> TableArtTransformation { get; }

    public List<DataCombobox<DataBridalorFinanzbuchhaltungBuchungsbelegTransformation.eSollHabenKennzeichen>> TableSollHabenKennzeichen { get; }
}
