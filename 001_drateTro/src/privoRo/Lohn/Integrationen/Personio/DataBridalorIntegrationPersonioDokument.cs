/*
 * Holds one Dokument mapping record with six integers and two strings as bindable properties.
 * Construction runs Clear, which sets every integer, PersonioId included, to 0 and both strings to
 * "". CopyFrom copies the eight values through the setters and treats a null source as a request
 * to clear. Its list overload uses only the first element.
 */
using privoRo.Global;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;

namespace privoRo.Lohn.Integrationen.Personio
{
    /// <summary>
    /// Maps a document type from the HR service (PersonioId, PersonioBeschreibung) to one of the
    /// program's document types (FkBridalorDokumenttypLfdNr). FilterJahr is stored with the
    /// mapping, and Clear sets it to 0.
    /// </summary>
    public class DataBridalorIntegrationPersonioDokument : BindableBase
    {
        /// <summary>
        /// Every backing field is set only through its property, so each assignment passes through
        /// SetProperty of the base class.
        /// </summary>
        private int _bridalorIntegrationPersonioDokumentLfdNr;
        private int _fkBridalorMandantGruppeLfdNr;
        private string _bezeichnungDokumenttyp;
        private string _personioBeschreibung;
        private int _fkBridalorDokumenttypLfdNr;
        private int _fkBridalorIntegrationPersonioLfdNr;
        private int _filterJahr;
        /// <summary>
        /// PersonioId is an int here, not a string like PersonioKey in the Absence and Compensation
        /// records, so its cleared value is 0 rather than "".
        /// </summary>
        private int _personioId;

        public DataBridalorIntegrationPersonioDokument()
        {
            Clear();
        }

        public void Clear()
        {
            BridalorIntegrationPersonioDokumentLfdNr = 0;
            FkBridalorIntegrationPersonioLfdNr = 0;
            FkBridalorMandantGruppeLfdNr = 0;
            FkBridalorDokumenttypLfdNr = 0;
            BezeichnungDokumenttyp = "";
            PersonioBeschreibung = "";
            PersonioId = 0;
            FilterJahr = 0;
        }

        public void CopyFrom(DataBridalorIntegrationPersonioDokument source)
        {
            // A null source clears this object instead of throwing.
            if (source == null)
            {
                Clear();
                return;
            }

            BridalorIntegrationPersonioDokumentLfdNr = source.BridalorIntegrationPersonioDokumentLfdNr;
            FkBridalorIntegrationPersonioLfdNr = source.FkBridalorIntegrationPersonioLfdNr;
            FkBridalorMandantGruppeLfdNr = source.FkBridalorMandantGruppeLfdNr;
            FkBridalorDokumenttypLfdNr = source.FkBridalorDokumenttypLfdNr;
            BezeichnungDokumenttyp = source.BezeichnungDokumenttyp;
            PersonioBeschreibung = source.PersonioBeschreibung;
            PersonioId = source.PersonioId;
            FilterJahr = source.FilterJahr;
        }

        /// <summary>
        /// For a null or empty list the result equals CopyFrom(null); otherwise liste[0] is copied
        /// and the later entries are ignored.
        /// </summary>
        public void CopyFrom(List<DataBridalorIntegrationPersonioDokument> liste)
        {
            if (liste == null || liste.Count < 1)
            {
                Clear();
                return;
            }

            CopyFrom(liste[0]);
        }

        public int BridalorIntegrationPersonioDokumentLfdNr
        {
            get { return _bridalorIntegrationPersonioDokumentLfdNr; }
            set { SetProperty(ref _bridalorIntegrationPersonioDokumentLfdNr, value); }
        }

        public int FkBridalorIntegrationPersonioLfdNr
        {
            get { return _fkBridalorIntegrationPersonioLfdNr; }
            set { SetProperty(ref _fkBridalorIntegrationPersonioLfdNr, value); }
        }

        public int FkBridalorMandantGruppeLfdNr
        {
            get { return _fkBridalorMandantGruppeLfdNr; }
            set { SetProperty(ref _fkBridalorMandantGruppeLfdNr, value); }
        }

        public int FkBridalorDokumenttypLfdNr
        {
            get { return _fkBridalorDokumenttypLfdNr; }
            set { SetProperty(ref _fkBridalorDokumenttypLfdNr, value); }
        }

        /// <summary>
        /// PersonioId and PersonioBeschreibung have the same names and types as the members of
        /// DataPersonioDokumenttyp. The integer properties have no JsonProperty attribute, so the
        /// serializer settings decide whether 0 is written.
        /// </summary>
        public int PersonioId
        {
            get { return _personioId; }
            set { SetProperty(ref _personioId, value); }
        }


        /// <summary>
        /// Include makes Newtonsoft.Json write this value even when it equals the default "".
        /// </summary>
        [JsonProperty(DefaultValueHandling = DefaultValueHandling.Include)]
        [DefaultValue("")]
        public string PersonioBeschreibung
        {
            get { return _personioBeschreibung; }
            set
            {
                SetProperty(ref _personioBeschreibung, value);
            }
        }

        [JsonProperty(DefaultValueHandling = DefaultValueHandling.Include)]
        [DefaultValue("")]
        public string BezeichnungDokumenttyp
        {
            get { return _bezeichnungDokumenttyp; }
            set
            {
                SetProperty(ref _bezeichnungDokumenttyp, value);
            }
        } 
        
        public int FilterJahr
        {
            get { return _filterJahr; }
            set { SetProperty(ref _filterJahr, value); }
        }
    }
}
