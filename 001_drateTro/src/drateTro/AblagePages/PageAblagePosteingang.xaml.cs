/*
 * Shows the model's query files in a grid next to a document viewer. Selecting a row makes it the
 * model's current file, hands this page's viewer to the model and asks the parent page to refresh
 * the document. On each load the viewer is cleared and the shared toolbar is set to show print,
 * copy, sign, mail, save and refresh while hiding the other buttons. Toolbar click handlers pass
 * straight to the viewer, except scanning, which goes to the model.
 */
using System.Windows;
using drateTro.AblageModel;
using drateTro.Global;
using drateTro.GlobalPages;
using drateTro.TelerikExtensions;
using drateTro.UserControls;
using privoRo.Ablage;
using Telerik.Windows.Controls;
using Telerik.Windows.Controls.GridView;

namespace drateTro.AblagePages;

public partial class PageAblagePosteingang : IMyPage
{
  public PageAblagePosteingang(ModelAblageMain model, DataAblageFolder.eFolderBereich bereich)
  {
    _model = model;
    _bereich = bereich;

    InitializeComponent();

    GridDokumente.ItemsSource = _model.TableAblageQueryFiles;

    Loaded += PageAblagePosteingang_Loaded;
    Unloaded += PageAblagePosteingang_Unloaded;
  }

  private void PageAblagePosteingang_Loaded(object sender, RoutedEventArgs e)
  {
    // Clearing on every load means a document from an earlier visit is not shown before a row is
    // selected.
    MyViewer.ClearDocument();

    // ToolbarItems is not assigned in this class, so the host must set it before Loaded fires or
    // this first access throws.
    ToolbarItems.BtnPrint.Visibility = Visibility.Visible;
    ToolbarItems.BtnClipboardCopy.Visibility = Visibility.Visible;
    ToolbarItems.BtnClipboardPaste.Visibility = Visibility.Hidden;
    ToolbarItems.BtnFolderAdd.Visibility = Visibility.Hidden;
    ToolbarItems.BtnFolderDelete.Visibility = Visibility.Hidden;
    ToolbarItems.BtnFolderEdit.Visibility = Visibility.Hidden;
    ToolbarItems.BtnOpen.Visibility = Visibility.Hidden;
    ToolbarItems.BtnDocumentView.Visibility = Visibility.Hidden;
    ToolbarItems.BtnDocumentEdit.Visibility = Visibility.Hidden;
    ToolbarItems.BtnDocumentDelete.Visibility = Visibility.Hidden;
    ToolbarItems.BtnDocumentSign.Visibility = Visibility.Visible;
    ToolbarItems.BtnMail.Visibility = Visibility.Visible;
    ToolbarItems.BtnSave.Visibility = Visibility.Visible;
    ToolbarItems.BtnRefresh.Visibility = Visibility.Visible;
    ToolbarItems.BtnScanner.Visibility = Visibility.Hidden;
  }

  private void PageAblagePosteingang_Unloaded(object sender, RoutedEventArgs e)
  {
  }

  private void GridDokumente_SelectionChanged(object sender, SelectionChangeEventArgs e)
  {
    // Items that are not DataAblageQueryFile are skipped; if several are added, the last valid one
    // stays current.
    foreach (var item in e.AddedItems)
    {
      if (item is not DataAblageQueryFile itemQueryFile) continue;

      _model.AktAblageQueryFile = itemQueryFile;
      // The model receives this page's viewer, so the following refresh can draw into it.
      _model.AktViewer = MyViewer;
    }

    // The refresh runs even when no valid item was added, for example when the selection is only
    // cleared.
    _model.Parent.RefreshData(MyAblagePage.eAction.RefreshDocument);
  }

  /// <summary>
  /// This handler and the save, copy and mail handlers below pass the same sender and args on to
  /// the viewer's matching method.
  /// </summary>
  public void BtnPrint_Click(object sender, RoutedEventArgs e)
  {
    MyViewer.OnBtnPrintClick(sender, e);
  }

  public void BtnSave_Click(object sender, RoutedEventArgs e)
  {
    MyViewer.OnBtnSaveClick(sender, e);
  }

  public void BtnClipboardCopy_Click(object sender, RoutedEventArgs e)
  {
    MyViewer.OnBtnClipboardCopyClick(sender, e);
  }

  public void BtnMail_Click(object sender, RoutedEventArgs e)
  {
    MyViewer.OnBtnMailClick(sender, e);
  }

  public void BtnScan_Click(object sender, RoutedEventArgs e)
  {
    // Scanning is handled by the model, not by the viewer.
    _model.ScanDocument();
  }

  public void OnPageExit()
  {
  }

  #region IMyPage

  public string TitleBezeichnungKey { get; set; }
  public string PageTitle { get; set; }

  public MyToolbarItems ToolbarItems { get; set; }

  #endregion

  private DataAblageFolder.eFolderBereich _bereich { get; set; }
  private ModelAblageMain _model { get; set; }
}
