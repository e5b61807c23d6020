/*
 * Code-behind for a settings page that edits a Betriebsveranstaltung template. It creates its
 * model, gives it this page as Parent and binds it as the DataContext. A new-entry button saves
 * the current template, opens a selection dialog over the same model, and then either refreshes
 * the details or rechecks the buttons.
 */
using System.Windows;
using System.Windows.Controls;
using drateTro.GlobalPages;
using drateTro.BridalorControls;
using drateTro.LohnEinstellungenModel.Monatserfassung;
using drateTro.LohnEinstellungenPages.Monatserfassung;
using privoRo.Lohn;
using privoRo.Lohn.Monatsdaten;

namespace drateTro.LohnEinstellungenPages;

public partial class PageLohnEinstellungenMonatserfassungBetriebsveranstaltungTemplate :  MyPageEinstellungen
{
   #region "Private Member"
   private ModelLohnEinstellungenMonatserfassungBetriebsveranstaltungTemplate _model;
   #endregion
   #region "Konstruktion"
   public PageLohnEinstellungenMonatserfassungBetriebsveranstaltungTemplate()
   {
      _model = new ModelLohnEinstellungenMonatserfassungBetriebsveranstaltungTemplate();
      InitializeComponent();
      // Parent and DataContext are assigned only after InitializeComponent has built the page, so
      // bindings resolve against this model.
      _model.Parent = this;
      DataContext = _model;
   }
   #endregion
   #region "Eventhandler"
   private void OnBetriebsveranstaltungNeuanlageClick(object sender, RoutedEventArgs e)
   {
      // Pending edits to the current template are saved before the dialog, which receives the same
      // model, can change it.
      _model.SaveAktTemplate();
      new DlgVorlageBetriebsveranstaltungAuswaehlen(_model).ShowDialog();
      // A positive LfdNr after the dialog closes triggers a detail refresh through the parent
      // page. Zero or below only re-evaluates the button states.
      if (_model.AktTemplate.BridalorBetriebsveranstaltungStammTemplateLfdNr>0)
      {
         ParentPage.RefreshData(MyPageBackgroundWorker.eAction.RefreshDetails);
      }
      else
      {
         _model.CheckButtons();
      }
   }
   #endregion
   #region "MyPageExtension"
   /// <summary>
   /// The refresh and page-exit hooks all forward straight to the model, which holds the page
   /// state.
   /// </summary>
   public override void BeginRefresh(MyPageBackgroundWorker.eAction action)  => _model.BeginRefresh(action);
   public override void EndRefresh(MyPageBackgroundWorker.eAction action) => _model.EndRefresh(action);
   public override void OnPageExit() => _model.OnPageExit();
   #endregion
}
