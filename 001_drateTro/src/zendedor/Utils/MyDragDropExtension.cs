/*
 * Moves documents between drag-and-drop, the clipboard and this code. On the reading side the
 * public getters all end in GetFileNamesAndContents. It copies the FileDrop, FileGroupDescriptor
 * and FileContents formats from the drop data on the calling thread. Then, on a pool thread, it
 * reads either the FileDrop path list or the native descriptor records of a
 * FileGroupDescriptor/FileContents pair. On the writing side, SetClipboardFileDropList saves the
 * bytes as a temp file and puts that path on the clipboard as a file-drop list. The nested classes
 * mirror native shell structures so that Marshal can convert them to and from raw bytes.
 */
#region using ...
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Linq;
using System.Runtime.InteropServices;
using System.Threading.Tasks;
using System.Windows;
using System.IO;
using zendedor.PdfModel;
using Telerik.Windows.DragDrop;
using Path = System.IO.Path;
using DragEventArgs = Telerik.Windows.DragDrop.DragEventArgs;
using DataObject = System.Windows.DataObject;
#endregion

namespace zendedor.Utils
{
	internal static class MyDragDropExtension
	{
		#region public async Task<bool> GetIsValidFileTypeAsync(DragEventArgs e)
		/// <summary>
		/// Returns true when at least one name passes the content-type filter, so a drop that holds
		/// only unsupported files gives false. No file content is read.
		/// </summary>
		public static async Task<bool> GetIsValidFileTypeAsync(this DragEventArgs e)
		{
			string[] fileNames = await GetFileNames(e);
			return fileNames.Any();
		}
		#endregion

		#region public async Task<string[]> GetFileName(DragEventArgs e, bool checkValid = true)
		/// <summary>
		/// Passes readContent false, so every byte array in the pairs is null and only the names
		/// are kept.
		/// </summary>
		public static async Task<string[]> GetFileNames(DragEventArgs e, bool checkValid = true)
		{
			return (await GetFileNamesAndContents(e, false, checkValid)).Select(i => i.Item1).ToArray();
		}
		#endregion

		#region public async Task<(string, byte[])[]> GetFileContentsAsync(DragEventArgs e, bool checkValid = true)
		/// <summary>
		/// With readContent true, a virtual-file drop of more than one item ends in an
		/// InvalidOperationException, while disk files that cannot be read are skipped silently.
		/// </summary>
		public static async Task<(string, byte[])[]> GetFileContentsAsync(this DragEventArgs e, bool checkValid = true)
		{
			return await GetFileNamesAndContents(e, true, checkValid);
		}
		#endregion

		#region public void SetClipboardFileDropList(byte[] data, string fileName)
		/// <summary>
		/// Passing true to SetDataObject keeps the data on the clipboard after the application
		/// exits.
		/// </summary>
		public static void SetClipboardFileDropList(byte[] data, string fileName)
		{
			var dataObject = CreateFileDropListDataObject(data, fileName);
			Clipboard.Clear();
			Clipboard.SetDataObject( dataObject, true);
		}
		#endregion


		#region private static void SetData(DataObject dataObject, IEnumerable<Tuple<FILEDESCRIPTORA, byte[]>> fileDescriptors)
		/// <summary>
		/// Accepts exactly one descriptor, zero included as an error. FileGroupDescriptor becomes a
		/// header built from the item count followed by each FILEDESCRIPTORA, and FileContents
		/// becomes the content bytes laid end to end.
		/// </summary>
		private static void SetData(DataObject dataObject, IEnumerable<Tuple<FILEDESCRIPTORA, byte[]>> fileDescriptors)
		{
			// Reuses the input when it already is an array, so the sequence is enumerated only
			// once.
			var fileDescriptorSource = fileDescriptors as Tuple<FILEDESCRIPTORA, byte[]>[] ?? fileDescriptors.ToArray();

			if (fileDescriptorSource.Length != 1)
				throw new InvalidOperationException("Only one document can copy to clipbaord");

			var fileContentsData = new List<byte>();
			List<byte> fileDescriptorsData = new List<byte>();
			int fileDescriptorsCount = fileDescriptorSource.Length;

			fileDescriptorsData.AddRange(StructureBytes(new FILEGROUPDESCRIPTORA { cItems = (uint)fileDescriptorsCount }));

			foreach (var fileDescriptor in fileDescriptorSource)
			{
				FILEDESCRIPTORA fd = fileDescriptor.Item1;
				byte[] contentData = fileDescriptor.Item2;
				fileDescriptorsData.AddRange(StructureBytes(fd));
				fileContentsData.AddRange(contentData);
			} // foreach (var fileDescriptor ...

			dataObject.SetData("FileGroupDescriptor", fileDescriptorsData.ToArray());
			dataObject.SetData("FileContents", fileContentsData.ToArray());
		}
		#endregion

		#region private static IEnumerable<byte> StructureBytes(object source)
		/// <summary>
		/// Marshals the object into unmanaged memory of Marshal.SizeOf bytes and copies that memory
		/// back out. POINTL, for example, gives 8 bytes. The finally frees the buffer even when
		/// marshaling throws.
		/// </summary>
		private static IEnumerable<byte> StructureBytes(object source)
		{
			int size = Marshal.SizeOf(source.GetType());
			var ptr = Marshal.AllocHGlobal(size);
			byte[] result = new byte[size];
			try
			{
				Marshal.StructureToPtr(source, ptr, false);
				Marshal.Copy(ptr, result, 0, size);
			}
			finally
			{
				Marshal.FreeHGlobal(ptr);
			}
			return result;
		}
		#endregion


		#region [StructLayout(LayoutKind.Sequential)] POINTL
		[StructLayout(LayoutKind.Sequential)]
		private sealed class POINTL
		{
			public int x;
			public int y;
		}
		#endregion

		#region [StructLayout(LayoutKind.Sequential)] SIZEL
		[StructLayout(LayoutKind.Sequential)]
		private sealed class SIZEL
		{
			public int cx;
			public int cy;
		}
		#endregion
		#region [StructLayout(LayoutKind.Sequential)] FILEDESCRIPTORA
		/// <summary>
		/// Field order and the fixed 260-character name buffer must match the native layout,
		/// because the reader marshals each record with this class and steps forward by its size.
		/// </summary>
		[StructLayout(LayoutKind.Sequential)]
		private sealed class FILEDESCRIPTORA
		{
			public uint dwFlags;
			public Guid clsid;
			public SIZEL sizel;
			public POINTL pointl;
			public uint dwFileAttributes;
			public long ftCreationTime;
			public long ftLastAccessTime;
			public long ftLastWriteTime;
			public uint nFileSizeHigh;
			public uint nFileSizeLow;
			[MarshalAs(UnmanagedType.ByValTStr, SizeConst = 260)]
			public string cFileName;
		}
		#endregion
		#region [StructLayout(LayoutKind.Sequential)] FILEGROUPDESCRIPTORA
		/// <summary>
		/// When reading, only cItems is used; the descriptor records are found by offset from the
		/// start of the buffer.
		/// </summary>
		[StructLayout(LayoutKind.Sequential)]
		private sealed class FILEGROUPDESCRIPTORA
		{
			public uint cItems;
			public FILEDESCRIPTORA[] fgd;
		}
		#endregion


		#region private static async Task<(string, byte[])[]> GetFileNamesAndContents(DragEventArgs e, bool readContent, bool checkValid = true)
		/// <summary>
		/// Every path returns an array and never null. The result is empty when the data is not a
		/// WPF DataObject, when neither format set is present, or when the descriptor is not a
		/// MemoryStream.
		/// </summary>
		private static async Task<(string, byte[])[]> GetFileNamesAndContents(DragEventArgs e, bool readContent, bool checkValid = true)
		{
			// The drop data is only valid on the calling thread while the drop is handled,
			// so the needed formats are copied before switching threads.
			var source = e.Data as DataObject;
			var dataCopy = source == null ? null : new DataObject();
			if (source != null)
			{
				foreach (var format in new[] { System.Windows.DataFormats.FileDrop, "FileGroupDescriptor", "FileContents" })
				{
					if (!source.GetDataPresent(format))
						continue;
					// Contents are only fetched when they are read; a placeholder keeps the format present.
					var value = format != "FileContents" || readContent ? source.GetData(format, true) : new byte[0];
					if (value != null)
						dataCopy.SetData(format, value);
				}
			}
			return await Task.Run(() =>
			{
				var result = new List<(string, byte[])>();
				if (dataCopy != null)
				{
					// FileDrop wins: when it is present the virtual-file formats are never
					// examined.
					if (dataCopy.GetDataPresent(System.Windows.DataFormats.FileDrop))
					{
						var filenames = dataCopy.GetData(System.Windows.DataFormats.FileDrop) as string[];
						if (filenames != null
								&& filenames.Length > 0)
						{
							foreach (var filename in filenames)
							{
								// The filter decides by name alone, since FindContentType gets no
								// data here.
								if (!checkValid
										|| MyPdfDocumentFactory.FindContentType(null, filename) != eContentType.None)
								{
									// A file that cannot be read is dropped from the result, so it
									// may hold fewer entries than filenames. With readContent
									// false nothing is read.
									try
									{
										byte[] data = readContent == false ? null : File.ReadAllBytes(filename);
										result.Add((filename, data));
									}
									catch { }
								} // if (!checkValid || ...
							}
						} // if (filenames != null ...
					}
					else if (dataCopy.GetDataPresent("FileContents")
						&& dataCopy.GetDataPresent("FileGroupDescriptor"))
					{

						IntPtr pFileGroupDescriptor = IntPtr.Zero;
						try {
							// GetData with autoConvert true is expected to deliver a MemoryStream.
							// Anything else becomes null and leads to the empty result.
							using (var fileGroupDescriptor = dataCopy.GetData("FileGroupDescriptor", true) as MemoryStream)
							{
								// read the FileContents stream.
								using (var fileContents = !readContent ? null : dataCopy.GetData("FileContents") as MemoryStream)
								{
									if (fileGroupDescriptor != null
											&& (!readContent || fileContents != null))
									{
										var byteFGD = fileGroupDescriptor.ToArray();
										pFileGroupDescriptor = Marshal.AllocHGlobal(byteFGD.Length);
										Marshal.Copy(byteFGD, 0, pFileGroupDescriptor, byteFGD.Length);

										// marshal the beginning of the unmanaged FILEGROUPDESCRIPTORA structure into a
										// FILEGROUPDESCRIPTORA structure
										var fgd = (FILEGROUPDESCRIPTORA)Marshal.PtrToStructure(pFileGroupDescriptor, typeof(FILEGROUPDESCRIPTORA));
										var fileNames = new List<(string, byte[])>();
										// The whole FileContents stream is given to the item,
										// which fits only a single file, so names-only calls may
										// list many items but content calls may not.
										if (readContent
												&& fgd.cItems > 1)
										{
											throw new InvalidOperationException("mehr als eine Datei wird im Moment nicht unterstützt");
										}

										// move the reading pointer to the first FILEDESCRIPTORA structure
										IntPtr pfd = pFileGroupDescriptor + Marshal.SizeOf(fgd.cItems);

										// read count of FILEDESCRIPTORA structures
										for (int i = 0; i < fgd.cItems; i++)
										{
											// marshal the unmanaged structure to a FILEDESCRIPTORA structure
											var fd = (FILEDESCRIPTORA)Marshal.PtrToStructure(pfd, typeof(FILEDESCRIPTORA));
											if (!checkValid
													|| MyPdfDocumentFactory.FindContentType(null, fd.cFileName) != eContentType.None)
											{
												byte[] fileData = null;
												if (readContent)
												{
													fileData = fileContents.ToArray();
												}

												fileNames.Add((fd.cFileName, fileData));
											} // if (!checkValid || ...

											// move to the next FILEDESCRIPTORA structure if one is present
											pfd += Marshal.SizeOf(fd);
										} // for (int i = 0; ...
										// Returning from inside the using blocks still disposes
										// both streams and runs the finally below.
										return fileNames.ToArray();
									} // if (fileGroupDescriptor != null ...
								} // using (var fileContents ...
							} // using (var fileGroupDescriptor ...
						} // try {...}
						finally {
							// Runs on every exit from the try, including the early return and the
							// exception for several items.
							Marshal.FreeHGlobal(pFileGroupDescriptor);
						} // finally
					} // if (dataCopy.GetDataPresent ...
				} // if (dataCopy != null)
				return result.ToArray();
			});
		}
		#endregion

		#region private static DataObject CreateFileDropListDataObject(byte[] data, string fileName)
		/// <summary>
		/// A blank fileName is derived from the detected content type: for eContentType.Pdf the
		/// name becomes "Document.pdf" in the temp folder.
		/// </summary>
		private static DataObject CreateFileDropListDataObject(byte[] data, string fileName)
		{
			if (string.IsNullOrWhiteSpace(fileName))
			{
				eContentType contentType = MyPdfDocumentFactory.FindContentType(data);
				// The message uses localized text with a built-in default.
				if (contentType == eContentType.None)
					throw new NotSupportedException(PdfControlResources.GetTextOrDefault("PdfControl-NotSupportedContentType", "ContentType '{0}' is not supported.", contentType));
				fileName = "Document." + contentType.ToString().ToLower();
			}
			// create path to save the document.
			string path = Path.Combine(Path.GetTempPath(), fileName);
			bool worked = false;
			try
			{
				// An older temp file of the same name is replaced. If the delete or the write
				// throws, the exception is swallowed and the fallback below runs.
				if (File.Exists(path))
				{
					File.Delete(path);
				} // if (File.Exists(path))
				File.WriteAllBytes(path, data);
				worked = true;
			} // try
			catch
			{
			} // catch
			if (!worked)
			{
				// The fallback uses a unique temp name with ".tmp" replaced by the wanted
				// extension, e.g. "tmp1A2B.tmp" becomes "tmp1A2B.pdf". Exceptions from this second
				// write reach the caller.
				path = Path.GetTempFileName().Replace(".tmp", Path.GetExtension(path));
				File.WriteAllBytes(path, data);
			} // if (!worked)
			// create StringCollection to store filepath in it
			var filePathCollection = new StringCollection { path };
			// create byte for DropEffect to bitconvert
			var bytes = new byte[] { 2, 0, 0, 0 };
			// create MemoryStrem to store byte information of DropEffect as Move
			var dropEffect = new MemoryStream();
			dropEffect.Write(bytes, 0, bytes.Length);
			// create a DataObject to store information
			var data2 = new DataObject("Preferred DropEffect", dropEffect);
			// The clipboard carries only the temp file path, so the file must still exist when the
			// data is pasted.
			data2.SetFileDropList(filePathCollection);
			return data2;
		}
		#endregion
	}
}
