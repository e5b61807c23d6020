/*
 * Holds one queued command record: keys for the Mandant, the login and the employee, a command
 * name with its JSON payload and result text, and three timestamps. The constructor leaves no
 * string null and no key set.
 */
using System;

namespace privoRo.Lohn
{
    public class DataDatevLohnConnectCommand
    {
        public DataDatevLohnConnectCommand()
        {
            DatevConnectLohnCommandLfdNr = 0;
            MandantLfdNr = 0;
            ZugriffLoginLfdNr = 0;
            Mitarbeiternummer = 0;
            Command = "";
            // DateTime.MinValue stands for an unset date in all three timestamp fields.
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
        public DateTime DatumEingestellt { get; set; }
        public DateTime DatumErledigt { get; set; }
        public int Mitarbeiternummer { get; set; }
        public string Command { get; set; }
        public string JsonData { get; set; }
        public string Result { get; set; }
    }
}
