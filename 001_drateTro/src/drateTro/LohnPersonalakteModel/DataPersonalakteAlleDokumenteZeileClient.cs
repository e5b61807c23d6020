/*
 * Wraps one payroll document together with a category and a folder path so that it can be shown as
 * a single display row. Null inputs and a missing document come back as empty strings, or as null
 * for the date, so bindings never receive null text.
 */
using privoRo.Lohn;
using System;

namespace drateTro.LohnPersonalakteModel
{
    public class DataPersonalakteAlleDokumenteZeileClient
    {
        public DataPersonalakteAlleDokumenteZeileClient(
            DataDmsDocumentLohn dokument,
            string kategorie,
            string ordnerPfad)
        {
            Dokument = dokument;
            // Null arguments are stored as empty strings, so both properties are never null.
            Kategorie = kategorie ?? "";
            OrdnerPfad = ordnerPfad ?? "";
        }

        public DataDmsDocumentLohn Dokument { get; }

        public string Kategorie { get; }

        public string OrdnerPfad { get; }

        public string TextBlau
        {
            get
            {
                // When no document is set, this and the other text and image properties return an
                // empty string.
                return Dokument?.TextBlau ?? "";
            }
        }

        public string TextSchwarz
        {
            get
            {
                return Dokument?.TextSchwarz ?? "";
            }
        }

        public string TextGrau
        {
            get
            {
                return Dokument?.TextGrau ?? "";
            }
        }

        public string ImageGedruckt
        {
            get
            {
                return Dokument?.ImageGedruckt ?? "";
            }
        }

        public string ImageFreigabe
        {
            get
            {
                return Dokument?.ImageFreigabe ?? "";
            }
        }

        public DateTime? DatumDokument
        {
            get
            {
                // Both a missing document and a date equal to DateTime.MinValue are treated as "no
                // date" and become null.
                DateTime wert = Dokument?.DatumDokument ?? DateTime.MinValue;
                if (wert == DateTime.MinValue)
                {
                    return null;
                }
                return wert;
            }
        }

        public string Zeitraum
        {
            get
            {
                // A missing document gives 0 for both values, so the row shows an empty period.
                int jahr = Dokument?.Jahr ?? 0;
                int monat = Dokument?.Monat ?? 0;
                if (jahr < 1)
                {
                    return "";
                }
                // When there is a year but no month, only the four-digit year is shown. For month
                // 7, the result is "07/" followed by the four-digit year.
                if (monat < 1)
                {
                    return string.Format("{0:0000}", jahr);
                }
                return string.Format("{0:00}/{1:0000}", monat, jahr);
            }
        }
    }
}
