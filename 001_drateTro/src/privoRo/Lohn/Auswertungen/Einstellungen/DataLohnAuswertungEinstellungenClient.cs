/*
 * Describes one saved evaluation setting as the client sees it. It carries a number, the template
 * and subtype, a code string, the action flags IsExecute, IsModify, IsCopy and IsDelete, a
 * favourite flag, a list of labels and a separate description object. Name handling comes from
 * BindableBaseBezeichnung, and Clear resets that inherited part through ClearBezeichnung. CopyFrom
 * overwrites the inherited part, every field and both nested objects from a source, and falls back
 * to Clear when the source is null or empty.
 */
using privoRo.Global;
using Newtonsoft.Json;
using System.Collections.Generic;
using System.ComponentModel;

namespace privoRo.Lohn.Auswertungen.Einstellungen
{
    public class DataLohnAuswertungEinstellungenClient : BindableBaseBezeichnung
    {
        private int _bridalorAuswertungenEinstellungenLfdNr;
        private bool _isFavorite;
        private bool _isExecute;
        private bool _isDelete;
        private bool _isCopy;
        private bool _isModify;
        private MyGlobalEnums.eAuswertungTemplate _auswertungTemplate;
        private MyGlobalEnums.eAuswertungSubTemplate _auswertungUntertyp;
        /// <summary>
        /// Initialised to "" so the property is never null, even before Clear runs. This matches
        /// the DefaultValue declared on CodeBridalorApi.
        /// </summary>
        private string _codeBridalorApi = "";

        public DataLohnAuswertungEinstellungenClient()
        {
            // Both objects are created before Clear, because Clear calls Clear on the list and
            // ClearBezeichnung on Beschreibung.
            AuswertungLabel = [];
            Beschreibung = new BindableBaseBezeichnung();
            Clear();
        }

        public void Clear()
        {
            ClearBezeichnung();
            // After Clear the number is 0 and the template is Unbekannt.
            BridalorAuswertungenEinstellungenLfdNr = 0;
            AuswertungTemplate = MyGlobalEnums.eAuswertungTemplate.Unbekannt;
            AuswertungUntertyp = MyGlobalEnums.eAuswertungSubTemplate.Standard;
            CodeBridalorApi = "";
            IsCopy = false;
            IsDelete = false;
            IsExecute = false;
            IsFavorite = false;
            IsModify = false;
            AuswertungLabel.Clear();
            // The description object is reset separately; ClearBezeichnung on this instance does
            // not reach it.
            Beschreibung.ClearBezeichnung();
        }

        public void CopyFrom(DataLohnAuswertungEinstellungenClient? source)
        {
            if (source == null)
            {
                Clear();
                return;
            }

            // The inherited name data is copied first, then the fields this class adds.
            base.CopyFrom(source);
            BridalorAuswertungenEinstellungenLfdNr = source.BridalorAuswertungenEinstellungenLfdNr;
            AuswertungTemplate = source.AuswertungTemplate;
            AuswertungUntertyp = source.AuswertungUntertyp;
            IsCopy = source.IsCopy;
            IsDelete = source.IsDelete;
            IsExecute = source.IsExecute;
            IsFavorite = source.IsFavorite;
            IsModify = source.IsModify;
            CodeBridalorApi = source.CodeBridalorApi;
            // The source's description is copied into this instance's own object instead of taking
            // over the source's reference.
            Beschreibung.CopyFrom(source.Beschreibung);
            // Clearing before AddRange makes the labels equal to the source's rather than the two
            // appended together.
            AuswertungLabel.Clear();
            AuswertungLabel.AddRange(source.AuswertungLabel);
        }

        public void CopyFrom(List<DataLohnAuswertungEinstellungenClient>? liste)
        {
            if (liste == null || liste.Count < 1)
            {
                Clear();
                return;
            }
            // Only the first element is used; any further elements are ignored.
            CopyFrom(liste[0]);
        }

        public int BridalorAuswertungenEinstellungenLfdNr
        {
            get => _bridalorAuswertungenEinstellungenLfdNr;
            set => SetProperty(ref _bridalorAuswertungenEinstellungenLfdNr, value);
        }

        public bool IsFavorite
        {
            get => _isFavorite;
            set => SetProperty(ref _isFavorite, value);
        }

        public bool IsExecute
        {
            get => _isExecute;
            set => SetProperty(ref _isExecute, value);
        }

        public bool IsDelete
        {
            get => _isDelete;
            set => SetProperty(ref _isDelete, value);
        }

        public bool IsCopy
        {
            get => _isCopy;
            set => SetProperty(ref _isCopy, value);
        }

        public bool IsModify
        {
            get => _isModify;
            set => SetProperty(ref _isModify, value);
        }

        public MyGlobalEnums.eAuswertungTemplate AuswertungTemplate
        {
            get => _auswertungTemplate;
            set => SetProperty(ref _auswertungTemplate, value);
        }

        public MyGlobalEnums.eAuswertungSubTemplate AuswertungUntertyp
        {
            get => _auswertungUntertyp;
            set => SetProperty(ref _auswertungUntertyp, value);
        }

        /// <summary>
        /// With Include, the code string is written to JSON even when it equals the declared
        /// default "".
        /// </summary>
        [JsonProperty(DefaultValueHandling = DefaultValueHandling.Include)]
        [DefaultValue("")]
        public string CodeBridalorApi
        {
            get => _codeBridalorApi;
            set => SetProperty(ref _codeBridalorApi, value);
        }

        public List<MyGlobalEnums.eAuswertungLabel> AuswertungLabel { get; set; }

        public BindableBaseBezeichnung Beschreibung { get; set; }
    }
}
