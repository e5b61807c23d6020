namespace privoRo.Global
{
    /// <summary>
    /// Links an employee to a client by their lfdNr keys in the internal database.
    /// </summary>
    public interface IMandantMitarbeiter
    {
        /// <summary>
        /// die lfdNr des zugeordneten Mitarbeiters in der internen Datenbank
        /// </summary>
        int FkInternetMandantMitarbeiterLfdNr { get; set; }

        /// <summary>
        /// die lfdNr des Mandanten in der internen Datenbank
        /// </summary>
        int FkMandantLfdNr { get; set; }
    }
}
