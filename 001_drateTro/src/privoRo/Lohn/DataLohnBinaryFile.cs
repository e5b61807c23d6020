/*
 * Plain holder for a file's name, format and raw bytes, starting with an empty name, null content
 * and format Unbekannt.
 */
using privoRo.Global;
using System;

namespace privoRo.Lohn
{
    public class DataLohnBinaryFile
    {
        public MyGlobalEnums.eDateiformat Dateiformat { get; set; }
        public String Dateiname { get; set; }
        public byte[] Content { get; set; }

        public DataLohnBinaryFile()
        {
            Dateiname = "";
            Content = null;
            Dateiformat = MyGlobalEnums.eDateiformat.Unbekannt;
        }
    }
}
