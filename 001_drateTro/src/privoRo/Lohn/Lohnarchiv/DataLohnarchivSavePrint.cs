/*
 * Holds a document Guid, a reference to a DataLohnOrdnerTreeZeile, a list of ints and three flags
 * as bindable data. It uses the same Clear and CopyFrom pattern as the other archive data classes.
 * The constructor creates the int list once, and Clear and CopyFrom only change its contents.
 */
using System;
using System.Collections.Generic;

using privoRo.Global;


namespace privoRo.Lohn.Lohnarchiv
{
    public class DataLohnarchivSavePrint : BindableBase
    {
        #region Properties (Json-serialisierbar)
        public Guid DocumentGuid
        {
            get { return _documentGuid; }
            set { this.SetProperty(ref _documentGuid, value); }
        }
        private Guid _documentGuid;

        /// <summary>
        /// Created once in the constructor and changed only in place by this class, so callers
        /// holding the list keep seeing its current contents.
        /// </summary>
        public List<int> ListeMitarbeiterLfdNr { get; set; }

        public bool IsAlleMitarbeiter
        {
            get { return _isAlleMitarbeiter; }
            set { this.SetProperty(ref _isAlleMitarbeiter, value); }
        }
        private bool _isAlleMitarbeiter;

        public bool IsOhneGedruckteDokumente
        {
            get { return _isOhneGedruckteDokumente; }
            set { this.SetProperty(ref _isOhneGedruckteDokumente, value); }
        }
        private bool _isOhneGedruckteDokumente;

        public bool IsOhneMitarbeiterMitOnlineZugriff
        {
            get { return _isOhneMitarbeiterMitOnlineZugriff; }
            set { this.SetProperty(ref _isOhneMitarbeiterMitOnlineZugriff, value); }
        }
        private bool _isOhneMitarbeiterMitOnlineZugriff;

        public DataLohnOrdnerTreeZeile LohnOrdnerTreeZeile
        {
            get { return _lohnOrdnerTreeZeile; }
            set { this.SetProperty(ref _lohnOrdnerTreeZeile, value); }
        }
        /// <summary>
        /// Assigning null in Clear compiles only because this is a reference type, so copies share
        /// the same instance.
        /// </summary>
        private DataLohnOrdnerTreeZeile _lohnOrdnerTreeZeile;
        #endregion

        #region Publics
        public DataLohnarchivSavePrint()
        {
            // The list must exist before Clear runs, because Clear empties it.
            ListeMitarbeiterLfdNr = new List<int>();
            Clear();
        }
        public void Clear()
        {
            LohnOrdnerTreeZeile = null;
            DocumentGuid = Guid.Empty;

            IsAlleMitarbeiter = false;
            IsOhneGedruckteDokumente = false;
            IsOhneMitarbeiterMitOnlineZugriff = false;
            ListeMitarbeiterLfdNr.Clear();
        }
        /// <summary>
        /// The tree row is shared by reference, while the ints are copied into this object's own
        /// list, so later changes to the source list do not reach it. The source list must not be
        /// null, because AddRange throws on null.
        /// </summary>
        public void CopyFrom(DataLohnarchivSavePrint source)
        {
            if (source == null)
            {
                Clear();
                return;
            }
            LohnOrdnerTreeZeile = source.LohnOrdnerTreeZeile;
            DocumentGuid = source.DocumentGuid; 

            IsAlleMitarbeiter = source.IsAlleMitarbeiter;
            IsOhneGedruckteDokumente = source.IsOhneGedruckteDokumente; 
            IsOhneMitarbeiterMitOnlineZugriff = source.IsOhneMitarbeiterMitOnlineZugriff; 
            ListeMitarbeiterLfdNr.Clear();
            ListeMitarbeiterLfdNr.AddRange(source.ListeMitarbeiterLfdNr);
        }
        /// <summary>
        /// Takes only the first element; null or an empty list clears this object.
        /// </summary>
        public void CopyFrom(List<DataLohnarchivSavePrint> liste)
        {
            if (liste == null || liste.Count < 1)
            {
                Clear();
                return;
            }
            CopyFrom(liste[0]);
        }
        #endregion
    }
}
