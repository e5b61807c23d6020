/*
 * A page for importing documents: it shows the model's import table in a grid, takes files by drag
 * and drop, a file dialog or a folder dialog, and passes them to the model to read in. The same
 * model instance is the DataContext and the background-worker model, and nearly every button
 * handler just forwards to it. Loaded shows and wires five toolbar buttons, clears the model and
 * starts a refresh; OnPageExit saves the selected row, then unwires, re-enables and collapses
 * those buttons. CheckButtons copies the model's flags onto the buttons' IsEnabled, and the
 * selected row is saved before any switch, upload or exit.
 */
using Microsoft.Win32;
using System;
using System.Windows;
using System.Windows.Input;
using drateTro.FibuModel;
using drateTro.Global;
using drateTro.GlobalPages;
using drateTro.TelerikExtensions;
using Telerik.Windows.Controls;
using Telerik.Windows.Controls.GridView;
using Telerik.Windows.DragDrop;
using privoRo.Ablage;
using DragEventArgs = Telerik.Windows.DragDrop.DragEventArgs;
using GiveFeedbackEventArgs = Telerik.Windows.DragDrop.GiveFeedbackEventArgs;

namespace drateTro.FibuPages {
	[MyPage(MenuItem = "Menu-FibuBelegeEinlesen", ZugriffsrechtModul = privoRo.Global.MyGlobal.eModul.FibuBelegeEinlesen)]
	public partial class PageFibuBelegeEinlesen : MyBackgroundWorkerPage, IMyPage {
		/// <summary>
		/// One model for the page's lifetime; bindings, background work and every forwarded click
		/// all act on this same instance.
		/// </summary>
		readonly ModelFibuBelegeEinlesen _model;

		public PageFibuBelegeEinlesen() {
			_model = new ModelFibuBelegeEinlesen();

			InitializeComponent();

			// Assigned after InitializeComponent, so the model is given a page whose named
			// controls already exist.
			_model.Parent = this;

			_backgroundModel = _model;
			DataContext = _model;

			EdtPeriode.Culture = MyGlobal.CloneCultureInfo;
			// With this pattern, the period editor shows a full month name and a four-digit year
			// instead of a day-level date.
			EdtPeriode.Culture.DateTimeFormat.ShortDatePattern = "MMMM yyyy";

			CbSpecialFunction.ItemsSource = DataAblageFile.TableSonderfunktionFibu;

			// Drag over the grid rejects unsupported file types, a drop hands the event to the
			// model, and feedback keeps an arrow cursor.
			DragDropManager.AddGiveFeedbackHandler(GridSeiten, OnGiveFeedback);
			DragDropManager.AddDropHandler(GridSeiten, OnDrop);
			DragDropManager.AddDragOverHandler(GridSeiten, OnDragOver);

			Loaded += PageFibuBelegeEinlesen_Loaded;
		}

		void PageFibuBelegeEinlesen_Loaded(object sender, RoutedEventArgs e) {
			MyTracking.TrackFeature("Fibu.Belegverwaltung.Einlesen");

			GridSeiten.ItemsSource = _model.TableBelegImport;
			// Removing the handler before adding it keeps a single subscription if Loaded runs
			// more than once.
			GridSeiten.RowActivated -= GridSeiten_RowActivated;
			GridSeiten.RowActivated += GridSeiten_RowActivated;

			// toolbar
			ToolbarItems.BtnCloudUpload.Visibility = Visibility.Visible;
			ToolbarItems.BtnOpen.Visibility = Visibility.Visible;
			ToolbarItems.BtnOpenPdf.Visibility = Visibility.Visible;
			ToolbarItems.BtnOpenDownload.Visibility = Visibility.Visible;
			ToolbarItems.BtnGarbage.Visibility = Visibility.Visible;

			ToolbarItems.BtnCloudUpload.Click += OnCloudUpload_Click;
			ToolbarItems.BtnOpen.Click += OnOpenFolder_Click;
			ToolbarItems.BtnOpenPdf.Click += OnOpenPdf_Click;
			ToolbarItems.BtnOpenDownload.Click += new RoutedEventHandler(OnOpenDownload_Click);
			ToolbarItems.BtnGarbage.Click += OnGarbage_Click;

			// The model is cleared before the refresh starts, so the refresh begins from an empty
			// state.
			_model.Clear();

			RefreshData(eAction.Verarbeiten1);
		}

		/// <summary>
		/// Activating a row prompts for a barcode, prefilled with the row's first barcode or an
		/// empty string. On confirm, that first entry is replaced, or added if the list was empty,
		/// and Barcode is set to match. For example, with no barcodes the prompt starts empty, and
		/// entering a value leaves a one-element list.
		/// </summary>
		void GridSeiten_RowActivated(object sender, RowEventArgs e) {
			DataBelegImport db = (e.Row as RadRowItem)?.Item as DataBelegImport;
			if (db != null) {
				string barcode = db.Barcodes.Count > 0 ? db.Barcodes[0] : "";
				// This only skips the prompt when the first stored barcode is itself null, because
				// the fallback is an empty string.
				if (barcode != null) {
					if (MyRadWindow.Prompt("GlobalHeader-BarcodeEingeben", "GlobalHeader-Barcode", ref barcode)) {
						if (db.Barcodes.Count > 0) {
							db.Barcodes[0] = barcode;
						}
						else {
							db.Barcodes.Add(barcode);
						}
						db.Barcode = barcode;
					}
				}
			}
		}

		void OnGiveFeedback(object sender, GiveFeedbackEventArgs e) {
			e.SetCursor(Cursors.Arrow);
			// Marking the event handled stops the default drag cursor from replacing the arrow.
			e.Handled = true;
		}

		void OnDrop(object sender, DragEventArgs e) {
			_model.OnAddDragDropFile(e);
		}

		void OnDragOver(object sender, DragEventArgs e) {
			// Only invalid types are handled here; valid drags keep their default effects so the
			// drop can proceed.
			if (!MyDragDropExtension.IsValidFileType(e)) {
				e.Effects = DragDropEffects.None;
				e.Handled = true;
			}
		}

		void OnFirstPageClick(object sender, RoutedEventArgs e) {
			_model.OnFirstPageClick();
		}

		void OnPrevPageClick(object sender, RoutedEventArgs e) {
			_model.OnPrevPageClick();
		}

		void OnNextPageClick(object sender, RoutedEventArgs e) {
			_model.OnNextPageClick();
		}

		void OnLastPageClick(object sender, RoutedEventArgs e) {
			_model.OnLastPageClick();
		}

		void OnRotateLeftClick(object sender, RoutedEventArgs e) {
			_model.OnRotateLeftClick();
		}

		void OnRotateRightClick(object sender, RoutedEventArgs e) {
			_model.OnRotateRightClick();
		}

		void OnRemoveClick(object sender, RoutedEventArgs e) {
			_model.OnRemoveClick();
		}

		void OnBarcodeClick(object sender, RoutedEventArgs e) {
			_model.OnBarcodeClick();
		}

		void OnZoomSizeClick(object sender, RoutedEventArgs e) {
			_model.OnZoomSizeClick();
		}

		void OnZoomHeightClick(object sender, RoutedEventArgs e) {
			_model.OnZoomHeightClick();
		}

		void OnZoomWidthClick(object sender, RoutedEventArgs e) {
			_model.OnZoomWidthClick();
		}

		void GridSeiten_SelectionChanged(object sender, SelectionChangeEventArgs e) {
			// Deselected rows are saved before new ones are selected, so edits to the outgoing row
			// are stored before the view switches.
			foreach (var removed in e.RemovedItems) {
				_model.Speichern(removed);
			}

			foreach (var added in e.AddedItems) {
				_model.SelectSeite(added);
			}
		}
		
		void OnCloudUpload_Click(object sender, RoutedEventArgs e) {
			// The selected row is saved first so its pending edits are included in the upload.
			_model.Speichern(GridSeiten.SelectedItem);
			_model.OnUploadClick();
		}

		void OnGarbage_Click(object sender, RoutedEventArgs e) {
			_model.OnGarbageClick();
		}

		void OnOpenFolder_Click(object sender, RoutedEventArgs e) {
			// Multiple files may be picked; RestoreDirectory puts the process's current directory
			// back after the dialog closes.
			OpenFileDialog openFileDialog = new() {
				Multiselect = true,
				RestoreDirectory = true
			};

			openFileDialog.CustomPlaces.Add(new FileDialogCustomPlace(KnownFolders.GetPath(KnownFolders.KnownFolder.Documents)));
			openFileDialog.CustomPlaces.Add(new FileDialogCustomPlace(KnownFolders.GetPath(KnownFolders.KnownFolder.Downloads)));
			openFileDialog.CustomPlaces.Add(new FileDialogCustomPlace(KnownFolders.GetPath(KnownFolders.KnownFolder.Desktop)));

			openFileDialog.DefaultExt = "pdf";
			openFileDialog.Filter = MyGlobal.GetTranslation("Filter-PdfBelege");
			openFileDialog.Title = MyGlobal.GetTranslation("GlobalHeader-GescannteDateiAuswaehlen");
			openFileDialog.InitialDirectory = Environment.GetFolderPath(Environment.SpecialFolder.Personal);

			// ShowDialog returns a nullable bool, and a null result is treated the same as cancel.
			if (openFileDialog.ShowDialog() ?? false) {
				_model.DateienEinlesen(openFileDialog.FileNames);
			}
		}

		void OnOpenPdf_Click(object sender, RoutedEventArgs e) {
			// Unlike the file dialog, this one picks folders, so FileNames holds folder paths and
			// goes to VerzeichnisseEinlesen.
			RadOpenFolderDialog folderDialog = new() {
				Owner = Application.Current.MainWindow,
				Multiselect = true,
				InitialSelectedLayout = Telerik.Windows.Controls.FileDialogs.LayoutType.Tiles
			};
			folderDialog.CustomPlaces.Add(KnownFolders.GetPath(KnownFolders.KnownFolder.Documents));
			folderDialog.CustomPlaces.Add(KnownFolders.GetPath(KnownFolders.KnownFolder.Downloads));
			folderDialog.Header = MyGlobal.GetTranslation("GlobalHeader-RechnungsdateienAuswaehlen");
			folderDialog.InitialDirectory = Environment.GetFolderPath(Environment.SpecialFolder.Personal);
			folderDialog.ShowDialog();
			// The result is read from DialogResult after ShowDialog, and a null value counts as
			// cancel.
			if (folderDialog.DialogResult ?? false) {
				_model.VerzeichnisseEinlesen(folderDialog.FileNames);
			}
		}

		void OnOpenDownload_Click(object sender, RoutedEventArgs e) {
		}

		public override void CheckButtons() {
			// First and previous share IsPrevPage, and next and last share IsNextPage, so both
			// ends of navigation switch together.
			BtnFirstPage.IsEnabled = _model.IsPrevPage;
			BtnPrevPage.IsEnabled = _model.IsPrevPage;
			BtnNextPage.IsEnabled = _model.IsNextPage;
			BtnLastPage.IsEnabled = _model.IsNextPage;

			BtnRotateLeft.IsEnabled = _model.IsRotateLeft;
			BtnRotateRight.IsEnabled = _model.IsRotateRight;
			BtnZoomHeight.IsEnabled = _model.IsZoomHeight;
			BtnZoomSize.IsEnabled = _model.IsZoomSize;
			BtnZoomWidth.IsEnabled = _model.IsZoomWidth;

			BtnRemove.IsEnabled = _model.IsRemove;
			BtnBarcode.IsEnabled = _model.IsBarcode;

			EdtPeriode.IsEnabled = _model.IsPeriode;

			// toolbar
			ToolbarItems.BtnOpen.IsEnabled = _model.IsOpenFolder;
			ToolbarItems.BtnCloudUpload.IsEnabled = _model.IsCloudUpload;
			ToolbarItems.BtnOpenPdf.IsEnabled = _model.IsOpenPdf;
			ToolbarItems.BtnOpenDownload.IsEnabled = _model.IsOpenDownload;
			ToolbarItems.BtnGarbage.IsEnabled = _model.IsGarbage;

			// The base implementation runs after this page's own buttons are set.
			base.CheckButtons();
		}

		public void OnPageExit() {
			// The selected row is saved before the model is told the page is exiting.
			_model.Speichern(GridSeiten.SelectedItem);
			_model.OnExitPage();

			// Each handler added in Loaded is removed here, so a later visit does not stack
			// duplicate click handlers.
			ToolbarItems.BtnCloudUpload.Click -= OnCloudUpload_Click;
			ToolbarItems.BtnOpen.Click -= OnOpenFolder_Click;
			ToolbarItems.BtnOpenPdf.Click -= OnOpenPdf_Click;
			ToolbarItems.BtnOpenDownload.Click -= OnOpenDownload_Click;
			ToolbarItems.BtnGarbage.Click -= OnGarbage_Click;

			// Each button is re-enabled, undoing the model-driven state from CheckButtons, and
			// then collapsed.
			ToolbarItems.BtnCloudUpload.IsEnabled = true;
			ToolbarItems.BtnOpen.IsEnabled = true;
			ToolbarItems.BtnOpenPdf.IsEnabled = true;
			ToolbarItems.BtnOpenDownload.IsEnabled = true;
			ToolbarItems.BtnGarbage.IsEnabled = true;

			ToolbarItems.BtnCloudUpload.Visibility = Visibility.Collapsed;
			ToolbarItems.BtnOpen.Visibility = Visibility.Collapsed;
			ToolbarItems.BtnOpenPdf.Visibility = Visibility.Collapsed;
			ToolbarItems.BtnOpenDownload.Visibility = Visibility.Collapsed;
			ToolbarItems.BtnGarbage.Visibility = Visibility.Collapsed;
		}

		public string TitleBezeichnungKey { get; set; }
		public string PageTitle { get; set; }
	}
}
