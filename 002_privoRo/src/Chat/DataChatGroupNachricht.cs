/*
 * Holds one chat group message as a plain record with integer references, task and staff-author
 * flags, four timestamps and two text fields, all public get and set with no logic beyond the
 * constructor's defaults.
 */
using System;

namespace privoRo.Chat
{
    public class DataChatGroupNachricht
    {
        /// <summary>
        /// Gives every member a defined starting value so a new instance carries no null strings,
        /// and each date starts at DateTime.MinValue, which callers can test to tell an unset
        /// timestamp from a real one.
        /// </summary>
        public DataChatGroupNachricht()
        {
            ChatGroupNachrichtLfdNr = 0;
            FkZugriffLoginNachrichtPrivatLfdNr = 0;
            FkZugriffLoginVerfasserLfdNr = 0;
            FkMandantLfdNr = 0;
            FkChatGroupStammLfdNr = 0;
            fkAblageFileLfdNr = 0;
            FkDmsDocumentInfoLfdNr = 0;
            IsAufgabe = false;
            IsNachrichtVonMitarbeiter = false;
            DatumZeitNachricht= DateTime.MinValue;
            DatumZeitGelesenMitarbeiter = DateTime.MinValue;
            DatumZeitGelesenMandant = DateTime.MinValue;
            DatumZeitAufgabeErledigt = DateTime.MinValue;
            Text = "";
            Volltext = "";
            }

        public int ChatGroupNachrichtLfdNr { get; set; }
        public int FkZugriffLoginNachrichtPrivatLfdNr { get; set; }
        public int FkZugriffLoginVerfasserLfdNr { get; set; }
        public int FkMandantLfdNr { get; set; }
        public int FkChatGroupStammLfdNr { get; set; }
        public int fkAblageFileLfdNr { get; set; }
        public int FkDmsDocumentInfoLfdNr { get; set; }
        public bool IsAufgabe { get; set; }
        public bool IsNachrichtVonMitarbeiter { get; set; }

        public DateTime DatumZeitNachricht { get; set; }
        public DateTime DatumZeitGelesenMitarbeiter { get; set; }
        public DateTime DatumZeitGelesenMandant { get; set; }
        /// <summary>
        /// Like the other three dates, this stays DateTime.MinValue until a caller sets it.
        /// </summary>
        public DateTime DatumZeitAufgabeErledigt { get; set; }

        public string Text { get; set; }
        public string Volltext { get; set; }
    }
}
