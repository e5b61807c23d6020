/*
 * Describes a change request for a stored payroll payment file, addressed by
 * InternetMandantLohnZahlungsdateiLfdNr. It carries boolean Modify switches next to the new values
 * for initiating party, requested execution date, export flag and remittance information. It also
 * holds the index of a payment to remove, where -1 is the reset value. Clear sets this reset state
 * and runs from the constructor, and CopyFrom copies all fields or clears on null. A static list
 * offers the eBatchBooking choices for a combobox.
 */
using System;
using System.CodeDom.Compiler;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Xml.Serialization;
using privoRo.Global;
using Newtonsoft.Json;

namespace privoRo.Lohn.Zahlungen
{
    public class DataMandantLohnZahlungsdateiModify : BindableBase
    {
        /// <summary>
        /// Four choices with fixed integer values 0 to 3. TableBatchBooking lists all four in this
        /// order.
        /// </summary>
        public enum eBatchBooking
        {
            Unbekannt = 0,
            Vorgabe = 1,
            Ja = 2,
            Nein = 3
        }

        private int _internetMandantLohnZahlungsdateiLfdNr;
        private int _removeZahlungIndex;
        private bool _modifyCategoryPurpose;
        private bool _modifyInitiatingParty;
        private bool _modifyRequestedExecutionDate;
        private bool _modifyIsExportiert;
        private bool _modifyRemittanceInformation;
        private DateTime _requestedExecutionDate;
        private bool _isExportiert;
        private string _initiatingParty = "";
        private string _remittanceInformation = "";

        public DataMandantLohnZahlungsdateiModify() => Clear();

        /// <summary>
        /// RemoveZahlungIndex starts at -1 and RequestedExecutionDate at DateTime.MinValue, and
        /// every Modify switch starts false.
        /// </summary>
        public void Clear()
        {
            InternetMandantLohnZahlungsdateiLfdNr = 0;
            RemoveZahlungIndex = -1;
            ModifyCategoryPurpose = false;
            ModifyInitiatingParty = false;
            ModifyIsExportiert = false;
            ModifyRequestedExecutionDate = false;
            ModifyRemittanceInformation = false;
            InitiatingParty = "";
            IsExportiert = false;
            RemittanceInformation = "";
            RequestedExecutionDate = DateTime.MinValue;
        }

        /// <summary>
        /// Copies every field one by one, switches and values alike. Nothing here ties a switch to
        /// its value, so a caller that sets a value must set its switch separately. A null source
        /// clears this instance instead.
        /// </summary>
        public void CopyFrom(DataMandantLohnZahlungsdateiModify source)
        {
            if(source == null)
            {
                Clear();
                return;
            }
            InternetMandantLohnZahlungsdateiLfdNr = source.InternetMandantLohnZahlungsdateiLfdNr;
            RemoveZahlungIndex = source.RemoveZahlungIndex;
            ModifyCategoryPurpose = source.ModifyCategoryPurpose;
            ModifyInitiatingParty = source.ModifyInitiatingParty;
            ModifyIsExportiert = source.ModifyIsExportiert;
            ModifyRequestedExecutionDate = source.ModifyRequestedExecutionDate;
            ModifyRemittanceInformation = source.ModifyRemittanceInformation;
            InitiatingParty = source.InitiatingParty;
            IsExportiert = source.IsExportiert;
            RequestedExecutionDate = source.RequestedExecutionDate;
            RemittanceInformation = source.RemittanceInformation;
        }

        /// <summary>
        /// Builds a new collection on each read, so a caller that changes it does not affect later
        /// reads. Each entry pairs a value with a text key, for example Combobox-Ja for Ja.
        /// </summary>
        public static ObservableCollection<DataCombobox<eBatchBooking>> TableBatchBooking => new ObservableCollection<DataCombobox<eBatchBooking>>() { new DataCombobox<eBatchBooking>() { Wert = eBatchBooking.Unbekannt, BezeichnungKey = "Combobox-Unbekannt" }, new DataCombobox<eBatchBooking>() { Wert = eBatchBooking.Vorgabe, BezeichnungKey = "Combobox-Vorgabe" }, new DataCombobox<eBatchBooking>() { Wert = eBatchBooking.Ja, BezeichnungKey = "Combobox-Ja" }, new DataCombobox<eBatchBooking>() { Wert = eBatchBooking.Nein, BezeichnungKey = "Combobox-Nein" } };
        public int InternetMandantLohnZahlungsdateiLfdNr { get => _internetMandantLohnZahlungsdateiLfdNr; set => SetProperty(ref _internetMandantLohnZahlungsdateiLfdNr, value); }
        /// <summary>
        /// The DefaultValue of -1 matches Clear. DefaultValueHandling.Include makes Json.NET write
        /// this property even when it holds -1, so a serializer set to ignore defaults still emits
        /// it.
        /// </summary>
        [DefaultValue(-1), JsonProperty(DefaultValueHandling = DefaultValueHandling.Include)]
        public int RemoveZahlungIndex { get => _removeZahlungIndex; set => SetProperty(ref _removeZahlungIndex, value); }
        public bool ModifyCategoryPurpose { get => _modifyCategoryPurpose; set => SetProperty(ref _modifyCategoryPurpose, value); }
        public bool ModifyInitiatingParty { get => _modifyInitiatingParty; set => SetProperty(ref _modifyInitiatingParty, value); }
        public bool ModifyRequestedExecutionDate { get => _modifyRequestedExecutionDate; set => SetProperty(ref _modifyRequestedExecutionDate, value); }
        public bool ModifyIsExportiert { get => _modifyIsExportiert; set => SetProperty(ref _modifyIsExportiert, value); }
        public bool ModifyRemittanceInformation { get => _modifyRemittanceInformation; set => SetProperty(ref _modifyRemittanceInformation, value); }
        /// <summary>
        /// Include keeps an empty string in the JSON output even under a default-ignoring setting,
        /// the same as for RemittanceInformation below.
        /// </summary>
        [DefaultValue(""), JsonProperty(DefaultValueHandling = DefaultValueHandling.Include)]
        public string InitiatingParty { get => _initiatingParty; set => SetProperty(ref _initiatingParty, value); }
        public DateTime RequestedExecutionDate { get => _requestedExecutionDate; set => SetProperty(ref _requestedExecutionDate, value); }
        public bool IsExportiert { get => _isExportiert; set => SetProperty(ref _isExportiert, value); }
        [DefaultValue(""), JsonProperty(DefaultValueHandling = DefaultValueHandling.Include)]
        public string RemittanceInformation { get => _remittanceInformation; set => SetProperty(ref _remittanceInformation, value); }
	}
}
