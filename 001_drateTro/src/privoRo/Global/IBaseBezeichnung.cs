namespace privoRo.Global
{
    /// <summary>
    /// Vier Bezeichnungen, die für jede Grundtabelle z.B. Wechselkurswährung gemacht werden müssen
    /// </summary>
    public interface IBaseBezeichnung
    {
        string BezeichnungDeutsch { get; set; }
        string BezeichnungEnglisch { get; set; }
        string BezeichnungNiederlaendisch { get; set; }
        string BezeichnungFranzoesisch { get; set; }
    }
}
