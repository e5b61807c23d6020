using System.Collections.Generic;

namespace privoRo.Global
{
  /// <summary>
  /// Result envelope; a non-null Liste takes priority over Element.
  /// </summary>
  public class StammdatenResult<T>
  {
    public StammdatenResult()
    {
      Element = default;
      // Null, not an empty list, signals that Element carries the result.
      Liste = null;
      IsInvalidSessionId = false;
      // Results count as successful by default, so a failure must set IsOk to false explicitly.
      IsOk = true;
    }

    /// <summary>
    /// Datenelement, das gesendet werden soll.
    /// Wird nicht verwendet, wenn Liste gefüllt wird.
    /// </summary>
    public T Element { get; set; }

    /// <summary>
    /// List, Liste von Datenelementen, die gesendet werden sollen.
    /// wenn nicht null, dann wird nur diese zurückgesendet.
    /// </summary>
    public List<T> Liste { get; set; }


    /// <summary>
    /// True, wenn die SessionId in einem SoprchResponse ungültig ist.
    /// Es werden dann keine weiteren Daten im übertragen.
    /// Ist ein GUID, der zZ nicht benötigt wird.
    /// </summary>
    public bool IsInvalidSessionId { get; set; }

    /// <summary>
    /// Erfolgreich; Bei fehlern, oder falscher Lizens false.
    /// </summary>
    public bool IsOk { get; set; }

  }
}
