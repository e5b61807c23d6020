/*
 * Extends the value mapping row with display names for the source and the target and a read-only
 * flag for the source value. Clear and CopyFrom first run the base versions and then handle the
 * three added fields.
 */
using privoRo.Global;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.ComponentModel;

namespace privoRo.Lohn.Integrationen
{
    public class DataBridalorIntegrationUeberleitungWertClient : DataBridalorIntegrationUeberleitungWert
    {
        private string _sourceWertDisplayName;
        private string _targetWertDisplayName;
        private bool _sourceWertIsReadOnly;

        /// <summary>
        /// Because Clear is virtual and the base constructor already calls it, this override runs
        /// once during base construction and once more here. Both runs reset all fields.
        /// </summary>
        public DataBridalorIntegrationUeberleitungWertClient()
        {
            Clear();
        }

        public override void Clear()
        {
            base.Clear();
            SourceWertDisplayName = "";
            TargetWertDisplayName = "";
            SourceWertIsReadOnly = false;
        }

        /// <summary>
        /// base.CopyFrom resolves to the overload that takes a single row, so the base fields come
        /// from source before the display fields are copied.
        /// </summary>
        public void CopyFrom(DataBridalorIntegrationUeberleitungWertClient source)
        {
            if (source == null)
            {
                Clear();
                return;
            }
            base.CopyFrom(source);
            SourceWertDisplayName = source.SourceWertDisplayName;
            TargetWertDisplayName = source.TargetWertDisplayName;
            SourceWertIsReadOnly = source.SourceWertIsReadOnly;
        }

        /// <summary>
        /// Only the first list element is copied; a null or empty list clears base and client
        /// fields alike.
        /// </summary>
        public void CopyFrom(List<DataBridalorIntegrationUeberleitungWertClient> liste)
        {
            if (liste == null || liste.Count < 1)
            {
                Clear();
                return;
            }
            CopyFrom(liste[0]);
        }

        [JsonProperty(DefaultValueHandling = DefaultValueHandling.Include)]
        [DefaultValue("")]
         public string SourceWertDisplayName
        {
            get => _sourceWertDisplayName;
            set => SetProperty(ref _sourceWertDisplayName, value);
        }

        public bool SourceWertIsReadOnly
        {
            get => _sourceWertIsReadOnly;
            set => SetProperty(ref _sourceWertIsReadOnly, value);
        }


        [JsonProperty(DefaultValueHandling = DefaultValueHandling.Include)]
        [DefaultValue("")]
        public string TargetWertDisplayName
        {
            get => _targetWertDisplayName;
            set => SetProperty(ref _targetWertDisplayName, value);
        }

       
    }
}
