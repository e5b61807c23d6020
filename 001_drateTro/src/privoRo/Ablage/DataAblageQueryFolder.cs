/*
 * Node of a folder tree for queries: each node carries its own number, its parent's number, an
 * area, an edit flag and a label, and holds its subfolders in ChildFolder. The constructor creates
 * an empty list, so children can be added without a null check.
 */
using System.Collections.Generic;
using privoRo.Global;

namespace privoRo.Ablage
{
    public class DataAblageQueryFolder
    {
        public int AblageFolderLfdNr { get; set; }
        public int FkAblageFolderParentLfdNr { get; set; }
        public DataAblageFolder.eFolderBereich FolderBereich { get; set; }
        public bool IsEdit { get; set; }
        public string Bezeichnung { get; set; }
        public List<DataAblageQueryFolder> ChildFolder { get; set; }

        public DataAblageQueryFolder()
        {
            AblageFolderLfdNr = 0;
            FkAblageFolderParentLfdNr = 0;
            Bezeichnung = "";
            IsEdit = false;
            FolderBereich = DataAblageFolder.eFolderBereich.Unbekannt;
            ChildFolder = new List<DataAblageQueryFolder>();
        }
    }
}
