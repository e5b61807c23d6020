/*
 * Holds a chat group's master record with one label per supported language, a group type and two
 * unread counters. BezeichnungGlobal reads and writes whichever label matches the process-wide
 * MyGlobal.Sprache, so its result depends on that shared setting at the moment of the call. If the
 * language changes between a set and a get, the get returns a different label.
 */
using privoRo.Global;
using Newtonsoft.Json;

namespace privoRo.Chat
{
    public class DataChatGroupStamm
    {
        public DataChatGroupStamm()
        {
            ChatGroupStammLfdNr = 0;
            FkMandantLfdNr = 0;
            BezeichnungDeutsch = "";
            BezeichnungEnglisch = "";
            BezeichnungFranzoesisch = "";
            BezeichnungItalienisch = "";
            BezeichnungNiederlaendisch = "";
            Art = eChatGroupArt.Unbekannt;
            AnzahlUngelesenMandant = 0;
            AnzahlUngelesenMitarbeiter = 0;
        }


        // properties
        public int ChatGroupStammLfdNr { get; set; }
        public int FkMandantLfdNr { get; set; }
        public string BezeichnungDeutsch { get; set; }
        public string BezeichnungEnglisch { get; set; }
        public string BezeichnungItalienisch { get; set; }
        public string BezeichnungFranzoesisch { get; set; }
        public string BezeichnungNiederlaendisch { get; set; }
        /// <summary>
        /// The value is derived from the language labels, so leaving it out of JSON writes each
        /// label only once and stops deserialization from calling the setter.
        /// </summary>
        [JsonIgnore]
        public string BezeichnungGlobal
        {
            get
            {
                switch (MyGlobal.Sprache)
                {
                    case MyGlobal.eSprache.deutsch:
                        return BezeichnungDeutsch;

                    case MyGlobal.eSprache.englisch:
                        return BezeichnungEnglisch;

                    // English and US English share one label: for example, with MyGlobal.Sprache
                    // at englischUS this returns BezeichnungEnglisch.
                    case MyGlobal.eSprache.englischUS:
                        return BezeichnungEnglisch;

                    case MyGlobal.eSprache.franzoesisch:
                        return BezeichnungFranzoesisch;

                    case MyGlobal.eSprache.italienisch:
                        return BezeichnungItalienisch;

                    case MyGlobal.eSprache.niederlaendisch:
                        return BezeichnungNiederlaendisch;

                    // Any language without its own case falls back to the German label.
                    default:
                        return BezeichnungDeutsch;
                }
            }
            set
            {
                // The setter mirrors the getter's mapping case by case, so a value written and
                // then read under the same language comes back unchanged.
                switch (MyGlobal.Sprache)
                {
                    case MyGlobal.eSprache.deutsch:
                        BezeichnungDeutsch = value;
                        break;

                    case MyGlobal.eSprache.englisch:
                        BezeichnungEnglisch = value;
                        break;

                    case MyGlobal.eSprache.englischUS:
                        BezeichnungEnglisch = value;
                        break;

                    case MyGlobal.eSprache.franzoesisch:
                        BezeichnungFranzoesisch = value;
                        break;

                    case MyGlobal.eSprache.italienisch:
                        BezeichnungItalienisch = value;
                        break;

                    case MyGlobal.eSprache.niederlaendisch:
                        BezeichnungNiederlaendisch = value;
                        break;

                    // Setting a value under a language with no case of its own overwrites the
                    // German label.
                    default:
                        BezeichnungDeutsch = value;
                        break;
                }
            }
        }
        public eChatGroupArt Art { get; set; }

        public int AnzahlUngelesenMitarbeiter { get; set; }
        public int AnzahlUngelesenMandant { get; set; }
        
        
        // data types
        public enum eChatGroupArt
        {
            Unbekannt = 0,
            Fibu = 1,
            Lohn = 2,
            Sachbearbeiter = 3,
            Verwaltung = 4,
            News = 5,
        }

    }
}
