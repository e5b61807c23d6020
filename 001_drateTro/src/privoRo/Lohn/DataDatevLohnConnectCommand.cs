/*
 * Plain record for one command entry: three numeric keys, an employee number, a command text, a
 * JSON payload text, a result text and three timestamps, all held as auto-properties without
 * change notification.
 */
using privoRo.Global;
using System;
using static privoRo.Global.MyGlobal;
using static privoRo.Lohn.DataLohnMandantMitarbeiterStamm;

namespace privoRo.Lohn
{
    public class DataDatevLohnConnectCommand
    {
        /// <summary>
        /// Every number starts at 0, every string at an empty string and every date at
        /// DateTime.MinValue, so a fresh record holds no null strings.
        /// </summary>
        public DataDatevLohnConnectCommand() : base()
        {
            DatevConnectLohnCommandLfdNr = 0;
            MandantLfdNr = 0;
            ZugriffLoginLfdNr = 0;
            Mitarbeiternummer = 0;
            Command = "";
            DatumCommand = DateTime.MinValue;
            DatumEingestellt = DateTime.MinValue;
            DatumErledigt = DateTime.MinValue;
            JsonData = "";
            Result = "";
        }
        public int DatevConnectLohnCommandLfdNr { get; set; }
        public int MandantLfdNr { get; set; }
        public int ZugriffLoginLfdNr { get; set; }
        public DateTime DatumCommand { get; set; }
        public DateTime DatumEingestellt { get; set;}
        public DateTime DatumErledigt { get; set; }
        public int Mitarbeiternummer { get; set; }
        public string Command { get; set; }
        public string JsonData { get; set; }
        public string Result { get; set; }

    }

}
