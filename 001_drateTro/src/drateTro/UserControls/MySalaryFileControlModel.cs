/*
 * View model for a list of monthly pre-entry payroll documents, filed for one employee when
 * MandantMitarbeiterLfdNr > 0 and for the client otherwise. Opening, scanning or dropping a file
 * runs an import dialog, then UploadFile sends it through WebApiLohn. Delete, status cycling,
 * property edits and month reassignment each send their own command. ItemsSource is assigned from
 * outside, since the constructor leaves it null, and TableDateien is the copy the grid shows;
 * every add or remove here touches both. IsMonatFestgeschrieben and IsReadOnly stop delete, status
 * change, month change and drop, and make the double-click dialog read-only. Parent must be set
 * before any handler that calls CheckButtons, uses its Dispatcher or owns a dialog.
 */
using Newtonsoft.Json;
using Telerik.Windows.Data;
using Telerik.Windows.DragDrop;
using drateTro.LohnPages;
using drateTro.Session;
using drateTro.TelerikExtensions;
using drateTro.WebApi;
using privoRo.Ablage;
using privoRo.Global;
using privoRo.Lohn;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.IO;
using System.Windows;
using System.Windows.Controls;
using privoRo.Dms;
using drateTro.DmsModel;
using System.Collections.Specialized;

namespace drateTro.UserControls
{
	public class MySalaryFileControlModel : BindableBase
	{
		#region MEMBERS

		/// <summary>
		/// The external list; RefreshItemsSource copies it into _tableDateien, which the grid binds
		/// to.
		/// </summary>
		private ObservableCollection<DataLohnMonatsdatenVorerfassungDatei> _itemsSource;

		private RadObservableCollection<DataLohnMonatsdatenVorerfassungDatei> _tableDateien;
		private RadObservableCollection<DataCombobox<int>> _tableStichworte;
		/// <summary>
		/// The month this list belongs to; MonatAendern compares a new month against it at month
		/// start.
		/// </summary>
		private DateTime _zeitraum;
		/// <summary>
		/// A value above 0 makes UploadFile use the employee command, and 0 or less the client
		/// command.
		/// </summary>
		private int _mandantMitarbeiterLfdNr;

		private MyGlobalEnums.eFeldStatus _feldStatusDefault;
		private bool _isOpenVisible;
		private bool _isScanVisible;
		private bool _isClipboardPasteVisible;
		private bool _isClipboardCopyVisible;

		private bool _isMonatFestgeschrieben;
		private bool _isReadOnly;
		/// <summary>
		/// Set in the constructor from !MySession.IsUserMandantenkennung, and chooses which status
		/// cycle OnFeldStatusClick applies.
		/// </summary>
		private bool _isKanzleimitarbeiter;

		private MySalaryFileControl _parent;

		#endregion

		#region PUBLIC METHODS

		/// <summary>
		/// Konstruktor
		/// </summary>
		public MySalaryFileControlModel()
		{
			IsOpenVisible = true;
			IsScanVisible = true;
			IsReadOnly = false;
			IsMonatFestgeschrieben = false;
			IsClipboardCopyVisible = true;
			IsClipboardPasteVisible = true;
			// The defaults show every action and allow editing until the caller changes these
			// flags.
			IsKanzleimitarbeiter = !MySession.IsUserMandantenkennung;


			// Listen erstellen

			TableDateien = new RadObservableCollection<DataLohnMonatsdatenVorerfassungDatei>();
		}

		/// <summary>
		/// Tabelle "TableDateien" wird gefuellt
		/// </summary>
		public void RefreshItemsSource()
		{
			// Clearing first makes repeated calls replace the rows rather than append them.
			TableDateien.Clear();
			TableDateien.AddRange(ItemsSource);
		}

		/// <summary>
		/// Treats each entry of e.AddedItems as a file to delete, and skips entries of other types.
		/// </summary>
		public void OnDeleteClick(SelectionChangedEventArgs e)
		{
			foreach (object objectRemoved in e.AddedItems)
			{
				DataLohnMonatsdatenVorerfassungDatei datei = objectRemoved as DataLohnMonatsdatenVorerfassungDatei;
				if (datei != null)
				{
					// Processed files are skipped without a prompt, and so is every file while the
					// month is locked or read-only. Each remaining file asks for its own
					// confirmation.
					if (datei.FeldStatus != MyGlobalEnums.eFeldStatus.Verarbeitet && !IsMonatFestgeschrieben && !IsReadOnly)
					{
						if (MyRadWindow.Confirm("GlobalHeader-DokumentLoeschen"))
						{
							LohnRequest request = new LohnRequest();
							request.LohnMonatsdatenVorerfassungDatei = datei;
							// The result is not read; once the command returns, the file is taken
							// out of both lists.
							LohnResult result = WebApiLohn.Execute(LohnRequestXamarin.eCommand.MonatsdatenRemoveDatei, request);

							TableDateien.Remove(datei);
							ItemsSource.Remove(datei);
						}
					}
				}
			}


			// Runs once after the loop, even when nothing was deleted.
			Parent.CheckButtons();
		}

		public void OnFeldStatusClick(SelectionChangedEventArgs e)
		{
			if (IsMonatFestgeschrieben || IsReadOnly) return;

			foreach (object objectRemoved in e.AddedItems)
			{
				DataLohnMonatsdatenVorerfassungDatei datei = objectRemoved as DataLohnMonatsdatenVorerfassungDatei;
				// A locked file (IsFestgeschrieben or IsZugriffReadOnly) ends the whole method
				// through return, so items after it are neither changed nor sent.
				if (datei != null)
				{
					// Wenn Feldstatus auf Festgeschrieben oder Verarbeitet eingestellt ist, dann kann der Zustand nicht geändert werden
					if (datei.IsFestgeschrieben || datei.IsZugriffReadOnly) return;

					// Cycle for this branch: Unbekannt goes to NichtFreigegeben, then Fehlerhaft,
					// then Freigegeben, then Verarbeitet, then back to NichtFreigegeben.
					if (IsKanzleimitarbeiter)
					{
						switch (datei.FeldStatus)
						{
							case MyGlobalEnums.eFeldStatus.Fehlerhaft:
								datei.FeldStatus = MyGlobalEnums.eFeldStatus.Freigegeben;
								break;
							case MyGlobalEnums.eFeldStatus.Unbekannt:
								datei.FeldStatus = MyGlobalEnums.eFeldStatus.NichtFreigegeben;
								break;
							case MyGlobalEnums.eFeldStatus.Freigegeben:
								datei.FeldStatus = MyGlobalEnums.eFeldStatus.Verarbeitet;
								break;
							case MyGlobalEnums.eFeldStatus.NichtFreigegeben:
								datei.FeldStatus = MyGlobalEnums.eFeldStatus.Fehlerhaft;
								break;
							case MyGlobalEnums.eFeldStatus.Verarbeitet:
								datei.FeldStatus = MyGlobalEnums.eFeldStatus.NichtFreigegeben;
								break;
						}
					}
					else
					{
						// Cycle for this branch: Unbekannt goes to NichtFreigegeben, then
						// Fehlerhaft, then Freigegeben, then back to NichtFreigegeben. Verarbeitet
						// has no case here, so such a file keeps its status.
						switch (datei.FeldStatus)
						{
							case MyGlobalEnums.eFeldStatus.Fehlerhaft:
								datei.FeldStatus = MyGlobalEnums.eFeldStatus.Freigegeben;
								break;
							case MyGlobalEnums.eFeldStatus.Unbekannt:
								datei.FeldStatus = MyGlobalEnums.eFeldStatus.NichtFreigegeben;
								break;
							case MyGlobalEnums.eFeldStatus.Freigegeben:
								datei.FeldStatus = MyGlobalEnums.eFeldStatus.NichtFreigegeben;
								break;
							case MyGlobalEnums.eFeldStatus.NichtFreigegeben:
								datei.FeldStatus = MyGlobalEnums.eFeldStatus.Fehlerhaft;
								break;
						}
					}

					// The update is sent for every file that reaches this point, including one
					// whose status no case changed.
					LohnRequest request = new LohnRequest();
					request.LohnMonatsdatenVorerfassungDatei = datei;
					LohnResult result = WebApiLohn.Execute(LohnRequestXamarin.eCommand.MonatsdatenUpdateDateiFeldStatus, request);
				}
			}
		}

		/// <summary>
		/// Wird beim DoubleClick auf eine Datei ausgelöst
		/// </summary>
		public void OnMouseDoubleClick(DataLohnMonatsdatenVorerfassungDatei datei)
		{
			if (datei == null) return;

			// Any one of three conditions makes the dialog read-only: the file is Verarbeitet, the
			// month is locked, or the whole control is read-only.
			bool isReadOnly = datei.FeldStatus == MyGlobalEnums.eFeldStatus.Verarbeitet || IsMonatFestgeschrieben || IsReadOnly;

			DlgSalaryFileImportDocument dlgFile = new DlgSalaryFileImportDocument(this);

			dlgFile.SetFile(datei, isReadOnly);
			dlgFile.ShowDialog();

			if (dlgFile.IsSpeichern)
			{
				// The datei object is sent as it stands after the dialog, and only when the dialog
				// reports IsSpeichern.
				UpdateFileProperties(datei);
			}

			Parent.CheckButtons();

		}

		public void OnOpenClick()
		{
			Microsoft.Win32.OpenFileDialog openDlg = new Microsoft.Win32.OpenFileDialog();
			openDlg.Multiselect = false;
			openDlg.Title = drateTro.Global.MyGlobal.GetTranslation("GlobalHeader-DateiAuswaehlen");

			if (openDlg.ShowDialog() == true)
			{
				// The whole file is read into memory before the import dialog gets it.
				byte[] content = MyGdPictureExtension.RemoveEncrpytion(File.ReadAllBytes(openDlg.FileName));

				DlgSalaryFileImportDocument dlgFile = new DlgSalaryFileImportDocument(this);
				dlgFile.SetFile(openDlg.FileName, content);
				dlgFile.ShowDialog();

				if (dlgFile.IsSpeichern)
				{
					// Uploads the dialog's ImageContent, not the bytes read above, together with
					// its keyword, date and name. A null Bezeichnung makes UploadFile derive one
					// from the file name.
					UploadFile( openDlg.FileName,
									  dlgFile.ImageContent,
									  dlgFile.StichwortWert,
									  dlgFile.DatumDokument,
									  dlgFile.Bezeichnung);
				}
			}

			Parent.CheckButtons();
		}

		internal void HistorieAnzeigen(DataLohnMonatsdatenVorerfassungDatei dataLohnMonatsdatenVorerfassungDatei)
		{
			LohnRequest request = new LohnRequest();
			request.LohnMonatsdatenVorerfassungWert = new DataLohnMonatsdatenVorerfassungWert();
			// The file's Id travels in a Wert object, because this history command reads it from
			// there.
			request.LohnMonatsdatenVorerfassungWert.Id = dataLohnMonatsdatenVorerfassungDatei.Id;
			LohnResult result = WebApiLohn.Execute(LohnRequestXamarin.eCommand.MonatsdatenVorerfassungDateiHistorie, request);

			DlgLohnMonatsdatenHistory dlg = new DlgLohnMonatsdatenHistory(result);
			dlg.Owner = Parent;
			dlg.ShowDialog();
		}

		public void MonatAendern(DataLohnMonatsdatenVorerfassungDatei dataLohnMonatsdatenVorerfassungDatei)
		{
			if (IsMonatFestgeschrieben || IsReadOnly) return;

			// Erst den Monatszeitraum von der DB holen
			LohnRequest request = new LohnRequest();
			// First call: reads the month period data the dialog needs. A null result, or one
			// without that data, ends the method.
			LohnResult result = WebApiLohn.Execute(LohnRequestXamarin.eCommand.MonatsdatenLiesMonatszeitraumZeitraumAendern, request);
			if (result == null || result.LohnMonatsdatenVorerfassungMainShort == null) return;

			DlgLohnMonatserfassungZeitraumAendern dlg = new DlgLohnMonatserfassungZeitraumAendern(result.LohnMonatsdatenVorerfassungMainShort, Zeitraum);
			dlg.ShowDialog();

			// A dialog that leaves AktZeitraum at DateTime.MinValue means no new month, so nothing
			// is sent.
			if (dlg.AktZeitraum == DateTime.MinValue) return;

			request = new LohnRequest();
			request.LohnMonatsdatenVorerfassungWert = new DataLohnMonatsdatenVorerfassungWert();
			request.LohnMonatsdatenVorerfassungWert.Zuordnungsmonat = dlg.AktZeitraum;
			request.LohnMonatsdatenVorerfassungWert.Id = dataLohnMonatsdatenVorerfassungDatei.Id;
			result = WebApiLohn.Execute(LohnRequestXamarin.eCommand.MonatsdatenElementZeitraumAendern, request);

			// Falls sich der Monat geändert hat (Ursprungsmonat != Zuordnungsmonat) dann muss das Element ausgeblendet werden:
			if (dlg.AktZeitraum.BeginOfMonth().Date != Zeitraum.BeginOfMonth().Date)
			{
				// Example: moving from the 15th to the 2nd of the same month keeps the item, while
				// any day in another month removes it from both lists.
				ItemsSource.Remove(dataLohnMonatsdatenVorerfassungDatei);
				TableDateien.Remove(dataLohnMonatsdatenVorerfassungDatei);
			}
		}

		public void OnAddDragDropFile(Telerik.Windows.DragDrop.DragEventArgs e)
		{
			if (IsMonatFestgeschrieben || IsReadOnly) return;

			List<string> formats = DragDropPayloadManager.GetFormats(e.Data, true).ToList();
			if (formats.Contains("DataAblageQueryFile"))
			{
				string data = DragDropPayloadManager.GetDataFromObject(e.Data, "DataAblageQueryFile") as string;
				DataAblageQueryFile dataAblageQueryFile = JsonConvert.DeserializeObject<DataAblageQueryFile>(data);
			}

			// The name and content come from the drop data; if either is missing, nothing happens.
			string dateiname = e.GetFileName();
			byte[] content = e.GetFileContent();
			if (string.IsNullOrWhiteSpace(dateiname) || content == null) return;

			// BeginInvoke queues the modal dialog on Parent's dispatcher, so it opens after the
			// drop handler has returned instead of blocking it.
			Parent.Dispatcher.BeginInvoke((Action)(() =>
			{
				DlgSalaryFileImportDocument dlgFile = new DlgSalaryFileImportDocument(this);
				dlgFile.SetFile(dateiname, content);

				dlgFile.ShowDialog();

				if (dlgFile.IsSpeichern)
				{
					UploadFile( dateiname,
											 dlgFile.ImageContent,
											 dlgFile.StichwortWert,
											 dlgFile.DatumDokument,
											 dlgFile.Bezeichnung);
				}

			}));

		}


		public void OnScanClick()
		{
			DlgSalaryFileScanDocument dlgScan = new DlgSalaryFileScanDocument(this);
			dlgScan.ShowDialog();

			if (dlgScan.IsSpeichern)
			{

				// The scan's Bezeichnung serves as the file name and bezeichnung is null, so the
				// stored name, Bezeichnung and Dateiformat all derive from it.
				UploadFile( dlgScan.Bezeichnung,
											 dlgScan.ImageContent,
											 dlgScan.StichwortWert,
											 dlgScan.DatumDokument,
											 null);
			}


			Parent.CheckButtons();
		}

		private void UploadFile(string dateiname, 
										 byte[] content, 
										 int stichwortLfdNr,
										 DateTime datumDokument,
										 string bezeichnung = null)
		{
			// A hash of the local bytes, taken before sending, is compared with the server's
			// Hash256 so that only a matching upload is listed.
			byte[] hash = MyHash.Hash256(content);

			DataLohnMonatsdatenVorerfassungDatei datei;
			// Example: for a path ending in Lohn.pdf with bezeichnung null, Bezeichnung becomes
			// Lohn and Dateiname becomes Lohn.pdf. AblageFileLfdNr starts at 0.
			datei = new DataLohnMonatsdatenVorerfassungDatei
			{
				AblageFileLfdNr = 0,
				Bezeichnung = bezeichnung ?? Path.GetFileNameWithoutExtension(dateiname),
				Dateiformat = DataAblageFile.ConvertFileExtension(Path.GetExtension(dateiname)),
				Dateiname = Path.GetFileName(dateiname),
				FkMandantLfdNr = MySession.AktMandant.MandantLfdNr,
				FkMandantMitarbeiterLfdNr = MandantMitarbeiterLfdNr,
				Herkunft = DataAblageFile.eHerkunft.Client,
				ImageData = content,
				FkLohnPersonalakteStichwortPostartLfdNr = stichwortLfdNr,
			};

			// DateTime.MinValue stands for "no date", so DocumentDate is then left unset.
			if (datumDokument != DateTime.MinValue) datei.DocumentDate = datumDokument;

			LohnRequest request = new LohnRequest();
			request.LohnMonatsdatenVorerfassungDatei = datei;
			LohnRequestXamarin.eCommand cmd = MandantMitarbeiterLfdNr > 0 ? LohnRequestXamarin.eCommand.MonatsdatenAddDateiMitarbeiter : LohnRequestXamarin.eCommand.MonatsdatenAddDateiMandant;
			LohnResult result = WebApiLohn.Execute(cmd, request);

			if (result != null && result.LohnMonatsdatenVorerfassungDatei != null)
			{
				if (hash.SequenceEqual(result.Hash256))
				{
					// The server's returned object is listed, not the local datei. A null result
					// or a hash mismatch adds nothing and shows no message.
					ItemsSource.Add(result.LohnMonatsdatenVorerfassungDatei);
					TableDateien.Add(result.LohnMonatsdatenVorerfassungDatei);
				}
			}
		}

		public void UpdateFileProperties(DataLohnMonatsdatenVorerfassungDatei datei)
		{
			if (datei == null) return;

			LohnRequest request = new LohnRequest();
			request.LohnMonatsdatenVorerfassungDatei = datei;
			LohnResult result = WebApiLohn.Execute(LohnRequestXamarin.eCommand.MonatsdatenUpdateDateiProperties, request);

			if (result != null && result.LohnMonatsdatenVorerfassungDatei != null)
			{
				// The server's values are copied into the existing instance rather than replacing
				// it. Both lists hold this same object, so they show the change without being
				// rebuilt.
				datei.CopyFrom(result.LohnMonatsdatenVorerfassungDatei);
			}
		}

		public void OnSaveCurrentDocumentToClipboard(DataLohnMonatsdatenVorerfassungDatei datei)
		{
			// Ausgewählte Seite im Format original aus dem DocumentCache laden.
			// Dateinamen bilden und Datei in Temp-Verzeichnis schreiben
			// Pfad auf Zwischenablage geben

			if (datei == null || datei.AblageFileLfdNr < 1) return;

			// Only files with AblageFileLfdNr of at least 1 reach this call, and a cache miss ends
			// the method silently.
			DataDmsDocumentContent documentContent = MyDocumentContentCache.GetDocumentByAblageFile(datei.AblageFileLfdNr);
			if (documentContent == null) return;

			// Datei vorbereiten
			string dateiname2Basis = Path.GetFileNameWithoutExtension(datei.Dateiname2);
			// The base name comes from Dateiname2, but the extension comes from the cached
			// content's format.
			string docType = DataAblageFile.ConvertFileExtension(documentContent.Dateiformat);

			string pathTemp = Path.GetTempPath();
			string dateipfad = "";
			int cnt = 0;
			// Tries base + docType first, then base (1) + docType, base (2) + docType and so on.
			// The first path that does not exist in the temp folder is used, so no existing file
			// is overwritten.
			while (string.IsNullOrWhiteSpace(dateipfad))
			{
				dateipfad = pathTemp + dateiname2Basis;

				if (cnt > 0) dateipfad = dateipfad + " (" + cnt.ToString() + ")";
				dateipfad = dateipfad + docType;

				if (File.Exists(dateipfad)) dateipfad = "";
				cnt++;
			}

			// The temp file is written here and not deleted by this method.
			File.WriteAllBytes(dateipfad, documentContent.Content);

			StringCollection filesToCopy = new StringCollection();
			filesToCopy.Add(dateipfad);

			// The shell's "Preferred DropEffect" set to Move asks a paste to move the temp file
			// rather than copy it.
			DataObject dataObject = new DataObject("Preferred DropEffect", DragDropEffects.Move);
			dataObject.SetFileDropList(filesToCopy);

			Clipboard.Clear();
			// Passing true keeps the data on the clipboard after the application exits.
			Clipboard.SetDataObject(dataObject, true);

		}


		#endregion

		#region PROPERTIES

		/// <summary>
		/// Changing it does not refresh TableDateien; RefreshItemsSource must be called after
		/// assigning a new list.
		/// </summary>
		public ObservableCollection<DataLohnMonatsdatenVorerfassungDatei> ItemsSource
		{
			get { return _itemsSource; }
			set { SetProperty(ref _itemsSource, value); }
		}

		public RadObservableCollection<DataLohnMonatsdatenVorerfassungDatei> TableDateien
		{
			get { return _tableDateien; }
			set { SetProperty(ref _tableDateien, value); }
		}

		public RadObservableCollection<DataCombobox<int>> TableStichworte
		{
			get { return _tableStichworte; }
			set { SetProperty(ref _tableStichworte, value); }
		}

		public DateTime Zeitraum
		{
			get { return _zeitraum; }
			set { SetProperty(ref _zeitraum, value); }
		}

		public int MandantMitarbeiterLfdNr
		{
			get { return _mandantMitarbeiterLfdNr; }
			set { SetProperty(ref _mandantMitarbeiterLfdNr, value); }
		}


		public MyGlobalEnums.eFeldStatus FeldStatusDefault
		{
			get { return _feldStatusDefault; }
			set { SetProperty(ref _feldStatusDefault, value); }
		}


		public bool IsOpenVisible
		{
			get { return _isOpenVisible; }
			set { SetProperty(ref _isOpenVisible, value); }
		}


		public bool IsScanVisible
		{
			get { return _isScanVisible; }
			set { SetProperty(ref _isScanVisible, value); }
		}

		public bool IsClipboardPasteVisible
		{
			get { return _isClipboardPasteVisible; }
			set { SetProperty(ref _isClipboardPasteVisible, value); }
		}


		public bool IsClipboardCopyVisible
		{
			get { return _isClipboardCopyVisible; }
			set { SetProperty(ref _isClipboardCopyVisible, value); }
		}


		public bool IsMonatFestgeschrieben
		{
			get { return _isMonatFestgeschrieben; }
			set { SetProperty(ref _isMonatFestgeschrieben, value); }
		}

		public bool IsReadOnly
		{
			get { return _isReadOnly; }
			set { SetProperty(ref _isReadOnly, value); }
		}


		public bool IsKanzleimitarbeiter
		{
			get { return _isKanzleimitarbeiter; }
			set { SetProperty(ref _isKanzleimitarbeiter, value); }
		}


		/// <summary>
		/// Serves as owner of the history dialog, as the dispatcher for dropped files, and as the
		/// target of CheckButtons after open, scan, delete and double-click.
		/// </summary>
		public MySalaryFileControl Parent
		{
			get { return _parent; }
			set { SetProperty(ref _parent, value); }
		}


		#endregion
	}
}
