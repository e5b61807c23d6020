/*
 * Describes one area entry: a FolderBereich, a label and the eViewTemplate used to show it, whose
 * members carry the explicit numbers 0 to 2. A new instance has an empty label, the Unbekannt area
 * and the Standard template.
 */
using privoRo.Global;

namespace privoRo.Ablage
{
    public class DataAblageQueryBereich
    {
        public enum eViewTemplate
        {
            Standard = 0,
            Posteingang = 1,
            Postausgang = 2,
        }

        public DataAblageFolder.eFolderBereich FolderBereich { get; set; }
        public string Bezeichnung { get; set; }
        public eViewTemplate ViewTemplate { get; set; }

        public DataAblageQueryBereich()
        {
            Bezeichnung = "";
            FolderBereich = DataAblageFolder.eFolderBereich.Unbekannt;
            ViewTemplate = eViewTemplate.Standard;
        }
    }
}
