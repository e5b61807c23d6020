/*
 * Shows a document-edit dialog, owned by the main window, with the model as its data context and
 * back-reference, and fills CbArt from TableArt. When the dialog loads, the viewer's save event is
 * routed to the model, a stored document with a non-empty Id is shown, and the buttons are
 * checked. Cancel asks the model to remove a document only if the viewer holds one that the model
 * has not. Save calls InsertUpdate and then closes.
 */
using drateTro.GlobalPages;
using drateTro.LohnMitarbeiterportalModel;
using drateTro.TelerikExtensions;
using System.Windows;

namespace drateTro.LohnMitarbeiterportalPages
{
	/// <summary>
	/// Interaktionslogik für DlgMitarbeiterportalElterneigenschaftEditDokument.xaml
	/// </summary>
	public partial class
		DlgMitarbeiterportalElterneigenschaftEditDokument:MyRadWindowBase {
		public
		DlgMitarbeiterportalElterneigenschaftEditDokument(
			ModelMitarbeiterportalElterneigenschaftEditDokument model) {
			this.Model=model;
			this.InitializeComponent();
			Owner=(System.Windows.Controls.ContentControl)System.Windows.Application.Current.MainWindow;
			this.Model.ParentPage=this;
			DataContext=this.Model;
			this.MyResize(1600,1000);
			this.Loaded+=this.DlgMitarbeiterportalBankverbindungEditDokument_Loaded;

			this.CbArt.ItemsSource=this.Model.TableArt;
		}

		public ModelMitarbeiterportalElterneigenschaftEditDokument Model { get;set; }

		private void DlgMitarbeiterportalBankverbindungEditDokument_Loaded(object sender,RoutedEventArgs e) {
			this.MyViewer.MySaveFile+=this.Model.OnSaveFile;
			if (this.Model.DmsDocumentBase!=null&&this.Model.DmsDocumentBase.Id!=System.Guid.Empty) {
				this.MyViewer.DmsDocumentBase=this.Model.DmsDocumentBase;
			}

			this.Model.CheckButtons();
		}

		private void OnAbbrechenClick(object sender,RoutedEventArgs e) {
			// Loaded gives the viewer a document only from the model. So if the viewer has a
			// document while the model's is null, that document did not come from the model and is
			// removed. A stored document is kept.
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
