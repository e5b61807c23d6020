using System;
using System.Runtime.InteropServices;

namespace drateTro.Global
{
    /// <summary>
    /// The paths of the user's shell folders, offered as places in the file dialogs; Downloads has
    /// no Environment.SpecialFolder, so the shell is asked by the folder's id.
    /// </summary>
    public static class KnownFolders
    {
        public enum KnownFolder
        {
            Documents,
            Downloads,
            Desktop,
            Favorites,
        }

        public static string GetPath(KnownFolder knownFolder)
        {
            Guid id = knownFolder switch
            {
                KnownFolder.Documents => new Guid("FDD39AD0-238F-46AF-ADB4-6C85480369C7"),
                KnownFolder.Downloads => new Guid("374DE290-123F-4565-9164-39C4925E467B"),
                KnownFolder.Desktop => new Guid("B4BFCC3A-DB2C-424C-B029-7FE99A87C641"),
                _ => new Guid("1777F761-68AD-4D8A-87BD-30B759FA33DD"),
            };
            SHGetKnownFolderPath(id, 0, IntPtr.Zero, out IntPtr pfad);
            try
            {
                return Marshal.PtrToStringUni(pfad);
            }
            finally
            {
                Marshal.FreeCoTaskMem(pfad);
            }
        }

        [DllImport("shell32.dll", CharSet = CharSet.Unicode, ExactSpelling = true)]
        private static extern int SHGetKnownFolderPath([MarshalAs(UnmanagedType.LPStruct)] Guid rfid, uint dwFlags, IntPtr hToken, out IntPtr ppszPath);
    }
}
