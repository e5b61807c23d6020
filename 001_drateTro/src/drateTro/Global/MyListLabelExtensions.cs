/*
 * Moves List & Label report templates between the client and the payroll web API. Create builds a
 * ListLabel instance with its licensing info set. ReadForDesign and ReadForPrint send a
 * LohnRequest naming the evaluation, the variant and the current language. Both return the
 * template bytes in a MemoryStream rewound to position 0, which is empty when the server returns
 * nothing. UpdateDatabase writes an edited stream back. ReadForDesign also returns the report
 * record, the type that UpdateDatabase takes together with the stream.
 */
using combit.Reporting;
using drateTro.WebApi;
using privoRo.Global;
using privoRo.Lohn;
using System.IO;

namespace drateTro.Global
{
    public static class MyListLabelExtensions
    {
        public static ListLabel Create()
        {
            return new ListLabel()
            {
                LicensingInfo = "LISTLABEL_LICENSE_PLACEHOLDER"
            };

        }

        /// <summary>
        /// Always yields a stream and a non-null record. If the result or its ListLabel is null, a
        /// new empty DataListLabelReport is returned and the stream stays empty.
        /// </summary>
        public static MemoryStream ReadForDesign(DataListLabelReport.eAuswertung auswertung, int variante, out DataListLabelReport listLabel)
        {
            //Auswertungsdaten aus der Datenbank lesen
            var d = new LohnRequest();
            d.ListLabel = new DataListLabelReport();
            d.ListLabel.Auswertung = auswertung;
            d.ListLabel.Variante = variante;
            d.ListLabel.Sprache = MyGlobal.Sprache;
            LohnResult result = WebApiLohn.Execute(LohnRequestXamarin.eCommand.SelectListLabelForDesign, d);

            MemoryStream ms = new MemoryStream();
            if (result == null || result.ListLabel == null)
            {
                listLabel = new DataListLabelReport();
            }
            else
            {
                listLabel = result.ListLabel;
                if (result.ListLabel.ReportData != null)
                {
                    ms.Write(result.ListLabel.ReportData, 0, result.ListLabel.ReportData.Length);
                }
            }
            // Rewinding after the write lets callers read from the start.
            ms.Seek(0, SeekOrigin.Begin);
            return ms;
        }
        public static MemoryStream ReadForPrint(DataListLabelReport.eAuswertung auswertung, int variante)
        {
            //Auswertungsdaten aus der Datenbank lesen
            var d = new LohnRequest();
            d.ListLabel = new DataListLabelReport();
            d.ListLabel.Auswertung = auswertung;
            d.ListLabel.Variante = variante;
            d.ListLabel.Sprache = MyGlobal.Sprache;
            LohnResult result = WebApiLohn.Execute(LohnRequestXamarin.eCommand.SelectListLabelForPrint, d);

            MemoryStream ms = new MemoryStream();
            // A missing result, record or byte array at any level yields an empty stream rather
            // than an exception. Unlike ReadForDesign, no record is returned.
            if (!(result == null || result.ListLabel == null || result.ListLabel.ReportData == null))
            {
                ms.Write(result.ListLabel.ReportData, 0, result.ListLabel.ReportData.Length);
            }
            ms.Seek(0, SeekOrigin.Begin);
            return ms;
        }
        /// <summary>
        /// ToArray copies the whole buffer whatever the stream's position is. The bytes replace
        /// ReportData on the caller's record before it is sent, and the result of the web call is
        /// discarded.
        /// </summary>
        public static void UpdateDatabase(DataListLabelReport data, MemoryStream ms)
        {
            ms.Seek(0, SeekOrigin.Begin);
            data.ReportData = ms.ToArray();
            var req = new LohnRequest();
            req.ListLabel = data;
            WebApiLohn.Execute(LohnRequestXamarin.eCommand.UpdateListLabel, req);
        }
    }
}
