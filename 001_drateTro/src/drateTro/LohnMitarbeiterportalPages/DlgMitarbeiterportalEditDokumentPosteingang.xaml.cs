/*
 * Shows a document-edit dialog, owned by the main window, that uses the passed model as its data
 * context and gives the model a back-reference to the dialog. When the dialog loads, the viewer's
 * save event is routed to the model, and a stored document is shown if it exists. The employee
 * button and the three selection changes are passed to the model, which then re-checks its
 * buttons. Cancel deletes the document only for a new entry. Save writes through InsertUpdate and
 * then closes.
 */
using drateTro.GlobalPages;
using drateTro.LohnMitarbeiterportalModel;
using drateTro.TelerikExtensions;
using drateTro.UserControls;
using System;
using System.Windows;

namespace drateTro.LohnMitarbeiterportalPages {
	/// <summary>
	/// Interaktionslogik für DlgMitarbeiterportalEditDokumentPosteingang.xaml
	/// </summary>
	public partial class
		DlgMitarbeiterportalEditDokumentPosteingang:MyRadWindowBase {
		/// <summary>
		/// Set only by the constructor. It decides whether cancelling deletes the document.
		/// </summary>
		private readonly bool _isNeu = false;
		public
		DlgMitarbeiterportalEditDokumentPosteingang(
			ModelMitarbeiterportalEditDokumentPosteingang model,bool isNeu) {
			this.Model=model;
			this._isNeu=isNeu;
			this.InitializeComponent();
			// Window derives from ContentControl, so this cast succeeds whenever a main window
			// exists.
			Owner=(System.Windows.Controls.ContentControl)System.Windows.Application.Current.MainWindow;
			this.Model.ParentPage=this;
			DataContext=this.Model;
			this.MyResize(1600,1000);
			this.Loaded+=this.DlgPersonalakteEditDocument_Loaded;
		}

		public ModelMitarbeiterportalEditDokumentPosteingang Model { get;set; }

		private void DlgPersonalakteEditDocument_Loaded(object sender,RoutedEventArgs e) {
			this.MyViewer.MySaveFile+=this.Model.OnSaveFile;
			// A null document, or one whose Id is Guid.Empty, is not given to the viewer.
			// CheckButtons still runs afterwards.
			if (this.Model.DmsDocumentBase!=null&&this.Model.DmsDocumentBase.Id!=Guid.Empty) {
				this.MyViewer.DmsDocumentBase=this.Model.DmsDocumentBase;
			}

			this.Model.CheckButtons();
		}

		private void OnMitarbeiterClick(object sender,RoutedEventArgs e) {
			this.Model.MitarbeiterAuswaehlen();
		}

		private void CbAusfallschluessel_SelectionChanged(object sender,System.Windows.Controls.SelectionChangedEventArgs e) {
			this.Model.CheckButtons();
		}

		private void EdtDatumVon_SelectionChanged(object sender,System.Windows.Controls.SelectionChangedEventArgs e) {
			this.Model.CheckButtons();
		}

		private void EdtDatumBis_SelectionChanged(object sender,System.Windows.Controls.SelectionChangedEventArgs e) {
			this.Model.CheckButtons();
		}

		private void OnAbbrechenClick(object sender,RoutedEventArgs e) {
			// For an existing entry, cancelling leaves its document untouched.
			if (this._isNeu) {
				this.Model.DeleteDocument();
			}

			this.Close();
		}

		private void OnSpeichernClick(object sender,RoutedEventArgs e) {
			this.Model.InsertUpdate();
			this.Close();
		}
	}
}
