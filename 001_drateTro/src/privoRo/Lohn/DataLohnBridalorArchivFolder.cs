/*
 * Holds one archive folder entry as a bindable data object and builds a tree of them through the
 * ChildFolder list. Clear and the two CopyFrom overloads are the only ways the class sets several
 * values at once, and both end in the same state for missing input: null, or a null or empty list,
 * leads to Clear. Every scalar property setter goes through SetProperty of the base class.
 * ChildFolder is a plain auto-property, so it bypasses that path. CopyFrom copies the scalar
 * values but shares the child folder objects with the source.
 */
using privoRo.Global;
using Newtonsoft.Json;
using System.Collections.Generic;
using System.ComponentModel;

namespace privoRo.Lohn
{
    public class DataLohnBridalorArchivFolder : BindableBase
    {
        #region Constructors
        /// <summary>
        /// ChildFolder has to exist before Clear runs, because Clear ends with ChildFolder.Clear();
        /// swapping these two lines would throw a NullReferenceException in the constructor.
        /// </summary>
        public DataLohnBridalorArchivFolder()
        {
            this.ChildFolder = new List<DataLohnBridalorArchivFolder>();
            Clear();
        }

        /// <summary>
        /// Resets every property to its empty state: numbers to 0, the three enums to Unbekannt,
        /// strings to "" and the flag to false. The child list is emptied in place, so anyone
        /// holding a reference to it sees it become empty.
        /// </summary>
        public void Clear()
        {
            BridalorArchivFolderLfdNr = 0;
            FkBridalorArchivFolderParentLfdNr = 0;
            ArtZuordnung = MyGlobalEnums.eBereichZuordnung.Unbekannt;
            Auswertung = MyGlobalEnums.eAuswertungTemplate.Unbekannt;
            ArtDialog = MyGlobalEnums.eArchivArtDialog.Unbekannt;
            ZugriffExecute = "";
            Reihenfolge = 0;
            JahrMonat = 0;
            BezeichnungKey = "";
            IsTeilzugriffExecuteAusreichend = false;
            ChildFolder.Clear();
        }

        /// <summary>
        /// Copies all scalar values from source, then rebuilds the child list from source's list; a
        /// null source resets this object through Clear instead.
        /// </summary>
        public void CopyFrom(DataLohnBridalorArchivFolder source)
        {
            if (source == null)
            {
                Clear();
                return;
            }

            BridalorArchivFolderLfdNr = source.BridalorArchivFolderLfdNr;
            FkBridalorArchivFolderParentLfdNr = source.FkBridalorArchivFolderParentLfdNr;
            ArtZuordnung = source.ArtZuordnung;
            Auswertung = source.Auswertung;
            ArtDialog = source.ArtDialog;
            ZugriffExecute = source.ZugriffExecute;
            Reihenfolge = source.Reihenfolge;
            JahrMonat = source.JahrMonat;
            BezeichnungKey = source.BezeichnungKey;
            IsTeilzugriffExecuteAusreichend = source.IsTeilzugriffExecuteAusreichend;
            // Clearing first keeps the old children from staying next to the copied ones; AddRange
            // then puts in the same folder objects the source holds, so a change to a child is
            // visible through both trees. If source's ChildFolder is null, the list stays empty.
            ChildFolder.Clear();
            if (source?.ChildFolder != null)
            {
                ChildFolder.AddRange(source.ChildFolder);
            }
        }

        /// <summary>
        /// Only the first element is used: for a list of three folders, liste[0] is copied and the
        /// other two are ignored. A null or empty list leads to Clear.
        /// </summary>
        public void CopyFrom(List<DataLohnBridalorArchivFolder> liste)
        {
            if (liste == null || liste.Count < 1)
            {
                Clear();
                return;
            }

            CopyFrom(liste[0]);
        }
        #endregion

        #region Properties
        int _bridalorArchivFolderLfdNr;
        public int BridalorArchivFolderLfdNr
        {
            get { return _bridalorArchivFolderLfdNr; }
            set { SetProperty(ref _bridalorArchivFolderLfdNr, value); }
        }
        int _fkBridalorArchivFolderParentLfdNr;
        public int FkBridalorArchivFolderParentLfdNr
        {
            get { return _fkBridalorArchivFolderParentLfdNr; }
            set { SetProperty(ref _fkBridalorArchivFolderParentLfdNr, value); }
        }
        int _reihenfolge;
        public int Reihenfolge
        {
            get { return _reihenfolge; }
            set { SetProperty(ref _reihenfolge, value); }
        }
        string _zugriffExecute = "";
        /// <summary>
        /// DefaultValueHandling.Include makes Newtonsoft.Json write the property even when it holds
        /// the default "", so the JSON always carries the key.
        /// </summary>
        [DefaultValue(""), JsonProperty(DefaultValueHandling = DefaultValueHandling.Include)]
        public string ZugriffExecute
        {
            get { return _zugriffExecute; }
            set { SetProperty(ref _zugriffExecute, value); }
        }
        string _bezeichnungKey = "";
        [DefaultValue(""), JsonProperty(DefaultValueHandling = DefaultValueHandling.Include)]
        public string BezeichnungKey
        {
            get { return _bezeichnungKey; }
            set { SetProperty(ref _bezeichnungKey, value); }
        }
        MyGlobalEnums.eBereichZuordnung _artZuordnung;
        public MyGlobalEnums.eBereichZuordnung ArtZuordnung
        {
            get { return _artZuordnung; }
            set { SetProperty(ref _artZuordnung, value); }
        }
        MyGlobalEnums.eAuswertungTemplate _auswertung;
        public MyGlobalEnums.eAuswertungTemplate Auswertung
        {
            get { return _auswertung; }
            set { SetProperty(ref _auswertung, value); }
        }
        MyGlobalEnums.eArchivArtDialog _artDialog;
        public MyGlobalEnums.eArchivArtDialog ArtDialog
        {
            get { return _artDialog; }
            set { SetProperty(ref _artDialog, value); }
        }
        int _jahrMonat;
        public int JahrMonat
        {
            get { return _jahrMonat; }
            set { SetProperty(ref _jahrMonat, value); }
        }
        bool _isTeilzugriffExecuteAusreichend;
        public bool IsTeilzugriffExecuteAusreichend
        {
            get { return _isTeilzugriffExecuteAusreichend; }
            set { SetProperty(ref _isTeilzugriffExecuteAusreichend, value); }
        }
        #endregion

        #region Fields (NotifyPropertyChaged)
        /// <summary>
        /// The list is replaced only by assigning this property, and such an assignment does not go
        /// through SetProperty. The constructor always sets a list, but a caller may assign null
        /// later.
        /// </summary>
        public List<DataLohnBridalorArchivFolder> ChildFolder { get; set; }
        #endregion
    }
}
