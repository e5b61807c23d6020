/*
 * Drives the page that lists the sample payroll documents of the selected archive folder row,
 * showing one document in a viewer and, when access allows, a ticket chat beside it. Save and
 * print actions stage a DataLohnarchivSavePrint and a target file name, then ask the main page to
 * refresh with an action. BeginRefresh sends the matching Web API request into _result, and
 * EndRefresh applies that result to the page for the same action. The folder row itself is read
 * through the parent page's main model and is not stored here.
 */
using drateTro.GlobalPages;
using drateTro.LohnLohnarchivPages;
using drateTro.Session;
using drateTro.TelerikExtensions;
using drateTro.WebApi;
using privoRo.Global;
using privoRo.Lohn;
using privoRo.Lohn.Lohnarchiv;
using privoRo.Lohn.Tickets;
using GdPicture14;
using Microsoft.Win32;
using System;
using System.IO;
using System.Windows;
using Telerik.Windows.Controls;
using Telerik.Windows.Data;

namespace drateTro.LohnLohnarchivModel
{
   public class ModelLohnarchivProbeabrechnungen : ModelLohnarchivBase
   {
      public PageLohnLohnarchivProbeabrechnung ParentPage;
      public DataDmsDocumentLohn AktDocumentLohn { get; set; }
      public RadObservableCollection<DataDmsDocumentLohnProbeabrechnung> TableDokumente { get; set; }
      /// <summary>
      /// Request staged by OnSavePdf or OnPrint and read by BeginRefresh; after a completed print
      /// the same object is sent again for the print-flag action.
      /// </summary>
      private DataLohnarchivSavePrint _lohnarchivSavePrint;
      /// <summary>
      /// Target path chosen in OnSavePdf; EndRefresh writes the saved folder PDF to it.
      /// </summary>
      private string _dateiname;

      private DataBridalorTicketProbeabrechnungQuery _aktQuery;
      public DataBridalorTicketProbeabrechnungQuery AktQuery
      {
         get { return _aktQuery; }
         set { SetProperty(ref _aktQuery, value); }
      }

      /// <summary>
      /// Web API reply from the last BeginRefresh, read by EndRefresh under the same
      /// BackgroundAction.
      /// </summary>
      private LohnResult _result;
      private bool _isChatVisible;


      public ModelLohnarchivProbeabrechnungen()
      {
         TableDokumente = new RadObservableCollection<DataDmsDocumentLohnProbeabrechnung>();
         AktDocumentLohn = null;
         _dateiname = "";
         _lohnarchivSavePrint = null;

         AktQuery = new DataBridalorTicketProbeabrechnungQuery();
         // Ticket queries are scoped to the session's current client; RefreshChat later adds the
         // period.
         AktQuery.FkMandantLfdNr = MySession.AktMandant.MandantLfdNr;
      }


      /// <summary>
      /// Does the request part of each action: loads the chosen document through the document
      /// cache, or sends the staged save, print or print-flag request and keeps the reply in
      /// _result.
      /// </summary>
      public override void BeginRefresh()
      {
         if (BackgroundAction == MyBackgroundWorkerPage.eAction.RefreshDocument)
         {
            // With no selected document there is nothing to load.
            if (AktDocumentLohn == null) return;
            Global.MyDocumentCache.GetDocument(AktDocumentLohn);
         }
         if (BackgroundAction == MyBackgroundWorkerPage.eAction.SaveFolder)
         {
            var request = new LohnRequest();
            request.LohnarchivSavePrint = _lohnarchivSavePrint;
            _result = WebApiLohn.Execute(LohnRequestXamarin.eCommand.SelectLohnarchivSave, request);
         }
         if (BackgroundAction == MyBackgroundWorkerPage.eAction.PrintFolder)
         {
            var request = new LohnRequest();
            request.LohnarchivSavePrint = _lohnarchivSavePrint;
            _result = WebApiLohn.Execute(LohnRequestXamarin.eCommand.SelectLohnarchivPrint, request);
         }
         if (BackgroundAction == MyBackgroundWorkerPage.eAction.SetPrintFlag)
         {
            var request = new LohnRequest();
            request.LohnarchivSavePrint = _lohnarchivSavePrint;
            _result = WebApiLohn.Execute(LohnRequestXamarin.eCommand.SelectLohnarchivSetPrintFlag, request);
         }
      }


      /// <summary>
      /// Applies the outcome of the action to the page; for RefreshChildPage it rebuilds the
      /// document list from the folder row and resets the viewer, the selection and the chat.
      /// </summary>
      public override void EndRefresh()
      {
         if (BackgroundAction == MyBackgroundWorkerPage.eAction.RefreshChildPage)
         {
            TableDokumente.Clear();
            if (AktZeile != null)
            {
               // Rows are collected first and added in one AddRange call; CreateFrom reuses
               // documents that are already of the derived type instead of copying them.
               var tableDokumente = new RadObservableCollection<DataDmsDocumentLohnProbeabrechnung>();
               foreach (var x in AktZeile.Dokumente)
               {
                  var y = DataDmsDocumentLohnProbeabrechnung.CreateFrom(x);
                  tableDokumente.Add(y);
               }
               TableDokumente.AddRange(tableDokumente);
            }
            AktDocumentLohn = null;
            ParentPage.MyViewer.DmsDocumentBase = null;
            ParentPage.MyChat.Clear();

            // The chat and its query panel need both the tickets access right and a folder row of
            // the sample-payroll dialog kind; a null AktZeile hides them.
            bool isShowChat = ParentPage.MainModel.MyZugriffsrechte.IsAccess("Lohn#Lohnarchiv#Dokumente#ProbeabrechnungTickets") && AktZeile?.ArtDialog == MyGlobalEnums.eArchivArtDialog.DokumenteProbeabrechnung;
            ParentPage.MyChat.Visibility = (isShowChat) ? System.Windows.Visibility.Visible : System.Windows.Visibility.Collapsed;
            if (isShowChat)
            {
               RefreshChat();
            }

            ParentPage.stackPanelAbruf.Visibility = (isShowChat) ? System.Windows.Visibility.Visible : System.Windows.Visibility.Collapsed;
            if (!isShowChat)
            {
               // With the query panel collapsed, the versions check box is moved up into the freed
               // space.
               ParentPage.CbAlleVersionen.Margin = new System.Windows.Thickness(-146, -32, 0, 0);
            }
         }
         if (BackgroundAction == MyBackgroundWorkerPage.eAction.RefreshDocument)
         {
            ParentPage.MyViewer.DmsDocumentBase = AktDocumentLohn;
         }
         if (BackgroundAction == MyBackgroundWorkerPage.eAction.SaveFolder)
         {
            if (_result.Content != null)
            {
               _lohnarchivSavePrint = null;
               try
               {
                  // WriteAllBytes replaces an existing file, and the save dialog is set not to
                  // prompt before overwriting.
                  File.WriteAllBytes(_dateiname, _result.Content);
                  MyRadWindow.AlertAsync("GlobalMessage-DatenGespeichert");
               }
               catch (Exception ex)
               {
                  DlgException.Fehler(Global.MyGlobal.GetTranslation("GlobalMessage-FehlerDatenSpeichern"), ex);
               }
            }
         }
         if (BackgroundAction == MyBackgroundWorkerPage.eAction.PrintFolder)
         {
            if (_result.Content != null)
            {
               bool isOpen = false;
               using (var mem = new MemoryStream(_result.Content))
               {
                  var cls = new GdPicturePDF();
                  cls.LoadFromStream(mem);
                  // Scripts are stripped from the server PDF before it is printed.
                  cls.RemoveJavaScript(PdfRemoveJavaScriptOptions.Open | PdfRemoveJavaScriptOptions.AdditionalActions | PdfRemoveJavaScriptOptions.ForceUnsafeCode);
                  var pageCount = cls.GetPageCount();
                  // An empty PDF ends EndRefresh here without an alert and without setting the
                  // print flag.
                  if (pageCount == 0) return;
                  cls.PrintSetFromToPage(1, pageCount);
                  cls.PrintSetAutoRotation(true);
                  // A cancelled dialog reports Aborted and is not treated as an error; any other
                  // failed status is shown to the user.
                  if (!cls.PrintDialog() && (cls.GetStat() != GdPictureStatus.Aborted))
                  {
                     MyRadWindow.AlertAsync("Error: " + cls.GetStat().ToString(), true);
                  }

                  // isOpen is true only when the user cancelled, so only a run that was not
                  // cancelled marks the documents as printed.
                  isOpen = (cls.GetStat() == GdPictureStatus.Aborted);
                  cls.CloseDocument();
                  cls = null;
               }

               // Triggers a SetPrintFlag refresh, which sends the still staged
               // _lohnarchivSavePrint to the server again.
               if (!isOpen)
               {
                  //0002466266: Nach dem abschliessen des Ausdrucks soll das orange Drucker Symbol verschwinden
                  ParentPage.MainPage.RefreshData(MyBackgroundWorkerPage.eAction.SetPrintFlag);
               }
            }
         }
         if (BackgroundAction == MyBackgroundWorkerPage.eAction.SetPrintFlag)
         {
            if (_result.LohnOrdnerTreeZeile != null && _result.LohnOrdnerTreeZeile.Count > 0)
            {
               // When the server returns updated rows, the folder row and list are rebuilt and the
               // selection cleared, so the block below does nothing; otherwise only the selected
               // document is marked as printed locally.
               AktZeile.CopyFrom(_result.LohnOrdnerTreeZeile);
               TableDokumente.Clear();
               foreach (var x in AktZeile.Dokumente)
               {
                  var y = DataDmsDocumentLohnProbeabrechnung.CreateFrom(x);
                  TableDokumente.Add(y);
               }
               AktDocumentLohn = null;
               ParentPage.MyViewer.DmsDocumentBase = null;
            }
            if (AktDocumentLohn != null)
            {
               AktDocumentLohn.ImageGedruckt = "printer_ok16";
               AktDocumentLohn.IsGedruckt = true;
            }
         }
      }


      /// <summary>
      /// Empties the list and the viewer, then updates the button states.
      /// </summary>
      public override void ClearPage()
      {
         TableDokumente.Clear();
         AktDocumentLohn = null;
         ParentPage.MyViewer.DmsDocumentBase = null;

         CheckButtons();
      }



      /// <summary>
      /// Stores the selection, points the chat at it and asks the main page for a RefreshDocument
      /// action, which loads the document in BeginRefresh and shows it in EndRefresh.
      /// </summary>
      public void SelectDocument(DataDmsDocumentLohn dmsDocumentLohn)
      {
         AktDocumentLohn = dmsDocumentLohn;
         ParentPage.MyChat.SelectDocument(dmsDocumentLohn);

         ParentPage.MainPage.RefreshData(MyBackgroundWorkerPage.eAction.RefreshDocument);
      }


      public bool IsChatVisible
      {
         get { return _isChatVisible; }
         set { SetProperty(ref _isChatVisible, value); }
      }

      /// <summary>
      /// Sets the chat visibility from the access right, derives the ticket period from the folder
      /// row's year-month value and reloads the tickets with the current document list.
      /// </summary>
      public void RefreshChat()
      {
         IsChatVisible = ParentPage.MainModel.MyZugriffsrechte.IsAccess("Lohn#Lohnarchiv#Dokumente#ProbeabrechnungTickets");
         int jahrMonat = ParentPage.MainModel?.AktZeile?.JahrMonat ?? 0;
         // Without a year-month value the query period and the tickets are left as they were.
         if (jahrMonat == 0) return;

         // For example 202403 gives 1 March 2024; values outside 200000 to 299900 give
         // DateTime.MinValue.
         DateTime dateTime = (jahrMonat >= 200000 && jahrMonat <= 299900) ? new DateTime(jahrMonat / 100, jahrMonat % 100, 1) : DateTime.MinValue;
         AktQuery.Zeitraum = dateTime;

         if (IsChatVisible)
         {
            ParentPage.MyChat.TableDokumente = TableDokumente;
            ParentPage.MyChat.RefreshTicket(AktQuery);
         }
      }


      /// <summary>
      /// Null when the parent page or its main model is missing or no row is selected.
      /// </summary>
      public DataLohnOrdnerTreeZeile AktZeile
      {
         get { return ParentPage?.MainModel?.AktZeile; }
      }

      /// <summary>
      /// Choice 1 saves the viewer's current document directly; choice 2 asks for a file and queues
      /// a SaveFolder refresh for the whole folder row.
      /// </summary>
      public override void OnSavePdf()
      {
         if (AktZeile == null) return;

         var dlg = new DlgAuswahl("GlobalHeader-AuswahlSpeichern");
         // The single-document entry is passed AktDocumentLohn != null, so it depends on a current
         // selection.
         dlg.AddMenuItem("GlobalHeader-AktuellesDokumentSpeichern", 1, (AktDocumentLohn != null));
         dlg.AddMenuItem("GlobalHeader-OrdnerSpeichern", 2);
         dlg.ShowDialog();
         if (dlg.Auswahl == 1)
         {
            ParentPage.MyViewer.OnBtnSaveClick(null, null);
         }
         if (dlg.Auswahl == 2)
         {
            var openFileDlg = new SaveFileDialog();
            openFileDlg.Filter = "PDF-File (*.pdf)|*.pdf";
            openFileDlg.FileName = "Lohnauswertungen.pdf";
            openFileDlg.FilterIndex = 0;
            openFileDlg.CreatePrompt = false;
            openFileDlg.OverwritePrompt = false;
            openFileDlg.CheckPathExists = true;
            openFileDlg.DefaultExt = "pdf";
            openFileDlg.InitialDirectory = Environment.GetFolderPath(Environment.SpecialFolder.Personal);
            if (openFileDlg.ShowDialog() == false) return;

            // Path and request must be set before RefreshData, since BeginRefresh and EndRefresh
            // read them.
            _dateiname = openFileDlg.FileName;
            _lohnarchivSavePrint = new DataLohnarchivSavePrint();
            _lohnarchivSavePrint.LohnOrdnerTreeZeile = AktZeile;
            ParentPage.MainPage.RefreshData(MyBackgroundWorkerPage.eAction.SaveFolder);
         }
      }

      /// <summary>
      /// Both choices queue a PrintFolder refresh and differ only in the staged request: one
      /// document by its Id, or the whole folder row with IsAlleMitarbeiter set.
      /// </summary>
      public override void OnPrint()
      {
         if (AktZeile == null) return;

         var dlg = new DlgAuswahl("GlobalHeader-AuswahlAusdruck");
         dlg.AddMenuItem("GlobalHeader-AktuellesDokumentDrucken", 1, (AktDocumentLohn != null));
         dlg.AddMenuItem("GlobalHeader-OrdnerDrucken", 2);
         dlg.ShowDialog();
         switch (dlg.Auswahl)
         {
            case 1:
               _lohnarchivSavePrint = new DataLohnarchivSavePrint();
               _lohnarchivSavePrint.DocumentGuid = AktDocumentLohn.Id;
               ParentPage.MainPage.RefreshData(MyBackgroundWorkerPage.eAction.PrintFolder);
               break;
            case 2:
               _lohnarchivSavePrint = new DataLohnarchivSavePrint();
               _lohnarchivSavePrint.IsAlleMitarbeiter = true;
               _lohnarchivSavePrint.LohnOrdnerTreeZeile = AktZeile;
               ParentPage.MainPage.RefreshData(MyBackgroundWorkerPage.eAction.PrintFolder);
               break;
         }
      }

      public virtual void OnSaveClipboard()
      {
         ParentPage.MyViewer.OnBtnClipboardCopyClick(null, null);
      }
   }
}
