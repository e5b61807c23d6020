using GdPicture14;
using drateTro.Global;
using drateTro.GlobalPages;
using drateTro.Session;
using drateTro.TelerikExtensions;
using drateTro.WebApi;
using privoRo.Ablage;
using privoRo.Global;
using privoRo.Lohn;

using Microsoft.Win32;

using ReactiveUI;

using System;
using System.Collections.Specialized;
using System.IO;
using System.Linq;
using System.Windows;
using System.Windows.Media.Imaging;

using Telerik.Windows.Data;
using MyGlobal = drateTro.Global.MyGlobal;

namespace drateTro.UserControls;
using DocumentFormat = GdPicture14.DocumentFormat;

public class MySingleFileViewerAUBetaPreviewModel
{
	public GdPicturePDF AktPicturePdf;

	private RadObservableCollection<Thumbnail> _thumbnails;

	public MySingleFileViewerAUBetaPreviewModel()
	{
		Scanner 					= new MyScanner();
		AktPicturePdf			= new GdPicturePDF();
	}

	public void ClearDocument()
	{
		if (!GdViewer1.IsLoaded)
			return;

		GdViewer1.CloseDocument();
		DmsDocumentBase				= null;
	}

	public void SelectDocument(DataDmsDocumentBase? dmsDocumentLohn)
	{
		// Thumbnails are cleared before the loaded checks, so a viewer that is not loaded or a
		// missing cache entry leaves an empty list.
		Thumbnails.Clear();
		DmsDocumentBase				= dmsDocumentLohn;

		if (!GdViewer1.IsLoaded)
			return;

		GdViewer1.CloseDocument();

		// Dokument aus der Cache-Datei laden
		//---------------------------------------------
		byte[] dokument				= MyDocumentCache.GetDocument(DmsDocumentBase);
		if (dokument == null)
			return;

		// Wenn das Dokument eine PDF ist, dann kann es gleich angezeigt werden
		//---------------------------------------------
		if (dmsDocumentLohn.Dateiformat == MyGlobalEnums.eDateiformat.Pdf)
		{
			MemoryStream inputStream		= new MemoryStream(dokument);
			inputStream.Seek(0, SeekOrigin.Begin);
			// AktPicturePdf is loaded only for PDFs and closed for every other format, so code
			// using it must check Parent.IsPdfLoaded first.
			AktPicturePdf.LoadFromStream(inputStream, true);

			// GDPicture14 verändert das PDF Dokument und fügt ein PDF-Formular hinzu, bei dem die
			// Textfelder wie im Dokument platziert werden.
			AktPicturePdf.RemoveJavaScript(PdfRemoveJavaScriptOptions.PdfJavaScriptDeleteActions);

			// Diese Änderung am PDF Dokument wollen wir nicht, wir möchten das Dokument wie es vom Benutzer
			// hochgeladen wurde anzeigen, daher wird das Dokument noch einmal neu geladen.
			GdViewer1.DisplayFromByteArray(dokument, DocumentFormat.DocumentFormatUNKNOWN);
			GdViewer1.DisplayFirstPage();

			// Parent is dereferenced here without a null check, so the null-conditional call on
			// the next line cannot guard a missing Parent.
			Parent.IsPdfLoaded				= true;
			Parent?.CheckButtons();

			int pageCount 					= GdViewer1.PageCount;
			for (int i = 0; i < pageCount; i++)
			{
				// Each thumbnail is rendered at 75 by 100 pixels on a light grey background; page
				// numbers passed here start at 1, like Title and Page.
				int gdPictureImageID 		= GdViewer1.GetPageThumbnail(75 , 100, i + 1, System.Windows.Media.Color.FromArgb(255, 180, 180, 180));

				// A failed thumbnail render skips only that page, so Thumbnails can hold fewer
				// entries than PageCount, and Page rather than the list position identifies the
				// page.
				if (GdViewer1.GetStat() == GdPictureStatus.OK)
				{
					using GdPictureImaging 	gdPictureImaging 	= new GdPictureImaging();
					byte[] 					bytes 			= null;
					int 					stride 			= 0;

					if (gdPictureImaging.SaveAsByteArray(gdPictureImageID, ref bytes, ref stride, DocumentFormat.DocumentFormatPNG, 0) == GdPictureStatus.OK)
					{
						// Thumbnail zur Liste hinzufügen
						//---------------------------------------------
						Thumbnails.Add(new Thumbnail
						{
							Bitmap 	= this.byteArrayToImage(bytes),
							Title 	= $"Page {i + 1}",
							Page 	= i + 1
						});
					}
				}
				// The GdPicture image is released for every page, including failed ones, so native
				// image handles do not pile up across the loop.
				GdViewer1.ReleaseGdPictureImage(gdPictureImageID);
			}
		}
		// Wenn das Dokument noch in einem anderen Dateiformat vorliegt, muss es in eine PDF-Datei umgewandelt werden.
		//---------------------------------------------
		else
		{
			byte[] pdfContent 			= MyDocumentContentConverter.ConvertToPdf(dokument, DmsDocumentBase.Dateiformat);

			if ((pdfContent != null) && (pdfContent.Length > 0))
			{
				GdViewer1.DisplayFromByteArray(pdfContent, DocumentFormat.DocumentFormatUNKNOWN);
				GdViewer1.DisplayFirstPage();
			}

			AktPicturePdf.CloseDocument();

			Parent.IsPdfLoaded				= false;
			Parent?.CheckButtons();
		}
	}

	public void SaveCurrentDocumentToClipboard()
	{
		if (DmsDocumentBase == null)
			return;

		// Dokument aus der Cache-Datei laden
		//---------------------------------------------
		byte[] dokument					= MyDocumentCache.GetDocument(DmsDocumentBase);
		if (dokument == null)
			return;

		string extension 				= DataAblageFile.ConvertFileExtension(DmsDocumentBase.Dateiformat);
		// GetTempFileName creates an empty .tmp file; replacing ".tmp" gives a second path with
		// the document's extension, and the original empty file stays in the temp folder.
		string dateiname				= Path.GetTempFileName().Replace(".tmp", extension);
		File.WriteAllBytes(dateiname, dokument);

		// Für das Dokument einen temporären Dateinamen erstellen und unter temp speichern
		// das Dokument dann in die Zwischenspeichererablage aufnehmen, damit es später per
		// Drag and Drop z.B. im Windows Explorer in ein Verzeichnis kopiert werden kann.
		// Damit Word das auch akzeptiert, muss noch ein Wert in den Properties explizit
		// gesetzt werden.
		//---------------------------------------------
		StringCollection fileCollection	= new StringCollection { dateiname	};
		// The four bytes form the little-endian int 2 that Windows reads from "Preferred
		// DropEffect" as a move rather than a copy; the file drop list alone is treated as copy.
		byte[] moveEffect				= { 2, 0, 0, 0 };

		MemoryStream dropEffect			= new MemoryStream();
		dropEffect.Write(moveEffect, 0, moveEffect.Length);

		// The drop effect is stored under its format name next to the file drop list, so one
		// clipboard object carries both the file path and the move hint.
		DataObject data					= new DataObject("Preferred DropEffect", dropEffect);
		data.SetFileDropList(fileCollection);

		System.Windows.Clipboard.Clear();
		// Passing true keeps the data on the clipboard after this process exits, so the temp file
		// can still be pasted later.
		System.Windows.Clipboard.SetDataObject(data, true);
	}

	/// <summary>
	/// Drucken der aktuellen Datei
	/// </summary>
	public bool PrintCurrentDocument()
	{
		if (DmsDocumentBase == null)
			return false;

		int  lanz 						= GdViewer1.PageCount;
		GdViewer1.PrintSetFromToPage(1, lanz);
		GdViewer1.PrintSetAutoRotation(true);
		GdPictureStatus result			= GdViewer1.PrintDialog(PrintSizeOption.PrintSizeOptionFitPage);
		return (result == GdPictureStatus.OK);
	}

	public void MailCurrentDocument()
	{
		if (DmsDocumentBase == null)
			return;
	}

	/// <summary>
	/// Speichern der Aktuellen Datei
	/// </summary>
	public void SaveCurrentDocument(string dateiname)
	{
		if (DmsDocumentBase == null)
			return;

		try
		{
			// Dokument aus der Cache-Datei laden
			//---------------------------------------------
			byte[] dokument					= MyDocumentCache.GetDocument(DmsDocumentBase);
			File.WriteAllBytes(dateiname, dokument);
		}
		catch (Exception ex)
		{
			DlgException.Fehler(MyGlobal.GetTranslation("GlobalMessage-FehlerDatenSpeichern"), ex);
		}
	}

	public byte[] CombineDocument(byte[] content2, ref string dateiname)
	{
		if (DmsDocumentBase == null)
			return content2;

		// The format of the new content comes only from the extension of dateiname, not from the
		// bytes; a wrong extension makes ConvertToPDF fail, and the catch throws it on with the
		// format error text.
		MyGlobalEnums.eDateiformat currentFormat		= DataAblageFile.ConvertFileExtension(Path.GetExtension(dateiname));

		// Wenn bereits vorhander Dokument oder hinzuzufügendes Dokument nicht Bildformat oder PDF-Format ist
		// endet die Methode.
		// Beim Umwandeln sind das erste Dokument und das zweite immer die PDF. Wenn das bereits vorhandene Dokument
		// die PDF ist, bleibt sie am Anfang. Wenn das bereits vorhandene Dokument ein Bildformat ist, wird es in
		// ein PDF umgewandelt, im Dateinamen ersetzt die Erweiterung PDF und package das PDF am Anfang.
		//---------------------------------------------
		if ((DmsDocumentBase.Dateiformat 			!= MyGlobalEnums.eDateiformat.Pdf) &&
			(DmsDocumentBase.Dateiformat 			!= MyGlobalEnums.eDateiformat.Jpeg) &&
			(DmsDocumentBase.Dateiformat 			!= MyGlobalEnums.eDateiformat.Png) &&
			(DmsDocumentBase.Dateiformat 			!= MyGlobalEnums.eDateiformat.Tiff))
			return content2;

		if ((currentFormat 							!= MyGlobalEnums.eDateiformat.Pdf) &&
			(currentFormat 							!= MyGlobalEnums.eDateiformat.Jpeg) &&
			(currentFormat 							!= MyGlobalEnums.eDateiformat.Png) &&
			(currentFormat 							!= MyGlobalEnums.eDateiformat.Tiff))
			return content2;

		try
		{
			// Dokument aus der Cache-Datei laden
			//---------------------------------------------
			byte[] content1					= MyDocumentCache.GetDocument(DmsDocumentBase);
			MemoryStream result				= new MemoryStream();

			using (GdPicturePDF pdfResult = new GdPicturePDF())
			{
				using (GdPictureDocumentConverter gdPictureDocumentConverter = new GdPictureDocumentConverter())
				{
					using (MemoryStream file1 = new MemoryStream(content1))
					{
						using (MemoryStream file2 = new MemoryStream(content2))
						{
							// Stream auf den Anfang setzen, ganz wichtig
							//---------------------------------------------
							file1.Seek(0, SeekOrigin.Begin);
							file2.Seek(0, SeekOrigin.Begin);

							// Erste Datei muss ein PDF sein
							//---------------------------------------------
							MemoryStream targetFileForExistingDocument 	= null;
							if (DmsDocumentBase.Dateiformat		!= MyGlobalEnums.eDateiformat.Pdf)
							{
								targetFileForExistingDocument 			= new MemoryStream();
								gdPictureDocumentConverter.ConvertToPDF(file1, DmsDocumentBase.Dateiformat, targetFileForExistingDocument);
								targetFileForExistingDocument.Seek(0, SeekOrigin.Begin);
							}
							else
							{
								targetFileForExistingDocument		= file1;
							}

							// Zweite Datei muss ein PDF sein
							//---------------------------------------------
							MemoryStream targetFileForNewDocument 	= null;
							if (currentFormat		!= MyGlobalEnums.eDateiformat.Pdf)
							{
								targetFileForNewDocument 			= new MemoryStream();
								gdPictureDocumentConverter.ConvertToPDF(file2, currentFormat, targetFileForNewDocument);
								targetFileForNewDocument.Seek(0, SeekOrigin.Begin);
							}
							else
							{
								targetFileForNewDocument			= file2;
							}

							// The stored document always comes first and the new one is appended
							// after it, so existing pages keep their numbers.
							pdfResult.Merge2Documents(targetFileForExistingDocument, targetFileForNewDocument, result);
							// The merge result is always a PDF, so the name gets ".pdf" even when
							// both inputs were images; a directory part of dateiname is dropped
							// here.
							dateiname	= Path.GetFileNameWithoutExtension(dateiname) + ".pdf";

							result.Seek(0, SeekOrigin.Begin);
							byte[] byteArray = result.ToArray();

							pdfResult.Dispose();
							return byteArray;
						}
					}
				}
			}
		}
		catch (Exception ex)
		{
			throw new InvalidDataException(MyGlobal.GetTranslation("GlobalHeader-FehlerDateiformat"), ex);
		}
	}

	private BitmapImage byteArrayToImage(byte[] byteArrayIn)
	{
		try
		{
			var ms 						= new MemoryStream();
			// The PNG bytes are copied into a fresh stream before decoding; the streams are left
			// open because BitmapImage reads StreamSource when EndInit runs.
			ms.Write(byteArrayIn, 0, byteArrayIn.Length);
			ms.Position 				= 0;

			var drawImage 				= System.Drawing.Image.FromStream(ms);
			var image 					= new BitmapImage();
			image.BeginInit();
			var ms2 					= new System.IO.MemoryStream();
			// The image is re-encoded as BMP so the WPF decoder gets a format it reads from the
			// stream without needing the GdPicture PNG layout.
			drawImage.Save(ms2, System.Drawing.Imaging.ImageFormat.Bmp);
			ms2.Seek(0, System.IO.SeekOrigin.Begin);
			image.StreamSource 			= ms2;
			image.EndInit();
			return image;
		}
		catch {}
		// Any decoding error yields null, so a Thumbnail can carry a null Bitmap.
		return null;
	}

	public void OnAddDragDropFile(Telerik.Windows.DragDrop.DragEventArgs e)
	{
		try
		{
			string dateiname 						= MyDragDropExtension.GetFileName(e);
			byte[] content 							= MyDragDropExtension.GetFileContent(e);
			content 								= MyGdPictureExtension.RemoveEncrpytion(content);
			if (string.IsNullOrWhiteSpace(dateiname) || content == null)
				return;

			(dateiname, content)					= ConvertDocument(dateiname, content);
			// ConvertDocument has already run, so an image dropped here reaches CombineDocument as
			// a PDF with a ".pdf" name.
			bool isCombine							= CheckCombineDocument();
			// CombineDocument may change dateiname to end in ".pdf", and SaveFile then derives the
			// stored format from that extension.
			byte[] pdfContent						= isCombine ? CombineDocument(content, ref dateiname) : content;

			DataDmsDocumentBase? dmsDocumentBase 	= SaveFile(DmsDocumentBase, pdfContent, dateiname);

			SelectDocument(dmsDocumentBase);
		}
		catch (Exception ex)
		{
			DlgException.Fehler(MyGlobal.GetTranslation("GlobalMessage-FehlerDateiOeffnen"), ex);
		}

		Parent.CheckButtons();
	}

	private bool CheckCombineDocument()
	{
		if (DmsDocumentBase == null)
			return false;

		if ((DmsDocumentBase.Dateiformat != MyGlobalEnums.eDateiformat.Pdf) &&
			(DmsDocumentBase.Dateiformat != MyGlobalEnums.eDateiformat.Jpeg) &&
			(DmsDocumentBase.Dateiformat != MyGlobalEnums.eDateiformat.Png) &&
			(DmsDocumentBase.Dateiformat != MyGlobalEnums.eDateiformat.Tiff))
			return false;

		// Combining happens only when the user declines overwriting; confirming the question means
		// the new file replaces the stored document.
		return !MyRadWindow.Confirm("GlobalHeader-FrageDokumentUeberschreiben", false, Parent);
	}

	private (string, byte[]) ConvertDocument(string dateiname, byte[] content)
	{
		MyGlobalEnums.eDateiformat currentFormat		= DataAblageFile.ConvertFileExtension(Path.GetExtension(dateiname));

		if ((currentFormat					== MyGlobalEnums.eDateiformat.Pdf))
			return (dateiname, content);

		if ((currentFormat 					== MyGlobalEnums.eDateiformat.Png) ||
			(currentFormat 					== MyGlobalEnums.eDateiformat.Tiff) ||
			(currentFormat 					== MyGlobalEnums.eDateiformat.Jpeg))
		{
			using GdPictureDocumentConverter gdPictureDocumentConverter = new();
			using MemoryStream file2 	= new(content);

			// Stream auf den Anfang setzen, ganz wichtig
			//---------------------------------------------
			file2.Seek(0, SeekOrigin.Begin);

			MemoryStream targetFileForNewDocument = new();

			gdPictureDocumentConverter.ConvertToPDF(file2, currentFormat, targetFileForNewDocument);
			targetFileForNewDocument.Seek(0, SeekOrigin.Begin);

			return (Path.GetFileNameWithoutExtension(dateiname) + ".pdf", targetFileForNewDocument.ToArray());
		}

		return (dateiname, content);
	}

	private DataDmsDocumentBase? SaveFileReise(DataMySingleFileViewerLohn data, DataDmsDocumentBase? dmsDocumentSource, byte[] content, string dateiname)
	{
		if (string.IsNullOrWhiteSpace(dateiname))
			dateiname 								= $"{data.AktReise.Reisenummer} {DateTime.Now:yyyyMMdd}.pdf";

		//-- Neues Daten erfassen
		//---------------------------------------------
		DataDmsDocumentReise dmsDocument			= new()
		{
			Bemerkung								= Path.GetFileNameWithoutExtension(dateiname),
			Dateiformat 							= DataAblageFile.ConvertFileExtension(Path.GetExtension(dateiname)),
			Dateiname 								= Path.GetFileName(dateiname),
			FkReisekostenReiseStammLfdNr 			= data.AktReise.ReisekostenReiseStammLfdNr
		};

		if ((content != null) && (content.Length != 0))
		{
			byte[] byteHash 						= MyHash.Hash256(content);

			LohnRequest sendData 					= new()
			{
				ReisekostenReiseDatei				= dmsDocument,
				Content 							= content
			};


			LohnResult? result = null;
			// An empty Guid counts as a new record just like a null source, so a never-saved
			// document is inserted rather than updated.
			if ((dmsDocumentSource == null) || dmsDocumentSource.Id == Guid.Empty)
			{
				result								= WebApiLohn.Execute(data.CmdInsert, sendData);

				dmsDocument.CopyFrom(result.ReisekostenDatei);
			}
			else
			{
				sendData.ReisekostenReiseDatei.Id 	= dmsDocumentSource.Id;
				result 								= WebApiLohn.Execute(data.CmdUpdate, sendData);

				dmsDocument.CopyFrom(result.ReisekostenDatei);

				// The cached copy of the old content is dropped after an update so the next
				// GetDocument fetches the new bytes from the server.
				MyDocumentCache.ClearDocument(dmsDocumentSource);
			}

			// The server echoes a SHA-256 hash of what it stored; a mismatch only shows an alert,
			// and the record returned is still used.
			if (!byteHash.SequenceEqual(result.Hash256))
				MyRadWindow.AlertAsync("GlobalHeader-FehlerDateiSpeichern");
		}
		return dmsDocument;
	}

	/// <summary>
	/// Erzeugt einen neuen Datensatz in der Lohndatenbank und überträgt den Dokumenten Inhalt zura Serverablage
	/// </summary>
	/// <param name="dmsDocumentSource">Dokument Objekte von DataLohnDMSDocument, erwartet wird entweder null für ein
	/// neues Dokument oder ein Objekt von DataLohnDMSDocument für den Datensatz, der bereits vorhanden ist</param>
	/// <param name="content">Der zu ladende DOkumenten Inhalt</param>
	/// <param name="dateiname">Der Dateiname des zu bearbeitenden Dokuments</param>
	/// <param name="isSaveOnEmpty">Wenn der Inhalt leer ist, kann man den Datensatz entweder in der Datenbank löschen,
	/// der Parameter muss dann auf true gesetzt werden, ansonsten auf false</param>
	/// <returns>Gibt das erfasste Dokument zurück, bei schreibgeschütztem Zugriff das Ausgangsdokument.</returns>
	private DataDmsDocumentBase? SaveFile(DataDmsDocumentBase? dmsDocumentSource, byte[] content, string dateiname, bool isSaveOnEmpty = false)
	{
		DataMySingleFileViewerLohn data				= Parent?.MySaveFile();
		// With read-only access nothing is sent and the source document comes back unchanged.
		if (data.IsReadOnly)
			return dmsDocumentSource;

		// Wenn das Dokument ein Reisekosten Dokument ist, danach streamen
		//---------------------------------------------
		if (data.AktReise != null)
			return SaveFileReise(data, dmsDocumentSource, content, dateiname);

		// Wenn der Dateiname leer ist, wird dieser neu erstellt
		//---------------------------------------------
		if ((string.IsNullOrWhiteSpace(dateiname)) &&
			(data.TableDokumenttyp != null))
			dateiname 	= MySession.GetDateiname(data.FkMandantMitarbeiterLfdNr, data.TableDokumenttyp, data.LohnPersonalakteStichwortPostartLfdNr);

		//-- Neues Daten erfassen
		//---------------------------------------------
		DataDmsDocumentLohn dmsDocument						= new()
		{
			Bemerkung										= data.Bezeichnung ?? "",
			Dateiformat 									= (string.IsNullOrWhiteSpace(dateiname) ? MyGlobalEnums.eDateiformat.Unbekannt : DataAblageFile.ConvertFileExtension(Path.GetExtension(dateiname))),
			Dateiname 										= (string.IsNullOrWhiteSpace(dateiname) ?"" : Path.GetFileName(dateiname)),
			DatumDokument 									= data.DatumDokument ?? DateTime.MinValue,
			ZeitraumMonatserfassung 						= data.ZeitraumMonatserfassung ?? DateTime.MinValue,
			Monat 											= data.ZeitraumDokument?.Month ?? 0,
			Jahr 											= data.ZeitraumDokument?.Year ?? 0,
			FkLohnPersonalakteStichwortPostartLfdNr 		= data.LohnPersonalakteStichwortPostartLfdNr,
			MandantMitarbeiterLfdNr 						= data.FkMandantMitarbeiterLfdNr,
			FkArbeitsmittelStammArbeitsmittelLfdNr			= data.FkArbeitsmittelStammLfdNr,
			IsSchnellstmoeglichBearbeiten					= data.IsSchnellstmoeglichBearbeiten,
			IsNichtFuerMonatserfassung						= data.IsNichtFuerMonatserfassung,
			IsAlteVersion									= data.IsAlteVersion,
			FkLohnMonatsdatenVorerfassungContainerLfdNr		= data.FkLohnMonatsdatenVorerfassungContainerLfdNr
		};

		// Wenn das Dokument bei Arbeitsmittelbestellung gespeichert wird und die StichwortLfdNr 0 ist
		// kann man versuchen über den Dokumententyp die StichwortLfdNr zu ermitteln. Dadurch wird das
		// Dokument bereits korrekt in den Rubriken abgelegt und nicht nur in der OP-Mappe.
		//---------------------------------------------
		if ((dmsDocument.FkLohnPersonalakteStichwortPostartLfdNr	< 1) &&
			(data.TableDokumenttyp != null))
		{
			// Without a break every matching entry overwrites the previous one, so the last
			// document type with a positive keyword number wins.
			foreach (DataLohnBridalorDokumenttyp aktDokumenttyp in data.TableDokumenttyp)
			{
				if (aktDokumenttyp.FkLohnPersonalakteStichwortPostartLfdNr > 0)
					dmsDocument.FkLohnPersonalakteStichwortPostartLfdNr		= aktDokumenttyp.FkLohnPersonalakteStichwortPostartLfdNr;
			}
		}

		// Empty content returns the unsaved record unless isSaveOnEmpty is set and an existing
		// record with an Id is given; only then is the empty content sent as an update.
		if (((content == null) || (content.Length == 0)) &&
			((!isSaveOnEmpty) ||
			 (dmsDocumentSource == null) ||
			 (dmsDocumentSource.Id == Guid.Empty)))
			return dmsDocument;

		byte[] byteHash 			= MyHash.Hash256(content);

		LohnRequest sendData 		= new()
		{
			WorkflowAufgabe 		= data.WorkflowAufgabe,
			LohnPersonalakteDatei	= dmsDocument,
			Content 				= content,
			MitarbeiterportalDokumentPosteingang	= data.AktPosteingang
		};

		LohnResult? result			= null;
		if ((dmsDocumentSource == null) || dmsDocumentSource.Id == Guid.Empty)
		{
			result 					= WebApiLohn.Execute(data.CmdInsert, sendData);

			// A missing server record leaves the Id empty, so the next save of this document will
			// insert again.
			dmsDocument.Id 			= result?.LohnPersonalakteDatei == null ? Guid.Empty : result.LohnPersonalakteDatei.Id;

			// Posteingang von der Webapi erhalten und in den aktuellen Posteingang schreiben
			//---------------------------------------------
			if (result?.MitarbeiterportalDokumentPosteingang != null && result.MitarbeiterportalDokumentPosteingang.Count > 0)
			{
				data.AktPosteingang.MitarbeiterportalDokumentPosteingangLfdNr	= result.MitarbeiterportalDokumentPosteingang[0].MitarbeiterportalDokumentPosteingangLfdNr;
				data.AktPosteingang.FkInternetMandantMitarbeiterLfdNr			= result.MitarbeiterportalDokumentPosteingang[0].FkInternetMandantMitarbeiterLfdNr;
				data.AktPosteingang.CreationDate								= result.MitarbeiterportalDokumentPosteingang[0].CreationDate;
				data.AktPosteingang.BelegId										= result.MitarbeiterportalDokumentPosteingang[0].BelegId;
			}
		}
		else
		{
			sendData.LohnPersonalakteDatei.Id 	= dmsDocumentSource.Id;
			result 								= WebApiLohn.Execute(data.CmdUpdate, sendData);

			dmsDocument.CopyFrom(result.LohnPersonalakteDatei);
			MyDocumentCache.ClearDocument(dmsDocumentSource);
		}

		// Hash überprüfen
		//---------------------------------------------
		if (!(result?.Hash256 == null ? false : byteHash.SequenceEqual(result.Hash256)))
			MyRadWindow.AlertAsync("GlobalHeader-FehlerDateiSpeichern");

		else if (data.BtnSpeichern != null)
		{
			// The save button is enabled only when a keyword number is set and a document date
			// other than DateTime.MinValue was chosen.
			bool enabled 			= (data.LohnPersonalakteStichwortPostartLfdNr > 0) &&
									  (data.DatumDokument 					!= DateTime.MinValue);

			data.BtnSpeichern.IsEnabled			= enabled;
		}

		return dmsDocument;
	}

	/// <summary>
	/// Neues Dokument laden
	/// </summary>
	public void OpenFile()
	{
		// The overwrite question is asked before the file dialog opens, so it appears even if the
		// user then cancels the dialog.
		bool 					isCombine		= CheckCombineDocument();

		OpenFileDialog 			openFileDialog 	= new()
		{
			Multiselect = false,
			Title 		= MyGlobal.GetTranslation("GlobalHeader-DateiAuswaehlen")
		};

		if (openFileDialog.ShowDialog() == true)
		{
			try
			{
				string dateiname 					= openFileDialog.FileName;
				byte[] content 						= File.ReadAllBytes(dateiname);
				// Encryption is removed before conversion and hashing, so the server stores and
				// hashes the decrypted bytes.
				content 							= MyGdPictureExtension.RemoveEncrpytion(content);

				(dateiname, content)				= ConvertDocument(dateiname, content);

				byte[] pdfContent					= isCombine ? CombineDocument(content, ref dateiname) : content;

				DataDmsDocumentBase dmsDocument 	= SaveFile(DmsDocumentBase, pdfContent, dateiname);

				SelectDocument(dmsDocument);
			}
			catch (Exception ex)
			{
				DlgException.Fehler(MyGlobal.GetTranslation("GlobalMessage-FehlerDateiOeffnen"), ex);
			}
		}

		Parent.CheckButtons();
	}

	public RadObservableCollection<Thumbnail> Thumbnails
	{
		get
		{
			// The collection is created on first access, so Thumbnails is never null for bindings.
			if (_thumbnails == null)
				_thumbnails 			= new RadObservableCollection<Thumbnail>();

			return _thumbnails;
		}
	}

	public  MyScanner Scanner { get; set; }

	public  DataDmsDocumentBase? DmsDocumentBase { get; set; }
	public  MySingleFileViewerAUBeta? Parent { get; set; }

	/// <summary>
	/// Every viewer operation goes through the parent control; while Parent is null the viewer is
	/// null too.
	/// </summary>
	GdPicture14.WPF.GdViewer? GdViewer1 => Parent?.GdViewer1;


	public class Thumbnail : BindableBase
	{
		private int _page;
		private BitmapImage _bitmapImage;
		public string Title 					{ get => _title;  set => SetProperty(ref _title, value); }
		public BitmapImage Bitmap 				{ get => _bitmapImage;  set => SetProperty(ref _bitmapImage, value); }
		public int Page 						{ get => _page;  set => SetProperty(ref _page, value); }


		private	string _title = "";
	}
}
