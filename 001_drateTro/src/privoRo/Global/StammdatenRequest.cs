using System;

namespace privoRo.Global
{
  /// <summary>
  /// Request envelope for master-data operations; Data carries the payload of type T.
  /// </summary>
  public class StammdatenRequest<T>
  {
    /// <summary>
    /// New members should be appended at the end, because inserting one shifts the numeric values
    /// of all later members wherever the number is stored or sent.
    /// </summary>
    public enum eCommand
    {
      NoCommand,
      SelectAll,
      SelectRow,
      Update,
      Insert,
      Remove,
      SelectCustomMandant
    }

    public StammdatenRequest()
    {
      // Zero is the "not set" value for both the Mandant and the foreign key.
      MandantLfdNr = 0;
      ForeignKey = 0;
      Command = eCommand.NoCommand;
      // An empty SessionId is the default, so a caller must set it before sending.
      SessionId = Guid.Empty;
      Data = default;
    }

    /// <summary>
    /// Mandant, für den einen Request ausgeführt wird
    /// </summary>
    public int MandantLfdNr { get; set; }

    /// <summary>
    /// Optionaler FK, mit dem der Parent leichter gefunden werden kann
    /// </summary>
    public int ForeignKey { get; set; }

    /// <summary>
    /// Command, welches durch das Programm initiert wird.
    /// </summary>
    public eCommand Command { get; set; }

    /// <summary>
    /// SessionId ( hat nichts mit den Websockets zu tun) 
    /// dient dazu, die Session innerhalb GV3K eindeutig zu identifizieren.
    /// Falsche oder fehlende GUIDs werden als Fehler betrachtet.
    /// im Fehlerfall soll der der User auf den Bildschirm LogIn zurückkehren.
    /// </summary>
    public Guid SessionId { get; set; }

    /// <summary>
    /// Datenpaket oder Liste, welche verschoben werden soll.
    /// </summary>
    public T Data { get; set; }

  }



}
