/*
 * Holds the access keys of the payroll and dashboard areas as string constants, with one static
 * class per area. Each key is a path of segments joined by '#': a class's All constant is the area
 * root, and its other keys add one or more segments, as Lohn#Anleitungen#WhatsNew#Schreiben sits
 * below Lohn#Anleitungen#WhatsNew. Since the members are const, their values are copied into each
 * calling assembly at compile time, so changing one needs those callers rebuilt. System is
 * imported only for the Obsolete attribute.
 */
using System;

namespace privoRo.Zugriff;

public static class MyZugriffAnleitungen
{
    /// <summary>
    /// Root key of this area; Schreiben and WhatsNew each add one segment to it.
    /// </summary>
    public const string All = "Lohn#Anleitungen";
    public const string Schreiben = "Lohn#Anleitungen#Schreiben";
    public const string WhatsNew = "Lohn#Anleitungen#WhatsNew";
    public const string WhatsNewSchreiben = "Lohn#Anleitungen#WhatsNew#Schreiben";
}

public static class MyZugriffAuswertungen
{
    public const string All = "Lohn#Auswertungen";
    public const string AuswertungLohnabweichung = "Lohn#Auswertungen#Lohnabweichung";
    public const string AuswertungLohnentwicklung = "Lohn#Auswertungen#Lohnentwicklung";
    public const string Mitarbeiterliste = "Lohn#Auswertungen#Mitarbeiterliste";
    /// <summary>
    /// This key contains the letter ü, as does the Jubiläum key in the dashboard group, while other
    /// keys spell umlauts as ue, so callers should use the constant rather than retype the text.
    /// </summary>
    public const string AuswertungUrlaubsrueckstellung = "Lohn#Auswertungen#Urlaubsrückstellung";
    public const string AuswertungFibuAbstimmung = "Lohn#Auswertungen#FibuAbstimmung";
    public const string AuswertungFehlzeitenSonderauswertung = "Lohn#Auswertungen#FehlzeitenSonderauswertung";
    public const string AuswertungVonAnderemMandantenKopieren = "Lohn#Auswertungen#VonAnderemMandantenKopieren";
}

public static class MyZugriffBetriebspruefung
{
    public const string All = "Lohn#Betriebspruefung";
    public const string Dokumente = "Lohn#Betriebspruefung#Dokumente";
}

public static class MyZugriffDashboard
{
    /// <summary>
    /// Root of the dashboard keys, which, unlike the other groups, do not start with Lohn.
    /// </summary>
    public const string All = "Dashboard";
    public const string Arbeitsunfaehigkeit = "Dashboard#Arbeitsunfaehigkeit";
    public const string Aufgaben = "Dashboard#Aufgaben";
    public const string AufgabenBeta = "Dashboard#AufgabenBeta";
    public const string AufgabenNurPrivat = "Dashboard#AufgabenNurPrivat";
    public const string DashboardBeta = "Dashboard#DashboardBeta";
    public const string Ereignisse = "Dashboard#Ereignisse";
    public const string EreignisseEintrittAustrittAnzeigen = "Dashboard#Ereignisse#EintrittAustrittAnzeigen";
    public const string EreignisseTermineAnzeigen = "Dashboard#Ereignisse#TermineAnzeigen";
    public const string EreignisseGeburtstagAnzeigen = "Dashboard#Ereignisse#GeburtstagAnzeigen";
    public const string EreignisseJubilaeumAnzeigen = "Dashboard#Ereignisse#JubiläumAnzeigen";
    public const string EreignisseMitarbeitergruppeAnzeigen = "Dashboard#Ereignisse#MitarbeitergruppeAnzeigen";
    public const string Lohnarchiv = "Dashboard#Lohnarchiv";
    public const string Personalakte = "Dashboard#Personalakte";
    public const string Enterprise = "Dashboard#Enterprise";
    public const string EnterpriseAufgaben = "Dashboard#Enterprise#Aufgaben";

    /// <summary>
    /// Using this key raises a compiler warning that points to MitarbeiterAbwesend, a single key
    /// that also replaces the Premium variant.
    /// </summary>
    [Obsolete("MitarbeiterAbwesend verwenden")]
    public const string EnterpriseMitarbeiterAbwesend = "Dashboard#Enterprise#MitarbeiterAbwesend";

    /// <summary>
    /// This details key is replaced by the two keys named in the message.
    /// </summary>
    [Obsolete("MitarbeiterAbwesendFehlzeitenFarbigAnzeigen bzw. MitarbeiterAbwesendFehlzeitenGrauAnzeigen verwenden")]
    public const string EnterpriseMitarbeiterAbwesendDetails = "Dashboard#Enterprise#MitarbeiterAbwesendDetails";
    public const string EnterprisePosteingang = "Dashboard#Enterprise#Posteingang";
    public const string EnterpriseReisenAbgeschlossen = "Dashboard#Enterprise#ReisenAbgeschlossen";
    public const string KeinMitarbeiterportal = "Dashboard#KeinMitarbeiterportal";
    public const string MitarbeiterAbwesend = "Dashboard#MitarbeiterAbwesend";
    public const string MitarbeiterAbwesendFehlzeitenFarbigAnzeigen = "Dashboard#MitarbeiterAbwesend#FehlzeitenFarbigAnzeigen";
    public const string MitarbeiterAbwesendFehlzeitenGrauAnzeigen = "Dashboard#MitarbeiterAbwesend#FehlzeitenGrauAnzeigen";
    public const string Posteingang = "Dashboard#Posteingang";
    public const string Premium = "Dashboard#Premium";
    public const string PremiumAufgaben = "Dashboard#Premium#Aufgaben";

    [Obsolete("MitarbeiterAbwesend verwenden")]
    public const string PremiumMitarbeiterAbwesend = "Dashboard#Premium#MitarbeiterAbwesend";

    [Obsolete("MitarbeiterAbwesendFehlzeitenFarbigAnzeigen bzw. MitarbeiterAbwesendFehlzeitenGrauAnzeigen verwenden")]
    public const string PremiumMitarbeiterAbwesendDetails = "Dashboard#Premium#MitarbeiterAbwesendDetails";
    public const string PremiumPosteingang = "Dashboard#Premium#Posteingang";
    public const string PremiumReisenAbgeschlossen = "Dashboard#Premium#ReisenAbgeschlossen";
    public const string Urlaub = "Dashboard#Urlaub";
    /// <summary>
    /// Starts with Lohn#Tickets, so unlike its neighbours it does not extend the Dashboard root
    /// key.
    /// </summary>
    public const string TicketsAufgabenseite = "Lohn#Tickets#Aufgabenseite";
}

public static class MyZugriffDatenabgleich
{
    /// <summary>
    /// Root of this group; the export key below DokumenteExport sits three segments deep.
    /// </summary>
    public const string All = "Lohn#Datenabgleich";
    public const string DokumenteExport = "Lohn#Datenabgleich#DokumenteExport";
    public const string DokumenteExportPersonio = "Lohn#Datenabgleich#DokumenteExport#Personio";
}
