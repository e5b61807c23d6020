/*
 * Adds five extra values to the stored DataComplianceDokumentAblageFile record: Mitarbeiter,
 * Mandant, GenehmigungsStatus, ImageDelete and IsAusgeschieden. Each of them is written through
 * the inherited SetProperty. Clear, CopyFrom and CreateFrom each reset or copy all five together
 * with the base fields, so a new field has to be added to all three. CreateFrom builds a client
 * object from a plain base record and leaves the five extras at their cleared values.
 */
using System.Collections.Generic;
using privoRo.Global;
using Newtonsoft.Json;
using System.ComponentModel;

namespace privoRo.Lohn.Compliance
{
    public class DataComplianceDokumentAblageFileClient : DataComplianceDokumentAblageFile, IImageDelete
    {
        private bool _isAusgeschieden = false;
        private string _mitarbeiter = "";
        private string _mandant = "";
        /// <summary>
        /// This initial value must match Clear, CreateFrom and the DefaultValue attribute on
        /// ImageDelete, because JSON handling compares against it.
        /// </summary>
        private string _imageDelete = "blank16";
        private string _genehmigungsStatus = "";
        public DataComplianceDokumentAblageFileClient() : base()
        {
            Clear();
        }
        /// <summary>
        /// Hides the base Clear instead of overriding it. A call through a
        /// DataComplianceDokumentAblageFile reference therefore resets only the base fields and
        /// leaves these five as they were.
        /// </summary>
        public new void Clear()
        {
            base.Clear();
            Mitarbeiter = "";
            Mandant = "";
            ImageDelete = "blank16";
            GenehmigungsStatus = "";
            IsAusgeschieden = false;
        }
        /// <summary>
        /// A null source clears the object instead of copying. Otherwise the base fields are copied
        /// first and then the five extras.
        /// </summary>
        public void CopyFrom(DataComplianceDokumentAblageFileClient source)
        {
            if (source == null)
            {
                Clear();
                return;
            }
            base.CopyFrom(source);
            Mitarbeiter = source.Mitarbeiter;
            Mandant = source.Mandant;
            ImageDelete = source.ImageDelete;
            GenehmigungsStatus = source.GenehmigungsStatus;
            IsAusgeschieden = source.IsAusgeschieden;
        }
        /// <summary>
        /// Only the first list entry is copied, and any further entries are ignored. A null or
        /// empty list clears the object.
        /// </summary>
        public void CopyFrom(List<DataComplianceDokumentAblageFileClient> liste)
        {
            if ((liste == null) || (liste.Count < 1))
            {
                Clear();
                return;
            }
            CopyFrom(liste[0]);
        }
        public static DataComplianceDokumentAblageFileClient CreateFrom(DataComplianceDokumentAblageFile source)
        {
            DataComplianceDokumentAblageFileClient result = new DataComplianceDokumentAblageFileClient();
            // A null source returns a freshly cleared object, never null.
            if (source != null)
            {
                // Binds to an inherited CopyFrom, because neither overload declared here accepts a
                // plain base record. The following lines then put the five extras at their Clear
                // values.
                result.CopyFrom(source);
                result.Mitarbeiter = "";
                result.Mandant = "";
                result.ImageDelete = "blank16";
                result.GenehmigungsStatus = "";
                result.IsAusgeschieden = false;
            }
            return result;
        }
        /// <summary>
        /// Include writes the value to JSON even when it equals the empty-string default.
        /// </summary>
        [JsonProperty(DefaultValueHandling = DefaultValueHandling.Include)]
        [DefaultValue("")]
        public string Mitarbeiter
        {
            get
            {
                return _mitarbeiter;
            }
            set
            {
                if (SetProperty(ref _mitarbeiter, value))
                {
                }
            }
        }
        [JsonProperty(DefaultValueHandling = DefaultValueHandling.Include)]
        [DefaultValue("")]
        public string Mandant
        {
            get
            {
                return _mandant;
            }
            set
            {
                if (SetProperty(ref _mandant, value))
                {
                }
            }
        }
        [JsonProperty(DefaultValueHandling = DefaultValueHandling.Include)]
        [DefaultValue("")]
        public string GenehmigungsStatus
        {
            get
            {
                return _genehmigungsStatus;
            }
            set
            {
                if (SetProperty(ref _genehmigungsStatus, value))
                {
                }
            }
        }
        /// <summary>
        /// Ignore leaves the property out of JSON while it equals blank16. When reading JSON
        /// without it, the value stays at the blank16 set by the constructor.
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
        public bool IsAusgeschieden
        {
            get
            {
                return _isAusgeschieden;
            }
            set
            {
                if (SetProperty(ref _isAusgeschieden, value))
                {
                }
            }
        }
    }
}
