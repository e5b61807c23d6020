/*
 * Holds one list entry with the base-class data, a number, a template kind, five flags (favorite,
 * execute, delete, copy, modify), a list of labels and a separate BindableBaseBezeichnung for the
 * description. The constructor creates the label list and the description object before it calls
 * Clear. Clear and CopyFrom then work on those two objects in place instead of replacing them.
 * CopyFrom takes values from another instance or from the first item of a list, and clears on null
 * or empty input.
 */
using privoRo.Global;
using System.Collections.Generic;

namespace privoRo.Lohn.Auswertungen.Einstellungen
{
    public class DataLohnAuswertungListeClient : BindableBaseBezeichnung
    {

        private int _bridalorAuswertungenEinstellungenLfdNr;
        private bool _isFavorite;
        private bool _isExecute;
        private bool _isDelete;
        private bool _isCopy;
        private bool _isModify;
        private MyGlobalEnums.eAuswertungTemplate _auswertungTemplate;


        /// <summary>
        /// Both objects must exist before Clear runs, because Clear calls AuswertungLabel.Clear()
        /// and Beschreibung.ClearBezeichnung() and would throw a NullReferenceException if either
        /// were null.
        /// </summary>
        public DataLohnAuswertungListeClient()
        {
            AuswertungLabel = new List<MyGlobalEnums.eAuswertungLabel>();
            Beschreibung = new BindableBaseBezeichnung();
            Clear();
        }


        /// <summary>
        /// The label list is emptied rather than replaced, and the description is cleared through
        /// its own ClearBezeichnung. The template falls back to Unbekannt. If AuswertungLabel or
        /// Beschreibung is set to null through its public setter, this method throws.
        /// </summary>
        public void Clear()
        {
            ClearBezeichnung();

            BridalorAuswertungenEinstellungenLfdNr = 0;
            AuswertungTemplate = MyGlobalEnums.eAuswertungTemplate.Unbekannt;
            IsCopy = false;
            IsDelete = false;
            IsExecute = false;
            IsFavorite = false;
            IsModify = false;
            AuswertungLabel.Clear();
            Beschreibung.ClearBezeichnung();
        }


        /// <summary>
        /// The base Bezeichnung, Beschreibung and the fields of this class are taken from source.
        /// </summary>
        public void CopyFrom(DataLohnAuswertungListeClient source)
        {
            if (source == null)
            {
                Clear();
                return;
            }

            base.CopyFrom(source);
            BridalorAuswertungenEinstellungenLfdNr = source.BridalorAuswertungenEinstellungenLfdNr;
            AuswertungTemplate = source.AuswertungTemplate;
            IsCopy = source.IsCopy;
            IsDelete = source.IsDelete;
            IsExecute = source.IsExecute;
            IsFavorite = source.IsFavorite;
            IsModify = source.IsModify;
            // Beschreibung is filled in place instead of taking over source's instance. The labels
            // are added item by item to this object's own list, so later changes to source's list
            // do not appear here.
            Beschreibung.CopyFrom(source.Beschreibung);
            AuswertungLabel.Clear();
            AuswertungLabel.AddRange(source.AuswertungLabel);
        }


        public void CopyFrom(List<DataLohnAuswertungListeClient> liste)
        {
            if (liste == null || liste.Count < 1)
            {
                Clear();
                return;
            }

            CopyFrom(liste[0]);
        }


        public int BridalorAuswertungenEinstellungenLfdNr
        {
            get { return _bridalorAuswertungenEinstellungenLfdNr; }
            set { SetProperty(ref _bridalorAuswertungenEinstellungenLfdNr, value); }
        }


        public bool IsFavorite
        {
            get { return _isFavorite; }
            set { SetProperty(ref _isFavorite, value); }
        }


        public bool IsExecute
        {
            get { return _isExecute; }
            set { SetProperty(ref _isExecute, value); }
        }


        public bool IsDelete
        {
            get { return _isDelete; }
            set { SetProperty(ref _isDelete, value); }
        }


        public bool IsCopy
        {
            get { return _isCopy; }
            set { SetProperty(ref _isCopy, value); }
        }


        public bool IsModify
        {
            get { return _isModify; }
            set { SetProperty(ref _isModify, value); }
        }


        public MyGlobalEnums.eAuswertungTemplate AuswertungTemplate
        {
            get { return _auswertungTemplate; }
            set { SetProperty(ref _auswertungTemplate, value); }
        }


        /// <summary>
        /// Created by the constructor. Clear and CopyFrom use it without a null check.
        /// </summary>
        public List<MyGlobalEnums.eAuswertungLabel> AuswertungLabel { get; set; }


        /// <summary>
        /// Created by the constructor and cleared through ClearBezeichnung. It is filled by its own
        /// CopyFrom rather than by assigning a new reference.
        /// </summary>
        public BindableBaseBezeichnung Beschreibung { get; set; }
    }
}
