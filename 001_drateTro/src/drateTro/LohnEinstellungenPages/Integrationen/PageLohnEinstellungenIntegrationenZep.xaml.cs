/*
 * Settings page for the Zep integration, bound to a single model. Actions that save
 * (Erstbestueckung, opening the selection dialog, leaving the page) first call CommitEdit.
 * CommitEdit pushes the focused TextBox's text into its binding. WPF TextBox bindings by default
 * update only on focus loss, so the last typed value would otherwise be missed.
 */
using drateTro.GlobalPages;
using drateTro.LohnEinstellungenModel.Integrationen;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using static drateTro.GlobalPages.MyPageBackgroundWorker;

namespace drateTro.LohnEinstellungenPages.Integrationen;

/// <summary>
/// Interaction logic for PageLohnEinstellungenIntegrationenZep.xaml
/// </summary>
public partial class PageLohnEinstellungenIntegrationenZep : MyPageEinstellungen
{
    private ModelLohnEinstellungenIntegrationZep _model;

    public PageLohnEinstellungenIntegrationenZep()
    {
        _model = new ModelLohnEinstellungenIntegrationZep();
        InitializeComponent();
        _model.Parent = this;
        DataContext = _model;
    }

    private void OnErstbestueckungClick(object sender, RoutedEventArgs e)
    {
        CommitEdit();
        _model.SaveIntegration(_model.AktIntegration);
        _model.Erstbestueckung();
    }
   
    private void OnIntegrationenClick(object sender, RoutedEventArgs e)
    {
        CommitEdit();
        _model.SaveIntegration(_model.AktIntegration);
        var dlg = new DlgIntegrationZepAuswaehlen(_model);
        dlg.ShowDialog();

        // A positive BridalorIntegrationZepLfdNr after the dialog triggers a full detail refresh
        // through the parent page; otherwise only the buttons are re-evaluated.
        if (_model.AktIntegration.BridalorIntegrationZepLfdNr > 0)
            ParentPage.RefreshData(eAction.RefreshDetails);
        else
            _model.CheckButtons();
    }

    public override void BeginRefresh(eAction action)
    {
        _model.BeginRefresh(action);
    }

    public override void EndRefresh(eAction action)
    {
        _model.EndRefresh(action);
    }

    public override void OnPageExit()
    {
        // Committing first lets OnPageExit see the value still being typed.
        CommitEdit();
        _model.OnPageExit();
    }

    private void CommitEdit()
    {
        var textBox = Keyboard.FocusedElement as TextBox;
        // Does nothing when focus is not in a TextBox or its Text has no binding.
        textBox?.GetBindingExpression(TextBox.TextProperty)?.UpdateSource();
    }
}
