/*
 * Holds the string keys that the report models pass to MyGlobal.GetTranslation. Each value is the
 * constant's name with its first underscore written as a hyphen. The keys are grouped by prefix:
 * Combobox for entries of period choosers, GlobalHeader for captions and GlobalMessage for save
 * results.
 */
namespace drateTro.LohnAuswertungenNeu
{
    /// <summary>
    /// Resource keys of the texts the report models translate through MyGlobal.GetTranslation.
    /// </summary>
    public static class GlobalMessages
    {
        /// <summary>
        /// Half-year and quarter keys label the period choices. They carry no dates; the model that
        /// uses them supplies the ranges.
        /// </summary>
        public const string Combobox_Halbjahr1 = "Combobox-Halbjahr1";
        public const string Combobox_Halbjahr2 = "Combobox-Halbjahr2";
        public const string Combobox_Quartal1 = "Combobox-Quartal1";
        public const string Combobox_Quartal2 = "Combobox-Quartal2";
        public const string Combobox_Quartal3 = "Combobox-Quartal3";
        public const string Combobox_Quartal4 = "Combobox-Quartal4";
        public const string GlobalHeader_Aktualisieren = "GlobalHeader-Aktualisieren";
        public const string GlobalHeader_AuswertungStatistikliste = "GlobalHeader-AuswertungStatistikliste";
        public const string GlobalHeader_AuswertungenTitleHeader = "GlobalHeader-AuswertungenTitleHeader";
        public const string GlobalHeader_DatumVon = "GlobalHeader-DatumVon";
        public const string GlobalHeader_Einstellungen = "GlobalHeader-Einstellungen";
        public const string GlobalHeader_Exportieren = "GlobalHeader-Exportieren";
        public const string GlobalHeader_Loeschen = "GlobalHeader-Loeschen";
        public const string GlobalHeader_Zeitraum = "GlobalHeader-Zeitraum";
        /// <summary>
        /// A pair of keys for reporting that data was saved and that saving failed.
        /// </summary>
        public const string GlobalMessage_DatenGespeichert = "GlobalMessage-DatenGespeichert";
        public const string GlobalMessage_FehlerDatenSpeichern = "GlobalMessage-FehlerDatenSpeichern";
    }
}
