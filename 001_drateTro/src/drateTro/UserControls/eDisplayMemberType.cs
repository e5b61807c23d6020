namespace drateTro.UserControls
{
    /// <summary>
    /// What a lookup box shows of the chosen entry: its text, its value, or both in either order.
    /// </summary>
    public enum eDisplayMemberType
    {
        NurBezeichnung,
        WertBezeichnung,
        BezeichnungWert,
        Wert
    }
}
