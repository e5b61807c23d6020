using System;
using System.IO;
using System.Text;

namespace drateTro.Tests.drateTro
{
    /// <summary>
    /// Reads back a file that an export writes to the Personal folder. On Linux that folder is
    /// HOME and the file lands beside it as "HOME\name", so HOME points to the temp folder meanwhile.
    /// </summary>
    internal static class PersonalFolder
    {
        public static string[] Lines(string dateiname, Action schreiben)
        {
            Encoding.RegisterProvider(CodePagesEncodingProvider.Instance);
            string home = Environment.GetEnvironmentVariable("HOME");
            Environment.SetEnvironmentVariable("HOME", Path.Combine(Path.GetTempPath(), "drateTro.Tests"));
            string datei = Environment.GetFolderPath(Environment.SpecialFolder.Personal) + "\\" + dateiname;
            try
            {
                schreiben();
                return File.ReadAllLines(datei, Encoding.GetEncoding(1252));
            }
            finally
            {
                File.Delete(datei);
                Environment.SetEnvironmentVariable("HOME", home);
            }
        }
    }
}
