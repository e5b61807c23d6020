/*
 * Shows a document-edit dialog, owned by the main window, with the model as its data context and
 * back-reference. The CbArt combo box is filled from the model's TableArt. When the dialog loads,
 * the viewer's save event goes to the model, and a document with a non-empty Id is shown. Adding a
 * new row in the grid column asks the model to add a document. Save calls InsertUpdate and then
 * closes, while cancel only closes.
 */
using drateTro.GlobalPages;
using drateTro.LohnMitarbeiterportalModel;
using drateTro.TelerikExtensions;
using System.Windows;

namespace drateTro.LohnMitarbeiterportalPages
{
    /// <summary>
    /// Interaktionslogik für DlgMitarbeiterportalEditPersonalfragebogenDokument.xaml
    /// </summary>
    public partial class
		DlgMitarbeiterportalEditPersonalfragebogenDokument :MyRadWindowBase {
		public
		DlgMitarbeiterportalEditPersonalfragebogenDokument(
			ModelMitarbeiterportalEditPersonalfragebogenDokument model) {
			this.Model=model;
			this.InitializeComponent();
			Owner=(System.Windows.Controls.ContentControl)System.Windows.Application.Current.MainWindow;
			this.Model.ParentPage=this;
			DataContext=this.Model;
			this.MyResize(1600,1000);
			this.Loaded+=this.DlgMitarbeiterportalEditPersonalfragebogenDokument_Loaded;

			// This is assigned after InitializeComponent, because CbArt exists only once that call
			// has run.
			this.CbArt.ItemsSource=this.Model.TableArt;
		}

		public ModelMitarbeiterportalEditPersonalfragebogenDokument Model { get;set; }

		private void DlgMitarbeiterportalEditPersonalfragebogenDokument_Loaded(object sender,RoutedEventArgs e) {
			this.MyViewer.MySaveFile+=this.Model.OnSaveFile;
			if (this.Model.DmsDocumentBase!=null&&this.Model.DmsDocumentBase.Id!=System.Guid.Empty) {
				this.MyViewer.DmsDocumentBase=this.Model.DmsDocumentBase;
			}

			this.Model.CheckButtons();
		}

		/// <summary>
		/// Nothing is removed or undone here, whatever the viewer holds.
		/// </summary>
		private void OnAbbrechenClick(object sender,RoutedEventArgs e) {
			this.Close();
		}

		private void OnSpeichernClick(object sender,RoutedEventArgs e) {
			this.Model.InsertUpdate();
			this.Close();
		}

		private void GridViewInsertDeleteColumn_NewItem(object sender,RoutedEventArgs e) {
			this.Model.AddDocument();
		}
	}
}
