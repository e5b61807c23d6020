/*
 * A modal window edits one kind record through a ModelPersonalakteEditChild. The record's contents
 * are copied into the model's AktKind, and the window binds a gender combo, a documents grid and
 * an absences grid. Activating an absence row or clicking "new" opens DlgFehlzeitKind as a child
 * dialog on the same model. Selection changes on the remove control pass items to LoescheFehlzeit,
 * and document selection goes to SelectDocument. On load the dialog records feature usage, fills
 * the absence-type column and calls RefreshData. Save calls InsertUpdate before closing, while
 * cancel only closes.
 */
using System.Windows;
using drateTro.Global;
using drateTro.GlobalPages;
using drateTro.LohnPersonalakteModel;
using drateTro.TelerikExtensions;
using drateTro.UserControls;
using privoRo.Lohn;
using Telerik.Windows.Controls;
using Telerik.Windows.Controls.GridView;

namespace drateTro.LohnPersonalaktePages;

public partial class DlgPersonalakteEditKind : MyRadWindowBase
{
    public DlgPersonalakteEditKind(DataLohnMandantMitarbeiterStammKind kind)
    {
        _model = new ModelPersonalakteEditChild();
        // The dialog does not keep the passed record; only its contents reach the model, through
        // CopyFrom.
        _model.AktKind.CopyFrom(kind);
        // Points the inherited background field at this model before Loaded calls RefreshData.
        _backgroundModel = _model;

        InitializeComponent();

        DataContext = _model;
        Owner = Application.Current.MainWindow;
        _model.ParentPage = this;
        // This must come after InitializeComponent, because the XAML-named MyBusyIndicator is only
        // assigned there.
        _myBusyIndicator = MyBusyIndicator;

        CbGeschlecht.ItemsSource = _model.TableGeschlecht;

        GridDokumente.ItemsSource = _model.TableDokumente;
        GridFehlzeiten.ItemsSource = _model.TableFehlzeitKind;
        GridFehlzeiten.RowActivated += GridFehlzeiten_RowActivated;

        this.MyResize(1600, 1000);

        Loaded += DlgPersonalakteEditKind_Loaded;
    }

    private ModelPersonalakteEditChild _model { get; set; }

    private void DlgPersonalakteEditKind_Loaded(object sender, RoutedEventArgs e)
    {
        MyTracking.TrackFeature("Lohn.Personalakte.StammdatenFamilie.Kinder");

        // This expects column 1 to be a combo column; if it is not, the pattern test fails and its
        // item source stays unset.
        if (GridFehlzeiten.Columns[1] is GridViewComboBoxColumn column)
        {
            column.ItemsSource = _model.TableFehlzeitenarten;
        }

        RefreshData(MyPageBackgroundWorker.eAction.RefreshMitarbeiter);
    }

    private void GridFehlzeiten_RowActivated(object sender, RowEventArgs e)
    {
        // When no row is activated or the item is not an absence, the cast yields null and no
        // dialog opens.
        var item = e?.Row?.Item as DataLohnMandantMitarbeiterStammKindFehlzeit;

        if (item != null)
        {
            // An existing absence is passed in for editing, while the "new" handler below passes
            // null.
            var dlg = new DlgFehlzeitKind(_model, item){Owner = this};

            dlg.ShowDialog();
        }
    }

    private void OnClickNewFehlzeit(object sender, RoutedEventArgs e)
    {
        var dlg = new DlgFehlzeitKind(_model, null){Owner = this};

        dlg.ShowDialog();
    }

    /// <summary>
    /// This is wired to a selection change: every item newly added to the selection is handed to
    /// LoescheFehlzeit, and deselection does nothing.
    /// </summary>
    private void OnClickRemoveFehlzeit(object sender, System.Windows.Controls.SelectionChangedEventArgs e)
    {
        foreach (DataLohnMandantMitarbeiterStammKindFehlzeit item in e.AddedItems)
        {
            _model.LoescheFehlzeit(item);
        }
    }

    private void GridDokumente_SelectionChanged(object sender, SelectionChangeEventArgs e)
    {
        foreach (DataDmsDocumentBase item in e.AddedItems)
        {
            _model.SelectDocument(item);
        }
    }

    private void OnClickNewDokument(object sender, RoutedEventArgs e)
    {
    }

    private void OnClickRemoveDokument(object sender, System.Windows.Controls.SelectionChangedEventArgs e)
    {
    }

    /// <summary>
    /// Cancel does not call the model, so InsertUpdate only runs on save.
    /// </summary>
    private void OnAbbrechenClick(object sender, RoutedEventArgs e)
    {
        Close();
    }

    private void OnSpeichernClick(object sender, RoutedEventArgs e)
    {
        _model.InsertUpdate();
        Close();
    }
}
