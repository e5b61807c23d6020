/*
 * Plain holder of a barcode, two text lines and a flag; the constructor sets false and empty
 * strings.
 */
namespace privoRo.Fibu
{
  public class DataBarcode
  {
    public DataBarcode()
    {
      IsFirst = false;
      Barcode = "";
      Zeile1 = "";
      Zeile2 = "";
    }

    public bool IsFirst { get; set ;}

    public string Barcode { get; set; }

    public string Zeile1 { get; set; }

    public string Zeile2 { get; set; }
  }
}
