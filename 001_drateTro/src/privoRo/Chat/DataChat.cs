/*
 * Data contracts for the chat. ChatRequest carries one command and its parameters to the server,
 * and ChatResult brings back what that command yields: messages, chat groups and per-login extra
 * data. DataChatGroupNachricht, DataChatGroupStamm and DataChatGroupZuordnung mirror table rows,
 * as their primary and foreign key comments show, for a message, a chat group and the link between
 * a group and a login. The classes travel as JSON through Newtonsoft.Json, so the computed name on
 * DataChatGroupStamm is marked JsonIgnore. Constructors set explicit defaults: keys are 0, dates
 * are DateTime.MinValue and strings are empty, while ChatResult's collections and AblageFile start
 * as null.
 */
using privoRo.Ablage;
using privoRo.Global;
using privoRo.Session;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;

namespace privoRo.Chat
{
    public class ChatRequest
    {
        /// <summary>
        /// These defaults mean "not set". WebApiChat.Execute overwrites SessionId and Command on
        /// every call and fills MandantLfdNr only while it is still 0, so a nonzero value set by
        /// the caller is kept. Both period bounds start at DateTime.MinValue.
        /// </summary>
        public ChatRequest()
        {
            this.PeriodeVon = DateTime.MinValue;
            this.PeriodeBis = DateTime.MinValue;
            this.MandantLfdNr = 0;
            this.NachrichtText = "";
            this.ChatGroupStammLfdNr = 0;
            this.Command = eCommand.NoCommand;
            this.Sprache = MyGlobal.eSprache.deutsch;
            this.SessionId = Guid.Empty;
            this.AblageFile = null;
        }

        public DateTime PeriodeVon { get; set; }

        public DateTime PeriodeBis { get; set; }

        public int MandantLfdNr { get; set; }

        public int ChatGroupStammLfdNr { get; set; }

        public string NachrichtText { get; set; }

        public eCommand Command { get; set; }

        public MyGlobal.eSprache Sprache { get; set; }

        public Guid SessionId { get; set; }

        /// <summary>
        /// A file sent with the message, as dropped on the chat; null for a text message.
        /// </summary>
        public DataAblageFile AblageFile { get; set; }

        /// <summary>
        /// The values are numbered explicitly because Newtonsoft.Json writes enums as numbers
        /// unless told otherwise, so changing a number would change what the server receives for an
        /// existing command.
        /// </summary>
        public enum eCommand
        {
            NoCommand = 0,
            SelectAllChatPartner = 1,
            SelectChatPartner = 2,
            SelectChatChannel = 3,
            SendMessage = 4,
        }
    }

    /// <summary>
    /// This is the answer to one ChatRequest. The constructor leaves every collection null and both
    /// numbers 0, so a consumer has to null-check any collection it reads.
    /// </summary>
    public class ChatResult
    {
        public List<DataChatGroupNachricht> ChatGroupNachrichten { get; set; }

        public int ChatGroupStammLfdNr { get; set; }

        public int ChatGroupNachrichtLfdNr { get; set; }

        public Dictionary<int, DataUserLoginZusatzdaten> DictUserLoginZusatzdaten { get; set; }

        /// <summary>
        /// The chat groups of the client, as SelectAllChatPartner answers.
        /// </summary>
        public List<DataChatGroupStamm> ChatGroupStaemme { get; set; }

        /// <summary>
        /// When this is true, or when no result comes back at all, WebApiChat.Execute closes the
        /// session as expired before returning the result.
        /// </summary>
        public bool IsInvalidSessionId { get; set; }

        public ChatResult()
        {
            this.IsInvalidSessionId = false;
            this.DictUserLoginZusatzdaten = null;
            this.ChatGroupStammLfdNr = 0;
            this.ChatGroupNachrichtLfdNr = 0;
            this.ChatGroupNachrichten = null;
            this.ChatGroupStaemme = null;
        }
    }

    /// <summary>
    /// One chat message row. All keys start at 0 and all four timestamps at DateTime.MinValue, so
    /// those are the values a field holds when nothing else was assigned; Text and Volltext start
    /// empty rather than null.
    /// </summary>
    public class DataChatGroupNachricht
    {
        // Primary Key
        public int ChatGroupNachrichtLfdNr { get; set; }

        // Foreign Key
        public int FkZugriffLoginNachrichtPrivatLfdNr { get; set; }

        // Foreign Key
        public int FkZugriffLoginVerfasserLfdNr { get; set; }

        // Foreign Key
        public int FkMandantLfdNr { get; set; }

        // Foreign Key
        public int FkChatGroupStammLfdNr { get; set; }

        // Foreign Key
        public int fkAblageFileLfdNr { get; set; }

        // Foreign Key
        public int FkDmsDocumentInfoLfdNr { get; set; }

        // Columns
        public bool IsAufgabe { get; set; }

        // Columns
        public bool IsNachrichtVonMitarbeiter { get; set; }

        // Columns
        public DateTime DatumZeitNachricht { get; set; }

        // Columns
        public DateTime DatumZeitGelesenMitarbeiter { get; set; }

        // Columns
        public DateTime DatumZeitGelesenMandant { get; set; }

        // Columns
        public DateTime DatumZeitAufgabeErledigt { get; set; }

        // Columns
        public string Text { get; set; }

        // Columns
        public string Volltext { get; set; }

        public DataChatGroupNachricht()
        {
            this.ChatGroupNachrichtLfdNr = 0;
            this.FkZugriffLoginNachrichtPrivatLfdNr = 0;
            this.FkZugriffLoginVerfasserLfdNr = 0;
            this.FkMandantLfdNr = 0;
            this.FkChatGroupStammLfdNr = 0;
            this.fkAblageFileLfdNr = 0;
            this.FkDmsDocumentInfoLfdNr = 0;
            this.IsAufgabe = false;
            this.IsNachrichtVonMitarbeiter = false;
            this.DatumZeitNachricht = DateTime.MinValue;
            this.DatumZeitGelesenMitarbeiter = DateTime.MinValue;
            this.DatumZeitGelesenMandant = DateTime.MinValue;
            this.DatumZeitAufgabeErledigt = DateTime.MinValue;
            this.Text = "";
            this.Volltext = "";
        }
    }

    /// <summary>
    /// One chat group row. It holds its name in five languages plus the two unread counters
    /// AnzahlUngelesenMandant and AnzahlUngelesenMitarbeiter, all starting at 0.
    /// </summary>
    public class DataChatGroupStamm
    {
        /// <summary>
        /// The explicit numbers fix the serialized value of each group kind; Unbekannt (0) is both
        /// the enum default and the constructor's default.
        /// </summary>
        public enum eChatGroupArt
        {
            Unbekannt = 0,

            Fibu = 1,

            Lohn = 2,

            Sachbearbeiter = 3,

            Verwaltung = 4,

            News = 5
        }

        public DataChatGroupStamm()
        {
            this.ChatGroupStammLfdNr = 0;
            this.FkMandantLfdNr = 0;
            this.BezeichnungDeutsch = "";
            this.BezeichnungEnglisch = "";
            this.BezeichnungFranzoesisch = "";
            this.BezeichnungItalienisch = "";
            this.BezeichnungNiederlaendisch = "";
            this.Art = eChatGroupArt.Unbekannt;
            this.AnzahlUngelesenMandant = 0;
            this.AnzahlUngelesenMitarbeiter = 0;
        }

        // Primary Key
        public int ChatGroupStammLfdNr { get; set; }

        // Foreign Key
        public int FkMandantLfdNr { get; set; }

        // Columns
        public string BezeichnungDeutsch { get; set; }

        // Columns
        public string BezeichnungEnglisch { get; set; }

        public string BezeichnungItalienisch { get; set; }

        public string BezeichnungFranzoesisch { get; set; }

        public string BezeichnungNiederlaendisch { get; set; }

        /// <summary>
        /// Reads and writes the name field that matches the global MyGlobal.Sprache, not any
        /// per-request language, and is left out of JSON so only the five concrete fields travel.
        /// Both englisch and englischUS map to BezeichnungEnglisch, and any language without its
        /// own case falls back to BezeichnungDeutsch. For example, with Sprache set to englischUS,
        /// setting this to "X" writes BezeichnungEnglisch, which a later englisch read also
        /// returns.
        /// </summary>
        [JsonIgnore]
        public string BezeichnungGlobal
        {
            get
            {
                switch (MyGlobal.Sprache)
                {
                    default:
                    case MyGlobal.eSprache.deutsch:
                        {
                            return this.BezeichnungDeutsch;
                        }
                    case MyGlobal.eSprache.englisch:
                        {
                            return this.BezeichnungEnglisch;
                        }
                    case MyGlobal.eSprache.englischUS:
                        {
                            return this.BezeichnungEnglisch;
                        }
                    case MyGlobal.eSprache.franzoesisch:
                        {
                            return this.BezeichnungFranzoesisch;
                        }
                    case MyGlobal.eSprache.italienisch:
                        {
                            return this.BezeichnungItalienisch;
                        }
                    case MyGlobal.eSprache.niederlaendisch:
                        {
                            return this.BezeichnungNiederlaendisch;
                        }
                }
            }

            set
            {
                // The setter mirrors the getter's mapping, so a value written here is what the
                // getter returns for the same language.
                switch (MyGlobal.Sprache)
                {
                    default:
                    case MyGlobal.eSprache.deutsch:
                        {
                            this.BezeichnungDeutsch = value;
                            break;
                        }
                    case MyGlobal.eSprache.englisch:
                        {
                            this.BezeichnungEnglisch = value;
                            break;
                        }
                    case MyGlobal.eSprache.englischUS:
                        {
                            this.BezeichnungEnglisch = value;
                            break;
                        }
                    case MyGlobal.eSprache.franzoesisch:
                        {
                            this.BezeichnungFranzoesisch = value;
                            break;
                        }
                    case MyGlobal.eSprache.italienisch:
                        {
                            this.BezeichnungItalienisch = value;
                            break;
                        }
                    case MyGlobal.eSprache.niederlaendisch:
                        {
                            this.BezeichnungNiederlaendisch = value;
                            break;
                        }
                }
            }
        }

        public eChatGroupArt Art { get; set; }

        public int AnzahlUngelesenMitarbeiter { get; set; }

        public int AnzahlUngelesenMandant { get; set; }
    }

    /// <summary>
    /// Row linking a chat group (FkChatGroupStammLfdNr) to a ZugriffLogin key
    /// (FkZugriffLoginLfdNr); IsZuordnungManuell starts false.
    /// </summary>
    public class DataChatGroupZuordnung
    {
        public DataChatGroupZuordnung()
        {
            this.ChatGroupZuordnungLfdNr = 0;
            this.FkChatGroupStammLfdNr = 0;
            this.FkZugriffLoginLfdNr = 0;
            this.IsZuordnungManuell = false;
        }

        // Primary Key
        public int ChatGroupZuordnungLfdNr { get; set; }

        // Foreign Key
        public int FkChatGroupStammLfdNr { get; set; }

        // Foreign Key
        public int FkZugriffLoginLfdNr { get; set; }

        // Columns
        public bool IsZuordnungManuell { get; set; }
    }
}
