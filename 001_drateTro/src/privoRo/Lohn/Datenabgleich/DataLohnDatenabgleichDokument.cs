/*
 * Holds one assignment of a document type to a data-comparison source within a client group, as a
 * bindable record. Besides its own running number it holds the numbers of the data source, the
 * client group and the document type, and two texts for the category and the document type name.
 * The constructor calls Clear, which sets all four numbers to 0 and both texts to empty strings.
 * CopyFrom transfers all six properties. A null source, a null list or an empty list resets the
 * instance instead, and for a list only the first element is copied.
 */
using privoRo.Global;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Linq;

namespace privoRo.Lohn.Datenabgleich
{
    /// <summary>
    /// Verwaltung von Dokumenttypen einer Datenquelle zum Datenabgleich
    /// </summary>
    public class DataLohnDatenabgleichDokument : BindableBase
    {
        /// <summary>
        /// Holds the same kind of number as BridalorDatenabgleichDatenquelleLfdNr of
        /// DataLohnDatenabgleichDatenquelle.
        /// </summary>
        private int _fkBridalorDatenabgleichDatenquelleLfdNr;
        private int _fkBridalorDokumenttypLfdNr;
        private int _fkBridalorMandantGruppeLfdNr;
        private int _bridalorDatenabgleichDokumentLfdNr;
        /// <summary>
        /// Both text fields start as empty strings and Clear sets them back to empty, so they are
        /// null only if a caller assigns null.
        /// </summary>
        private string _bezeichnungDokumenttyp = "";
        /// <summary>
        /// The two text properties carry DefaultValueHandling.Include, so Json.NET writes them even
        /// when they hold the empty default.
        /// </summary>
        private string _bezeichnungKategorie = "";
     
        /// <summary>
        /// Konstruktor
        /// </summary>
        public DataLohnDatenabgleichDokument()
        {
            // Clear gives the new instance its start values: zeros and empty texts.
            Clear();
        }//Konstruktor()

        /// <summary>
        /// Struktur leeren, Werte initialisieren
        /// </summary>
        public void Clear()
        {
            // A cleared record is the same as a new one: every number 0 and both texts empty.
            BridalorDatenabgleichDokumentLfdNr = 0;
            FkBridalorDatenabgleichDatenquelleLfdNr = 0;
            FkBridalorMandantGruppeLfdNr = 0;
            FkBridalorDokumenttypLfdNr = 0;
            BezeichnungKategorie = "";
            BezeichnungDokumenttyp = "";
        }//Clear()

        /// <summary>
        /// Kopieren
        /// </summary>
        /// <param name="source">Ressource</param>
        public void CopyFrom(DataLohnDatenabgleichDokument source)
        {
            // A null source resets the record instead of keeping its old values.
            if (source == null)
            {
                Clear();
                return;
            }   //if

            // All six properties are copied, including both texts, so the copy shows the same
            // names as the source.
            BridalorDatenabgleichDokumentLfdNr = source.BridalorDatenabgleichDokumentLfdNr;
            FkBridalorDatenabgleichDatenquelleLfdNr = source.FkBridalorDatenabgleichDatenquelleLfdNr;
            FkBridalorMandantGruppeLfdNr = source.FkBridalorMandantGruppeLfdNr;
            FkBridalorDokumenttypLfdNr = source.FkBridalorDokumenttypLfdNr;
            BezeichnungKategorie = source.BezeichnungKategorie;
            BezeichnungDokumenttyp = source.BezeichnungDokumenttyp;
        }//CopyFrom()

        /// <summary>
        /// Kopieren
        /// </summary>
        /// <param name="liste">Ressource</param>
        public void CopyFrom(List<DataLohnDatenabgleichDokument> liste)
        {
            // For a list such as [a, b], only a is copied; a null or empty list resets through
            // Clear.
            if (liste == null || liste.Count < 1)
            {
                Clear();
                return;
            }

            CopyFrom(liste[0]);
        }//CopyFrom()

        /// <summary>
        /// Laufende Nummer
        /// </summary>
        public int BridalorDatenabgleichDokumentLfdNr 
        { 
            get 
            {
                return _bridalorDatenabgleichDokumentLfdNr;
            } 

            set 
            {
                this.SetProperty(ref _bridalorDatenabgleichDokumentLfdNr, value);
            } 
        }

        /// <summary>
        /// Laufende Nummer BridalorDatenabgleichDatenquelle
        /// </summary>
        public int FkBridalorDatenabgleichDatenquelleLfdNr 
        { 
            get 
            {
                return _fkBridalorDatenabgleichDatenquelleLfdNr;
            } 

            set 
            {
                this.SetProperty(ref _fkBridalorDatenabgleichDatenquelleLfdNr, value);
            } 
        }

        /// <summary>
        /// Laufende Nummer BridalorMandantGruppe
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
        /// Fremdschlüssel BridalorDokumenttyp
        /// </summary>
        public int FkBridalorDokumenttypLfdNr 
        { 
            get 
            {
                return _fkBridalorDokumenttypLfdNr;
            } 

            set 
            {
                this.SetProperty(ref _fkBridalorDokumenttypLfdNr, value);
            } 
        }

        /// <summary>
        /// Bezeichnung der Kategorie des Dokumenttyps. Nicht in der Datenbank gespeichert
        /// </summary>
        [JsonProperty(
            DefaultValueHandling = DefaultValueHandling.Include)]
        [System.ComponentModel.DefaultValue("")]
        public string BezeichnungKategorie
        {
            get
            {
                return _bezeichnungKategorie;
            }

            set
            {
                this.SetProperty(ref _bezeichnungKategorie, value);
            }
        }


        /// <summary>
        /// Bezeichnung des Dokumenttyps. Nicht in der Datenbank gespeichert
        /// </summary>
        [JsonProperty(
            DefaultValueHandling = DefaultValueHandling.Include)]
        [System.ComponentModel.DefaultValue("")]
        public string BezeichnungDokumenttyp
        {
            get
            {
                return _bezeichnungDokumenttyp;
            }

            set
            {
                this.SetProperty(ref _bezeichnungDokumenttyp, value);
            }
        }
    }//DataLohnDatenabgleichDokument
}//namespace privoRo.Lohn.Datenabgleich
