/*
 * Shows the documents of the tree row currently selected on the main page and displays one chosen
 * document in the viewer. Work is split by action. RefreshChildPage reloads the list from
 * `AktZeile` and clears the viewer and selection. RefreshDocument passes the selected document to
 * MyDocumentCache in BeginRefresh, then hands it to the viewer in EndRefresh. SelectDocument
 * starts that second action through the main page. The print, save and clipboard commands delegate
 * to the viewer, and CheckButtons enables them only while a document is selected.
 */
using drateTro.GlobalPages;
using drateTro.Global;
using drateTro.LohnMitarbeiterportalPages;
using drateTro.Session;
using drateTro.TelerikExtensions;
using drateTro.WebApi;
using privoRo.Global;
using privoRo.Lohn;
using Telerik.Windows.Data;
using System.Windows.Controls;

namespace drateTro.LohnMitarbeiterportalModel
{
  public class ModelMitarbeiterportalDokumente : ModelMitarbeiterportalBase
  {
    #region private

    #endregion //private

    #region Konstruktor

    public ModelMitarbeiterportalDokumente()
    {
      TableDokumente = new RadObservableCollection<DataDmsDocumentLohn>();
      AktDocumentLohn = null;
    }

    #endregion //Konstruktor

    #region public

    /// <summary>
    /// Only RefreshDocument does background work here; with no selected document it returns and
    /// EndRefresh gives the viewer null.
    /// </summary>
    public override void BeginRefresh(MyBackgroundWorkerPage.eAction action)
    {
      if (action == MyBackgroundWorkerPage.eAction.RefreshDocument)
      {
        if (AktDocumentLohn == null) // wenn keine Zeile im Tree aktiv ist
          return;

        MyDocumentCache.GetDocument(AktDocumentLohn);
      }
    }

    public override void EndRefresh(MyBackgroundWorkerPage.eAction action)
    {
      // The list is cleared before refilling, and the selection and viewer are reset, so no
      // document from the previously selected tree row stays visible.
      if (action == MyBackgroundWorkerPage.eAction.RefreshChildPage)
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
      if (action == MyBackgroundWorkerPage.eAction.RefreshDocument)
      {
        ParentPage.MyViewer.DmsDocumentBase = AktDocumentLohn;
        CheckButtons();
      }

    }

    public void SelectDocument(DataDmsDocumentLohn dmsDocumentLohn)
    {
      AktDocumentLohn = dmsDocumentLohn;
      // The refresh is requested on the main page, not on ParentPage; it is the main page that
      // runs BeginRefresh and EndRefresh for this action.
      ParentPage.MainPage.RefreshData(MyBackgroundWorkerPage.eAction.RefreshDocument);

    }

    public override void OnSavePdf()
    {
      // The viewer's click handlers are called directly, with null for sender and event arguments.
      ParentPage.MyViewer.OnBtnSaveClick(null, null);
    }

    public override void OnPrint()
    {
      ParentPage.MyViewer.OnBtnPrintClick(null, null);
    }

    public override void OnClipboardCopy()
    {
      ParentPage.MyViewer.OnBtnClipboardCopyClick(null, null);
    }

    public override void CheckButtons()
    {
      base.CheckButtons();

      bool isButtonEnabled = this.AktDocumentLohn != null;

      // The null-conditional chain lets CheckButtons run before the page, main page or toolbar
      // exist; missing buttons are simply skipped.
      Telerik.Windows.Controls.RadButton btnPrint = ParentPage?.MainPage?.ToolbarItems?.BtnPrint;
      Telerik.Windows.Controls.RadButton btnSavePdf = ParentPage?.MainPage?.ToolbarItems?.BtnSavePdf;
      Telerik.Windows.Controls.RadButton btnClipboardCopy = ParentPage?.MainPage?.ToolbarItems?.BtnClipboardCopy;

      if (btnPrint != null) btnPrint.IsEnabled = isButtonEnabled;
      if (btnSavePdf != null) btnSavePdf.IsEnabled = isButtonEnabled;
      if (btnClipboardCopy != null) btnClipboardCopy.IsEnabled = isButtonEnabled;
    }

    #endregion //public

    #region properties für Xaml-Bindings

    /// <summary>
    /// Read through each time from the main page's model; this is null if any link in that chain is
    /// missing.
    /// </summary>
    public DataLohnOrdnerTreeZeile AktZeile
    {
      get
      {
        return ParentPage?.MainModel?.AktZeile;
      }
    }

    public DataDmsDocumentLohn AktDocumentLohn { get; set; }
    public RadObservableCollection<DataDmsDocumentLohn> TableDokumente { get; set; }

    #endregion //properties für Xaml-Bindings

    #region Variablen für Page-Referenzen

    public PageLohnMitarbeiterportalDokumente ParentPage;

    #endregion //Variablen für Page-Referenzen

  }
}
