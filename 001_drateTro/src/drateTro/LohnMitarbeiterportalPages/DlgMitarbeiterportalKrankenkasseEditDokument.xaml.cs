/*
 * Shows a document-edit dialog, owned by the main window, with the model as its data context and
 * back-reference, and fills CbArt from TableArt. When the dialog loads, the viewer's save event
 * goes to the model, a document with a non-empty Id is shown, and the buttons are checked. Cancel
 * removes a document that only the viewer holds. Save calls InsertUpdate and then closes.
 */
using drateTro.GlobalPages;
using drateTro.LohnMitarbeiterportalModel;
using drateTro.TelerikExtensions;
using System.Windows;

namespace drateTro.LohnMitarbeiterportalPages
{
    /// <summary>
    /// Interaktionslogik für DlgMitarbeiterportalKrankenkasseEditDokument.xaml
    /// </summary>
    public partial class
		DlgMitarbeiterportalKrankenkasseEditDokument:MyRadWindowBase {
		public
		DlgMitarbeiterportalKrankenkasseEditDokument(
			ModelMitarbeiterportalKrankenkasseEditDokument model) {
			this.Model=model;
			this.InitializeComponent();
			Owner=(System.Windows.Controls.ContentControl)System.Windows.Application.Current.MainWindow;
			this.Model.ParentPage=this;
			DataContext=this.Model;
			this.MyResize(1600,1000);
			this.Loaded+=this.DlgMitarbeiterportalKrankenkasseEditDokument_Loaded;

			this.CbArt.ItemsSource=this.Model.TableArt;
		}

		public ModelMitarbeiterportalKrankenkasseEditDokument Model { get;set; }

		private void DlgMitarbeiterportalKrankenkasseEditDokument_Loaded(object sender,RoutedEventArgs e) {
			this.MyViewer.MySaveFile+=this.Model.OnSaveFile;
			// A document with Guid.Empty as its Id counts as not stored, so the viewer is left
			// unset.
			if (this.Model.DmsDocumentBase!=null&&this.Model.DmsDocumentBase.Id!=System.Guid.Empty) {
				this.MyViewer.DmsDocumentBase=this.Model.DmsDocumentBase;
			}

			this.Model.CheckButtons();
		}

		private void OnAbbrechenClick(object sender,RoutedEventArgs e) {
			// The model's document is null but the viewer's is not. This means the viewer's
			// document was never supplied by the model, so the model is asked to remove it.
			if (this.Model.DmsDocumentBase==null&&this.MyViewer.DmsDocumentBase!=null) {
				this.Model.RemoveDocument();
			}

			this.Close();
		}

		private void OnSpeichernClick(object sender,RoutedEventArgs e) {
			this.Model.InsertUpdate();
			this.Close();
		}
	}
}
