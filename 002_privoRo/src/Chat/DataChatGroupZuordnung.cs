/*
 * Holds one row pairing a chat group master number with a login number, plus the
 * IsZuordnungManuell flag; the constructor starts every field at 0 or false.
 */
namespace privoRo.Chat
{
    public class DataChatGroupZuordnung
    {
        public DataChatGroupZuordnung()
        {
            ChatGroupZuordnungLfdNr = 0;
            FkChatGroupStammLfdNr = 0;
            FkZugriffLoginLfdNr = 0;
            IsZuordnungManuell = false;
        }


        // properties
        public int ChatGroupZuordnungLfdNr { get; set; }
        public int FkChatGroupStammLfdNr { get; set; }
        public int FkZugriffLoginLfdNr { get; set; }
        public bool IsZuordnungManuell { get; set; }
    }
}
