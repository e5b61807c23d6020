/*
 * Plain answer holder with a text, empty by default, and an integer document reference, 0 by
 * default.
 */
using privoRo.Global;
using Newtonsoft.Json;

namespace privoRo.Lohn
{
    public class DataLohnChatbotAntwort
    {
        public string Text { get; set; }
        public int DmsDocumentContentLfdNr { get; set; }

        public DataLohnChatbotAntwort()
        {
            Text = "";
            DmsDocumentContentLfdNr = 0;
        }
    }
}
