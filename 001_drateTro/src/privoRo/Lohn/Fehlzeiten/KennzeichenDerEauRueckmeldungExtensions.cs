namespace privoRo.Lohn.Fehlzeiten;
/// <summary>
/// Maps the reply code to whether a valid sick note exists: true if one is present, false if not,
/// null if it cannot be told.
/// </summary>
public static class KennzeichenDerEauRueckmeldungExtensions
{
    /// <summary>
    /// Ob eine aktuelle AU-Bescheinigung oder ein anderer Nachweis vorliegt.
    /// </summary>
    /// <returns>
    /// Null wenn es da kein eindeutiges Wort zu gibt (z.B. "Unbekannte Person" oder "In Prüfung"), da unklar ob AU ausgestellt ist.
    /// </returns>
    public static bool? IsAuVorhanden(this eKennzeichenDerEauRueckmeldung kennzeichen)
    {
        switch (kennzeichen)
        {
            case eKennzeichenDerEauRueckmeldung.AU:
            case eKennzeichenDerEauRueckmeldung.Krankenhaus:
            case eKennzeichenDerEauRueckmeldung.RehaOderVorsorge:
            case eKennzeichenDerEauRueckmeldung.TeilstationaereKrankenhausbehandlung:
            // Any other accepted proof counts as present, just like a certificate or a hospital
            // stay.
            case eKennzeichenDerEauRueckmeldung.AndererNachweisLiegtVor:
                return true;

            case eKennzeichenDerEauRueckmeldung.NachweisLiegtNichtVor:
                return false;

            // Unbekannt, InPruefung, Weiterleitungsverfahren and an unknown person give null, so
            // callers must handle the still-open case apart from false.
            case eKennzeichenDerEauRueckmeldung.UnzustaendigeKrankenkasseOderUnbekanntePerson:
            case eKennzeichenDerEauRueckmeldung.Unbekannt:
            case eKennzeichenDerEauRueckmeldung.InPruefung:
            case eKennzeichenDerEauRueckmeldung.Weiterleitungsverfahren:
                return null;

            case eKennzeichenDerEauRueckmeldung.AuNichtVorhanden:
                return false;

            // Any enum value not listed here gives null and is treated as undecided.
            default:
                return null;
        }
    }
}
