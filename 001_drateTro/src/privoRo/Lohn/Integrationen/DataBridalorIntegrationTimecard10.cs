/*
 * Holds the settings of one Timecard10 integration record: two integer keys, the endpoint and a
 * flag named IsDatevPersonalnummerVerwenden, on top of the inherited name fields. It follows the
 * same pattern as the other integration records. The constructor calls Clear, and CopyFrom
 * overwrites each field from a single source or from the first list entry, clearing when there is
 * none.
 */
using privoRo.Global;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.ComponentModel;

namespace privoRo.Lohn.Integrationen
{
    /// <summary>
    /// Enthält die Zugangsdaten zur Timecard10-API
    /// </summary>
    public class DataBridalorIntegrationTimecard10 : BindableBaseBezeichnung
    {
        private int _bridalorIntegrationTimecard10LfdNr;
        private int _fkBridalorMandantGruppeLfdNr;
        private string _endPoint;
        private bool _isDatevPersonalnummerVerwenden;

        public DataBridalorIntegrationTimecard10()
        {
            Clear();
        }

        public void Clear()
        {
            ClearBezeichnung();
            BridalorIntegrationTimecard10LfdNr = 0;
            FkBridalorMandantGruppeLfdNr = 0;
            EndPoint = "";
            IsDatevPersonalnummerVerwenden = false;
        }

        public void CopyFrom(DataBridalorIntegrationTimecard10 source)
        {
            if (source == null)
            {
                Clear();
                return;
            }
            base.CopyFrom(source);
            BridalorIntegrationTimecard10LfdNr = source.BridalorIntegrationTimecard10LfdNr;
            FkBridalorMandantGruppeLfdNr = source.FkBridalorMandantGruppeLfdNr;
            EndPoint = source.EndPoint;
            IsDatevPersonalnummerVerwenden = source.IsDatevPersonalnummerVerwenden;
        }

        /// <summary>
        /// A null or empty list resets the object; otherwise only the first element is taken and
        /// any further elements are ignored.
        /// </summary>
        public void CopyFrom(List<DataBridalorIntegrationTimecard10> liste)
        {
            if (liste == null || liste.Count < 1)
            {
                Clear();
                return;
            }
            CopyFrom(liste[0]);
        }

        public int BridalorIntegrationTimecard10LfdNr
        {
            get => _bridalorIntegrationTimecard10LfdNr;
            set => SetProperty(ref _bridalorIntegrationTimecard10LfdNr, value);
        }

        public int FkBridalorMandantGruppeLfdNr
        {
            get => _fkBridalorMandantGruppeLfdNr;
            set => SetProperty(ref _fkBridalorMandantGruppeLfdNr, value);
        }

        /// <summary>
        /// This property is written to JSON even when empty, because Include overrides the skipping
        /// of the default empty string.
        /// </summary>
        [JsonProperty(DefaultValueHandling = DefaultValueHandling.Include)]
        [DefaultValue("")]
        public string EndPoint
        {
            get => _endPoint;
            set => SetProperty(ref _endPoint, value);
        }

        /// <summary>
        /// This flag is false after Clear. It carries no JSON attribute, so how it is serialized
        /// depends only on the serializer settings in use.
        /// </summary>
        public bool IsDatevPersonalnummerVerwenden
        {
            get => _isDatevPersonalnummerVerwenden;
            set => SetProperty(ref _isDatevPersonalnummerVerwenden, value);
        }
    }
}
