/*
 * Extension methods that read a file dropped onto a Telerik drag-drop target. A drop either
 * carries file paths (FileDrop), and then only the first path is used, or it carries a
 * FileGroupDescriptor with FileContents, and then the name and bytes come from those streams.
 * IsValidFileType accepts any payload offering the DataAblageQueryFile format; otherwise it checks
 * the dropped name's extension through DataAblageFile.ConvertFileExtension.
 */
using System;
using System.Linq;
using System.Text;
using System.Windows;
using System.IO;
using Telerik.Windows.DragDrop;
using privoRo.Ablage;
using DragEventArgs = Telerik.Windows.DragDrop.DragEventArgs;

namespace drateTro.TelerikExtensions
{
    public static class MyDragDropExtension
    {
        /// <summary>
        /// Returns the empty string when the data is not a DataObject or has neither format; when
        /// several files are dropped, only the first is named.
        /// </summary>
        public static string GetFileName(this DragEventArgs e)
        {
            DataObject dataObject = e.Data as DataObject;
            if (dataObject != null)
            {

                if (dataObject.GetDataPresent(DataFormats.FileDrop))
                {

                    string[] data = dataObject.GetData(DataFormats.FileDrop) as string[];
                    if (data == null || data.Length < 1)
                        return "";
                    return data[0];
                }
                else if (dataObject.GetDataPresent("FileGroupDescriptor"))
                {
                    MemoryStream ms = dataObject.GetData("FileGroupDescriptor") as MemoryStream;
                    ms.Seek(0, SeekOrigin.Begin);
                    byte[] content = ms.ToArray();
                    // The name is decoded from byte 76 up to its first nul with Encoding.Default.
                    int end = Array.IndexOf(content, (byte)0, 76);
                    // Without a nul after that offset, the name runs to the end of the buffer.
                    if (end < 0)
                        end = content.Length;
                    return Encoding.Default.GetString(content, 76, end - 76).Trim();
                }
            }
            return "";
        }

        public static bool IsValidFileType(this DragEventArgs e)
        {
            var formats = (DragDropPayloadManager.GetFormats(e.Data, true)).ToList();
            // This format is accepted before any file name is read.
            if(formats.Contains("DataAblageQueryFile"))
                return true;
            string filename = GetFileName(e);
            string extension = Path.GetExtension(filename);
            if (string.IsNullOrWhiteSpace(filename))
                return false;
            // A file is accepted only if its extension maps to an Ablage file type other than
            // Unbekannt.
            return DataAblageFile.ConvertFileExtension(extension) != privoRo.Global.MyGlobalEnums.eDateiformat.Unbekannt;
        }

        /// <summary>
        /// Returns null instead of throwing when the data is not a DataObject, has no usable
        /// format, has an empty path list, or File.ReadAllBytes fails. Only the first dropped path
        /// is read.
        /// </summary>
        public static byte[] GetFileContent(this DragEventArgs e)
        {
            DataObject dataObject = e.Data as DataObject;
            if (dataObject != null)
            {
                if (dataObject.GetDataPresent(DataFormats.FileDrop))
                {
                    string[] data = dataObject.GetData(DataFormats.FileDrop) as string[];
                    if (data == null || data.Length < 1)
                        return null;
                    try
                    {
                        return File.ReadAllBytes(data[0]);
                    }
                    catch
                    {
                        return null;
                    }
                }
                else if (dataObject.GetDataPresent("FileContents"))
                {
                    MemoryStream ms = dataObject.GetData("FileContents") as MemoryStream;
                    if (ms == null)
                        return null;
                    ms.Seek(0, SeekOrigin.Begin);
                    // ToArray copies the whole stream content, independent of the current
                    // position.
                    return ms.ToArray();
                }
            }
            return null;
        }
    }
}
