namespace privoRo.Dms.MyDmsEnums
{
    /// <summary>
    /// Which part of the archive a DMS request reads: the payroll archive of the client or the
    /// personnel file of an employee.
    /// </summary>
    public enum eBereich
    {
        unbekannt = 0,
        MandantLohn = 1,
        MandantMitarbeiter = 2,
    }

    /// <summary>
    /// The dialog a folder with the special function dialogExtern opens instead of a document list.
    /// </summary>
    public enum eDialogExtern
    {
        unbekannt = 0,
        stammdatenMitarbeiter,
        stammdatenMitarbeiterLStSv,
        stammdatenMitarbeiterIndividuell,
        lohnentwicklung,
        fehlzeitenKalender,
        zahlungsdaten,
    }
}
