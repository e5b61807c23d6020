#region using ...
using System;
using System.Linq;
using System.Threading.Tasks;
using System.IO;
#endregion

namespace zendedor.PdfModel
{
	/// <summary>
	/// basic info about a pdf-document
	/// </summary>
	public class DocumentInfo
	{

		#region public properties
		/// <summary>
		/// type of content (not evaluated, only pdf is supported)
		/// </summary>
		public eContentType ContentType { get; set; }
		/// <summary>
		/// filename or path of the document
		/// </summary>
		public string	FileName { get; set; }
		/// <summary>
		/// special key extension for storage in dictionaries
		/// </summary>
		public string Key { get; set; }
		/// <summary>
		/// specialized (numeric) key extension
		/// </summary>
		public object LfdNr { get; set; }
		/// <summary>
		/// only to store the document data, if there is no file.
		/// </summary>
		public byte[] Data { get; set; }
		#endregion


		#region public static async Task<DocumentInfo> FromFileAsync(string fileName, int? lfdNr = null, string key = null)
		/// <summary>
		/// creates a new instance from a filename, authomatically fills LfdNr
		/// </summary>
		/// <param name="fileName">filename of the document</param>
		/// <param name="lfdNr">compare LfdNr</param>
		/// <param name="key">compare Key</param>
		/// <returns>new instance or null; if filename not valid</returns>
		public static async Task<DocumentInfo> FromFileAsync(string fileName, int? lfdNr = null, string key = null)
		{
			// An empty or blank name returns null; a missing or unreadable file throws from
			// ReadAllBytes.
			return await FromFileAsync<DocumentInfo>(fileName, lfdNr, key);
		}
		#endregion

		#region public static async Task<TDocumentInfo> FromFileAsync<TDocumentInfo>(string fileName, int? lfdNr = null, string key = null) where TDocumentInfo : DocumentInfo, new()
		/// <summary>
		/// creates a new instance from a filename, authomatically fills LfdNr
		/// </summary>
		/// <param name="fileName">filename of the document</param>
		/// <param name="lfdNr">compare LfdNr</param>
		/// <param name="key">compare Key</param>
		/// <returns>new instance or null; if filename not valid</returns>
		public static async Task<TDocumentInfo> FromFileAsync<TDocumentInfo>(string fileName, int? lfdNr = null, string key = null)
			where TDocumentInfo : DocumentInfo, new()
		{
			if (string.IsNullOrWhiteSpace(fileName))
			{
				return null;
			} // if (string.IsNullOrWhiteSpace(fileName))

			byte[] data = await Task.Run(() =>
			{
				// The whole file is read into memory, so Data is always filled for file-based
				// instances.
				return File.ReadAllBytes(fileName);
			});
			eContentType contentType = MyPdfDocumentFactory.FindContentType(data, fileName) ;
			return new TDocumentInfo
			{
				ContentType = 	contentType,
				Data = data,
				FileName = fileName,
				Key = key,
				LfdNr	 = lfdNr
			};
		}
		#endregion

		#region public static async Task<DocumentInfo> FromBytesAsync(byte[] data, string fileName, int? lfdNr = null, string key = null)
		/// <summary>
		/// creates a new instance from a byte stream and optional filename, authomatically fills LfdNr
		/// </summary>
		/// <param name="data">stream of data</param>
		/// <param name="fileName">optional filename or extension of the document</param>
		/// <param name="lfdNr">compare LfdNr</param>
		/// <param name="key">compare Key</param>
		/// <returns></returns>
		public static async Task<DocumentInfo> FromBytesAsync(byte[] data, string fileName, int? lfdNr = null, string key = null)
		{
			return await FromBytesAsync<DocumentInfo>(data, fileName, lfdNr, key);
		}
		#endregion

		#region public static async Task<TDocumentInfo> FromBytesAsync<TDocumentInfo>(byte[] data, string fileName, int? lfdNr = null, string key = null) where TDocumentInfo : DocumentInfo, new()
		/// <summary>
		/// creates a new instance from a byte stream and optional filename, authomatically fills LfdNr
		/// </summary>
		/// <param name="data">stream of data</param>
		/// <param name="fileName">optional filename or extension of the document</param>
		/// <param name="lfdNr">compare LfdNr</param>
		/// <param name="key">compare Key</param>
		/// <returns></returns>
		public static async Task<TDocumentInfo> FromBytesAsync<TDocumentInfo>(byte[] data, string fileName, int? lfdNr = null, string key = null)
			where TDocumentInfo : DocumentInfo, new()
		{
			if (data == null || data.Length == 0)
			{
				// Empty data returns null rather than an instance with nothing in it.
				return null;
			} // if (data == null ...
			eContentType contentType = MyPdfDocumentFactory.FindContentType(data, fileName);
			await Task.CompletedTask;
			return new TDocumentInfo
			{
				ContentType = contentType,
				Data = data,
				FileName = fileName ?? string.Empty,
				Key = key,
				LfdNr	 = lfdNr
			};
		}
		#endregion

		#region public static async Task<DocumentInfo> FromDocumentAsync(IMyPdfDocument document, int? lfdNr = null, string key = null)
		/// <summary>
		/// creates a new instance using the modified document data
		/// </summary>
		/// <param name="document"></param>
		/// <param name="lfdNr">compare LfdNr</param>
		/// <param name="key">compare Key</param>
		/// <returns></returns>
		public static async Task<DocumentInfo> FromDocumentAsync(IMyPdfDocument document, int? lfdNr = null, string key = null)
		{
			// The content type is always Pdf and the file name empty, because the data comes from
			// the document, not a file.
			return await FromDocumentAsync<DocumentInfo>(document, lfdNr, key);
		}
		#endregion

		#region public static async Task<TDocumentInfo> FromDocumentAsync<TDocumentInfo>(IMyPdfDocument document, int? lfdNr = null, string key = null) where TDocumentInfo : DocumentInfo, new()
		/// <summary>
		/// creates a new instance using the modified document data
		/// </summary>
		/// <param name="document"></param>
		/// <param name="lfdNr">compare LfdNr</param>
		/// <param name="key">compare Key</param>
		/// <returns></returns>
		public static async Task<TDocumentInfo> FromDocumentAsync<TDocumentInfo>(IMyPdfDocument document, int? lfdNr = null, string key = null)
			where TDocumentInfo : DocumentInfo, new()
		{
			if (document == null)
			{
				// A null document returns null without calling GetModifiedDocumentDataAsync.
				return null;
			} // if (document == null)
			var data = await document.GetModifiedDocumentDataAsync();
			return new TDocumentInfo
			{
				ContentType = eContentType.Pdf,
				Data = data,
				FileName = string.Empty,
				Key = key,
				LfdNr	 = lfdNr
			};
		}
		#endregion

	}
}
