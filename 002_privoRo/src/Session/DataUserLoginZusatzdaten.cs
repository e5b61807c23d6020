/*
 * Holds extra data per login: a login key, a salutation, a short name, two notification choices
 * and a chat icon as raw bytes. The constructor and Clear share one reset path, and CopyFrom takes
 * over every value from another instance. All setters go through SetProperty. A static property
 * supplies the three notification choices as combobox entries with German display text.
 */
using System.Collections.ObjectModel;
using privoRo.Global;

namespace privoRo.Session
{
    public class DataUserLoginZusatzdaten : BindableBase
    {
        private int zugriffLoginLfdNr;
        private string anrede;
        private string kurzname;
        private eBenachrichtigung benachrichtigungLohn;
        private eBenachrichtigung benachrichtigungChat;
        private byte[] chatIcon;

        public DataUserLoginZusatzdaten()
        {
            // Delegating to Clear keeps the starting state and the reset state identical, so a
            // property added to the class only needs its reset value in Clear.
            Clear();
        }

        public void Clear()
        {
            ZugriffLoginLfdNr = 0;
            Anrede = "";
            Kurzname = "";
            BenachrichtigungChat = eBenachrichtigung.Keine;
            BenachrichtigungLohn = eBenachrichtigung.Keine;
            // Null, not an empty array, marks a missing icon.
            ChatIcon = null;
        }

        public void CopyFrom(DataUserLoginZusatzdaten source)
        {
            ZugriffLoginLfdNr = source.ZugriffLoginLfdNr;
            Anrede = source.Anrede;
            Kurzname = source.Kurzname;
            BenachrichtigungChat = source.BenachrichtigungChat;
            BenachrichtigungLohn = source.BenachrichtigungLohn;
            // Assigns the array reference, so both objects then share one byte array, and writing
            // into it through either one changes both.
            ChatIcon = source.ChatIcon;
        }

        public int ZugriffLoginLfdNr
        {
            get { return zugriffLoginLfdNr; }
            set { SetProperty(ref zugriffLoginLfdNr, value); }
        }

        public string Anrede
        {
            get { return anrede; }
            set { SetProperty(ref anrede, value); }
        }

        public string Kurzname
        {
            get { return kurzname; }
            set { SetProperty(ref kurzname, value); }
        }

        public eBenachrichtigung BenachrichtigungLohn
        {
            get { return benachrichtigungLohn; }
            set { SetProperty(ref benachrichtigungLohn, value); }
        }

        public eBenachrichtigung BenachrichtigungChat
        {
            get { return benachrichtigungChat; }
            set { SetProperty(ref benachrichtigungChat, value); }
        }

        public byte[] ChatIcon
        {
            get { return chatIcon; }
            set { SetProperty(ref chatIcon, value); }
        }

        /// <summary>
        /// Builds a new collection with three entries in enum order (Keine, EMail, Sms) on every
        /// read. Two reads therefore never return the same instance, and a change to one list does
        /// not reach the next read.
        /// </summary>
        public static ObservableCollection<DataCombobox<eBenachrichtigung>> TableBenachrichtigung
        {
            get
            {
                ObservableCollection<DataCombobox<eBenachrichtigung>> tbl = new ObservableCollection<DataCombobox<eBenachrichtigung>>();
                tbl.Add(new DataCombobox<eBenachrichtigung>() { Wert = eBenachrichtigung.Keine, BezeichnungDeutsch = "keine" });
                tbl.Add(new DataCombobox<eBenachrichtigung>() { Wert = eBenachrichtigung.EMail, BezeichnungDeutsch = "eMail" });
                tbl.Add(new DataCombobox<eBenachrichtigung>() { Wert = eBenachrichtigung.Sms, BezeichnungDeutsch = "SMS" });
                return tbl;
            }
        }

        public enum eBenachrichtigung
        {
            Keine,
            EMail,
            Sms
        }
    }
}
