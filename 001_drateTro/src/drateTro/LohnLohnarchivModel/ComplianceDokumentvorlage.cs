namespace drateTro.LohnLohnarchivModel
{
    /// <summary>
    /// Dokumentvorlage mit Id und Name.
    /// </summary>
    public class ComplianceDokumentvorlage
    {
        /// <summary>
        /// Both properties may be null. This class performs no validation.
        /// </summary>
        public string? Id { get; set; }
        public string? Name { get; set; }
    }
}
