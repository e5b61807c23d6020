/*
 * Carries a server status message for the client: a display mode, an icon, German and English
 * titles and texts, and integer values for iOS and Android. The constructor sets every string to
 * empty and every number to zero. No property raises change notifications, unlike the bindable
 * classes.
 */
using Newtonsoft.Json;

namespace privoRo.Global
{
    public class DataServerStatusClient
    {

        public enum eMode
        {
            KeineNachricht = 0,
            HinweisWeiter = 1,
            HinweisWeiterOderBeenden = 2,
            HinweisBeenden = 3,
        }

        public DataServerStatusClient()
        {
            this.Mode = eMode.KeineNachricht;
            this.Icon = "";
            this.TitleDe = "";
            this.TitleEn = "";
            this.MessageDe = "";
            this.MessageEn = "";
            this.IOSWarning = 0;
            this.IOSStop = 0;
            this.AndroidWarning = 0;
            this.AndroidStop = 0;
        }

        public string Icon { get; set; }
        public string TitleDe { get; set; }
        public string TitleEn { get; set; }
        public string MessageDe { get; set; }
        public string MessageEn { get; set; }
        public int IOSWarning { get; set; }
        public int IOSStop { get; set; }
        public int AndroidWarning { get; set; }
        public int AndroidStop { get; set; }

        public eMode Mode { get; set; }

    }

}
