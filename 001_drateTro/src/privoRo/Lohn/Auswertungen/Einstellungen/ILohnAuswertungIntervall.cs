namespace privoRo.Lohn.Auswertungen.Einstellungen
{
    /// <summary>
    /// Selects which evaluation interval the payroll lists use.
    /// </summary>
    public interface ILohnAuswertungIntervall 
    {
        /// <summary>
        /// Das zu nutzende Abrechnungsintervall
        /// </summary>
        privoRo.Global.MyGlobalEnums.eAuswertungsintervallListen Auswertungsintervall { get; set; }
    }
}
