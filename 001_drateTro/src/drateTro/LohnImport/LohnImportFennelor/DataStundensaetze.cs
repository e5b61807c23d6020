/*
 * Holds per-employee settings: Mitarbeiternummer, Mitarbeitergruppe, a Stundensatz and how hours
 * are recorded.
 */
namespace drateTro.LohnImport.LohnImportFennelor
{
  public class DataStundensaetze
  {
    public enum eStundenerfassung
    {
      keine,
      alleStunden,
      ueberstunden,
    }

    public int Mitarbeiternummer;
    public eStundenerfassung Stundenerfassung;
    public decimal Stundensatz;
    public int Mitarbeitergruppe;

    /// <summary>
    /// Defaults to no hour recording (keine) and zero for every number.
    /// </summary>
    public DataStundensaetze()
    {
      Mitarbeiternummer = 0;
      Stundenerfassung = eStundenerfassung.keine;
      Stundensatz = 0;
      Mitarbeitergruppe = 0;
    }
  }
}
