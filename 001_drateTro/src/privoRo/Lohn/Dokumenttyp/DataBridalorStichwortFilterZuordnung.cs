/*
 * Links a keyword filter, by FkBridalorStichwortFilterLfdNr, to the record given by
 * FkLohnPersonalakteStichwortPostartLfdNr within a client group, as a bindable record. The record
 * also has a selection flag and a designation text. The constructor calls Clear, which sets the
 * four numbers to 0, IsSelected to false and Bezeichnung to an empty string. CopyFrom copies all
 * six properties, including the selection state. Null or empty input resets the record through
 * Clear, and for a list only the first element is used.
 */
using Newtonsoft.Json;
using System.Collections.Generic;
using privoRo.Global;

namespace privoRo.Lohn.Dokumenttyp
{
    /// <summary>
    /// Verwaltung von Stichworten, anhand derer eine automatische Zuordnung von Dokumenten zu Personalakteneinträgen erfolgt
    /// </summary>
    public class DataBridalorStichwortFilterZuordnung : BindableBase
    {
        /// <summary>
        /// The own running number; the other three numbers refer to other records.
        /// </summary>
        private int _bridalorStichwortFilterZuordnungLfdNr;
        /// <summary>
        /// Holds the same kind of number as BridalorStichwortFilterLfdNr of
        /// DataBridalorStichwortFilter.
        /// </summary>
        private int _fkBridalorStichwortFilterLfdNr;
        private int _fkBridalorMandantGruppeLfdNr;
        private int _fkLohnPersonalakteStichwortPostartLfdNr;

        /// <summary>
        /// Part of the copied state, so a copy keeps the source's selection.
        /// </summary>
        private bool _isSelected;
        /// <summary>
        /// Starts empty and carries DefaultValueHandling.Include on its property, so Json.NET
        /// writes it even when it is the empty default.
        /// </summary>
        private string _bezeichnung = "";

        /// <summary>
        /// Konstruktor
        /// </summary>
        public DataBridalorStichwortFilterZuordnung()
        {
            // Clear gives a new record the same state as a cleared one.
            Clear();
        }

        /// <summary>
        /// Datenstruktur leeren
        /// </summary>
        public void Clear()
        {
            // All four numbers return to 0.
            BridalorStichwortFilterZuordnungLfdNr = 0;
            FkBridalorStichwortFilterLfdNr = 0;
            FkBridalorMandantGruppeLfdNr = 0;
            FkLohnPersonalakteStichwortPostartLfdNr = 0;

            // A cleared record is not selected and has an empty designation.
            IsSelected = false;
            Bezeichnung = "";
        }//Clear()

        /// <summary>
        /// Datenstruktur von einer Quelle kopieren
        /// </summary>
        /// <param name="source">Quelle</param>
        public void CopyFrom(DataBridalorStichwortFilterZuordnung source)
        {
            // A null source resets the record instead of keeping earlier values.
            if (source == null)
            {
                Clear();
                return;
            }

            // The numbers are copied first, then the selection flag and the designation; all six
            // properties are covered.
            BridalorStichwortFilterZuordnungLfdNr = source.BridalorStichwortFilterZuordnungLfdNr;
            FkBridalorStichwortFilterLfdNr = source.FkBridalorStichwortFilterLfdNr;
            FkBridalorMandantGruppeLfdNr = source.FkBridalorMandantGruppeLfdNr;
            FkLohnPersonalakteStichwortPostartLfdNr = source.FkLohnPersonalakteStichwortPostartLfdNr;

            IsSelected = source.IsSelected;
            Bezeichnung = source.Bezeichnung;
        }//CopyFrom()

        /// <summary>
        /// Erstes Listenelement kopieren
        /// </summary>
        /// <param name="liste">Quelle</param>
        public void CopyFrom(List<DataBridalorStichwortFilterZuordnung> liste)
        {
            // For a list [a, b, c] only a is copied; a null or empty list resets the record
            // through Clear.
            if (liste == null || liste.Count < 1)
            {
                Clear();
                return;
            }

            CopyFrom(liste[0]);
        }//CopyFrom()

        /// <summary>
        /// Laufende Nummer BridalorStichwortFilterZuordnung
        /// </summary>
        public int BridalorStichwortFilterZuordnungLfdNr 
        { 
            get 
            {
                return _bridalorStichwortFilterZuordnungLfdNr;
            } 

            set 
            {
                this.SetProperty(ref _bridalorStichwortFilterZuordnungLfdNr, value);
            } 
        }

        /// <summary>
        /// Fremdschlüssel BridalorStichwortFilter
        /// </summary>
        public int FkBridalorStichwortFilterLfdNr 
        { 
            get 
            {
                return _fkBridalorStichwortFilterLfdNr;
            } 

            set 
            {
                this.SetProperty(ref _fkBridalorStichwortFilterLfdNr, value);
            } 
        }

        /// <summary>
        /// Fremdschlüssel LohnPersonalakteStichwortPostart
        /// </summary>
        public int FkLohnPersonalakteStichwortPostartLfdNr 
        { 
            get 
            {
                return _fkLohnPersonalakteStichwortPostartLfdNr;
            } 

            set 
            {
                this.SetProperty(ref _fkLohnPersonalakteStichwortPostartLfdNr, value);
            } 
        }

        /// <summary>
        /// Fremdschlüssel BridalorMandantGruppe
        /// </summary>
        public int FkBridalorMandantGruppeLfdNr 
        { 
            get 
            {
                return _fkBridalorMandantGruppeLfdNr;
            } 

            set 
            {
                this.SetProperty(ref _fkBridalorMandantGruppeLfdNr, value);
            } 
        }

        /// <summary>
        /// Ist das entsprechende Element angewählt?
        /// </summary>
        public bool IsSelected
        {
            get
            {
                return _isSelected;
            }

            set
            {
                this.SetProperty(ref _isSelected, value);
            }
        }

        /// <summary>
        /// Bezeichnung untergeordnetes Datum
        /// </summary>
        [JsonProperty(
            DefaultValueHandling = DefaultValueHandling.Include)]
        [System.ComponentModel.DefaultValue("")]
        public string Bezeichnung
        {
            get
            {
                return _bezeichnung;
            }

            set
            {
                this.SetProperty(ref _bezeichnung, value);
            }
        }
    }//class DataBridalorStichwortFilterZuordnung
}//namespace privoRo.Lohn.Dokumenttyp
