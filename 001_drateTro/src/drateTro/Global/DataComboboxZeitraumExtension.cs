using privoRo.Global;
using Telerik.Windows.Data;

namespace drateTro.Global
{
    /// <summary>
    /// Builds the period list for a year: first the whole year, then the twelve months in order.
    /// </summary>
    public static class DataComboboxZeitraumExtension
    {
        /// <summary>
        /// Datenliste erzeugen
        /// </summary>
        /// <param name="jahr"></param>
        /// <returns></returns>
        public static RadObservableCollection<DataComboboxZeitraum> Init(int jahr)
        {
            // neue Tabelle erzeugen und mit Standardanzeigezeitraum füllen
            RadObservableCollection<DataComboboxZeitraum> tableZeitraum = new RadObservableCollection<DataComboboxZeitraum>();
            // The end is one second before the next year, for example 2024 gives 01.01.2024 to
            // 31.12.2024 23:59:59.
            System.DateTime dt1 = new System.DateTime(jahr, 1, 1); // erstes Datum im Jahr
            System.DateTime dt2 = dt1.AddYears(1).AddSeconds(-1); // letztes Datum im Jahr

            // aktuelles Jahr anfügen
            DataComboboxZeitraum dataComboboxZeitraum = new DataComboboxZeitraum();
            // The year entry always comes first, before the months.
            dataComboboxZeitraum.Bezeichnung = drateTro.Global.MyGlobal.GetTranslation("GlobalHeader-Jahr") + " " + jahr.ToString();
            dataComboboxZeitraum.DatumVon = dt1;
            dataComboboxZeitraum.DatumBis = dt2;

            // anhängen
            tableZeitraum.Add(dataComboboxZeitraum);

            // Monate des Jahres anfügen
            while(dt1 < dt2)
            {
                dataComboboxZeitraum = new DataComboboxZeitraum();
                // Month names are formatted with the current culture.
                dataComboboxZeitraum.Bezeichnung = dt1.ToString("MMMM yyyy");
                dataComboboxZeitraum.DatumVon = dt1;
                // The month end comes from the EndOfMonth extension and is not computed here.
                dataComboboxZeitraum.DatumBis = dt1.EndOfMonth(); // letztes Datum im Monat

                // anhängen
                tableZeitraum.Add(dataComboboxZeitraum);

                /// so hocharrechnen, dass der Tag in den Folgemonat reicht
                dt1 = dt1.AddMonths(1);
            }

            // Ergebnis
            return tableZeitraum;
        }
    }
}
