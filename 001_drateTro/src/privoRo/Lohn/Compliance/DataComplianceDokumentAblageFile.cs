/*
 * Holds one compliance document filing record as bindable properties. These are integer keys, a
 * signature kind, a creation date, a version string, two byte arrays and a nested
 * DataWorkflowGenehmigung. The constructor, Clear and both CopyFrom overloads share one rule:
 * Genehmigung is created once and afterwards only reset or filled in place, never replaced by
 * these methods. Every scalar setter goes through SetProperty inherited from BindableBase, so
 * Clear and CopyFrom change values the same way any other caller does.
 */
using privoRo.Global;
using privoRo.WorkflowsShared;
using System;
using System.Collections.Generic;
using System.ComponentModel;

namespace privoRo.Lohn.Compliance;

public class DataComplianceDokumentAblageFile : BindableBase
    {
        public DataComplianceDokumentAblageFile()
        {
            // Genehmigung must exist before Clear runs, because Clear calls Genehmigung.Clear();
            // swapping these two lines would throw a NullReferenceException.
            Genehmigung = new DataWorkflowGenehmigung();
            Clear();
        }
        /// <summary>
        /// Resets the integer keys to zero, the signature kind to Unbekannt, the date to
        /// DateTime.MinValue, the version to an empty string and both byte arrays to null.
        /// Genehmigung keeps its instance and is cleared in place, so anyone holding a reference to
        /// it sees the reset.
        /// </summary>
        public void Clear()
        {
            ComplianceDokumentAblageFileLfdNr = 0;
            ArtUnterschrift = DataComplianceStammDokument.eArtUnterschrift.Unbekannt;
            DatumErstellt = DateTime.MinValue;
            DokumentVersion = "";
            FkAblageFileLfdNr = 0;
            FkArbeitsmittelStammArbeitsmittelLfdNr = 0;
            FkArbeitsmittelStammKategorieLfdNr = 0;
            FkComplianceDokumentAblageFileSourceLfdNr = 0;
            FkComplianceStammDokumentLfdNr = 0;
            FkInternetMandantMitarbeiterLfdNr = 0;
            FkMandantLfdNr = 0;
            // Null rather than an empty array, so code reading the hashes after Clear has to
            // handle null.
            Hash256 = null;
            HashSigned256 = null;
            Genehmigung.Clear();
        }

        /// <summary>
        /// A null source resets this object instead of throwing. The byte arrays are assigned by
        /// reference, so both objects then share the same Hash256 and HashSigned256 arrays, and a
        /// change to an element shows in both.
        /// </summary>
        public void CopyFrom(DataComplianceDokumentAblageFile source)
        {
            if (source == null)
            {
                Clear();
                return;
            }
            ComplianceDokumentAblageFileLfdNr = source.ComplianceDokumentAblageFileLfdNr;
            ArtUnterschrift = source.ArtUnterschrift;
            DatumErstellt = source.DatumErstellt;
            DokumentVersion = source.DokumentVersion;
            FkAblageFileLfdNr = source.FkAblageFileLfdNr;
            FkArbeitsmittelStammArbeitsmittelLfdNr = source.FkArbeitsmittelStammArbeitsmittelLfdNr;
            FkArbeitsmittelStammKategorieLfdNr = source.FkArbeitsmittelStammKategorieLfdNr;
            FkComplianceDokumentAblageFileSourceLfdNr = source.FkComplianceDokumentAblageFileSourceLfdNr;
            FkComplianceStammDokumentLfdNr = source.FkComplianceStammDokumentLfdNr;
            FkInternetMandantMitarbeiterLfdNr = source.FkInternetMandantMitarbeiterLfdNr;
            FkMandantLfdNr = source.FkMandantLfdNr;
            Hash256 = source.Hash256;
            HashSigned256 = source.HashSigned256;
            // Genehmigung is filled through its own CopyFrom rather than assigned, so this object
            // keeps its own instance; the call needs this object's Genehmigung to be non-null.
            Genehmigung.CopyFrom(source.Genehmigung);
        }

        /// <summary>
        /// Only the first element is used: a list of three records copies liste[0] and ignores the
        /// other two, while a null or empty list clears this object.
        /// </summary>
        public void CopyFrom(List<DataComplianceDokumentAblageFile> liste)
        {
            if ((liste == null) || (liste.Count < 1)) { Clear(); return; }
            CopyFrom(liste[0]);
        }

        private int _complianceDokumentAblageFileLfdNr;
        public int ComplianceDokumentAblageFileLfdNr
        {
            get { return _complianceDokumentAblageFileLfdNr; }
            set { SetProperty(ref _complianceDokumentAblageFileLfdNr, value); }
        }
        private int _fkComplianceDokumentAblageFileSourceLfdNr;
        public int FkComplianceDokumentAblageFileSourceLfdNr
        {
            get { return _fkComplianceDokumentAblageFileSourceLfdNr; }
            set { SetProperty(ref _fkComplianceDokumentAblageFileSourceLfdNr, value); }
        }
        private int _fkInternetMandantMitarbeiterLfdNr;
        public int FkInternetMandantMitarbeiterLfdNr
        {
            get { return _fkInternetMandantMitarbeiterLfdNr; }
            set { SetProperty(ref _fkInternetMandantMitarbeiterLfdNr, value); }
        }
        private int _fkComplianceStammDokumentLfdNr;
        public int FkComplianceStammDokumentLfdNr
        {
            get { return _fkComplianceStammDokumentLfdNr; }
            set { SetProperty(ref _fkComplianceStammDokumentLfdNr, value); }
        }
        private int _fkAblageFileLfdNr;
        public int FkAblageFileLfdNr
        {
            get { return _fkAblageFileLfdNr; }
            set { SetProperty(ref _fkAblageFileLfdNr, value); }
        }
        private int _fkMandantLfdNr;
        public int FkMandantLfdNr
        {
            get { return _fkMandantLfdNr; }
            set { SetProperty(ref _fkMandantLfdNr, value); }
        }
        private int _fkArbeitsmittelStammArbeitsmittelLfdNr;
        public int FkArbeitsmittelStammArbeitsmittelLfdNr
        {
            get { return _fkArbeitsmittelStammArbeitsmittelLfdNr; }
            set { SetProperty(ref _fkArbeitsmittelStammArbeitsmittelLfdNr, value); }
        }
        private int _fkArbeitsmittelStammKategorieLfdNr;
        public int FkArbeitsmittelStammKategorieLfdNr
        {
            get { return _fkArbeitsmittelStammKategorieLfdNr; }
            set { SetProperty(ref _fkArbeitsmittelStammKategorieLfdNr, value); }
        }
        /// <summary>
        /// With DefaultValueHandling.Include, Json.NET writes this property even when it equals the
        /// declared default, the empty string.
        /// </summary>
        private string _dokumentVersion = "";

        [DefaultValue("")]
        [Newtonsoft.Json.JsonProperty(DefaultValueHandling = Newtonsoft.Json.DefaultValueHandling.Include)]
        public string DokumentVersion
        {
            get { return _dokumentVersion; }
            set { SetProperty(ref _dokumentVersion, value); }
        }
        private DateTime _datumErstellt;
        public DateTime DatumErstellt
        {
            get { return _datumErstellt; }
            set { SetProperty(ref _datumErstellt, value); }
        }
        private DataComplianceStammDokument.eArtUnterschrift _artUnterschrift;
        public DataComplianceStammDokument.eArtUnterschrift ArtUnterschrift
        {
            get { return _artUnterschrift; }
            set { SetProperty(ref _artUnterschrift, value); }
        }
        /// <summary>
        /// The public setter can replace the instance; a null here would make Clear and CopyFrom
        /// throw, since both call into it.
        /// </summary>
        private DataWorkflowGenehmigung _genehmigung;
        public DataWorkflowGenehmigung Genehmigung
        {
            get { return _genehmigung; }
            set { SetProperty(ref _genehmigung, value); }
        }
        private byte[] _hash256;
        public byte[] Hash256
        {
            get { return _hash256; }
            set { SetProperty(ref _hash256, value); }
        }
        private byte[] _hashSigned256;
        public byte[] HashSigned256
        {
            get { return _hashSigned256; }
            set { SetProperty(ref _hashSigned256, value); }
        }
    }
