/*
 * Converts document bytes to PDF, choosing the path from the given format. Excel and CSV go
 * through GemBox.Spreadsheet, Word, RTF and text through GemBox.Document, and PNG, TIFF and JPEG
 * through GdPicture. In every other case (null or empty input, another format, a failed load or
 * any exception) the input bytes are returned unchanged, so callers cannot assume the result is a
 * PDF. ConvertFileExtension maps a file extension to the format value used here.
 */
using System;
using System.IO;
using GdPicture14;
using privoRo.Global;
using GemBox.Spreadsheet;
using GemBox.Document;

namespace drateTro.Global {
	public static class MyDocumentContentConverter {

		public static byte[] ConvertToPdf(byte[] contentSource, MyGlobalEnums.eDateiformat dateiformat) {

			// Null stays null and an empty array is returned as is.
			if(contentSource == null || contentSource.Length < 1) {
				return contentSource;
			}

			# region Excel - Formate
			if(dateiformat == MyGlobalEnums.eDateiformat.Xls ||
				 dateiformat == MyGlobalEnums.eDateiformat.XlsX ||
				 dateiformat == MyGlobalEnums.eDateiformat.Csv) {
				try {
					// The enclosing if allows only these three formats, so loadOptions is always
					// set before Load.
					GemBox.Spreadsheet.LoadOptions loadOptions = null;
					switch(dateiformat) {
						case MyGlobalEnums.eDateiformat.Xls:
							loadOptions = GemBox.Spreadsheet.LoadOptions.XlsDefault;
							break;
						case MyGlobalEnums.eDateiformat.XlsX:
							loadOptions = GemBox.Spreadsheet.LoadOptions.XlsxDefault;
							break;
						case MyGlobalEnums.eDateiformat.Csv:
							loadOptions = GemBox.Spreadsheet.LoadOptions.CsvDefault;
							break;
					}

					MemoryStream memstream = new MemoryStream(contentSource);
					memstream.Seek(0, SeekOrigin.Begin);
					var excelFile = ExcelFile.Load(memstream, loadOptions);
					MemoryStream destStream = new MemoryStream();
					excelFile.Save(destStream, GemBox.Spreadsheet.SaveOptions.PdfDefault);
					destStream.Seek(0, SeekOrigin.Begin);
					return destStream.ToArray();
				}
				catch {
					return contentSource;
				}


			}
			#endregion


			# region Document - Formate
			if(dateiformat == MyGlobalEnums.eDateiformat.Doc ||
				 dateiformat == MyGlobalEnums.eDateiformat.DocX ||
				 dateiformat == MyGlobalEnums.eDateiformat.Rtf ||
				 dateiformat == MyGlobalEnums.eDateiformat.Txt) {
				try {
					// The enclosing if admits only these four formats, so every one of them gets a
					// matching load option.
					GemBox.Document.LoadOptions loadOptions = null;
					switch(dateiformat) {
						case MyGlobalEnums.eDateiformat.Doc:
							loadOptions = GemBox.Document.LoadOptions.DocDefault;
							break;
						case MyGlobalEnums.eDateiformat.DocX:
							loadOptions = GemBox.Document.LoadOptions.DocxDefault;
							break;
						case MyGlobalEnums.eDateiformat.Txt:
							loadOptions = GemBox.Document.LoadOptions.TxtDefault;
							break;
						case MyGlobalEnums.eDateiformat.Rtf:
							loadOptions = GemBox.Document.LoadOptions.RtfDefault;
							break;
					}

					MemoryStream memstream = new MemoryStream(contentSource);
					memstream.Seek(0, SeekOrigin.Begin);
					var document = DocumentModel.Load(memstream, loadOptions);
					MemoryStream destStream = new MemoryStream();
					document.Save(destStream, GemBox.Document.SaveOptions.PdfDefault);
					destStream.Seek(0, SeekOrigin.Begin);
					return destStream.ToArray();
				}
				catch {
					return contentSource;
				}
			}
			#endregion

			# region Image - Formate
			if(dateiformat == MyGlobalEnums.eDateiformat.Png ||
				 dateiformat == MyGlobalEnums.eDateiformat.Tiff ||
				 dateiformat == MyGlobalEnums.eDateiformat.Jpeg) {
				try {
					using(GdPictureDocumentConverter converter = new GdPictureDocumentConverter()) {
						// The enclosing if allows only the three image formats, so UNKNOWN is
						// always replaced before loading.
						GdPicture14.DocumentFormat loadFormat = GdPicture14.DocumentFormat.DocumentFormatUNKNOWN;
						switch(dateiformat) {
							case MyGlobalEnums.eDateiformat.Tiff:
								loadFormat = GdPicture14.DocumentFormat.DocumentFormatTIFF;
								break;
							case MyGlobalEnums.eDateiformat.Jpeg:
								loadFormat = GdPicture14.DocumentFormat.DocumentFormatJPEG;
								break;
							case MyGlobalEnums.eDateiformat.Png:
								loadFormat = GdPicture14.DocumentFormat.DocumentFormatPNG;
								break;
						}

						MemoryStream memstream = new MemoryStream(contentSource);
						memstream.Seek(0, SeekOrigin.Begin);
						// When the status is not OK nothing is returned here; control leaves the
						// using block, which disposes the converter, and reaches the final return
						// of the unchanged bytes.
						if(converter.LoadFromStream(memstream, loadFormat) == GdPicture14.GdPictureStatus.OK) {
							MemoryStream destStream = new MemoryStream();
							converter.SaveAsPDF(destStream, PdfConformance.PDF);
							destStream.Seek(0, SeekOrigin.Begin);
							return destStream.ToArray();
						}
					}
				}
				catch {
					return contentSource;
				}
			}
			#endregion


			// Pdf, Zip, Xml, Html and Unbekannt, and images whose load failed, end here unchanged.
			return contentSource;

		}




		#region Hilfsfunktionen
		/// <summary>
		/// Trims and lower-cases the input, and expects the leading dot: " .JPG " gives Jpeg, while
		/// "jpg" gives Unbekannt. Both jpg and jpeg map to Jpeg, and tif and tiff to Tiff. A null
		/// string throws.
		/// </summary>
		public static MyGlobalEnums.eDateiformat ConvertFileExtension(string s) {

			switch(s.Trim().ToLower()) {
				case ".pdf":
					return MyGlobalEnums.eDateiformat.Pdf;
				case ".jpg":
					return MyGlobalEnums.eDateiformat.Jpeg;
				case ".jpeg":
					return MyGlobalEnums.eDateiformat.Jpeg;
				case ".tif":
					return MyGlobalEnums.eDateiformat.Tiff;
				case ".tiff":
					return MyGlobalEnums.eDateiformat.Tiff;
				case ".png":
					return MyGlobalEnums.eDateiformat.Png;
				case ".doc":
					return MyGlobalEnums.eDateiformat.Doc;
				case ".docx":
					return MyGlobalEnums.eDateiformat.DocX;
				case ".xls":
					return MyGlobalEnums.eDateiformat.Xls;
				case ".xlsx":
					return MyGlobalEnums.eDateiformat.XlsX;
				case ".rtf":
					return MyGlobalEnums.eDateiformat.Rtf;
				case ".txt":
					return MyGlobalEnums.eDateiformat.Txt;
				case ".csv":
					return MyGlobalEnums.eDateiformat.Csv;
				case ".zip":
					return MyGlobalEnums.eDateiformat.Zip;
				case ".xml":
					return MyGlobalEnums.eDateiformat.Xml;
				case ".html":
					return MyGlobalEnums.eDateiformat.Html;
				default:
					return MyGlobalEnums.eDateiformat.Unbekannt;
			}
		}
		#endregion
	}
}
