/*
 * Code-behind for the Unterschriftenmappe page: a document grid, a status combo and a grid context
 * menu, all fed from collections on ModelLohnarchivUnterschriftenmappe. On load, the model's
 * scanner gets the page's window source and loads its settings. Selecting exactly one document
 * shows it in MyViewer; any other selection count clears the viewer.
 */
using System.Linq;
using System.Windows;
using System.Windows.Interop;
using drateTro.Global;
using drateTro.GlobalPages;
using drateTro.LohnLohnarchivModel;
using privoRo.Lohn.Vorlage;
using Telerik.Windows;
using Telerik.Windows.Controls;
using Telerik.Windows.Controls.GridView;

namespace drateTro.LohnLohnarchivPages;

public partial class PageLohnLohnarchivUnterschriftenmappe : MyLohnarchivBasePage
{
    readonly ModelLohnarchivUnterschriftenmappe _model;

    public PageLohnLohnarchivUnterschriftenmappe(PageLohnLohnarchivMain main, ModelLohnarchivMain modelLohnarchivMain)
        : base(main, modelLohnarchivMain)
    {
        _model                = new ModelLohnarchivUnterschriftenmappe();
        _backgroundModel      = _model;
        Model                 = _model;

        InitializeComponent();

        DataContext = Model;

        _model.ParentPage = this;

        GridDokumente.ItemsSource            = _model.TableDokumente;
        CbStatus.ItemsSource                 = _model.TableStatusDokumentMitVorlage;
        GridDokumenteContextMenu.ItemsSource = _model.ContextMenuItems;

        Loaded += PageLohnLohnarchivUnterschriftenmappe_Loaded;
    }

    private void PageLohnLohnarchivUnterschriftenmappe_Loaded(object sender, RoutedEventArgs e)
    {
        // A PresentationSource exists only once the page is connected to a window, which is why
        // this runs in Loaded and not in the constructor.
        _model.Scanner.HwndHandle = (HwndSource) PresentationSource.FromVisual(this);
        _model.Scanner.LoadSettings();
    }

    #region RadGridView Dokumente

    private void GridDokumente_SelectionChanged(object sender, SelectionChangeEventArgs e)
    {
        // Zero or several selected rows clear the viewer; a single row that is not a
        // DataVorlageUnterschriftsmappe leaves the viewer unchanged.
        if (GridDokumente.SelectedItems.Count == 1)
        {
            var item = GridDokumente.SelectedItems.FirstOrDefault() as DataVorlageUnterschriftsmappe;
            if (item == null)
                return;

            MyViewer.DmsDocumentBase = item;
        }
        else
            MyViewer.ClearDocument();
    }

    #endregion

    #region RadGridView RadContextMenu

    private void GridDokumenteContextMenu_Opening(object sender, RadRoutedEventArgs e)
    {
        // The model prepares the menu from the opening event.
        _model?.OnOpeningContextMenu(e);
    }

    #endregion
}
