/*
 * Shows a document-edit dialog, owned by the main window, with the model as its data context and
 * back-reference, and fills CbArt from TableArt. When the dialog loads, the viewer's save event is
 * routed to the model and a document with a non-empty Id is shown. This load handler makes no
 * button check. Cancel removes a document that the viewer holds but the model does not. Save calls
 * InsertUpdate and then closes.
 */
using drateTro.GlobalPages;
using drateTro.LohnMitarbeiterportalModel;
using drateTro.TelerikExtensions;
using System.Windows;

namespace drateTro.LohnMitarbeiterportalPages
{
	/// <summary>
	/// Interaktionslogik für DlgMitarbeiterportalStammKinderEditDokument.xaml
	/// </summary>
	public partial class
		DlgMitarbeiterportalStammKinderEditDokument:MyRadWindowBase {
		public
		DlgMitarbeiterportalStammKinderEditDokument(
			ModelMitarbeiterportalStammdatenKinderEditDokument model) {
			this.Model=model;
			this.InitializeComponent();
			Owner=(System.Windows.Controls.ContentControl)System.Windows.Application.Current.MainWindow;
			this.Model.ParentPage=this;
			DataContext=this.Model;
			this.MyResize(1600,1000);
			this.Loaded+=this.DlgMitarbeiterportalAdresseEditDokument_Loaded;

			this.CbArt.ItemsSource=this.Model.TableArt;
		}

		public ModelMitarbeiterportalStammdatenKinderEditDokument Model { get;set; }

		private void DlgMitarbeiterportalAdresseEditDokument_Loaded(object sender,RoutedEventArgs e) {
			this.MyViewer.MySaveFile+=this.Model.OnSaveFile;
			// The viewer receives the document only when it is non-null and its Id is not
			// Guid.Empty.
			if (this.Model.DmsDocumentBase!=null&&this.Model.DmsDocumentBase.Id!=System.Guid.Empty) {
				this.MyViewer.DmsDocumentBase=this.Model.DmsDocumentBase;
			}
		}

		private void OnAbbrechenClick(object sender,RoutedEventArgs e) {
			// Removal happens only when the viewer holds a document that the model lacks. A
			// document that came from the model is never removed here.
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
