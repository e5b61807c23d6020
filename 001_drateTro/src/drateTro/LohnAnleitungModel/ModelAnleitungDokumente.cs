/*
 * Page model for the Anleitung document view. It holds the selected AktDocumentLohn and drives the
 * page's viewer and toolbar. SelectDocument stores the document and asks the main page to refresh
 * with RefreshDocument. BeginRefresh then puts it into Global.MyDocumentCache, and EndRefresh
 * hands it to MyViewer and updates the buttons. Print, PDF save and clipboard copy are forwarded
 * to the viewer's own button handlers. ParentPage must be set before SelectDocument, EndRefresh or
 * OnPageExit run.
 */
using drateTro.GlobalPages;
using drateTro.LohnAnleitungPages;
using privoRo.Lohn;
using Telerik.Windows.Controls;

namespace drateTro.LohnAnleitungModel {
	public class ModelAnleitungDokumente : ModelAnleitungBase {
		public PageLohnAnleitungDokumente ParentPage;
		public ModelAnleitungDokumente() {
			AktDocumentLohn = null;
		}

		public override void BeginRefresh(MyPageBackgroundWorker.eAction action) {
			if (action == MyPageBackgroundWorker.eAction.RefreshDocument) {
				// With no document selected the cache call is skipped; EndRefresh does not check
				// for null, so the viewer then receives null.
				if (AktDocumentLohn == null) return;
				//Ausdruck: In Cache legen
				Global.MyDocumentCache.GetDocument(AktDocumentLohn);
			}
		}

		public override void EndRefresh(MyPageBackgroundWorker.eAction action) {
			if (action == MyPageBackgroundWorker.eAction.RefreshDocument) {
				ParentPage.MyViewer.DmsDocumentBase = AktDocumentLohn;
				CheckButtons();
			}
		}

		public void SelectDocument(DataDmsDocumentLohn dmsDocumentLohn) {
			AktDocumentLohn = dmsDocumentLohn;
			ParentPage.MainPage.RefreshData(MyPageBackgroundWorker.eAction.RefreshDocument);
		}

		public override void OnSavePdf() {
			ParentPage?.MyViewer?.OnBtnSaveClick(null, null);
		}

		public override void OnPrint() {
			ParentPage?.MyViewer?.OnBtnPrintClick(null, null);
		}

		public override void OnClipboardCopy(){
			ParentPage?.MyViewer?.OnBtnClipboardCopyClick(null, null);
		}

		public override void CheckButtons() {
			base.CheckButtons();
			// Print, PDF and clipboard are enabled only while a document is selected; any button
			// that cannot be reached is left alone.
			bool buttonsEnabled = AktDocumentLohn != null;
			RadButton? btnPrint = ParentPage?.MainPage?.ToolbarItems?.BtnPrint;
			RadButton? btnPdf = ParentPage?.MainPage?.ToolbarItems?.BtnSavePdf;
			RadButton? btnClipboard = ParentPage?.MainPage?.ToolbarItems?.BtnClipboardCopy;
			if (btnPrint != null) btnPrint.IsEnabled = buttonsEnabled;
			if (btnPdf != null) btnPdf.IsEnabled = buttonsEnabled;
			if (btnClipboard != null) btnClipboard.IsEnabled = buttonsEnabled;
		}


		public override void OnPageExit() {
			ParentPage?.MyViewer?.GdViewer1?.CloseDocument();
			ParentPage.MainPage.ToolbarItems.BtnPrint.Visibility = System.Windows.Visibility.Collapsed;
			ParentPage.MainPage.ToolbarItems.BtnSavePdf.Visibility = System.Windows.Visibility.Collapsed;
			ParentPage.MainPage.ToolbarItems.BtnClipboardCopy.Visibility = System.Windows.Visibility.Collapsed;
			base.OnPageExit();
		}

		public DataDmsDocumentLohn? AktDocumentLohn { get; set; }

	}
}
