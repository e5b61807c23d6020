/*
 * Coordinates the monthly payroll pre-entry screen. It picks the current billing period, builds
 * the Betrieb, Mitarbeiter and Vorlauf tabs according to access rights, and forwards toolbar
 * clicks to whichever tab page is open. Work runs in Begin/End pairs selected by BackgroundAction:
 * BeginRefresh makes the web API calls and asks the three sub-models to load, and EndRefresh
 * rebuilds the tabs and toolbar state on the host page. Each sub-model gets a ModelMain
 * back-reference to this object. Actions that change the period's state call the server, copy the
 * returned period into AktZeitraum and then request a RefreshZeitraum cycle.
 */
using drateTro.Global;
using drateTro.GlobalPages;
using drateTro.LohnImport.LohnImportBase;
using drateTro.LohnMonatsdatenPages;
using drateTro.LohnPages;
using drateTro.Session;
using drateTro.TelerikExtensions;
using drateTro.WebApi;
using privoRo.Global;
using MyGlobal = drateTro.Global.MyGlobal;
using privoRo.Lohn;
using privoRo.Lohn.Monatsdaten;
using privoRo.Lohn.Monatserfassung;
using System;
using System.IO;
using System.Linq;
using System.Windows.Controls;
using Telerik.Windows.Controls;
using Label = System.Windows.Controls.Label;

namespace drateTro.LohnModel
{
public class ModelLohnMonatsdatenVorerfassungMain : IMyBackgroundModel
{
#region Abstract

/// <summary>
/// In 4.98.0000 wurden die TabPages fest verdrahtet
/// </summary>
public enum eTabPage
{
 Unbekannt  = 0,

 Global     = 1 ,
 Mitarbeiter= 2 ,
 Import     = 3 ,
}

#endregion // Abstract

#region Member

/// <summary>
/// The tab page currently hosted in the selected tab. Every toolbar handler forwards to it, and
/// does nothing while it is null.
/// </summary>
public IMyPageLohnMonatsdaten AktPage;
/// <summary>
/// The billing period being edited. It is null when the server returned no period; CheckButtons
/// then disables the period-dependent buttons.
/// </summary>
public DataLohnMonatsdatenVorerfassungMainShort AktZeitraum ;

/// <summary>
/// The three sub-models live as long as this object, so a tab page built again in OnSelectPage
/// reuses the same model and its loaded data.
/// </summary>
private ModelLohnMonatsdatenVorerfassungVorlauf        _modelVorlauf ;
private ModelLohnMonatsdatenVorerfassungGlobal         _modelGlobal ;
private ModelLohnMonatsdatenVorerfassungMitarbeiter    _modelMitarbeiter ;


public MyZugriffsrechte Zugriffsrechte ;
#endregion // Member

#region ctor

public ModelLohnMonatsdatenVorerfassungMain()
{
 AktZeitraum            = null ;
 AktPage                = null ;

 // Holds no rights until BeginRefresh runs Init with a mandant result, so a RefreshMandant cycle
 // must come before the other actions.
 Zugriffsrechte         = new MyZugriffsrechte();

 // Each sub-model gets a back-reference so it can reach AktZeitraum and the rights through this
 // object.
 _modelGlobal            = new ModelLohnMonatsdatenVorerfassungGlobal();
 _modelGlobal.ModelMain  = this ;

 _modelMitarbeiter            = new ModelLohnMonatsdatenVorerfassungMitarbeiter();
 _modelMitarbeiter.ModelMain  = this ;

 _modelVorlauf             = new ModelLohnMonatsdatenVorerfassungVorlauf();
 _modelVorlauf.ModelMain   = this ;
}

#endregion // ctor


#region public methods
public void BeginRefresh()
{
 // A mandant change reloads the default period and the rights, and only then lets the permitted
 // sub-models load for the new period.
 if( BackgroundAction == MyBackgroundWorkerPage.eAction.RefreshMandant)
    {
     LohnRequest request = new LohnRequest();

	 LohnResult result = WebApiLohn.Execute( LohnRequestXamarin.eCommand.MonatsdatenLiesDefaultMonatszeitraum       , request);

     if( result.LohnMonatsdatenVorerfassungMainShort != null && result.LohnMonatsdatenVorerfassungMainShort.Count > 0)
        {
         // Starts from the first returned entry, which the loop below may replace.
         AktZeitraum = result.LohnMonatsdatenVorerfassungMainShort.First();
         
         // Walks the entries in Abrechnungsart order and moves off a fixed period to the first
         // open one. Example: first entry fixed, then sorted entries A (fixed), B (open), C
         // (open): B replaces it, and since B is open, C no longer does. If all entries are fixed,
         // the first returned entry stays.
         foreach(DataLohnMonatsdatenVorerfassungMainShort a in result.LohnMonatsdatenVorerfassungMainShort.OrderBy(u => u.Abrechnungsart))
                {
                 if( AktZeitraum.DatumFestgeschrieben > DateTime.MinValue &&
                     a         .DatumFestgeschrieben == DateTime.MinValue)
                     AktZeitraum  = a ;
             }
         }
         else
         AktZeitraum = null;

     // Rights come from the same result as the period, so they must be initialised before the
     // access checks below.
     Zugriffsrechte.Init(result) ;

     // The old page belongs to the previous mandant. EndRefresh creates new tabs, and a page is
     // built again on selection.
     AktPage = null;

     bool bGlobal = Zugriffsrechte.IsAccess("Lohn#Monatserfassung#Main#Betrieb");
     bool bMitarb = Zugriffsrechte.IsAccess("Lohn#Monatserfassung#Main#Mitarbeiter");
     bool bImport = Zugriffsrechte.IsAccess("Lohn#Monatserfassung#Main#Vorlauf");

     if( bGlobal)
       _modelGlobal         .BeginRefresh(BackgroundAction) ;
     if( bMitarb)
       _modelMitarbeiter    .BeginRefresh(BackgroundAction) ;
     if( bImport)
       _modelVorlauf        .BeginRefresh(BackgroundAction) ;
    }
 // A period change keeps the rights from the last mandant refresh and only reloads the permitted
 // sub-models.
 if( BackgroundAction == MyBackgroundWorkerPage.eAction.RefreshZeitraum)
    {
     bool bGlobal = Zugriffsrechte.IsAccess("Lohn#Monatserfassung#Main#Betrieb");
     bool bMitarb = Zugriffsrechte.IsAccess("Lohn#Monatserfassung#Main#Mitarbeiter");
     bool bImport = Zugriffsrechte.IsAccess("Lohn#Monatserfassung#Main#Vorlauf");

     if( bGlobal)
       _modelGlobal         .BeginRefresh(BackgroundAction) ;
     if( bMitarb)
       _modelMitarbeiter    .BeginRefresh(BackgroundAction) ;
     if( bImport)
       _modelVorlauf        .BeginRefresh(BackgroundAction) ;
    }
 // These actions concern only the open tab page, so they are forwarded to it without touching the
 // sub-models.
 if( BackgroundAction == MyBackgroundWorkerPage.eAction.RefreshChildPage    ||
     BackgroundAction == MyBackgroundWorkerPage.eAction.RefreshDetails      ||
     BackgroundAction == MyBackgroundWorkerPage.eAction.Verarbeiten1        ||
     BackgroundAction == MyBackgroundWorkerPage.eAction.EditDetails)
    {
     if( AktPage != null)
         AktPage.BeginRefresh(BackgroundAction);
    }
}

public void EndRefresh()
{
 // The rights are read once up front because both the tab creation and the CheckButtons call below
 // depend on them.
 bool bGlobal = Zugriffsrechte.IsAccess("Lohn#Monatserfassung#Main#Betrieb");
 bool bMitarb = Zugriffsrechte.IsAccess("Lohn#Monatserfassung#Main#Mitarbeiter");
 bool bImport = Zugriffsrechte.IsAccess("Lohn#Monatserfassung#Main#Vorlauf");

 if( BackgroundAction == MyBackgroundWorkerPage.eAction.RefreshMandant)
    {
     // The old tabs and the sub-items of the first menu entry are removed so a mandant change
     // starts from an empty tab strip.
     Parent.TabMain           .Items.Clear();

     RadMenuItem menuItem = Parent.ToolbarItems.BtnMenu.Items[0] as RadMenuItem ;

     if( menuItem != null)
         menuItem.Items.Clear();

     RadTabItem selectedTabItem = null;

     // All three sub-models finish their refresh here regardless of rights, although BeginRefresh
     // only started the permitted ones.
     _modelGlobal         .EndRefresh(BackgroundAction) ;
     _modelMitarbeiter    .EndRefresh(BackgroundAction) ;
     _modelVorlauf        .EndRefresh(BackgroundAction) ;

     // Tabs are added in a fixed order: Betrieb, Mitarbeiter, Vorlauf. Only the Mitarbeiter tab is
     // remembered for preselection.
     if( bGlobal)
         CreateTab("GlobalHeader-Betrieb"           , eTabPage.Global      );
     if( bMitarb)
         selectedTabItem = CreateTab("GlobalHeader-AlleMitarbeiter" , eTabPage.Mitarbeiter );
     if( bImport)
         CreateTab("GlobalHeader-Vorlauf"           , eTabPage.Import      );
     CheckButtons() ;

    // Prefers the Mitarbeiter tab; without that right, the first created tab is selected; with no
    // tabs, nothing is selected.
    if( selectedTabItem != null)
        Parent.TabMain.SelectedItem = selectedTabItem;
    else
    if( Parent.TabMain.Items.Count > 0)
        Parent.TabMain.SelectedIndex = 0;


  // ModelMain was set to this in the constructor, so this compares the selected period's month
  // with the current month and warns when they differ.
  if( _modelGlobal?.ModelMain?.AktZeitraum?.Zeitraum != null )
      if( _modelGlobal.ModelMain.AktZeitraum.Zeitraum.BeginOfMonth() !=  DateTime.Now.BeginOfMonth())
          MyRadWindow.AlertAsync("GlobalHeader-WarnungSonderprojekteZeitraum");
    }

 if( BackgroundAction == MyBackgroundWorkerPage.eAction.RefreshZeitraum)
    {
     // A period change keeps the existing tabs and only lets the sub-models and the toolbar catch
     // up.
     _modelGlobal         .EndRefresh(BackgroundAction) ;
     _modelMitarbeiter    .EndRefresh(BackgroundAction) ;
     _modelVorlauf        .EndRefresh(BackgroundAction) ;

     CheckButtons();

     if( _modelGlobal.ModelMain.AktZeitraum.Zeitraum.BeginOfMonth() !=  DateTime.Now.BeginOfMonth())
         MyRadWindow.AlertAsync("GlobalHeader-WarnungSonderprojekteZeitraum");

          
     // Starts a second cycle so the open tab page reloads for the new period.
     Parent.RefreshData(MyBackgroundWorkerPage.eAction.RefreshChildPage);
    }

 if( BackgroundAction == MyBackgroundWorkerPage.eAction.RefreshChildPage    ||
     BackgroundAction == MyBackgroundWorkerPage.eAction.RefreshDetails      ||
     BackgroundAction == MyBackgroundWorkerPage.eAction.Verarbeiten1        ||
     BackgroundAction == MyBackgroundWorkerPage.eAction.EditDetails)
    {
     // The open page finishes its own refresh first, so the toolbar check below sees its updated
     // state.
     if( AktPage != null)
         AktPage.EndRefresh(BackgroundAction);

     CheckButtons() ;
    }
}

#endregion // public methods

#region public Methoden

public void OnPageExit()
{
 // Lets the page release its state before the reference is dropped, so later toolbar clicks do
 // nothing.
 if( AktPage != null) AktPage.OnPageExit();
 AktPage = null;
}

/// <summary>
/// Called when the chat window closes: the chat group is left, so the shared chat holds no
/// messages of it any more.
/// </summary>
public void OnChatExit()
{
 ChatModel.ChatHubViewModel.CurrentChatGroupStamm = null;
 ChatModel.ChatHubViewModel.RefreshChatGroup();
}

/// <summary>
/// Runs when a tab is chosen. The tab's Tag says which page to build, and the old page is exited
/// first.
/// </summary>
public void OnSelectPage( object tag , RadTabItem tabItem)
{
 if( tag is eTabPage e)
    {
     if( AktPage != null) AktPage.OnPageExit();

     if( e == eTabPage.Import)
     {
      // The import page needs the host page, and reaches it through the Vorlauf model.
      _modelVorlauf.ParentMain = Parent ;

      // Specific mandant group and mandant numbers get their own import page, and every other
      // mandant gets the base import page. Several mandant numbers share one page class, and only
      // one of them is also passed AktZeitraum.
      if( MySession.AktMandant.BridalorMandantGruppeLfdNr == 419 )
          AktPage = new LohnImport.LohnImportDrareVo    .PageLohnMonatsdatenImportDrareVo (_modelVorlauf);
      else
      switch (MySession.AktMandant.MandantLfdNr)
             {
              case 4293: 
                   AktPage = new LohnImport.LohnImportJalneVia .PageLohnMonatsdatenImportJalneVia(_modelVorlauf);         break ;
              case 1818:                                                                                                                            
                   AktPage = new LohnImport.LohnImportJalneVia .PageLohnMonatsdatenImportJalneVia(_modelVorlauf);         break ;
              case 3490: 
              case 3966: 
              case 2544:
                   AktPage = new LohnImport.LohnImportFennelor.PageLohnMonatsdatenImportFennelor(_modelVorlauf,AktZeitraum);         break ;
              case 5276:  
                   AktPage = new LohnImport.LohnImportFennelor.PageLohnMonatsdatenImportSolleza            (_modelVorlauf);         break ;
              default                                            : AktPage = new LohnImport.LohnImportBase     .PageLohnMonatsdatenImportBase        (_modelVorlauf);         break ;
             }
     }
     else
     switch( e)
     {
      case eTabPage.Global      : AktPage = new PageLohnMonatsdatenVorerfassungGlobal     (_modelGlobal      ); break ;
      case eTabPage.Mitarbeiter : AktPage = new PageLohnMonatsdatenVorerfassungMitarbeiter(_modelMitarbeiter ); break ;
     }

      // Each page is hosted in a fresh Frame with a top margin and becomes the tab's content. This
      // happens before the null check, so a tab without a page gets an empty frame.
      Frame frame = new Frame();
      frame.Content = AktPage;
      frame.Margin= new System.Windows.Thickness(0, 10, 0, 0);
      tabItem.Content = frame;

      if( AktPage == null) return ;

      // The page is wired to this model and the host before the child refresh is requested,
      // because that refresh calls back into AktPage.
      AktPage.MainModel  = this ;
      AktPage.ParentPage = Parent;
      Parent.RefreshData(MyBackgroundWorkerPage.eAction.RefreshChildPage);
    }
}

/// <summary>
/// Writes the period caption into the group box header and returns whether a period is available.
/// Pages can use the false result to stop showing values.
/// </summary>
public bool RefreshGroupBox( GroupBox groupBox , bool isNull)
{
 Label lb = new Label { FontSize=20} ;

 // Without a period or host, or when the caller passes isNull, the header shows a red "no month
 // selected" text and the method returns false.
 if( AktZeitraum  == null  || 
     Parent       == null  || isNull)
    {
     lb        .Content     = MyGlobal.GetTranslation("GlobalHeader-KeinMonatAusgewaehlt");
     lb        .Foreground  = System.Windows.Media.Brushes.Red;
     groupBox  .Header      = lb ;
     return false ;
    }

 string text = MyGlobal.GetTranslation("GlobalHeader-Werte") + " " + 
               MyGlobal.GetTranslation("GlobalHeader-fuer")  + " " ;

 // The "MMMM yyyy" format gives the full month name and four-digit year in the current culture,
 // followed by the billing type name.
 text += AktZeitraum.Zeitraum.ToString("MMMM yyyy");
 text += " " + AktZeitraum.AbrechnungsartBezeichnung;

 // The checks run in priority order, and MinValue means "not set". A fixed period shows the fixed
 // note in red. Otherwise a released period shows the released note in red. Otherwise a period not
 // yet created shows the resubmission note in black. A created, open period shows no note, in
 // blue.
 if( AktZeitraum.DatumFestgeschrieben != DateTime.MinValue)
 {
  text += " - " + MyGlobal.GetTranslation("GlobalHeader-MonatFestgeschrieben");
  lb.Foreground  = System.Windows.Media.Brushes.Red;
 }
 else
 if( AktZeitraum.DatumFreigegeben != DateTime.MinValue)
 {
  text += " - " + MyGlobal.GetTranslation("GlobalHeader-MonatFreigegeben");
  lb.Foreground  = System.Windows.Media.Brushes.Red;
 }
 else
 if( ! AktZeitraum.IsAngelegt)
 {
  text += " - " + MyGlobal.GetTranslation("GlobalHeader-Wiedervorlage");
  lb.Foreground  = System.Windows.Media.Brushes.Black;
 }
 else
 {
  lb.Foreground  = System.Windows.Media.Brushes.Blue  ;
 }

 lb.Content   = text;

 groupBox  .Header      = lb ;

 return true ;
}


/// <summary>
/// Adds a translated tab tagged with its page kind. The content is filled later by OnSelectPage.
/// </summary>
RadTabItem CreateTab( string keyContent , eTabPage page)
{
 RadTabItem ti = new RadTabItem ();

 ti.Header  = MyGlobal.GetTranslation(keyContent);
 ti.Tag     = page;

 Parent.TabMain.Items.Add(ti);
 return ti;
}

#endregion //public Methoden

#region ProgrammEvents

//---------------------------------------------------------------------------------------------Button-Events
public void OnPrintClick()
{
 if( AktPage != null) AktPage.OnPrint();
}

public void OnListLabelClick()
{
 if( AktPage != null) AktPage.OnListLabel();
}

public void OnSaveClick()
{
 if( AktPage != null) AktPage.OnSave();
}

public void OnExportExcelClick()
{
 if( AktPage != null) AktPage.OnExportExcel();
}

public void OnOpenZeiterfassungClick()
{
 if( AktPage != null) AktPage.OnOpenZeiterfassung();
}

public void OnProcessClick()
{
 if( AktPage != null) AktPage.OnProcess();
}

public void OnTravelClick()
{
 if( AktPage != null) AktPage.OnTravel();
}
public void OnCookClick()
{
 if( AktPage != null) AktPage.OnCook();
}
public void OnClockClick()
{
 if( AktPage != null) AktPage.OnClock();
}

public void OnTableEditClick()
{
 if( AktPage != null) AktPage.OnTableEdit();
}

public void OnRefreshClick()
{
 if( AktPage != null) AktPage.OnRefresh();
}

public void OnFilterClick()
{
 if( AktPage != null) AktPage.OnFilter();
}

public void OnImportExcelClick()
{
 if( AktPage != null) AktPage.OnImportExcel();
}

/// <summary>
/// Sets the toolbar from the period state and the rights, lets the open page adjust its own
/// buttons, and then shows or hides the Vorlauf tab.
/// </summary>
public void CheckButtons()
{
 // Processing is open only while a period exists and is not fixed. A DatumFestgeschrieben of
 // MinValue means the period is not fixed.
 bool bIsVerarbeitenEnabled = AktZeitraum != null && AktZeitraum.DatumFestgeschrieben == DateTime.MinValue ;

 bool bIsCalendarEnabled    = Zugriffsrechte.IsAccess("Lohn#Monatserfassung#Main#MenuVerwaltung#MonatWechseln"          );
 bool bIsCalendarAddEnabled = Zugriffsrechte.IsAccess("Lohn#Monatserfassung#Main#MenuVerwaltung#MonatAnlegen"           );
 bool bIsCalendarDelEnabled = Zugriffsrechte.IsAccess("Lohn#Monatserfassung#Main#MenuVerwaltung#MonatLoeschen"           );
 // Lock needs an open period. Unlock needs a fixed one. So for a period with rights, at most one
 // of the two buttons is visible.
 bool bIsLockEnabled        = bIsVerarbeitenEnabled && Zugriffsrechte.IsAccess("Lohn#Monatserfassung#Main#MenuFestschreibung#Festschreiben"               );
 bool bIsUnlockEnabled      = AktZeitraum != null && AktZeitraum.DatumFestgeschrieben != DateTime.MinValue && 
                                      Zugriffsrechte.IsAccess("Lohn#Monatserfassung#Main#MenuFestschreibung#FestschreibungZuruecksetzen"   );

 // The short-circuit on bIsVerarbeitenEnabled guarantees AktZeitraum is not null here. Example:
 // open, unreleased period with rights: ListFinished is shown and ListNotFinished is collapsed.
 // After release they swap. Once the period is fixed, both are collapsed.
 bool bIsListLockEnabled    = bIsVerarbeitenEnabled && AktZeitraum.DatumFreigegeben == DateTime.MinValue &&
                                      Zugriffsrechte.IsAccess("Lohn#Monatserfassung#Main#MenuFestschreibung#Freigeben");
 
 bool bIsListUnlockEnabled  = bIsVerarbeitenEnabled && AktZeitraum.DatumFreigegeben != DateTime.MinValue &&
                                      Zugriffsrechte.IsAccess("Lohn#Monatserfassung#Main#MenuFestschreibung#FreigabeZuruecksetzen"   );

 bool bIsImportLohnEnabled  = AktZeitraum != null && AktZeitraum.IsAngelegt && Zugriffsrechte.IsAccess("Lohn#Monatserfassung#Main#MenuVerwaltung#VorlaufErzeugen"   );

 Parent.ToolbarItems.BtnFilter      .IsEnabled = AktZeitraum != null ;
 Parent.ToolbarItems.BtnTableEdit   .IsEnabled = AktZeitraum != null ;
 Parent.ToolbarItems.BtnRefresh     .IsEnabled = AktZeitraum != null ;
 // The calendar button appears if any one of switching, creating or deleting a month is allowed.
 Parent.ToolbarItems.BtnCalendar12  .Visibility= (bIsCalendarEnabled || bIsCalendarAddEnabled || bIsCalendarDelEnabled) ? System.Windows.Visibility.Visible : System.Windows.Visibility.Collapsed;
 Parent.ToolbarItems.BtnLock        .Visibility= bIsLockEnabled        ? System.Windows.Visibility.Visible : System.Windows.Visibility.Collapsed;
 Parent.ToolbarItems.BtnUnlock      .Visibility= bIsUnlockEnabled      ? System.Windows.Visibility.Visible : System.Windows.Visibility.Collapsed;
 Parent.ToolbarItems.BtnListFinished.Visibility= bIsListLockEnabled    ? System.Windows.Visibility.Visible : System.Windows.Visibility.Collapsed;
 Parent.ToolbarItems.BtnListNotFinished.Visibility= bIsListUnlockEnabled  ? System.Windows.Visibility.Visible : System.Windows.Visibility.Collapsed;
 Parent.ToolbarItems.BtnDatevLohn   .IsEnabled = bIsImportLohnEnabled                    ;

 if( AktPage != null)
     AktPage.CheckButtons();

 // Tab-Vorlauf
 bool bIsEnabled = AktZeitraum != null && AktZeitraum.IsAngelegt ;

 // Every tab here came from CreateTab, so each Tag holds an eTabPage. The Vorlauf tab is hidden,
 // not collapsed, until the period has been created.
 foreach( RadTabItem ti in Parent.TabMain.Items)
    {
     if( (eTabPage) ti.Tag == eTabPage.Import)
         ti.Visibility = bIsEnabled ? System.Windows.Visibility.Visible : System.Windows.Visibility.Hidden;
    }
}

public void OnCalendar12Click()
{
 // The dialog opens on the current period, or on today when none is selected.
 DlgLohnMonatsdatenVorerfassungMonatWechseln dlg = new DlgLohnMonatsdatenVorerfassungMonatWechseln(AktZeitraum == null ? DateTime.Now : AktZeitraum.Zeitraum);
 dlg.Owner = System.Windows.Application.Current.MainWindow;

 dlg.ShowDialog();

 // A cancelled dialog leaves Auswahl null and changes nothing. A choice replaces the period and
 // starts a RefreshZeitraum cycle.
 if( dlg.Auswahl != null)
    {
     AktZeitraum = dlg.Auswahl;
     Parent.RefreshData(MyBackgroundWorkerPage.eAction.RefreshZeitraum);
    }
}


public void OnDatevLohnClick()
{
 // Creating the Vorlauf needs a created period and global payroll settings, and silently returns
 // otherwise.
 if( AktZeitraum == null ) return ;
 if( AktZeitraum.IsAngelegt == false ) return ;

 DataGlobalEinstellungen.DataEinstellungenLohn einstellungen = MySession.AktLohnEinstellungenGlobal.Lohn ;

 if( einstellungen == null) return;

 DlgLohnMonatsdatenVorerfassungArtAbruf dlg = new DlgLohnMonatsdatenVorerfassungArtAbruf(einstellungen);

 dlg.ShowDialog();

 // 4.98.0000: Wenn der direkte Auswahl-Button verwendet wird dann nur exportiren und nicht importieren
 if( dlg.IsExportKalender == true)
 {
  OnExportKalender();
  return ;
 }

 // Unbekannt means the dialog was left without choosing a billing type.
 if( dlg.Auswahl == MyGlobalEnums.eAbrechnungsart.Unbekannt) return;

 // The parameter object and the request both carry the period number and billing type, so the
 // server gets the dialog choices in the parameter object.
 DataLohnMonatsdatenVorerfassungVorlaufParam param = new DataLohnMonatsdatenVorerfassungVorlaufParam();

 param.FkLohnMonatsdatenVorerfassungMainLfdNr =  AktZeitraum.LohnMonatsdatenVorerfassungMainLfdNr ;
 param.FkMandantLfdNr                         =  MySession.AktMandant.MandantLfdNr ;
 param.Abrechnungsart                         =  dlg.Auswahl ;
 param.IsExportBewegungsdaten2024             =  dlg.IsUseBewegungsdaten2024 ;
 param.IsExportKalenderbuchungen2024          =  dlg.IsUseKalenderbuchungen2024 ;
 param.IsExportStammdaten                     =  dlg.IsUseBetaStammdaten ;
 param.IsExportHinweistexte                   =  dlg.IsExportHinweistexte ;

 LohnRequest request = new LohnRequest();

 request.MandantLfdNr                          = MySession.AktMandant.MandantLfdNr;
 request.LohnMonatsdatenVorerfassungMainLfdNr  = AktZeitraum.LohnMonatsdatenVorerfassungMainLfdNr ;
 request.Abrechnungsart                        = dlg.Auswahl;
 request.LohnMonatsdatenVorerfassungVorlaufParam = param ;


 // Exporting master data needs a second confirmation dialog. Only an explicit true result sends
 // the request, and the returned error is checked only on this path.
 if( dlg.IsUseBetaStammdaten == true)
    {
     DlgLohnMonatsdatenVorerfassungStammdatenExport dlg2 = new DlgLohnMonatsdatenVorerfassungStammdatenExport(AktZeitraum.Zeitraum);
     bool? b = dlg2.ShowDialog();

     if( b != null && b==true) 
        {
         LohnResult result = WebApiLohn.Execute( LohnRequestXamarin.eCommand.MonatsdatenErzeugeLohnvorlaufAlles, request);

         // Only the inactive master data server error gets its own alert. The success alert
         // appears only when no error is reported.
         if( result.Fehlermeldung != LohnResultXamarin.eFehlermeldung.KeinFehler)
            {
             if( result.Fehlermeldung == LohnResultXamarin.eFehlermeldung.DatevStammdatenserverNichtAktiv)
                 MyRadWindow.AlertAsync("GlobalHeader-DatevStammdatenserverNichtAktiv");
            }
         else
             MyRadWindow.AlertAsync("GlobalHeader-DatensaetzeErfolgreichExport");
        }
    }
 else
 if( dlg.IsUseBewegungsdaten2024==true ||
     dlg.IsUseKalenderbuchungen2024==true ||
     dlg.IsExportHinweistexte==true)
    {
     WebApiLohn.Execute( LohnRequestXamarin.eCommand.MonatsdatenErzeugeLohnvorlaufAlles, request);
    }

 // The open page is refreshed after every path that reaches the end, including a declined
 // confirmation.
 Parent.RefreshData(MyBackgroundWorkerPage.eAction.RefreshChildPage);
}

/// <summary>
/// Reached only from OnDatevLohnClick after the AktZeitraum checks there. It saves the calendar
/// export returned by the server as an xlsx file.
/// </summary>
private void OnExportKalender()
{
 Microsoft.Win32.SaveFileDialog dlg  = new Microsoft.Win32.SaveFileDialog();

 dlg.Filter              = "Excel-Worksheet (*.xlsx)|*.xlsx";
 dlg.FileName            = "DatevKalender.xlsx";
 dlg.FilterIndex         = 0;
 dlg.CreatePrompt        = false ;
 // With OverwritePrompt off, choosing an existing file overwrites it without asking, because
 // File.WriteAllBytes replaces the file.
 dlg.OverwritePrompt     = false ;
 dlg.CheckPathExists     = true ;
 dlg.DefaultExt          = "xlsx";
 dlg.InitialDirectory    = System.Environment.GetFolderPath( System.Environment.SpecialFolder.Personal) ;

 if(dlg.ShowDialog()==false) return;

 DataLohnMonatsdatenVorerfassungVorlaufParam param = new DataLohnMonatsdatenVorerfassungVorlaufParam();

 param.FkLohnMonatsdatenVorerfassungMainLfdNr =  AktZeitraum.LohnMonatsdatenVorerfassungMainLfdNr ;
 param.FkMandantLfdNr                         =  MySession.AktMandant.MandantLfdNr ;

 LohnRequest request = new LohnRequest();

 request.LohnMonatsdatenVorerfassungVorlaufParam = param ;

 LohnResult result = WebApiLohn.Execute( LohnRequestXamarin.eCommand.ExportDatevKalender, request);

 // Nothing is written when the server returns no content, so the user gets no file and no message.
 if( result?.Content != null) 
     File.WriteAllBytes( dlg.FileName, result.Content);

}

/// <summary>
/// Lock, unlock and resetting the release differ only in the command sent. FestschreibenHelper does
/// the rest.
/// </summary>
public void OnUnlock()
{
 FestschreibenHelper(LohnRequestXamarin.eCommand.MonatsdatenFestschreibenZuruecksetzen);
}

public void OnLock()
{
 FestschreibenHelper(LohnRequestXamarin.eCommand.MonatsdatenFestschreiben);
}

public void OnFreigabeZurecksetzenClick()
{
 FestschreibenHelper(LohnRequestXamarin.eCommand.MonatsdatenFreigabeZuruecksetzen);
}

/// <summary>
/// Releasing takes three steps: a server check that also produces the PDF, a confirmation dialog
/// showing that PDF, and the update that sends the same PDF back.
/// </summary>
public void OnFreigebenClick()
{
 // Schritt 1: Prüfen auf Warnmeldungen (erzeugt gleichzeitig Pdf )
 LohnRequest request = new LohnRequest();

 request.MandantLfdNr                          = MySession.AktMandant.MandantLfdNr;
 request.LohnMonatsdatenVorerfassungMainLfdNr  = AktZeitraum.LohnMonatsdatenVorerfassungMainLfdNr;
 request.Abrechnungsart                        = AktZeitraum.Abrechnungsart;


 // die Plausibilitäten liegen nun im LohnResult und müssen NICHT mehr in der DB abgelegt werden 
 LohnResult result = WebApiLohn.Execute( LohnRequestXamarin.eCommand.SelectMonatsdatenFreigeben, request);


 // Nur fortsetzen wenn gar nichts vorliegt; sonst werden die Plausibilitäten angezeigt
 if( result?.MonatserfassungPlausibilitaet != null && result.MonatserfassungPlausibilitaet.Count > 0)
    {
     // Each finding becomes one line of "number name: category remark", and the lines are
     // separated by CRLF. Any finding stops the release before the PDF is shown.
     string hinweis = "";
     foreach( DataMonatserfassungPlausibilitaet p in result.MonatserfassungPlausibilitaet)
         hinweis += p.Mitarbeiternummer + " " + p.Mitarbeitername + ": " + p.Kategorie + " " + p.Bemerkung + "\r\n";
     MyRadWindow.AlertAsync(hinweis, true);
     return ;
    }

 // Serverseitig wird das Pdf ausgegeben
 if( result?.Content      == null) return;

 DlgMonatsdatenMonatFreigeben  dlg = new DlgMonatsdatenMonatFreigeben() { PdfContent = result.Content} ;
 dlg.ShowDialog();

 // Closing the dialog without confirming leaves the period unchanged.
 if( !dlg.IsFreigabe) return ;

 // Schritt 3: Freigabe
 request = new LohnRequest();

 request.MandantLfdNr                          = MySession.AktMandant.MandantLfdNr;
 request.LohnMonatsdatenVorerfassungMainLfdNr  = AktZeitraum.LohnMonatsdatenVorerfassungMainLfdNr;
 request.Abrechnungsart                        = AktZeitraum.Abrechnungsart;
 // The PDF from step 1 is sent back with the update, so the server stores exactly the document the
 // user saw.
 request.Content                               = result.Content;


 result = WebApiLohn.Execute( LohnRequestXamarin.eCommand.UpdateMonatsdatenFreigeben, request);

 // The entry with the current billing type is copied into the existing AktZeitraum object, so
 // every holder of that reference sees the new state.
 if( result?.LohnMonatsdatenVorerfassungMainShort != null && result.LohnMonatsdatenVorerfassungMainShort.Count > 0)
     foreach( DataLohnMonatsdatenVorerfassungMainShort a in result.LohnMonatsdatenVorerfassungMainShort)
         {
          if( a.Abrechnungsart == AktZeitraum.Abrechnungsart)
              AktZeitraum.CopyFrom(a);
         }

 // RefreshZeitraum reruns the sub-models and CheckButtons, so the lock and release buttons follow
 // the new state.
 Parent.RefreshData(MyBackgroundWorkerPage.eAction.RefreshZeitraum);

}


/// <summary>
/// Relies on AktZeitraum being set. CheckButtons only shows the lock and release buttons when it
/// is.
/// </summary>
private void FestschreibenHelper( LohnRequestXamarin.eCommand command)
{
 // Schritt 3: Festschreiben
 LohnRequest request = new LohnRequest();

 request.MandantLfdNr                          = MySession.AktMandant.MandantLfdNr;
 request.LohnMonatsdatenVorerfassungMainLfdNr  = AktZeitraum.LohnMonatsdatenVorerfassungMainLfdNr;
 request.Abrechnungsart                        = AktZeitraum.Abrechnungsart;

 LohnResult result = WebApiLohn.Execute( command , request);

 // As in OnFreigebenClick, only the returned entry with the same billing type updates the held
 // period, in place.
 if( result?.LohnMonatsdatenVorerfassungMainShort != null && result.LohnMonatsdatenVorerfassungMainShort.Count > 0)
     foreach( DataLohnMonatsdatenVorerfassungMainShort a in result.LohnMonatsdatenVorerfassungMainShort)
         {
          if( a.Abrechnungsart == AktZeitraum.Abrechnungsart)
              AktZeitraum.CopyFrom(a);
         }

  Parent.RefreshData(MyBackgroundWorkerPage.eAction.RefreshZeitraum);
}

#endregion // ProgrammEvents

#region Properties
/// <summary>
/// The host page supplies TabMain, ToolbarItems and RefreshData. It must be set before EndRefresh,
/// CheckButtons or any click handler runs.
/// </summary>
public PageLohnMonatsdatenVorerfassungMain   Parent               { get; set ; }

/// <summary>
/// Set by the caller before each BeginRefresh/EndRefresh pair. It picks the branch both methods
/// take, so both must see the same value.
/// </summary>
public MyBackgroundWorkerPage.eAction        BackgroundAction     { get; set; }
#endregion // Properties

}
}
