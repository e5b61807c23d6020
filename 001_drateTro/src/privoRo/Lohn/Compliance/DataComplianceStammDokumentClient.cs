/*
 * Adds three values to DataComplianceStammDokument: StatusDisplayName, FilterDisplayName and
 * ImageDelete. Clear and CopyFrom first delegate to the base class and then handle these three, so
 * a new field needs the same handling in both. CreateFrom converts a plain base record into this
 * type and leaves the three at their cleared values.
 */
using System.Collections.Generic;
using privoRo.Global;
using Newtonsoft.Json;
using System.ComponentModel;

namespace privoRo.Lohn.Compliance
{
    public class DataComplianceStammDokumentClient : DataComplianceStammDokument, IImageDelete
    {
        private string _imageDelete = "blank16";
        private string _statusDisplayName = "";
        private string _filterDisplayName = "";
        /// <summary>
        /// The base constructor has already run its own Clear. This Clear repeats the base reset
        /// and also covers the three fields declared here.
        /// </summary>
        public DataComplianceStammDokumentClient() : base()
        {
            Clear();
        }
        /// <summary>
        /// Hides the base Clear, so a call through a DataComplianceStammDokument reference leaves
        /// the three values here untouched.
        /// </summary>
        public new void Clear()
        {
            base.Clear();
            StatusDisplayName = "";
            FilterDisplayName = "";
            ImageDelete = "blank16";
        }
        public void CopyFrom(DataComplianceStammDokumentClient source)
        {
            if (source == null)
            {
                Clear();
                return;
            }
            base.CopyFrom(source);
            StatusDisplayName = source.StatusDisplayName;
            FilterDisplayName = source.FilterDisplayName;
            ImageDelete = source.ImageDelete;
        }
        public void CopyFrom(List<DataComplianceStammDokumentClient> liste)
        {
            if ((liste == null) || (liste.Count < 1))
            {
                Clear();
                return;
            }
            CopyFrom(liste[0]);
        }
        /// <summary>
        /// A null source yields a cleared object, never null. Otherwise result.CopyFrom binds to
        /// the base overload, because no overload here takes the base type, and the three values
        /// are then reset.
        /// </summary>
        public static DataComplianceStammDokumentClient CreateFrom(DataComplianceStammDokument source)
        {
            DataComplianceStammDokumentClient result = new DataComplianceStammDokumentClient();
            if (source != null)
            {
                result.CopyFrom(source);
                result.StatusDisplayName = "";
                result.FilterDisplayName = "";
                result.ImageDelete = "blank16";
            }
            return result;
        }
        [JsonProperty(DefaultValueHandling = DefaultValueHandling.Include)]
        [DefaultValue("")]
        public string StatusDisplayName
        {
            get
            {
                return _statusDisplayName;
            }
            set
            {
                if (SetProperty(ref _statusDisplayName, value))
                {
                }
            }
        }
        [JsonProperty(DefaultValueHandling = DefaultValueHandling.Include)]
        [DefaultValue("")]
        public string FilterDisplayName
        {
            get
            {
                return _filterDisplayName;
            }
            set
            {
                if (SetProperty(ref _filterDisplayName, value))
                {
                }
            }
        }
        /// <summary>
        /// Left out of JSON while it equals blank16, and a missing property on reading keeps the
        /// constructor's blank16.
        /// </summary>
        [JsonProperty(DefaultValueHandling = DefaultValueHandling.Ignore)]
        [DefaultValue("blank16")]
        public string ImageDelete
        {
            get
            {
                return _imageDelete;
            }
            set
            {
                if (SetProperty(ref _imageDelete, value))
                {
                }
            }
        }
    }
}
