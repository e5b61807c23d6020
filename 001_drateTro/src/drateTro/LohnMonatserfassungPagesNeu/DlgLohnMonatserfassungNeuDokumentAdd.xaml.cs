/*
 * Code-behind for the dialog that assigns type and dates to a monthly-entry document. It binds to
 * the model it receives and gives the model a back-reference to itself. On load it shows an
 * existing document in the viewer and preselects the matching document type. Saving makes the
 * model take over the entered values, and cancelling lets the model delete what it created, before
 * the dialog closes.
 */
using drateTro.GlobalPages;
using drateTro.LohnMonatserfassungModelNeu;
using System;
using System.Windows;

namespace drateTro.LohnMonatserfassungPagesNeu;

/// <summary>
/// Interaktionslogik für DlgLohnMonatserfassungNeuDokumentAdd.xaml
/// </summary>
public partial class DlgLohnMonatserfassungNeuDokumentAdd : MyRadWindowBase
{
    public ModelMonatserfassungDokumentAdd Model { get; set; }

    public DlgLohnMonatserfassungNeuDokumentAdd(ModelMonatserfassungDokumentAdd model)
    {
        Model = model;

        InitializeComponent();

        Owner = Application.Current.MainWindow;

        // The model keeps this dialog as its parent page.
        Model.ParentPage = this;

        DataContext = Model;

        EdtDatumZuordnung.Culture = drateTro.Global.MyGlobal.CloneCultureInfo;
        // The pattern is changed on the culture returned by CloneCultureInfo, so this picker shows
        // only month and year.
        EdtDatumZuordnung.Culture.DateTimeFormat.ShortDatePattern = "MMMM yyyy";

        drateTro.TelerikExtensions.MyRadWindow.MyResize(this, 1600, 1000);

        Loaded += DlgLohnMonatserfassungNeuDokumentAdd_Loaded;
    }

    private void DlgLohnMonatserfassungNeuDokumentAdd_Loaded(object sender, RoutedEventArgs e)
    {
        // eventuelle PDF laden
        MyViewer.MySaveFile += Model.OnSaveFile;

        if (Model.DmsDocumentLohn != null)
        {
            // A document with an empty Id has nothing to display, so the viewer is only loaded for
            // a stored document.
            if (Model.DmsDocumentLohn.Id != Guid.Empty)
            {
                MyViewer.DmsDocumentBase = Model.DmsDocumentLohn;
            }
        }

        // The type whose postal-category key matches the document's is selected. If several match,
        // the last one wins.
        foreach (privoRo.Lohn.DataLohnBridalorDokumenttyp dokumentTyp in Model.TableDokumenttyp)
        {
            if (dokumentTyp.FkLohnPersonalakteStichwortPostartLfdNr == Model.DmsDocumentLohn?.FkLohnPersonalakteStichwortPostartLfdNr)
            {
                Model.SelectedDokumentTyp = dokumentTyp;
            }
        }

        EdtDatumDokument.Focus();

        Model.CheckButtons();
    }

    private void OnSpeichernClick(object sender, RoutedEventArgs e)
    {
        // The entered values go to the model before the window closes.
        Model.UpdateProperties();

        this.Close();
    }

    private void btnCancel_Click(object sender, RoutedEventArgs e)
    {
        // Cancelling lets the model delete what it created for this dialog.
        Model.DeleteOnAbbrechen();
        this.Close();
    }
}
