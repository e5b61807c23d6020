/*
 * Bindable record for a document awaiting signature: a Guid, two byte-array hashes, the kind of
 * signature and a nested approval object. The approval object is created once in the constructor.
 * After that, Clear and CopyFrom reset or fill it in place, while the other values are replaced
 * outright.
 */
using privoRo.Global;
using privoRo.WorkflowsShared;
using norbeVo.Workflows.Templates;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;

namespace privoRo.Lohn
{
    public class DataLohnDokumentZurUnterschrift : BindableBase
    {
        #region Felder
        private Guid _id;
        private byte[] _hash256;
        private byte[] _hashSigned256;
        private DataWorkflowGenehmigung _genehmigung;
        private DataWorkflowAction.eArtUnterschrift _artUnterschrift;
        #endregion
        #region Konstruktor
        public DataLohnDokumentZurUnterschrift()
        {
            // Genehmigung must exist before Clear runs, because Clear calls Genehmigung.Clear().
            // Swapping these two lines would throw a NullReferenceException.
            Genehmigung = new DataWorkflowGenehmigung();
            Clear();
        }
        #endregion
        #region Methoden
        public void Clear()
        {
            Id = Guid.Empty;
            ArtUnterschrift = DataWorkflowAction.eArtUnterschrift.Keine;
            // Null marks that no hash is held, and Clear does not allocate empty arrays.
            Hash256 = null;
            HashSigned256 = null;
            Genehmigung.Clear();
        }

        public void CopyFrom(DataLohnDokumentZurUnterschrift source)
        {
            if (source == null)
            {
                Clear();
                return;
            }
            Id = source.Id;
            ArtUnterschrift = source.ArtUnterschrift;
            // Arrays are copied by reference, so afterwards this instance and source share the
            // same hash byte arrays.
            Hash256 = source.Hash256;
            HashSigned256 = source.HashSigned256;
            // The existing Genehmigung object is filled from the source's one instead of taking
            // over its reference.
            Genehmigung.CopyFrom(source.Genehmigung);
        }

        public void CopyFrom(List<DataLohnDokumentZurUnterschrift> liste)
        {
            if (liste == null || liste.Count < 1)
            {
                Clear();
                return;
            }
            CopyFrom(liste[0]);
        }

        #endregion
        #region Propertys

        public DataWorkflowAction.eArtUnterschrift ArtUnterschrift
        {
            get => _artUnterschrift;
            set => SetProperty(ref _artUnterschrift, value);
        }


        /// <summary>
        /// Clear and CopyFrom call methods on this object, so it has to stay non-null.
        /// </summary>
        public DataWorkflowGenehmigung Genehmigung
        {
            get => _genehmigung;
            set => SetProperty(ref _genehmigung, value);
        }
        public Guid Id
        {
            get => _id;
            set => SetProperty(ref _id, value);
        }

        public byte[] Hash256
        {
            get => _hash256;
            set => SetProperty(ref _hash256, value);
        }
        public byte[] HashSigned256
        {
            get => _hashSigned256;
            set => SetProperty(ref _hashSigned256, value);
        }
        #endregion
    }
}
