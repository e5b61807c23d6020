// Stand-in for Subsembly SEPA (Subsembly.Sepa): the pain.001 message, its payment information blocks and their transactions, read from and written into the XML.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Xml;
using System.Xml.Linq;

namespace Subsembly.Sepa
{
    /// <summary>BtchBookg: Default when absent, None when empty or unreadable.</summary>
    public enum SepaTriState { Default, None, No, Yes }

    public class SepaParty
    {
        internal SepaParty(string name) { Name = name; }

        public string Name { get; }
    }

    public class SepaAccount
    {
        internal SepaAccount(string iban) { IBAN = iban; }

        public string IBAN { get; }
    }

    public class SepaAgent
    {
        internal SepaAgent(string bic) { BIC = bic; }

        /// <summary>Null when the file gives no BIC (the BIC is optional).</summary>
        public string BIC { get; }
    }

    /// <summary>Reading helpers over the elements of one ISO 20022 namespace.</summary>
    public abstract class SepaElement
    {
        internal SepaElement(XElement element) { Element = element; }

        internal XElement Element { get; }

        internal XNamespace Ns => Element.Name.Namespace;

        /// <summary>The element at the path of local names below this one, or null.</summary>
        internal XElement Find(params string[] path)
        {
            XElement current = Element;
            foreach (var name in path)
            {
                current = current?.Element(Ns + name);
            }
            return current;
        }

        internal string Text(params string[] path) => Find(path)?.Value.Trim();

        /// <summary>The BIC of a financial institution element: BIC (version 3) or BICFI (version 9).</summary>
        internal SepaAgent Agent(string name) =>
            new SepaAgent(Text(name, "FinInstnId", "BIC") ?? Text(name, "FinInstnId", "BICFI"));
    }

    public abstract class SepaMessage : SepaElement
    {
        internal SepaMessage(XElement element) : base(element) { }
    }

    /// <summary>Customer credit transfer initiation (CstmrCdtTrfInitn).</summary>
    public class SepaPaymentInitiation : SepaMessage
    {
        internal SepaPaymentInitiation(XElement element) : base(element)
        {
            PaymentInformations = element.Elements(Ns + "PmtInf")
                .Select(p => (SepaPaymentInformation)new SepaCreditTransferPaymentInformation(p))
                .ToList()
                .AsReadOnly();
        }

        public string MessageIdentification => Text("GrpHdr", "MsgId");

        public DateTime CreationDateTime =>
            XmlConvert.ToDateTime(Text("GrpHdr", "CreDtTm"), XmlDateTimeSerializationMode.RoundtripKind);

        public IList<SepaPaymentInformation> PaymentInformations { get; }
    }

    public abstract class SepaPaymentInformation : SepaElement
    {
        internal SepaPaymentInformation(XElement element) : base(element) { }

        public SepaTriState BatchBooking
        {
            get
            {
                var value = Find("BtchBookg");
                if (value == null)
                    return SepaTriState.Default;
                switch (value.Value.Trim())
                {
                    case "true":
                    case "1":
                        return SepaTriState.Yes;
                    case "false":
                    case "0":
                        return SepaTriState.No;
                    default:
                        return SepaTriState.None;
                }
            }
        }
    }

    /// <summary>A credit transfer payment information block (PmtInf) with its transactions.</summary>
    public class SepaCreditTransferPaymentInformation : SepaPaymentInformation
    {
        // Order of the PmtInf children up to PmtTpInf, to place a new PmtTpInf where the schema wants it.
        private static readonly string[] BeforePaymentType = { "PmtInfId", "PmtMtd", "BtchBookg", "NbOfTxs", "CtrlSum" };

        internal SepaCreditTransferPaymentInformation(XElement element) : base(element)
        {
            TransactionInformations = element.Elements(Ns + "CdtTrfTxInf")
                .Select(t => (SepaTransactionInformation)new SepaCreditTransferTransactionInformation(t))
                .ToList()
                .AsReadOnly();
        }

        public SepaParty Debtor => new SepaParty(Text("Dbtr", "Nm"));

        public SepaAccount DebtorAccountIBAN => new SepaAccount(Text("DbtrAcct", "Id", "IBAN"));

        public SepaAgent DebtorAgentBIC => Agent("DbtrAgt");

        /// <summary>
        /// ReqdExctnDt, a date (version 3) or a Dt/DtTm choice (version 9). Setting it writes the
        /// date in the form that the file already uses.
        /// </summary>
        public DateTime RequestedExecutionDate
        {
            get
            {
                var date = Find("ReqdExctnDt");
                var value = date?.Element(Ns + "Dt") ?? date?.Element(Ns + "DtTm") ?? date;
                return value == null
                    ? DateTime.MinValue
                    : XmlConvert.ToDateTime(value.Value.Trim(), XmlDateTimeSerializationMode.Unspecified).Date;
            }
            set
            {
                var date = Find("ReqdExctnDt")
                    ?? throw new InvalidOperationException("The payment information has no requested execution date.");
                var text = value.ToString("yyyy-MM-dd", CultureInfo.InvariantCulture);
                if (date.Element(Ns + "Dt") != null)
                    date.Element(Ns + "Dt").Value = text;
                else if (date.Element(Ns + "DtTm") != null)
                    date.Element(Ns + "DtTm").ReplaceWith(new XElement(Ns + "Dt", text));
                else
                    date.Value = text;
            }
        }

        /// <summary>PmtTpInf/CtgyPurp/Cd; setting it adds the elements that are missing.</summary>
        public string CategoryPurpose
        {
            get => Text("PmtTpInf", "CtgyPurp", "Cd");
            set
            {
                var paymentType = Find("PmtTpInf");
                if (paymentType == null)
                {
                    paymentType = new XElement(Ns + "PmtTpInf");
                    var before = Element.Elements().LastOrDefault(e => BeforePaymentType.Contains(e.Name.LocalName));
                    if (before != null)
                        before.AddAfterSelf(paymentType);
                    else
                        Element.AddFirst(paymentType);
                }
                var purpose = paymentType.Element(Ns + "CtgyPurp");
                if (purpose == null)
                {
                    purpose = new XElement(Ns + "CtgyPurp");
                    paymentType.Add(purpose);
                }
                purpose.ReplaceNodes(new XElement(Ns + "Cd", value));
            }
        }

        public IList<SepaTransactionInformation> TransactionInformations { get; }
    }

    public abstract class SepaTransactionInformation : SepaElement
    {
        internal SepaTransactionInformation(XElement element) : base(element) { }
    }

    /// <summary>One credit transfer (CdtTrfTxInf).</summary>
    public class SepaCreditTransferTransactionInformation : SepaTransactionInformation
    {
        internal SepaCreditTransferTransactionInformation(XElement element) : base(element) { }

        public SepaParty Creditor => new SepaParty(Text("Cdtr", "Nm"));

        public SepaAccount CreditorAccountIBAN => new SepaAccount(Text("CdtrAcct", "Id", "IBAN"));

        public SepaAgent CreditorAgentBIC => Agent("CdtrAgt");

        /// <summary>The unstructured remittance lines (RmtInf/Ustrd), joined by a space.</summary>
        public string RemittanceInformation
        {
            get
            {
                var lines = Find("RmtInf")?.Elements(Ns + "Ustrd").Select(u => u.Value.Trim()).ToList();
                return lines == null || lines.Count == 0 ? null : string.Join(" ", lines);
            }
        }

        public string PurposeCode => Text("Purp", "Cd");

        public decimal Amount => decimal.Parse(Text("Amt", "InstdAmt"), NumberStyles.Number, CultureInfo.InvariantCulture);
    }
}
