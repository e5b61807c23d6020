/*
 * Code-behind for a settings page that edits a Mappe template. It creates its model and binds it
 * as the DataContext. It then fills four combo boxes from global art data, two model tables and a
 * static rule table. A new-entry button saves the current template and shows a selection dialog
 * over the model. Afterwards the page either refreshes details through the parent page or rechecks
 * the buttons, and the refresh and exit hooks go to the model.
 */
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using drateTro.GlobalPages;
using drateTro.BridalorControls;
using drateTro.LohnEinstellungenModel.Monatserfassung;
using drateTro.LohnEinstellungenPages.Monatserfassung;
using privoRo.Lohn;
using privoRo.Lohn.Monatsdaten;

namespace drateTro.LohnEinstellungenPages;

public partial class PageLohnEinstellungenMonatserfassungMappeTemplate :  MyPageEinstellungen
{
   #region "Private Member"
   private ModelLohnEinstellungenMonatserfassungMappeTemplate _model;
   #endregion
   #region "Konstruktion"
   public PageLohnEinstellungenMonatserfassungMappeTemplate()
   {
      _model = new ModelLohnEinstellungenMonatserfassungMappeTemplate();
      InitializeComponent();
      _model.Parent = this;
      DataContext = _model;
      // The combo boxes exist only after InitializeComponent. The art list is sorted by
      // BezeichnungGlobal and copied with ToList, so its order is fixed when the page is
      // constructed.
      CbArtMappe.ItemsSource = DataLohnMonatsdatenVorerfassungMappe.TableArtMappe.OrderBy(a => a.BezeichnungGlobal).ToList();
      // These two sources come from this model instance, while the rule list comes from a static
      // table on the template data class.
      CbLodasUeberleitung.ItemsSource =_model.TableLohnartUeberleitung;
      CbTableZeiterfassungKalender.ItemsSource =_model.TableZeiterfassungKalender;
      CbStammdatenRegel.ItemsSource =DataLohnMonatsdatenVorerfassungMappeTemplate.TableRegelStammdatenübergabe;
   }
   #endregion
   #region "Eventhandler"
   private void OnMappeNeuanlageClick(object sender, RoutedEventArgs e)
   {
      // The current template is saved before the dialog gets the model.
      _model.SaveAktTemplate();
      new DlgVorlageMappeAuswaehlen(_model).ShowDialog();
      // An LfdNr above zero after the dialog refreshes the details, otherwise only the buttons are
      // rechecked.
      if (_model.AktTemplate.LohnMonatsdatenVorerfassungMappeTemplateLfdNr>0)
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
   /// Refresh and exit hooks delegate unchanged to the model.
   /// </summary>
   public override void BeginRefresh(MyPageBackgroundWorker.eAction action)  => _model.BeginRefresh(action);
   public override void EndRefresh(MyPageBackgroundWorker.eAction action) => _model.EndRefresh(action);
   public override void OnPageExit() => _model.OnPageExit();
   #endregion
}
