/*
 * A modal window edits a single model: the constructor binds the model and its two combo lists,
 * and the Loaded handler hooks the document viewer and either shows an existing document or starts
 * a blank entry. Cancel calls the model's DeleteDocument and Save calls InsertUpdate, and both
 * then close the window.
 */
using System;
using System.Windows;
using drateTro.Global;
using drateTro.GlobalPages;
using drateTro.LohnPersonalakteModel;
using drateTro.TelerikExtensions;
using privoRo;
using privoRo.Lohn;
using Telerik.Windows.Controls;

namespace drateTro.LohnPersonalaktePages;

public partial class DlgPersonalakteEditArbeitsunfaehig : MyRadWindowBase
{
    public DlgPersonalakteEditArbeitsunfaehig(ModelPersonalakteEditArbeitsunfaehig model)
    {
        Model = model;

        InitializeComponent();

        Owner = Application.Current.MainWindow;
        // Gives the model a reference back to this dialog.
        Model.ParentPage = this;

        DataContext = Model;
        CbZeitraum.ItemsSource = Model.TableZeitraum;
        CbFehlzeitenart.ItemsSource = Model.TableFehlzeitenart;

        this.MyResize(1600, 1000);

        Loaded += DlgPersonalakteEditDocument_Loaded;
    }

    public ModelPersonalakteEditArbeitsunfaehig Model { get; set; }

    private void DlgPersonalakteEditDocument_Loaded(object sender, RoutedEventArgs e)
    {
        // The viewer's save event is handled by the model's OnSaveFile, so the model gets files
        // saved in the viewer.
        MyViewer.MySaveFile += Model.OnSaveFile;

        // A document only counts as existing when it is non-null and its Id is not Guid.Empty; in
        // that case it is shown in the viewer. Otherwise the first period entry is preselected.
        if (Model.DmsDocumentBase != null && Model.DmsDocumentBase.Id != Guid.Empty)
        {
            MyViewer.DmsDocumentBase = Model.DmsDocumentBase;
        }
        else
        {
            CbZeitraum.SelectedIndex = 0;
        }

        this.EdtBemerkung.SetToolTip(this);
        this.EdtDatumVon.SetToolTip(this);
        this.EdtDatumBis.SetToolTip(this);
        this.CbZeitraum.SetToolTip(this);
        this.CbFehlzeitenart.SetToolTip(this);

        EdtDatumVon.Focus();
        Model.CheckButtons();
    }

    private void OnAbbrechenClick(object sender, RoutedEventArgs e)
    {
        // Cancel still calls the model before closing; it runs DeleteDocument, not a plain close.
        Model.DeleteDocument();
        Close();
    }

    private void OnSpeichernClick(object sender, RoutedEventArgs e)
    {
        Model.InsertUpdate();
        Close();
    }
}
