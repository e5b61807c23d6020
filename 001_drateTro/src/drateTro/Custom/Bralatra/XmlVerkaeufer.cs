/*
 * Plain holders of a code and a text each; only XmlZuechter starts both as empty strings, while
 * XmlVerkaeufer leaves them null.
 */
namespace drateTro.Custom.Bralatra {
    public class XmlVerkaeufer {
        public XmlVerkaeufer() {
                
        }
        public string VerkoopNr { get; set; }
        public string VerkoopTxt { get; set; }
    }

    public class XmlZuechter {
        public XmlZuechter() {
            KwekCod = "";
            KwekTxt = "";
        }
        public string KwekCod { get; set; }
        public string KwekTxt { get; set; }

    }
}
