using System;

namespace privoRo.Lohn.Integrationen
{
    /// <summary>
    /// Settings for the sick-leave gateway: cutoff date, which notices may be deleted, and the
    /// external keys for each gateway case. Each key exists twice, once plain and once with suffix
    /// K6.
    /// </summary>
    public interface IIntegrationGatewayKrankheit
    {
        /// <summary>
        /// Krankentage aus Bridalor erst ab diesem Datum übernehmen
        /// </summary>
        DateTime KrankheitenAusBridalorUebernehmenAb { get; set; }
        /// <summary>
        /// Es darf eine Krankmeldung gelöscht werden, wenn die EAU Bescheinigung als Anhang zu Bridalor übergeben wurde.
        /// </summary>
        bool IsLoeschenEauVorhanden { get; set; }
        /// <summary>
        /// Es darf eine Krankmeldung gelöscht werden, wenn die EAU Bescheinigung bei der Krankenkasse angefordert wurde und ein gelber Zettel warten muss.
        /// </summary>
        bool IsLoeschenEauAngefordert { get; set; }
        /// <summary>
        /// Es ist der Check in der Spalte BrauchtKeineBescheinigung zu prüfen. Dieser Check wird auf true gesetzt, wenn die Krankmeldung kürzer als 26 Tage ist und keine AU-Bescheinigung zur Verfügung steht.
        /// Wenn die Kürzung für so kurze Zeiträume aktiviert ist, kann dieses Kriterium herausgenommen werden.
        /// </summary>
        bool IsLoeschenOhneBescheinigung { get; set; }
        /// <summary>
        /// Es darf eine Krankmeldung gelöscht werden, wenn die AU Bescheinigung als ungültig zurückgewiesen wurde. Diese Ablehnung kann aus verschiedenen Gründen eintreffen.
        /// </summary>
        bool IsLoeschenAuUngueltig { get; set; }
        /// <summary>
        /// Es darf eine Krankmeldung gelöscht werden, wenn die Krankenkasse die EAU-Daten abgelehnt hat.
        /// </summary>
        bool IsLoeschenEauAbgelehnt { get; set; }
        /// <summary>
        /// Fall 5 : Wird geliefert vom Gateway. Es gibt keine Bescheinigung, aber auch noch keine Krankengeldübernahme. Kürzung noch keine Krankengeldausnahme. Doch: Falls keine Bescheinigung übergeben wird, dann gilt prinzipiell (bis zur Krankengeldübernahme) Bescheinigungspflich. Dies ist auch eine Information an den Mitarbeiter.
        /// ToolTip Text = "Sie haben noch keine Krankengeldzusage erhalten. Eine Bescheinigung ist daher nicht erforderlich Sie sollten diese aber freiwillig an uns übermitteln. Eine Kürzung aufgrund fehlender Bescheinigung ist während der ersten 3 Tage nicht vorgesehen."
        /// </summary>
        string SchluesselExternOhneBescheinigungK { get; set; }
        /// <summary>
        /// Fall 2: Wird geliefert vom Gateway. Es gibt eine Bescheinigung, aber noch keine Krankengeldübernahme.
        /// ToolTip Text = "Die Erwartung ist, dass eine Krankengeldzusage erfolgt. Die Eintragung Ihrer Krankheitszeiten erfolgt weiterhin im Mitarbeiterportal."
        /// </summary>
        string SchluesselExternArbeitsunfaehigkeitsbescheinigungK { get; set; }
        /// <summary>
        /// Fall 1 von X Alle Datenelemente sind gesetzt, auch das Datum der Druckung des gelben Zettels. = "Die Erwartung ist, dass eine Krankengeldzusage erfolgt. Die Eintragung Ihrer Krankheitszeiten erfolgt weiterhin im Mitarbeiterportal."
        /// ToolTip Text = "Sie haben noch keine Krankengeldzusage erhalten. Eine Bescheinigung ist nicht erforderlich Sie sollten diese aber freiwillig an uns übermitteln. Eine Kürzung aufgrund fehlender Bescheinigung ist während der ersten 3 Tage nicht vorgesehen."
        /// Wird geliefert vom Gateway - Kopie - OK
        /// </summary>
        string SchluesselExternEauAngefordertK { get; set; }
        /// <summary>
        /// Fall X: Wird geliefert vom Gateway. EAU vorhanden
        /// ToolTip Text = "Wir haben alle erforderlichen Daten bei Ihrer Krankenkasse angefordert. Es liegen bereits alle Informationen vor. Die Eintragung Ihrer Krankheitszeiten erfolgt daher ab sofort im System Ihrer Krankenkasse. Die Eintragung der Krankheit im Mitarbeiterportal ist daher nicht mehr möglich."
        /// </summary>
        string SchluesselExternEauVorhandenK { get; set; }
        /// <summary>
        /// X Alle Datenelemente sind gesetzt, auch das Datum der Ablehnung. ToolTip Text = "Die Krankmeldung trifft auf einen Krankenkassenwechsel oder eine fehlerhafte Zuordnung. Wir haben alle Dokumente und Daten an Ihre Krankenkasse übermittelt. Bitte übergeben Sie die Krankmeldung an die zuständige Krankenkasse. Sehr wahrscheinlich wird sich Ihre zuständige Krankenkasse im Laufe des Tages mit Ihnen in Verbindung setzen."
        /// Wird geliefert vom Gateway
        /// </summary>
        string SchluesselExternEauAbgelehntK { get; set; }
        /// <summary>
        /// Fall 4 : Wird geliefert vom Gateway. Bescheinigung abgelehnt, Kürzung, Achtung nur als Hinweis an Mitarbeiter. Es ist weiterhin eine Bescheinigung erforderlich.
        /// ToolTip Text = "Die der Krankenkasse übergegebene Krankmeldung wurde als ungültig abgewiesen. Solange die Krankmeldung nicht gültig übergeben und angenommen wurde, kann Entgeltfortzahlungsanspruch gekürzt werden."
        /// </summary>
        string SchluesselExternAuUngueltigK { get; set; }
        /// <summary>
        /// Fall 5 : Wird geliefert vom Gateway. Es gibt keine Bescheinigung, aber auch noch keine Krankengeldübernahme. Kürzung noch keine Krankengeldausnahme. Doch: Falls keine Bescheinigung übergeben wird, dann gilt prinzipiell (bis zur Krankengeldübernahme) Bescheinigungspflich. Dies ist auch eine Information an den Mitarbeiter.
        /// ToolTip Text = "Sie haben noch keine Krankengeldzusage erhalten. Eine Bescheinigung ist daher nicht erforderlich Sie sollten diese aber freiwillig an uns übermitteln. Eine Kürzung aufgrund fehlender Bescheinigung ist während der ersten 3 Tage nicht vorgesehen."
        /// das Abschneiden ab 6 zeichen
        /// </summary>
        string SchluesselExternOhneBescheinigungK6 { get; set; }
        /// <summary>
        /// Fall 2: Wird geliefert vom Gateway. Es gibt eine Bescheinigung, aber noch keine Krankengeldübernahme.
        /// ToolTip Text = "Die Erwartung ist, dass eine Krankengeldzusage erfolgt. Die Eintragung Ihrer Krankheitszeiten erfolgt weiterhin im Mitarbeiterportal."
        /// </summary>
        string SchluesselExternArbeitsunfaehigkeitsbescheinigungK6 { get; set; }
        /// <summary>
        /// Fall 1 von X Alle Datenelemente sind gesetzt, auch das Datum der Druckung des gelben Zettels. = "Die Erwartung ist, dass eine Krankengeldzusage erfolgt. Die Eintragung Ihrer Krankheitszeiten erfolgt weiterhin im Mitarbeiterportal."
        /// ToolTip Text = "Sie haben noch keine Krankengeldzusage erhalten. Eine Bescheinigung ist nicht erforderlich Sie sollten diese aber freiwillig an uns übermitteln. Eine Kürzung aufgrund fehlender Bescheinigung ist während der ersten 3 Tage nicht vorgesehen."
        /// Wird geliefert vom Gateway - Kopie - OK
        /// </summary>
        string SchluesselExternEauAngefordertK6 { get; set; }
        /// <summary>
        /// Fall X: Wird geliefert vom Gateway. EAU vorhanden
        /// ToolTip Text = "Wir haben alle erforderlichen Daten bei Ihrer Krankenkasse angefordert. Es liegen bereits alle Informationen vor. Die Eintragung Ihrer Krankheitszeiten erfolgt daher ab sofort im System Ihrer Krankenkasse. Die Eintragung der Krankheit im Mitarbeiterportal ist daher nicht mehr möglich."
        /// </summary>
        string SchluesselExternEauVorhandenK6 { get; set; }
        /// <summary>
        /// X Alle Datenelemente sind gesetzt, auch das Datum der Ablehnung. ToolTip Text = "Die Krankmeldung trifft auf einen Krankenkassenwechsel oder eine fehlerhafte Zuordnung. Wir haben alle Dokumente und Daten an Ihre Krankenkasse übermittelt. Bitte übergeben Sie die Krankmeldung an die zuständige Krankenkasse. Sehr wahrscheinlich wird sich Ihre zuständige Krankenkasse im Laufe des Tages mit Ihnen in Verbindung setzen."
        /// Wird geliefert vom Gateway
        /// </summary>
        string SchluesselExternEauAbgelehntK6 { get; set; }
        /// <summary>
        /// Fall 4 : Wird geliefert vom Gateway. Bescheinigung abgelehnt, Kürzung, Achtung nur als Hinweis an Mitarbeiter. Es ist weiterhin eine Bescheinigung erforderlich.
        /// ToolTip Text = "Die der Krankenkasse übergegebene Krankmeldung wurde als ungültig abgewiesen. Solange die Krankmeldung nicht gültig übergeben und angenommen wurde, kann Entgeltfortzahlungsanspruch gekürzt werden."
        /// </summary>
        string SchluesselExternAuUngueltigK6 { get; set; }
    }
}
