/*
 * Shows the documents of the tree row selected in the main model, drives a document viewer and
 * enables or disables toolbar buttons. Selecting, deleting, editing and unsealing all go through
 * ParentPage.MainPage.RefreshData with a matching action. BeginRefresh handles that action's cache
 * or server call, and EndRefresh updates the table, viewer and buttons. Both methods lock on the
 * instance, so one call cannot run while the other is in progress. ParentPage must be set before
 * any of these paths runs.
 */
using drateTro.GlobalPages;
using drateTro.Global;
using drateTro.LohnPersonalaktePages;
using drateTro.Session;
using drateTro.TelerikExtensions;
using drateTro.WebApi;
using privoRo.Global;
using privoRo.Lohn;
using System.Collections.Generic;

namespace drateTro.LohnPersonalakteModel
{
  public class ModelPersonalakteDokumente : ModelPersonalakteBase
  {
    public PageLohnPersonalakteDokumente ParentPage;

    public ModelPersonalakteDokumente()
    {
      TableDokumente = new Telerik.Windows.Data.RadObservableCollection<privoRo.Lohn.DataDmsDocumentLohn>();
      AktDocumentLohn = null;
    }

    /// <summary>
    /// Is null when ParentPage, its MainModel or the selected row is missing.
    /// </summary>
    public DataLohnOrdnerTreeZeile AktZeile => ParentPage?.MainModel?.AktZeile;
    public DataDmsDocumentLohn AktDocumentLohn { get; set; }

    public Telerik.Windows.Data.RadObservableCollection<privoRo.Lohn.DataDmsDocumentLohn> TableDokumente { get; set; }

    public override void BeginRefresh(MyPageBackgroundWorker.eAction action)
    {
      lock (this)
      {
        if (action == MyPageBackgroundWorker.eAction.RefreshDocument)
        {
          // With nothing selected, nothing is fetched, and EndRefresh then clears the viewer.
          if (AktDocumentLohn == null)
          {
            return;
          }
          // Loads the document through the cache before EndRefresh hands it to the viewer.
          MyDocumentCache.GetDocument(AktDocumentLohn);
        }

        if (action == MyPageBackgroundWorker.eAction.DeleteDocument)
        {
          // OnDeleteDocument only requests this action after its guards pass, so AktDocumentLohn
          // is the document that was checked there.
          var r = new LohnRequest
          {
            LohnPersonalakteDatei = AktDocumentLohn
          };

          WebApiLohn.Execute(LohnRequestXamarin.eCommand.RemovePersonalakteDatei, r);
        }
      }
    }

    public override void EndRefresh(MyPageBackgroundWorker.eAction action)
    {
      lock (this)
      {
        // A child-page refresh rebuilds the list from the current row and drops the selection and
        // viewer content, so no document from an earlier row stays visible.
        if (action == MyPageBackgroundWorker.eAction.RefreshChildPage)
        {
          TableDokumente.Clear();
          if (AktZeile != null)
          { 
            TableDokumente.AddRange(AktZeile.Dokumente);
          }
          AktDocumentLohn = null;
          ParentPage.MyViewer.DmsDocumentBase = null;

          CheckButtons();

        }

        if (action == MyPageBackgroundWorker.eAction.RefreshDocument)
        {
          ParentPage.MyViewer.DmsDocumentBase = AktDocumentLohn;
          CheckButtons();
        }

        if (action == MyPageBackgroundWorker.eAction.DeleteDocument)
        {
          // After a delete, the whole employee is reloaded so the row's document list is rebuilt
          // from the server.
          ParentPage.MainPage.RefreshData(MyPageBackgroundWorker.eAction.RefreshMitarbeiter);
        }

      }
    }

    public void SelectDocument(DataDmsDocumentLohn dmsDocumentLohn)
    {
      // The selection must be stored before the refresh, because BeginRefresh and EndRefresh both
      // read AktDocumentLohn.
      AktDocumentLohn = dmsDocumentLohn;
      ParentPage.MainPage.RefreshData(MyPageBackgroundWorker.eAction.RefreshDocument);
    }

    public void EditDocument(DataDmsDocumentLohn dmsDocumentLohn)
    {
      if (dmsDocumentLohn == null)
      {
        return;
      }

      // Editing uses a separate model from the main model. ShowDialog blocks until the dialog
      // closes, so the reload afterwards sees the edits.
      var m = ParentPage?.MainModel?.CreateEditDocument();
      m.SelectDocument(dmsDocumentLohn);
      new DlgPersonalakteEditDocument(m).ShowDialog();
      ParentPage.MainPage.RefreshData(MyPageBackgroundWorker.eAction.RefreshMitarbeiter);
    }

    public void UnsealDocument(DataDmsDocumentLohn dmsDocumentLohn)
    {
      if (dmsDocumentLohn == null)
      {
        return;
      }

      var r = new LohnRequest
      {
        LohnPersonalakteDatei = dmsDocumentLohn
      };
      // Unsealing is sent directly rather than through BeginRefresh; the employee reload that
      // follows brings the changed state back.
      WebApiLohn.Execute(LohnRequestXamarin.eCommand.UnsealPersonalakteDatei, r);

      ParentPage.MainPage.RefreshData(MyPageBackgroundWorker.eAction.RefreshMitarbeiter);
    }

    public void ZuordnungDokumentZuKind(DataDmsDocumentLohn data, DataLohnMandantMitarbeiterStammKind auswahl)
    {
      var r = new LohnRequest
      {
        LohnPersonalakteDatei = data,
        LohnMandantMitarbeiterStammKind=auswahl
      };
      // No refresh follows this assignment, so the displayed data updates only on the next reload.
      WebApiLohn.Execute(LohnRequestXamarin.eCommand.UpdateZuordnungAblageFileZuKind, r);
    }

    public override void OnSavePdf()
    {
      // The toolbar actions reuse the viewer's own click handlers, passing null sender and
      // arguments.
      ParentPage?.MyViewer?.OnBtnSaveClick(null, null);
    }

    public override void OnPrint()
    {
      ParentPage?.MyViewer?.OnBtnPrintClick(null, null);
    }

    public override void OnClipboardCopy()
    {
      ParentPage?.MyViewer?.OnBtnClipboardCopyClick(null, null);
    }

    public override void OnDeleteDocument()
    {
      // These are the same conditions CheckButtons uses to enable delete. For example, a document
      // that is committed, not writable, or has keyword number 0 returns silently without a
      // prompt.
      if (AktDocumentLohn == null || AktDocumentLohn.IsFestgeschrieben || AktDocumentLohn.Zugriff != MyGlobalEnums.eZugriff.Write || AktDocumentLohn.FkLohnPersonalakteStichwortPostartLfdNr <= 0)
      {
        return;
      }
      if (!MyRadWindow.Confirm("GlobalHeader-DokumentLoeschen"))
      {
        return;
      }

      ParentPage.MainPage.RefreshData(MyPageBackgroundWorker.eAction.DeleteDocument);
    }

    public override void CheckButtons()
    {
      base.CheckButtons();

      bool isActive = AktDocumentLohn != null;
      // Delete needs a selected document that is not committed, has write access and has a keyword
      // number greater than 0.
      bool isDeleteActive = AktDocumentLohn != null && (!AktDocumentLohn.IsFestgeschrieben && AktDocumentLohn.Zugriff == MyGlobalEnums.eZugriff.Write && AktDocumentLohn.FkLohnPersonalakteStichwortPostartLfdNr > 0);

      var btnPrint = ParentPage?.MainPage?.ToolbarItems?.BtnPrint;
      var btnSavePdf = ParentPage?.MainPage?.ToolbarItems?.BtnSavePdf;
      var btnClipboardCopy = ParentPage?.MainPage?.ToolbarItems?.BtnClipboardCopy;
      var btnDocumentDelete = ParentPage?.MainPage?.ToolbarItems?.BtnDocumentDelete;

      // Each button is checked for null, because any link in the toolbar chain may be missing.
      if (btnPrint != null)
      {
        btnPrint.IsEnabled = isActive;
      }
      if (btnSavePdf != null)
      {
        btnSavePdf.IsEnabled = isActive;
      }
      if (btnClipboardCopy != null)
      {
        btnClipboardCopy.IsEnabled = isActive;
      }
      if (btnDocumentDelete != null)
      {
        btnDocumentDelete.IsEnabled = isDeleteActive;
      }
    }

    public override void OnPageExit()
    {
      // Leaving the page resets the shared toolbar: gear and Excel buttons collapsed, print, PDF,
      // copy and delete visible.
      ParentPage.MainPage.ToolbarItems.BtnGear.Visibility = System.Windows.Visibility.Collapsed;
      ParentPage.MainPage.ToolbarItems.BtnPrint.Visibility = System.Windows.Visibility.Visible;
      ParentPage.MainPage.ToolbarItems.BtnSavePdf.Visibility = System.Windows.Visibility.Visible;
      ParentPage.MainPage.ToolbarItems.BtnClipboardCopy.Visibility = System.Windows.Visibility.Visible;
      ParentPage.MainPage.ToolbarItems.BtnImportExcel.Visibility = System.Windows.Visibility.Collapsed;
      ParentPage.MainPage.ToolbarItems.BtnExportExcel.Visibility = System.Windows.Visibility.Collapsed;
      ParentPage.MainPage.ToolbarItems.BtnDocumentDelete.Visibility = System.Windows.Visibility.Visible;


      base.OnPageExit();

    }
  }
}
