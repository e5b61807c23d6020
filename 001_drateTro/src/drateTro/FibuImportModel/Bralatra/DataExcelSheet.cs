/*
 * Two plain data holders for the Bralatra supplier invoice import. DataLieferantenrechnungZeile
 * carries one parsed spreadsheet line together with its matched cost master entry, and
 * DataLieferantenrechnung carries the per-invoice values assembled from those lines. Both
 * constructors give every field a neutral start value.
 */
using privoRo.Dms;
using privoRo.Excel;
using privoRo.Global;
using System;

namespace drateTro.FibuImportModel.Bralatra
{
  public class DataLieferantenrechnung
  {
    public int Lieferantennummer;
    public string Rechnungsnummer;
    /// <summary>
    /// Starts as the invoice amount of the group's first line; each line without a cost category
    /// has its KostBetrag subtracted. For example, 1000 with a 50 freight line gives 950.
    /// </summary>
    public decimal Zahlbetrag;
    public int Wareneinkaufskonto;
    public DateTime Rechnungsdatum;
    public DataLieferantenrechnung()
    {
      Lieferantennummer = 0;
      Rechnungsnummer = "";
      Zahlbetrag = 0m;
      Wareneinkaufskonto = 0;
      Rechnungsdatum = DateTime.MinValue;
    }
  }
  public class DataLieferantenrechnungZeile
  {
    public int FlorisoftCode;
    public int Lieferant;
    public DateTime RechnungsDatum;
    public string Rechnungsnummer;
    public decimal RechnungsBetrag;
    public decimal KostBetrag;
    public string KostenUmschreibung;
    public int DatevCode;
    /// <summary>
    /// Stays null until the cost text matches a master entry; null lines are reported as errors and
    /// get no booking.
    /// </summary>
    public DataKeyValueZeile KostStamm;
    public DataLieferantenrechnungZeile()
    {
      FlorisoftCode = 0;
      Lieferant = 0;
      RechnungsDatum = DateTime.MinValue;
      Rechnungsnummer = "";
      RechnungsBetrag = 0m;
      KostBetrag = 0m;
      KostenUmschreibung = "";
      DatevCode = 0;
      KostStamm = null;
    }
  }
}
