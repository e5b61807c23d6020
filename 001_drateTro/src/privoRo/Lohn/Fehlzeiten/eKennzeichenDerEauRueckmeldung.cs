/*
 * Feedback codes for a Eau response: 0 means unknown, 1 to 9 are contiguous, and one value stands
 * apart.
 */
namespace privoRo.Lohn.Fehlzeiten
{
    public enum eKennzeichenDerEauRueckmeldung
    {
        Unbekannt = 0,
        UnzustaendigeKrankenkasseOderUnbekanntePerson = 1,
        AU = 2,
        Krankenhaus = 3,
        NachweisLiegtNichtVor = 4,
        RehaOderVorsorge = 5,
        TeilstationaereKrankenhausbehandlung = 6,
        InPruefung = 7,
        AndererNachweisLiegtVor = 8,
        Weiterleitungsverfahren = 9,
        /// <summary>
        /// 1000 is set well apart from the 1 to 9 range.
        /// </summary>
        AuNichtVorhanden = 1000,
    }
}
