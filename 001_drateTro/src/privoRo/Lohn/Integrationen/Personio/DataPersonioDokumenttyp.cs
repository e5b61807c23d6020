/*
 * Holds an int PersonioId and a string PersonioBeschreibung. Clear, run by the constructor, sets
 * them to 0 and "". CopyFrom copies both or clears on null, and the list overload copies only the
 * first element.
 */
using privoRo.Global;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;

namespace privoRo.Lohn.Integrationen.Personio
{
    public class DataPersonioDokumenttyp : BindableBase
    {
        /// <summary>
        /// These two fields match the PersonioId and PersonioBeschreibung members of
        /// DataBridalorIntegrationPersonioDokument in name and type.
        /// </summary>
        private int _personioId;
        private string _personioBeschreibung;

        public DataPersonioDokumenttyp()
        {
            Clear();
        }

        public void Clear()
        {
            PersonioId = 0;
            PersonioBeschreibung = "";
        }

        public void CopyFrom(DataPersonioDokumenttyp source)
        {
            // A null source resets both values instead of throwing.
            if (source == null)
            {
                Clear();
                return;
            }

            PersonioId = source.PersonioId;
            PersonioBeschreibung = source.PersonioBeschreibung;
        }

        /// <summary>
        /// Only liste[0] is copied, and a null or empty list clears this object.
        /// </summary>
        public void CopyFrom(List<DataPersonioDokumenttyp> liste)
        {
            if (liste == null || liste.Count < 1)
            {
                Clear();
                return;
            }

            CopyFrom(liste[0]);
        }

        /// <summary>
        /// With no JsonProperty attribute, whether a PersonioId of 0 is written depends on the
        /// serializer settings.
        /// </summary>
        public int PersonioId
        {
            get { return _personioId; }
            set { SetProperty(ref _personioId, value); }
        }


        /// <summary>
        /// Include writes PersonioBeschreibung even when it is "".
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
    }
}
