/*
 * Holds one payment file record: header fields, the original and modified XML as byte arrays, and
 * a list of nested DataZahlung entries. Setters go through SetProperty. When SetProperty reports a
 * change, the setters of the fields behind the computed display texts (TextBlau, TextGrau,
 * StatusExport) also raise a notification for that text. CopyFrom copies the XML arrays and every
 * payment entry into new objects, so the copy and the source don't share them. The Firmengruppe
 * subclass adds a list of child records, and CopyFrom passes those on as the same objects rather
 * than copies.
 */
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Linq;
using privoRo.Global;
using privoRo.Lohn.Zahlungen;

namespace privoRo.Lohn
{
    #region ===== Mandant =====

    public class DataLohnZahlungsdatei : BindableBase
    {
        private string textSchwarz;
        private int internetMandantLohnZahlungsdateiLfdNr;
        private int mandantLfdNr;
        private bool isExportiert = false;
        private DateTime datum;
        private string beschreibung;
        private int monat;
        private int jahr;
        private string verarbeitungskennzeichen;
        private string mandantName;
        private byte[] xmlOriginal;
        private byte[] xmlModifiziert;
        private DateTime creationDateTime;
        private DateTime requestedExecutionDate;
        private string messageIdentification;
        private string debtorAccountIban;
        private string debtorAgentBic;
        private string debtorName;
        private string initiatingParty;
        private DataMandantLohnZahlungsdateiModify.eBatchBooking batchBooking;

        /// <summary>
        /// The base constructor builds the list and then resets the record, so a new instance
        /// starts in the same state Clear produces.
        /// </summary>
        public DataLohnZahlungsdatei()
        {
            // Zahlungen must exist before Clear runs, because Clear empties it in place. Without
            // this line the constructor would throw a NullReferenceException.
            Zahlungen = new List<DataZahlung>();
            Clear();
        }

        /// <summary>
        /// Virtual and called from the constructor, so an override runs before the subclass
        /// constructor body has assigned its own fields. Zahlungen is emptied, not replaced, so
        /// other holders of the list see it become empty.
        /// </summary>
        public virtual void Clear()
        {
            InternetMandantLohnZahlungsdateiLfdNr = 0;
            MandantLfdNr = 0;
            IsExportiert = false;
            Datum = DateTime.MinValue;
            Beschreibung = "";
            Monat = 0;
            Jahr = 0;
            Verarbeitungskennzeichen = "";
            MandantName = "";
            XmlOriginal = null;
            XmlModifiziert = null;
            CreationDateTime = DateTime.MinValue;
            BatchBooking = DataMandantLohnZahlungsdateiModify.eBatchBooking.Unbekannt;
            MessageIdentification = "";
            DebtorName = "";
            DebtorAccountIban = "";
            DebtorAgentBic = "";
            InitiatingParty = "";
            TextSchwarz = "";
            RequestedExecutionDate = DateTime.MinValue;

            Zahlungen.Clear();
        }

        public void CopyFrom(DataLohnZahlungsdatei source)
        {
            // A null source resets this record instead of throwing, so CopyFrom(null) behaves like
            // Clear().
            if (source == null)
            {
                Clear();
                return;
            }
            InternetMandantLohnZahlungsdateiLfdNr = source.InternetMandantLohnZahlungsdateiLfdNr;
            MandantLfdNr = source.MandantLfdNr;
            IsExportiert = source.IsExportiert;
            Datum = source.Datum;
            Beschreibung = source.Beschreibung;
            Monat = source.Monat;
            Jahr = source.Jahr;
            Verarbeitungskennzeichen = source.Verarbeitungskennzeichen;
            MandantName = source.MandantName;
            CreationDateTime = source.CreationDateTime;
            MessageIdentification = source.MessageIdentification;
            DebtorName = source.DebtorName;
            DebtorAccountIban = source.DebtorAccountIban;
            DebtorAgentBic = source.DebtorAgentBic;
            RequestedExecutionDate = source.RequestedExecutionDate;
            BatchBooking = source.BatchBooking;
            InitiatingParty = source.InitiatingParty;
            TextSchwarz = source.TextSchwarz;

            // ToArray gives this record its own buffer, so later edits to the source's bytes don't
            // show up here. A null array stays null.
            XmlOriginal = source?.XmlOriginal == null ? null : source.XmlOriginal.ToArray();
            XmlModifiziert = source?.XmlModifiziert == null ? null : source.XmlModifiziert.ToArray();

            // Each payment is rebuilt as a new DataZahlung and filled by its own CopyFrom. Editing
            // an entry in one record therefore leaves the other record's entry unchanged.
            Zahlungen.Clear();
            foreach (var myZahlung in source.Zahlungen)
            {
                DataZahlung data = new DataZahlung();
                data.CopyFrom(myZahlung);
                Zahlungen.Add(data);
            }
        }

        /// <summary>
        /// Only the first element is copied, and any further entries are ignored. A null or empty
        /// list resets the record.
        /// </summary>
        public void CopyFrom(List<DataLohnZahlungsdatei> liste)
        {
            if (liste == null || liste.Count < 1)
            {
                Clear();
                return;
            }
            CopyFrom(liste[0]);
        }

        /// <summary>
        /// JsonIgnore keeps these computed texts out of JSON. TextSchwarz is a stored field and has
        /// no such attribute, so it is serialized.
        /// </summary>
        [JsonIgnore]
        public string TextBlau
        {
            get
            {
                // Month is padded to two digits and year to four. Right after Clear, with an empty
                // Beschreibung and zeros, this yields " 00/0000", including the leading space.
                return $"{Beschreibung} {Monat:00}/{Jahr:0000}";
            }
        }

        [JsonIgnore]
        public string TextGrau
        {
            get
            {
                return Verarbeitungskennzeichen;
            }
        }
        public string TextSchwarz
        {
            get => textSchwarz;
            set => SetProperty(ref textSchwarz, value);
        }
        [JsonIgnore]
        public string StatusExport
        {
            get
            {
                // Returns the fixed key "save_ok16" only when IsExportiert is true, and an empty
                // string otherwise.
                if (!IsExportiert) return "";
                return "save_ok16";
            }
        }
        #region ===== Public Data =====

        public int InternetMandantLohnZahlungsdateiLfdNr
        {
            get => internetMandantLohnZahlungsdateiLfdNr;
            set => SetProperty(ref internetMandantLohnZahlungsdateiLfdNr, value);
        }
        public int MandantLfdNr
        {
            get => mandantLfdNr;
            set => SetProperty(ref mandantLfdNr, value);
        }
        public bool IsExportiert
        {
            get => isExportiert;
            set
            {
                // StatusExport is derived from this flag, so its notification is raised only when
                // SetProperty reports that the value actually changed.
                if (SetProperty(ref isExportiert, value))
                    OnPropertyChanged(nameof(StatusExport));
            }
        }
        public DateTime Datum
        {
            get => datum;
            set => SetProperty(ref datum, value);
        }
        public string Beschreibung
        {
            get => beschreibung;
            set
            {
                // Beschreibung, Monat and Jahr all feed TextBlau, so each of their setters raises
                // the TextBlau notification on a change.
                if (SetProperty(ref beschreibung, value))
                    OnPropertyChanged("TextBlau");
            }
        }
        public int Monat
        {
            get => monat;
            set
            {
                if (SetProperty(ref monat, value))
                    OnPropertyChanged("TextBlau");
            }
        }

        public int Jahr
        {
            get => jahr;
            set
            {
                if (SetProperty(ref jahr, value))
                    OnPropertyChanged("TextBlau");
            }
        }

        public string Verarbeitungskennzeichen
        {
            get => verarbeitungskennzeichen;
            set
            {
                // TextGrau simply mirrors this value, so a change here must announce TextGrau as
                // well.
                if (SetProperty(ref verarbeitungskennzeichen, value))
                    OnPropertyChanged(nameof(TextGrau));
            }
        }

        public string MandantName
        {
            get => mandantName;
            set => SetProperty(ref mandantName, value);
        }

        public byte[] XmlOriginal
        {
            get => xmlOriginal;
            set => SetProperty(ref xmlOriginal, value);
        }
        public byte[] XmlModifiziert
        {
            get => xmlModifiziert;
            set => SetProperty(ref xmlModifiziert, value);
        }

        public DateTime CreationDateTime
        {
            get => creationDateTime;
            set => SetProperty(ref creationDateTime, value);
        }

        public DateTime RequestedExecutionDate
        {
            get => requestedExecutionDate;
            set => SetProperty(ref requestedExecutionDate, value);
        }
        public string MessageIdentification
        {
            get => messageIdentification;
            set => SetProperty(ref messageIdentification, value);
        }
        public string DebtorAccountIban
        {
            get => debtorAccountIban;
            set => SetProperty(ref debtorAccountIban, value);
        }

        public string DebtorAgentBic
        {
            get => debtorAgentBic;
            set => SetProperty(ref debtorAgentBic, value);
        }

        public string DebtorName
        {
            get => debtorName;
            set => SetProperty(ref debtorName, value);
        }

        public string InitiatingParty
        {
            get => initiatingParty;
            set => SetProperty(ref initiatingParty, value);
        }
        public DataMandantLohnZahlungsdateiModify.eBatchBooking BatchBooking
        {
            get => batchBooking;
            set => SetProperty(ref batchBooking, value);
        }
        /// <summary>
        /// Plain auto-property: assigning a new list raises no change notification. Adding or
        /// removing entries doesn't either.
        /// </summary>
        public List<DataZahlung> Zahlungen { get; set; }

        #endregion === Public Data ===

        #region ===== public class DataZahlung =====
        /// <summary>
        /// Nested bindable type for a single payment entry. All its fields are strings, a decimal
        /// or an int, so CopyFrom copies them field by field with no shared mutable state.
        /// </summary>
        public class DataZahlung : BindableBase
        {
            private string creditorName;
            private string remittanceInformation;
            private string creditorAccountIban;
            private string creditorAgentBic;
            private string purposeCode;
            private decimal paymentAmount;
            private int lfdNr;

            public DataZahlung()
            {
                Clear();
            }

            public void Clear()
            {
                CreditorName = "";
                RemittanceInformation = "";
                CreditorAccountIban = "";
                CreditorAgentBic = "";
                PurposeCode = "";
                // Amounts use decimal, so sums such as 0.10m + 0.20m give exactly 0.30m with no
                // binary rounding.
                PaymentAmount = decimal.Zero;
                LfdNr = 0;

            }

            public void CopyFrom(DataZahlung source)
            {
                // A null source resets the entry, matching the outer CopyFrom.
                if (source == null)
                {
                    Clear();
                    return;
                }
                CreditorName = source.CreditorName;
                RemittanceInformation = source.RemittanceInformation;
                CreditorAccountIban= source.CreditorAccountIban;
                CreditorAgentBic = source.CreditorAgentBic;
                PurposeCode = source.PurposeCode;
                PaymentAmount = source.PaymentAmount;
                LfdNr = source.LfdNr;
            }

            public string CreditorName
            {
                get => creditorName;
                set => SetProperty(ref creditorName, value);
            }
            public string RemittanceInformation
            {
                get => remittanceInformation;
                set => SetProperty(ref remittanceInformation, value);
            }
            public string CreditorAccountIban
            {
                get => creditorAccountIban;
                set => SetProperty(ref creditorAccountIban, value);
            }
            public string CreditorAgentBic
            {
                get => creditorAgentBic;
                set => SetProperty(ref creditorAgentBic, value);
            }
            public string PurposeCode
            {
                get => purposeCode;
                set => SetProperty(ref purposeCode, value);
            }
            public decimal PaymentAmount
            {
                get => paymentAmount;
                set => SetProperty(ref paymentAmount, value);
            }
            public int LfdNr
            {
                get => lfdNr;
                set => SetProperty(ref lfdNr, value);
            }
        }
        #endregion === public class DataZahlung ===

    }
    #endregion === Mandant ===

    #region ===== Firmengruppe =====

    /// <summary>
    /// Adds a list of child records of the same type to the base record.
    /// </summary>
    public class DataLohnZahlungsdateiFirmengruppe : DataLohnZahlungsdatei
    {

        public DataLohnZahlungsdateiFirmengruppe()
        {
            // The base constructor has already created Zahlungen and run the overridden Clear
            // while ChildZahlungsdateien was still null. This body replaces Zahlungen with a fresh
            // empty list, creates the child list and then resets again.
            Zahlungen = new List<DataZahlung>();
            ChildZahlungsdateien = new List<DataLohnZahlungsdateiFirmengruppe>();
            Clear();
        }

        public override void Clear()
        {
            base.Clear();
            // The null-conditional is needed because this override first runs from the base
            // constructor, before ChildZahlungsdateien is assigned.
            ChildZahlungsdateien?.Clear();
        }

        public void CopyFrom(DataLohnZahlungsdateiFirmengruppe source)
        {
            if (source == null)
            {
                Clear();
                return;
            }
            // Copies all inherited fields, the XML arrays and the payments through the base
            // overload. A call with a base-typed argument would resolve to that overload and leave
            // the children untouched.
            base.CopyFrom(source);

            ChildZahlungsdateien.Clear();
            // The children are added by reference, not cloned. Changes made to a child through one
            // record are visible through the other.
            ChildZahlungsdateien.AddRange(source.ChildZahlungsdateien);

        }

        /// <summary>
        /// Uses only the first element of the list; a null or empty list clears this record and its
        /// children.
        /// </summary>
        public void CopyFrom(List<DataLohnZahlungsdateiFirmengruppe> liste)
        {
            if (liste == null || liste.Count < 1)
            {
                Clear();
                return;
            }
            CopyFrom(liste[0]);
        }

        public List<DataLohnZahlungsdateiFirmengruppe> ChildZahlungsdateien { get; set; }

    }

    #endregion === Firmengruppe ===
}
