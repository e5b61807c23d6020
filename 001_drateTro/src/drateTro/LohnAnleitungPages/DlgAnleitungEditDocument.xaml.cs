/*
 * Code-behind of the dialog for adding or editing an Anleitung file. It is bound to a
 * ModelAnleitungEditDokument and sets itself as that model's ParentPage. On load it subscribes the
 * model's OnSaveFile to the viewer, shows an existing document and preselects its type in
 * GridAuswahl. Choosing a type updates the model and the Speichern button. Speichern sends the
 * properties and closes; Abbrechen removes a new upload and closes.
 */
using drateTro.GlobalPages;
using drateTro.LohnAnleitungModel;
using drateTro.TelerikExtensions;
using drateTro.WebApi;
using privoRo.Lohn;
using System;
using System.Windows;
using System.Windows.Controls;
using Telerik.Windows.Controls;
using Telerik.Windows.Controls.GridView;

namespace drateTro.LohnAnleitungPages
{
	/// <summary>
	/// Interaktionslogik für DlgAnleitungEditDocument.xaml
	/// </summary>
	public partial class DlgAnleitungEditDocument: MyRadWindowBase
	{
		public DlgAnleitungEditDocument(ModelAnleitungEditDokument model)
		{
			Model = model;
			InitializeComponent();
			this.Owner = Application.Current.MainWindow;

			Model.ParentPage = this;
			DataContext = Model;

			GridAuswahl.ItemsSource = Model.TableDokumenttyp;
			GridAuswahl.RowActivated += GridAuswahl_RowActivated;

			this.MyResize(1600, 1000);
			Loaded += DlgPersonalakteEditDocument_Loaded;
		}

        private void GridAuswahl_RowActivated(object? sender, RowEventArgs e) {
			DataLohnBridalorDokumenttyp? dataClicked = (e.Row as RadRowItem)?.Item as DataLohnBridalorDokumenttyp;
			if (dataClicked == null) return;
			Model.LohnPersonalakteStichwortPostartLfdNr = dataClicked.FkLohnPersonalakteStichwortPostartLfdNr;
			Model.CheckButtons();
			// Activating a row saves and closes at once, but only when the date is set and the
			// viewer already holds a document whose Id is not empty.
			if (Model.DatumDokument != DateTime.MinValue) {
				if (MyViewer?.DmsDocumentBase != null) {
					Guid? dmsId = MyViewer?.DmsDocumentBase?.Id;
					if (dmsId != Guid.Empty) {
						OnSpeichernClick(null, null);
					}
				}
			}
		}

		public ModelAnleitungEditDokument Model { get; set; }

		private void DlgPersonalakteEditDocument_Loaded(object sender, RoutedEventArgs e)
		{
            MyViewer.MySaveFile += Model.OnSaveFile;
			// Only a document with a non-empty Id is shown; for a new file the viewer starts
			// empty.
			if (Model.DmsDocumentLohn != null && Model.DmsDocumentLohn.Id != Guid.Empty)
			{
				MyViewer.DmsDocumentBase = Model.DmsDocumentLohn;
			}
			foreach (DataLohnBridalorDokumenttyp dataCheckAuswahl in Model.TableDokumenttyp)
			{
				if (dataCheckAuswahl.FkLohnPersonalakteStichwortPostartLfdNr == Model.LohnPersonalakteStichwortPostartLfdNr)
				{
					GridAuswahl.SelectedItem = dataCheckAuswahl;
				}
			}
			EdtDatumDokument.Focus();
			Model.CheckButtons();
		}

		private void GridAuswahl_SelectionChanged(object sender, Telerik.Windows.Controls.SelectionChangeEventArgs e)
		{
			// If several items are added in one change, the number of the last one is kept.
			foreach (DataLohnBridalorDokumenttyp dataAdded in e.AddedItems)
			{
				Model.LohnPersonalakteStichwortPostartLfdNr = dataAdded.FkLohnPersonalakteStichwortPostartLfdNr;
			}
			Model.CheckButtons();
        }

        private void OnKategorieDeleteClick(object sender, RoutedEventArgs e)
        {
			Model.Kategorie = "";
			Model.CheckButtons();
		}

		private void OnAbbrechenClick(object sender, RoutedEventArgs e)
		{
			// Cancelling first removes a file uploaded in this dialog, then closes.
			Model.DeleteOnAbbrechen();
			this.Close();
		}

		private void OnSpeichernClick(object? sender, RoutedEventArgs? e)
		{
			Model.UpdateProperties();
			this.Close();
		}
	}
}
