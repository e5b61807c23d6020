/*
 * Holds one electronic signature record for a stored file as a bindable object. The record holds
 * its running number, the numbers of the file, the client and the client employee, a creation
 * date, a document version, two hash byte arrays and an approval object. It also holds four
 * designation objects: Aufgabetext and Pushnachrichttext, each with a Zustaendiger counterpart.
 * The constructor creates these five objects before calling Clear, because Clear and CopyFrom
 * change their contents rather than replacing them. CopyFrom assigns the simple values and arrays
 * directly and copies into the five objects. A null source or an empty list resets the record
 * through Clear.
 */
using privoRo.Global;
using privoRo.WorkflowsShared;
using System;
using System.Collections.Generic;
using Newtonsoft.Json.Converters;
using Newtonsoft.Json;
using System.Linq;

namespace privoRo.Lohn.Dokumente
{
    /// <summary>
    /// Klasse AblageFileElektronischeUnterschrift
    /// </summary>
    public class DataAblageFileElektronischeUnterschrift : BindableBase
    {
        /// <summary>
        /// Clear sets both arrays to null, so code reading Hash256 or HashSigned256 must expect
        /// null on a new or cleared record.
        /// </summary>
        private byte[] _hash256;
        private byte[] _hashSigned256;

        /// <summary>
        /// Created once in the constructor; Clear and CopyFrom keep this object and only change its
        /// contents.
        /// </summary>
        private DataWorkflowGenehmigung _genehmigung;

        /// <summary>
        /// Clear sets this to new DateTime(), which equals DateTime.MinValue.
        /// </summary>
        private DateTime _datumErstellt;

        private int _fkAblageFileLfdNr;
        private int _fkInternetMandantMitarbeiterLfdNr;
        private int _fkMandantLfdNr;
        /// <summary>
        /// Null until the constructor's Clear sets String.Empty, so after construction the version
        /// is empty, not null.
        /// </summary>
        private string _dokumentVersion;
        private int _ablageFileElektronischeUnterschriftLfdNr;

        /// <summary>
        /// These four objects must be non-null whenever Clear or CopyFrom runs, since both call
        /// methods on them without checks.
        /// </summary>
        private BindableBaseBezeichnung _aufgabetext;
        private BindableBaseBezeichnung _pushnachrichttext;
        private BindableBaseBezeichnung _aufgabetextZustaendiger;
        private BindableBaseBezeichnung _pushnachrichttextZustaendiger;

        /// <summary>
        /// Konstruktor
        /// </summary>
        public DataAblageFileElektronischeUnterschrift()
        {
            // These objects are created before Clear below; with the calls in the other order,
            // Clear would call ClearBezeichnung on null and throw.
            Aufgabetext = new BindableBaseBezeichnung();
            Pushnachrichttext = new BindableBaseBezeichnung();

            AufgabetextZustaendiger = new BindableBaseBezeichnung();
            PushnachrichttextZustaendiger = new BindableBaseBezeichnung();

            // Created for the same reason: Clear calls Genehmigung.Clear.
            Genehmigung = new DataWorkflowGenehmigung();

            // Runs last, once every object that Clear works on exists.
            Clear();
        }//Konstruktor()

        /// <summary>
        /// Struktur leeren, Werte initialisieren
        /// </summary>
        public void Clear()
        {
            AblageFileElektronischeUnterschriftLfdNr = 0;
            // DateTime.MinValue marks a record without a creation date.
            DatumErstellt = new DateTime();
            DokumentVersion = String.Empty;
            FkAblageFileLfdNr = 0;
            FkInternetMandantMitarbeiterLfdNr = 0;
            FkMandantLfdNr = 0;
            // No empty arrays are created; a cleared record has null hashes.
            Hash256 = null;
            HashSigned256 = null;
            
            // The texts are cleared in place, so references to these objects held elsewhere keep
            // pointing at the same, now empty, instances.
            Aufgabetext.ClearBezeichnung();
            Pushnachrichttext.ClearBezeichnung();
            AufgabetextZustaendiger.ClearBezeichnung();
            PushnachrichttextZustaendiger.ClearBezeichnung();

            // The approval is also reset in place rather than replaced.
            Genehmigung.Clear();
        }//Clear()

        /// <summary>
        /// Kopieren
        /// </summary>
        /// <param name="source">Ressource</param>
        public void CopyFrom(DataAblageFileElektronischeUnterschrift source)
        {
            // A null source resets the whole record, including the texts and the approval, instead
            // of keeping old values.
            if (source == null)
            {
                Clear();
                return;
            }   //if

            AblageFileElektronischeUnterschriftLfdNr = source.AblageFileElektronischeUnterschriftLfdNr;

            // The four texts are copied into this instance's own text objects, so the source and
            // this instance do not share them.
            Aufgabetext.CopyFrom(source.Aufgabetext);
            Pushnachrichttext.CopyFrom(source.Pushnachrichttext);
            AufgabetextZustaendiger.CopyFrom(source.AufgabetextZustaendiger);
            PushnachrichttextZustaendiger.CopyFrom(source.PushnachrichttextZustaendiger);

            DatumErstellt = source.DatumErstellt;
            DokumentVersion = source.DokumentVersion;
            FkAblageFileLfdNr = source.FkAblageFileLfdNr;
            FkInternetMandantMitarbeiterLfdNr = source.FkInternetMandantMitarbeiterLfdNr;
            FkMandantLfdNr = source.FkMandantLfdNr;
            // The source's arrays are assigned as they are; no new array is created here.
            Hash256 = source.Hash256;
            HashSigned256 = source.HashSigned256;

            // The approval is copied field by field into this instance's own object, so it stays
            // separate from the source.
            Genehmigung.CopyFrom(source.Genehmigung);
        }//CopyFrom()

        /// <summary>
        /// Kopieren
        /// </summary>
        /// <param name="liste">Ressource</param>
        public void CopyFrom(List<DataAblageFileElektronischeUnterschrift> liste)
        {
            // For a list of two records only liste[0] is copied; a null or empty list resets
            // through Clear.
            if (liste == null || liste.Count < 1)
            {
                Clear();
                return;
            }

            CopyFrom(liste[0]);
        }//CopyFrom()

        /// <summary>
        /// Laufende Nummer AblageFileElektronischeUnterschrift
        /// </summary>
        public int AblageFileElektronischeUnterschriftLfdNr 
        { 
            get
            {
                return this._ablageFileElektronischeUnterschriftLfdNr;
            }
            set 
            {
                this.SetProperty(ref _ablageFileElektronischeUnterschriftLfdNr, value);
            } 
        }

        /// <summary>
        /// Laufende Nummer InternetMandantMitarbeiter
        /// </summary>
        public int FkInternetMandantMitarbeiterLfdNr 
        { 
            get
            {
                return this._fkInternetMandantMitarbeiterLfdNr;
            }
            set 
            {
                this.SetProperty(ref _fkInternetMandantMitarbeiterLfdNr, value);
            } 
        }

        /// <summary>
        /// Laufende Nummer AblageFile
        /// </summary>
        public int FkAblageFileLfdNr 
        { 
            get
            {
                return this._fkAblageFileLfdNr;
            }
            set 
            {
                this.SetProperty(ref _fkAblageFileLfdNr, value);
            } 
        }

        /// <summary>
        /// Laufende Nummer Mandant
        /// </summary>
        public int FkMandantLfdNr 
        { 
            get
            {
                return this._fkMandantLfdNr;
            }
            set 
            {
                this.SetProperty(ref _fkMandantLfdNr, value);
            } 
        }

        /// <summary>
        /// Dokumentversion, falls vorhanden
        /// </summary>
        [System.ComponentModel.DefaultValue("")]
        public string DokumentVersion 
        { 
            get
            {
                return this._dokumentVersion;
            }
            set 
            {
                this.SetProperty(ref _dokumentVersion, value);
            } 
        }

        /// <summary>
        /// Datum der Erstellung
        /// </summary>
        public DateTime DatumErstellt 
        { 
            get
            {
                return this._datumErstellt;
            }
            set 
            {
                // Same SetProperty call as in the other setters, with the type argument written
                // out.
                base.SetProperty<DateTime>(ref _datumErstellt, value);
            } 
        }

        /// <summary>
        /// Zuordnung Genehmigung
        /// </summary>
        public DataWorkflowGenehmigung Genehmigung
        {
            get
            {
                return _genehmigung;
            }
            set
            {
                // Clear and CopyFrom work on whatever object is set here, so it must not be null
                // when they run.
                this.SetProperty(ref _genehmigung, value);
            }
        }

        /// <summary>
        /// BlobKey Hash256
        /// </summary>
        public byte[] Hash256
        {
            get
            {
                return _hash256;
            }

            set
            {
                this.SetProperty(ref _hash256, value);
            }
        }

        /// <summary>
        /// BlobKey HashSigned256
        /// </summary>
        public byte[] HashSigned256
        {
            get
            {
                return _hashSigned256;
            }

            set
            {
                this.SetProperty(ref _hashSigned256, value);
            }
        }

        /// <summary>
        /// Bezeichnungen LanguageKey DataAblageFile
        /// </summary>
        public BindableBaseBezeichnung Aufgabetext
        {
            get
            {
                return _aufgabetext;
            }
            set
            {
                this.SetProperty(ref _aufgabetext, value);
            }
        }

        /// <summary>
        /// Bezeichnungen LanguageKey DataAblageFile
        /// </summary>
        public BindableBaseBezeichnung Pushnachrichttext
        {
            get
            {
                return _pushnachrichttext;
            }
            set
            {
                this.SetProperty(ref _pushnachrichttext, value);
            }
        }

        /// <summary>
        /// Bezeichnungen LanguageKey DataAblageFile
        /// </summary>
        public BindableBaseBezeichnung AufgabetextZustaendiger
        {
            get
            {
                return _aufgabetextZustaendiger;
            }
            set
            {
                this.SetProperty(ref _aufgabetextZustaendiger, value);
            }
        }

        /// <summary>
        /// Bezeichnungen LanguageKey DataAblageFile
        /// </summary>
        public BindableBaseBezeichnung PushnachrichttextZustaendiger
        {
            get
            {
                return _pushnachrichttextZustaendiger;
            }
            set
            {
                this.SetProperty(ref _pushnachrichttextZustaendiger, value);
            }
        }
    } //DataAblageFileElektronischeUnterschrift
}//namespace privoRo.Lohn.Dokumente
