/*
 * Main page of the Anleitung area: a MyPageBackgroundWorker whose background model is a
 * ModelAnleitungMain, with a document tree bound to the model's TableTreeDokumente. On load it
 * resets the toolbar and claims it with ReleaseToolbarHandlers. It then wires the print, PDF,
 * clipboard, add and delete buttons to the model and starts a RefreshMandant refresh. Tree
 * selection and double click are forwarded to the model. OnPageExit passes exit to the model,
 * gives up the toolbar, and leaves its buttons enabled and collapsed.
 */
using drateTro.Global;
using drateTro.GlobalPages;
using drateTro.LohnAnleitungModel;
using privoRo.Lohn;
using System.Windows;
using System.Windows.Controls;
using Telerik.Windows.Controls;

namespace drateTro.LohnAnleitungPages
{
	/// <summary>
	/// Interaktionslogik für PageLohnAnleitungMain.xaml
	/// </summary>
	public partial class PageLohnAnleitungMain : MyPageBackgroundWorker, IMyPage
	{
		ModelAnleitungMain _model;
		public PageLohnAnleitungMain()
		{
			_model = new ModelAnleitungMain();
			_model.MainPage = this;
			// The same model instance serves as DataContext and as the worker's _backgroundModel.
			_backgroundModel = _model;
			InitializeComponent();
			DataContext = _model;
			TreeDokumente.ItemsSource = _model.TableTreeDokumente;
			TreeDokumente.ItemDoubleClick += TreeDokumente_ItemDoubleClick;
			this.Loaded += PageLohnAnleitungMain_Loaded;
		}

        private void TreeDokumente_ItemDoubleClick(object sender, Telerik.Windows.RadRoutedEventArgs e)
        {
            // Double-click editing happens only when the model reports IsReadWrite and the clicked
            // item's DataContext is a DataDmsDocumentLohn; other tree nodes are ignored.
            if (_model.IsReadWrite)
            {
				RadTreeViewItem? item = e.OriginalSource as RadTreeViewItem;
				if (item != null)
				{
					DataDmsDocumentLohn? dataZelle = item.DataContext as DataDmsDocumentLohn;
					if (dataZelle != null)
					{
						_model.OnEditDocument(dataZelle);
					}
				}
			}
        }

        private void PageLohnAnleitungMain_Loaded(object sender, RoutedEventArgs e)
		{
			MyTracking.TrackFeature("Lohn.Anleitung");

			// The toolbar is reset first, and ReleaseToolbarHandlers is registered with SetOwner
			// so the five handlers attached below can be detached again.
			ToolbarItems.Reset();

			ToolbarItems.SetOwner(ReleaseToolbarHandlers);
			ToolbarItems.BtnPrint.Click += BtnPrint_Click;
			ToolbarItems.BtnSavePdf.Click += BtnSavePdf_Click;
			ToolbarItems.BtnClipboardCopy.Click += BtnClipboardCopy_Click;

			ToolbarItems.BtnDocumentAdd.Click += BtnNewDocument_Click;
			ToolbarItems.BtnDocumentDelete.Click += BtnDeleteDocument_Click;

			RefreshData(MyPageBackgroundWorker.eAction.RefreshMandant);
		}

		private void OnTreeDokumenteSelectionChanged(object sender, SelectionChangedEventArgs e)
		{
			foreach (var item in e.AddedItems)
			{
				RadTreeViewItem itemAdded = (RadTreeViewItem)item;
				// The DataContext of each added item is passed to OnSelectZeile, null included.
				object dataSelectedItem = itemAdded?.DataContext;
				_model.OnSelectZeile(dataSelectedItem);
			}
		}

		private void OnAlleVersionen(object sender, RoutedEventArgs? e)
		{
			// Reloads with the same RefreshMandant action that the first load uses.
			RefreshData(MyPageBackgroundWorker.eAction.RefreshMandant);
		}

		private void BtnPrint_Click(object sender, RoutedEventArgs? e)
		{
			_model.OnPrint();
		}

		private void BtnSavePdf_Click(object sender, RoutedEventArgs? e)
		{
			_model.OnSavePdf();
		}

		private void BtnNewDocument_Click(object sender, RoutedEventArgs e) {
			_model.OnNewDocument();
		}

		private void BtnDeleteDocument_Click(object sender, RoutedEventArgs e) {
			_model.OnDeleteDocument();
		}

		private void BtnClipboardCopy_Click(object sender, RoutedEventArgs e) {
			_model.OnClipboardCopy();
		}

		public override void CheckButtons()
		{
			_model.CheckButtons();
		}

		private void ReleaseToolbarHandlers()
		{
			// Removes exactly the five handlers that the Loaded handler adds.
			ToolbarItems.BtnPrint.Click -= BtnPrint_Click;
			ToolbarItems.BtnSavePdf.Click -= BtnSavePdf_Click;
			ToolbarItems.BtnClipboardCopy.Click -= BtnClipboardCopy_Click;

			ToolbarItems.BtnDocumentAdd.Click -= BtnNewDocument_Click;
			ToolbarItems.BtnDocumentDelete.Click -= BtnDeleteDocument_Click;
		}

		public override void OnPageExit()
		{
			_model.OnPageExit();
			// Ownership is released after the model's own exit steps, and the buttons are then
			// left enabled and collapsed.
			ToolbarItems.SetOwner(null);
			ToolbarItems.BtnPrint.IsEnabled = true;
			ToolbarItems.BtnSavePdf.IsEnabled = true;
			ToolbarItems.BtnDocumentDelete.IsEnabled = true;
			ToolbarItems.BtnDocumentAdd.IsEnabled = true;
			ToolbarItems.BtnDocumentDelete.IsEnabled = true;
			ToolbarItems.BtnPrint.Visibility = Visibility.Collapsed;
			ToolbarItems.BtnSavePdf.Visibility = Visibility.Collapsed;
			ToolbarItems.BtnClipboardCopy.Visibility = Visibility.Collapsed;
			ToolbarItems.BtnDocumentAdd.Visibility = Visibility.Collapsed;
			ToolbarItems.BtnDocumentDelete.Visibility = Visibility.Collapsed;
		}
	}
}
