using System;
using System.Collections.Generic;
using System.Linq;
using Newtonsoft.Json;
using privoRo.Global;
using privoRo.Lohn.StammdatenLookup;

namespace privoRo.Lohn
{
    /// <summary>
    /// Diese Datenquelle enthält die Ergebnisse aller Listen- und Tabellen-Lookups für die Stammdaten des Mitarbeiters.
    /// Die gesamte Quelle wird als Datenkontext am Formular abgelegt und kann in den Controls als Quelle verwendet werden.
    /// Daten stammen aus Entities <code>LohnMandantMitarbeiterStammClient, LohnMandantMitarbeiterStammClient.HeadCount, LohnMandantMitarbeiterStammClient.GruppenNummer</code>
    /// sowie aus TableLookups
    /// </summary>
    public class DataLohnMandantMitarbeiterStammClient : BindableBase
    {
        #region Eigenschaften für die Anzeige der Daten

        /// <summary>
        /// Überschriften für bis zu 5 Headcounts
        /// </summary>
        public BridalorArray<BridalorString> BezeichnungHeadcount { get; set; }

        /// <summary>
        /// Überschriften für bis zu 10 allgemeine Gruppen auf dem Mitarbeiterstamm
        /// </summary>
        public BridalorArray<BridalorString> BezeichnungGruppe { get; set; }

        /// <summary>
        /// Auswahlliste 1 für die Allgemeine Gruppe 1
        /// </summary>
        public List<DataCombobox<string>> ListeGruppe01 { get; set; }

        /// <summary>
        /// Auswahlliste 2 für die Allgemeine Gruppe 2
        /// </summary>
        public List<DataCombobox<string>> ListeGruppe02 { get; set; }

        /// <summary>
        /// Auswahlliste 3 für die Allgemeine Gruppe 3
        /// </summary>
        public List<DataCombobox<string>> ListeGruppe03 { get; set; }

        /// <summary>
        /// Auswahlliste 4 für die Allgemeine Gruppe 4
        /// </summary>
        public List<DataCombobox<string>> ListeGruppe04 { get; set; }

        /// <summary>
        /// Auswahlliste 5 für die Allgemeine Gruppe 5
        /// </summary>
        public List<DataCombobox<string>> ListeGruppe05 { get; set; }

        /// <summary>
        /// Auswahlliste 6 für die Allgemeine Gruppe 6
        /// </summary>
        public List<DataCombobox<string>> ListeGruppe06 { get; set; }

        /// <summary>
        /// Auswahlliste 7 für die Allgemeine Gruppe 7
        /// </summary>
        public List<DataCombobox<string>> ListeGruppe07 { get; set; }

        /// <summary>
        /// Auswahlliste 8 für die Allgemeine Gruppe 8
        /// </summary>
        public List<DataCombobox<string>> ListeGruppe08 { get; set; }

        /// <summary>
        /// Auswahlliste 9 für die Allgemeine Gruppe 9
        /// </summary>
        public List<DataCombobox<string>> ListeGruppe09 { get; set; }

        /// <summary>
        /// Auswahlliste 10 für die Allgemeine Gruppe 10
        /// </summary>
        public List<DataCombobox<string>> ListeGruppe10 { get; set; }

        /// <summary>
        /// Liste der Gemeinden für diesen Betrieb
        /// </summary>
        public List<DataCombobox<string>> ListeGemeinden { get; set; }

        /// <summary>
        /// Auswahlliste der Geldinstitute
        /// </summary>
        public List<DataComboboxAuswahl<string>> ListeBanken { get; set; }

        /// <summary>
        /// Liste der Krankenkassen
        /// </summary>
        public List<DataComboboxAuswahl<int>> ListeKrankenkasse { get; set; }

        /// <summary>
        /// Liste der Staatsnamen für das Lohnbüro, die Geburt, die Staatsangehörigkeit und den Wohnort
        /// </summary>
        public List<DataComboboxAuswahl<int>> ListeStaatsname { get; set; }

        /// <summary>
        /// Doppelte Anlage, da diese Liste in mehreren Feldern des Elster-Formulars verwendet wird.
        /// </summary>
        public List<DataComboboxAuswahl<int>> ListeStaatsname2 { get; set; }

        /// <summary>
        /// Separate list instance for the residence country field, so that field's combobox has its
        /// own copy of the entries. Its contents are copied and cleared along with the other state
        /// lists.
        /// </summary>
        public List<DataComboboxAuswahl<int>> ListeStaatsnameWohnort { get; set; }

        /// <summary>
        /// Doppelte Anlage, da diese Liste in vielen Feldern verwendet wird
        /// </summary>
        public List<DataComboboxAuswahl<int>> ListeStaatsangehoerigkeit { get; set; }

        /// <summary>
        /// List of nation entries of their own type rather than combobox items. It is cleared and
        /// copied like the selection lists.
        /// </summary>
        public List<DataLohnDatevNation> ListeDatevNationen { get; set; }

        /// <summary>
        /// Lokale Kopie der Staatsangehörigkeit auf dem Stammdatenserver
        /// </summary>
        public List<DataComboboxAuswahl<int>> ListeStaatsangehoerigkeitStammdatenserver { get; set; }

        /// <summary>
        /// Liste der Religionszugehörigkeiten
        /// </summary>
        public List<DataComboboxAuswahl<int>> ListeReligion { get; set; }

        /// <summary>
        /// Doppelte Anlage, da zwei Felder des Elster-Formulars auf diese Liste verlinken.
        /// </summary>
        public List<DataComboboxAuswahl<int>> ListeFamilienstand { get; set; }

        /// <summary>
        /// Liste der Faktormechanismen-Schlüssel zum Stammdatenserver.
        /// </summary>
        public List<DataComboboxAuswahl<int>> ListeFaktorschluessel { get; set; }

        /// <summary>
        /// Liste der Bundesländer
        /// </summary>
        public List<DataComboboxAuswahl<int>> ListeBundesland { get; set; }

        /// <summary>
        /// Liste der Geschlechterangaben
        /// </summary>
        public List<DataComboboxAuswahl<int>> ListeGeschlecht { get; set; }

        /// <summary>
        /// Liste der Leistungsgruppen
        /// </summary>
        public List<DataComboboxAuswahl<int>> ListeLeistungsgruppe { get; set; }

        /// <summary>
        /// Liste der Vorsatzwörter
        /// </summary>
        public List<DataComboboxAuswahl<int>> ListeVorsatzwort { get; set; }

        /// <summary>
        /// Liste der Namenszusätze
        /// </summary>
        public List<DataComboboxAuswahl<int>> ListeNamenszusatz { get; set; }

        /// <summary>
        /// Liste der Ausbildungsabschlüsse
        /// </summary>
        public List<DataComboboxAuswahl<int>> ListeAusbildungsabschluss { get; set; }

        /// <summary>
        /// Liste der Schulabschlüsse
        /// </summary>
        public List<DataComboboxAuswahl<int>> ListeSchulabschluss { get; set; }

        /// <summary>
        /// Liste der möglichen Arbeitgeberkennzeichen
        /// </summary>
        public List<DataComboboxAuswahl<int>> ListeArbeitgeberkennzeichen { get; set; }

        /// <summary>
        /// Liste der Arbeitszeitmodelle
        /// </summary>
        public List<DataComboboxAuswahl<int>> ListeArbeitszeitmodell { get; set; }

        /// <summary>
        /// Lookupliste der Abteilungen als Grundlage für Umcodier-Funktionen und bei der Parametrierung
        /// </summary>
        [JsonIgnore]
        public Dictionary<decimal, string> DictAbteilung;

        /// <summary>
        /// Auswahlliste der Abteilungen im Lohnbüro
        /// </summary>
        public List<DataComboboxAuswahl<string>> ListeAbteilung { get; set; }

        /// <summary>
        /// Lookupliste der Mitarbeitergruppen als Grundlage für Umcodier-Funktionen und bei der Parametrierung
        /// </summary>
        [JsonIgnore]
        public Dictionary<decimal, int> DictMitarbeitergruppe;

        /// <summary>
        /// Auswahlliste der Mitarbeitergrupppen im Lohnbüro
        /// </summary>
        public List<DataComboboxAuswahl<int>> ListeMitarbeitergruppe { get; set; }

        /// <summary>
        /// Auswahlliste der Schlüssel für die Kostenstellen, die aktuell dem Mitarbeiter zugewiesen wurden
        /// </summary>
        public List<DataComboboxAuswahl<string>> ListeKostenstellen { get; set; }

        /// <summary>
        /// Auswahlliste für die Bezeichnung der Gefahrtarifstellen im ELStAM-Verfahren
        /// </summary>
        public List<DataComboboxAuswahl<int>> ListeGefahrtarifstellen { get; set; }

        /// <summary>
        /// Eindeutiger Schlüssel für die Gefahrtarifstellen für den Import und Export im Textformat
        /// </summary>
        public List<DataComboboxAuswahl<string>> ListeGefahrtarifstellen2 { get; set; }

        /// <summary>
        /// Auswahlliste der verschlüsselten Berufsbezeichnungen
        /// Anzeige der Bezeichnungstexte wird auf den ersten 60 Zeichen gekürzt, da ansonsten das Combobox-Control seine Breite
        /// auf den längsten Text setzt.
        /// Wird auch für Berufsordnungsnummern verwendet. Diese wird in den Controls als Textfeld unter der Combobox eingegeben.
        /// </summary>
        public List<DataComboboxAuswahl<int>> ListeBeruf { get; set; }

        /// <summary>
        /// Liste der Berufsordnungsnummer, die dem im Stammdatensatz verschlüsselten Beruf zugeordnet werden.
        /// </summary>
        public List<DataComboboxAuswahl<int>> ListeBerufNummer { get; set; }

        /// <summary>
        /// Liste der Personengruppenschlüssel für den Datenträgerauastausch mit der Krankenkasse
        /// </summary>
        public List<DataComboboxAuswahl<int>> ListePersonengruppenschluessel { get; set; }

        /// <summary>
        /// Liste der Abwesenheitsgründe im Mutterschutz
        /// </summary>
        public List<DataComboboxAuswahl<int>> ListeAbwMutterschutzGrund { get; set; }

        /// <summary>
        /// Liste Arbeitnehmertyp (nach § 54 AEntgG - Wegebau-Branche)
        /// </summary>
        public List<DataComboboxAuswahl<int>> ListeArbeitnehmertyp { get; set; }

        /// <summary>
        /// Liste Arbeitnehmerueberlassung (nach § 54 AEntgG - Wegebau-Branche)
        /// </summary>
        public List<DataComboboxAuswahl<int>> ListeArbeitnehmerueberlassung { get; set; }

        /// <summary>
        /// Liste Standardentlohnung (nach § 54 AEntgG - Wegebau-Branche)
        /// </summary>
        public List<DataComboboxAuswahl<int>> ListeStandardentlohnung { get; set; }

        /// <summary>
        /// Liste für Vollzahlung/Kürzung Teilmonat (abhängig von Standardentlohnung und Standardarbeitszeit)
        /// </summary>
        public List<DataComboboxAuswahl<int>> ListeKuerzungTeilmonat { get; set; }

        /// <summary>
        /// Liste für Vertragsform (FideliobVertragsform) nach § 41 Abs. 1 DEÜV
        /// </summary>
        public List<DataComboboxAuswahl<int>> ListeVertragsform { get; set; }

        /// <summary>
        /// Liste für Fibugruppe (FideliobFibugruppe) nach § 41 Abs. 1 DEÜV
        /// </summary>
        public List<DataComboboxAuswahl<int>> ListeFibugruppe { get; set; }

        /// <summary>
        /// Liste der bei der Berufsgenossenschaft zur Abrechnung registrierten Betriebsstätten
        /// </summary>
        public List<DataLohnBetriebsstaette> ListeBeschaeftigungsbetrieb { get; set; }

        /// <summary>
        /// Liste der zur Abrechnung registrierten Kostenträger
        /// </summary>
        public List<DataComboboxAuswahl<string>> ListeKostentraeger { get; set; }

        /// <summary>
        /// Bank list of its own type next to the combobox list of banks. Both are kept and copied
        /// independently, so filling one does not fill the other.
        /// </summary>
        public List<DataLohnBank> ListeBankenV2 { get; set; }

        /// <summary>
        /// Art des Kindes (StBescheinigung)
        /// </summary>
        public List<DataComboboxAuswahl<int>> ListeKinderart { get; set; }

        /// <summary>
        /// Anzahl der Kinder (nStBescheinigung)
        /// </summary>
        public List<DataComboboxAuswahl<int>> ListeKinderanzahl { get; set; }

        /// <summary>
        /// Personengruppe des Schwerbehinderten
        /// </summary>
        public List<DataComboboxAuswahl<int>> ListeSchwerbehinderungPersonengruppe { get; set; }
        #endregion

        /// <summary>
        /// Every list and both dictionaries are created once here and never replaced afterwards.
        /// Clear and both CopyFrom overloads only change their contents, so a control bound to one
        /// of these instances keeps the same object for the whole life of the container. A new list
        /// needs an entry here, in Clear and in CopyFrom, or it stays null or keeps stale entries.
        /// </summary>
        public DataLohnMandantMitarbeiterStammClient()
        {
            // The headline arrays are created before Clear runs, since Clear calls Clear on them
            // and would otherwise fail on null.
            BezeichnungHeadcount = new BridalorArray<BridalorString>();
            BezeichnungGruppe = new BridalorArray<BridalorString>();

            // The lookup dictionaries are created here as well, so a deserialized object that
            // skips these fields still has empty, usable dictionaries.
            DictAbteilung = new Dictionary<decimal, string>();
            DictMitarbeitergruppe = new Dictionary<decimal, int>();

            // Newtonsoft.Json fills an already present list by adding to it, so lists created here
            // receive deserialized items instead of being replaced. The list on the target object
            // therefore starts empty and ends holding just what was read.
            ListeAbteilung = new List<DataComboboxAuswahl<string>>();
            ListeArbeitgeberkennzeichen = new List<DataComboboxAuswahl<int>>();
            ListeArbeitszeitmodell = new List<DataComboboxAuswahl<int>>();
            ListeAusbildungsabschluss = new List<DataComboboxAuswahl<int>>();
            ListeBanken = new List<DataComboboxAuswahl<string>>();
            ListeBeruf = new List<DataComboboxAuswahl<int>>();
            ListeBerufNummer = new List<DataComboboxAuswahl<int>>();
            ListeBundesland = new List<DataComboboxAuswahl<int>>();
            ListeFamilienstand = new List<DataComboboxAuswahl<int>>();
            ListeGefahrtarifstellen = new List<DataComboboxAuswahl<int>>();
            ListeGefahrtarifstellen2 = new List<DataComboboxAuswahl<string>>();
            ListeGemeinden = new List<DataCombobox<string>>();
            ListeGeschlecht = new List<DataComboboxAuswahl<int>>();
            ListeGruppe01 = new List<DataCombobox<string>>();
            ListeGruppe02 = new List<DataCombobox<string>>();
            ListeGruppe03 = new List<DataCombobox<string>>();
            ListeGruppe04 = new List<DataCombobox<string>>();
            ListeGruppe05 = new List<DataCombobox<string>>();
            ListeGruppe06 = new List<DataCombobox<string>>();
            ListeGruppe07 = new List<DataCombobox<string>>();
            ListeGruppe08 = new List<DataCombobox<string>>();
            ListeGruppe09 = new List<DataCombobox<string>>();
            ListeGruppe10 = new List<DataCombobox<string>>();
            ListeKostenstellen = new List<DataComboboxAuswahl<string>>();
            ListeKrankenkasse = new List<DataComboboxAuswahl<int>>();
            ListeLeistungsgruppe = new List<DataComboboxAuswahl<int>>();
            ListeMitarbeitergruppe = new List<DataComboboxAuswahl<int>>();
            ListeNamenszusatz = new List<DataComboboxAuswahl<int>>();
            ListePersonengruppenschluessel = new List<DataComboboxAuswahl<int>>();
            ListeReligion = new List<DataComboboxAuswahl<int>>();
            ListeSchulabschluss = new List<DataComboboxAuswahl<int>>();
            ListeStaatsangehoerigkeit = new List<DataComboboxAuswahl<int>>();
            ListeStaatsangehoerigkeitStammdatenserver = new List<DataComboboxAuswahl<int>>();
            ListeStaatsname = new List<DataComboboxAuswahl<int>>();
            ListeStaatsname2 = new List<DataComboboxAuswahl<int>>();
            ListeStaatsnameWohnort = new List<DataComboboxAuswahl<int>>();
            ListeVorsatzwort = new List<DataComboboxAuswahl<int>>();
            ListeAbwMutterschutzGrund = new List<DataComboboxAuswahl<int>>();
            ListeArbeitnehmertyp = new List<DataComboboxAuswahl<int>>();
            ListeArbeitnehmerueberlassung = new List<DataComboboxAuswahl<int>>();
            ListeKinderanzahl = new List<DataComboboxAuswahl<int>>();
            ListeStandardentlohnung = new List<DataComboboxAuswahl<int>>();
            ListeKuerzungTeilmonat = new List<DataComboboxAuswahl<int>>();
            ListeVertragsform = new List<DataComboboxAuswahl<int>>();
            ListeDatevNationen = new List<DataLohnDatevNation>();
            ListeFibugruppe = new List<DataComboboxAuswahl<int>>();
            ListeBeschaeftigungsbetrieb = new List<DataLohnBetriebsstaette>();
            ListeKostentraeger = new List<DataComboboxAuswahl<string>>();
            ListeBankenV2 = new List<DataLohnBank>();
            ListeFaktorschluessel = new List<DataComboboxAuswahl<int>>();
            ListeKinderart = new List<DataComboboxAuswahl<int>>();
            ListeSchwerbehinderungPersonengruppe = new List<DataComboboxAuswahl<int>>();
            // The collections created above are already empty. This call only runs the same reset
            // that callers use later, including on the two headline arrays.
            Clear();
        }

        /// <summary>
        /// Entfernt alle Listen aus diesem Objekt
        /// </summary>
        public void Clear()
        {
            // Clear keeps every instance and only removes entries, so bindings to these
            // collections remain attached after a reset.
            BezeichnungHeadcount.Clear();
            BezeichnungGruppe.Clear();
            DictAbteilung.Clear();
            DictMitarbeitergruppe.Clear();
            ListeAbteilung.Clear();
            ListeArbeitgeberkennzeichen.Clear();
            ListeArbeitszeitmodell.Clear();
            ListeAusbildungsabschluss.Clear();
            ListeBanken.Clear();
            ListeBeruf.Clear();
            ListeBerufNummer.Clear();
            ListeBundesland.Clear();
            ListeFamilienstand.Clear();
            ListeGefahrtarifstellen.Clear();
            ListeGefahrtarifstellen2.Clear();
            ListeGemeinden.Clear();
            ListeGeschlecht.Clear();
            ListeGruppe01.Clear();
            ListeGruppe02.Clear();
            ListeGruppe03.Clear();
            ListeGruppe04.Clear();
            ListeGruppe05.Clear();
            ListeGruppe06.Clear();
            ListeGruppe07.Clear();
            ListeGruppe08.Clear();
            ListeGruppe09.Clear();
            ListeGruppe10.Clear();
            ListeKostenstellen.Clear();
            ListeKrankenkasse.Clear();
            ListeLeistungsgruppe.Clear();
            ListeMitarbeitergruppe.Clear();
            ListeNamenszusatz.Clear();
            ListePersonengruppenschluessel.Clear();
            ListeReligion.Clear();
            ListeSchulabschluss.Clear();
            ListeStaatsangehoerigkeit.Clear();
            ListeStaatsangehoerigkeitStammdatenserver.Clear();
            ListeStaatsname.Clear();
            ListeStaatsname2.Clear();
            ListeStaatsnameWohnort.Clear();
            ListeVorsatzwort.Clear();
            ListeAbwMutterschutzGrund.Clear();
            ListeArbeitnehmertyp.Clear();
            ListeArbeitnehmerueberlassung.Clear();
            ListeStandardentlohnung.Clear();
            ListeKuerzungTeilmonat.Clear();
            ListeVertragsform.Clear();
            ListeDatevNationen.Clear();
            ListeFibugruppe.Clear();
            ListeBeschaeftigungsbetrieb.Clear();
            ListeKostentraeger.Clear();
            ListeBankenV2.Clear();
            ListeFaktorschluessel.Clear();
            ListeKinderart.Clear();
            ListeKinderanzahl.Clear();
            ListeSchwerbehinderungPersonengruppe.Clear();
        }

        /// <summary>
        /// Befüllt dieses Objekt mit den Daten einer anderen Quelle. 
        /// Diese Methode sollte für die Nutzung der Liste in Telerik Lists verwendet werden, da die Telerik-Controls ansonsten die Daten 
        /// nicht anzeigen. Dabei wird das vorhandene container-Objekt verwendet.
        /// </summary>
        public void CopyFrom(DataLohnMandantMitarbeiterStammClient source)
        {
            // A null source counts as "no data": the container is emptied rather than left with
            // the previous employee's lists. The object is still usable afterwards, because no
            // collection is set to null.
            if (source == null) { Clear(); return; }
            // The headline arrays copy through their own CopyFrom, so the target arrays are kept
            // as instances here too.
            BezeichnungHeadcount.CopyFrom(source.BezeichnungHeadcount);
            BezeichnungGruppe.CopyFrom(source.BezeichnungGruppe);

            // Each list is emptied and refilled in place instead of being assigned the source
            // list. Assigning would swap the instance under the Telerik controls, which, as the
            // summary above notes, then would not show the data. The items themselves are added as
            // they are, not cloned, so both containers refer to the same entries.
            ListeGruppe01.Clear(); ListeGruppe01.AddRange(source.ListeGruppe01);
            ListeGruppe02.Clear(); ListeGruppe02.AddRange(source.ListeGruppe02);
            ListeGruppe03.Clear(); ListeGruppe03.AddRange(source.ListeGruppe03);
            ListeGruppe04.Clear(); ListeGruppe04.AddRange(source.ListeGruppe04);
            ListeGruppe05.Clear(); ListeGruppe05.AddRange(source.ListeGruppe05);
            ListeGruppe06.Clear(); ListeGruppe06.AddRange(source.ListeGruppe06);
            ListeGruppe07.Clear(); ListeGruppe07.AddRange(source.ListeGruppe07);
            ListeGruppe08.Clear(); ListeGruppe08.AddRange(source.ListeGruppe08);
            ListeGruppe09.Clear(); ListeGruppe09.AddRange(source.ListeGruppe09);
            ListeGruppe10.Clear(); ListeGruppe10.AddRange(source.ListeGruppe10);
            ListeGemeinden.Clear(); ListeGemeinden.AddRange(source.ListeGemeinden);

            ListeKrankenkasse.Clear(); ListeKrankenkasse.AddRange(source.ListeKrankenkasse);
            ListeStaatsname.Clear(); ListeStaatsname.AddRange(source.ListeStaatsname);
            ListeStaatsname2.Clear(); ListeStaatsname2.AddRange(source.ListeStaatsname2);
            ListeStaatsnameWohnort.Clear(); ListeStaatsnameWohnort.AddRange(source.ListeStaatsnameWohnort);
            ListeStaatsangehoerigkeit.Clear(); ListeStaatsangehoerigkeit.AddRange(source.ListeStaatsangehoerigkeit);
            ListeStaatsangehoerigkeitStammdatenserver.Clear(); ListeStaatsangehoerigkeitStammdatenserver.AddRange(source.ListeStaatsangehoerigkeitStammdatenserver);
            ListeReligion.Clear(); ListeReligion.AddRange(source.ListeReligion);
            ListeFamilienstand.Clear(); ListeFamilienstand.AddRange(source.ListeFamilienstand);

            ListeGeschlecht.Clear(); ListeGeschlecht.AddRange(source.ListeGeschlecht);
            ListeLeistungsgruppe.Clear(); ListeLeistungsgruppe.AddRange(source.ListeLeistungsgruppe);
            ListeArbeitgeberkennzeichen.Clear(); ListeArbeitgeberkennzeichen.AddRange(source.ListeArbeitgeberkennzeichen);
            ListeArbeitszeitmodell.Clear(); ListeArbeitszeitmodell.AddRange(source.ListeArbeitszeitmodell);
            ListeAbteilung.Clear(); ListeAbteilung.AddRange(source.ListeAbteilung);
            ListeMitarbeitergruppe.Clear(); ListeMitarbeitergruppe.AddRange(source.ListeMitarbeitergruppe);
            ListeNamenszusatz.Clear(); ListeNamenszusatz.AddRange(source.ListeNamenszusatz);
            ListeSchulabschluss.Clear(); ListeSchulabschluss.AddRange(source.ListeSchulabschluss);
            ListeAusbildungsabschluss.Clear(); ListeAusbildungsabschluss.AddRange(source.ListeAusbildungsabschluss);
            ListeNamenszusatz.Clear(); ListeNamenszusatz.AddRange(source.ListeNamenszusatz);
            ListeKostenstellen.Clear(); ListeKostenstellen.AddRange(source.ListeKostenstellen);
            ListeVorsatzwort.Clear(); ListeVorsatzwort.AddRange(source.ListeVorsatzwort);
            ListeBeruf.Clear(); ListeBeruf.AddRange(source.ListeBeruf);
            // The target is filled from the source list named on this line, not from the source
            // list of the same name as the target.
            ListeBerufNummer.Clear(); ListeBerufNummer.AddRange(source.ListeBeruf);
            ListePersonengruppenschluessel.Clear(); ListePersonengruppenschluessel.AddRange(source.ListePersonengruppenschluessel);
            ListeBundesland.Clear(); ListeBundesland.AddRange(source.ListeBundesland);
            ListeAbwMutterschutzGrund.Clear(); ListeAbwMutterschutzGrund.AddRange(source.ListeAbwMutterschutzGrund);
            ListeGefahrtarifstellen.Clear(); ListeGefahrtarifstellen.AddRange(source.ListeGefahrtarifstellen);
            ListeGefahrtarifstellen2.Clear(); ListeGefahrtarifstellen2.AddRange(source.ListeGefahrtarifstellen2);
            ListeArbeitnehmertyp.Clear(); ListeArbeitnehmertyp.AddRange(source.ListeArbeitnehmertyp);
            ListeArbeitnehmerueberlassung.Clear(); ListeArbeitnehmerueberlassung.AddRange(source.ListeArbeitnehmerueberlassung);
            ListeStandardentlohnung.Clear(); ListeStandardentlohnung.AddRange(source.ListeStandardentlohnung);
            ListeKuerzungTeilmonat.Clear(); ListeKuerzungTeilmonat.AddRange(source.ListeKuerzungTeilmonat);
            ListeVertragsform.Clear(); ListeVertragsform.AddRange(source.ListeVertragsform);
            ListeFibugruppe.Clear(); ListeFibugruppe.AddRange(source.ListeFibugruppe);
            ListeBeschaeftigungsbetrieb.Clear(); ListeBeschaeftigungsbetrieb.AddRange(source.ListeBeschaeftigungsbetrieb);
            ListeKostentraeger.Clear(); ListeKostentraeger.AddRange(source.ListeKostentraeger);
            ListeDatevNationen.Clear(); ListeDatevNationen.AddRange(source.ListeDatevNationen);
            ListeBanken.Clear(); ListeBanken.AddRange(source.ListeBanken);
            ListeBankenV2.Clear(); ListeBankenV2.AddRange(source.ListeBankenV2);
            ListeFaktorschluessel.Clear(); ListeFaktorschluessel.AddRange(source.ListeFaktorschluessel);
            ListeKinderanzahl.Clear(); ListeKinderanzahl.AddRange(source.ListeKinderanzahl);
            ListeKinderart.Clear(); ListeKinderart.AddRange(source.ListeKinderart);
            ListeSchwerbehinderungPersonengruppe.Clear(); ListeSchwerbehinderungPersonengruppe.AddRange(source.ListeSchwerbehinderungPersonengruppe);

            // Because the target dictionary is cleared first and the source keys are unique, Add
            // cannot fail on a duplicate key here.
            DictAbteilung.Clear();
            foreach (var u in source.DictAbteilung) { DictAbteilung.Add(u.Key, u.Value); }

            // The same clear-then-add pattern as for the departments keeps the dictionary instance
            // and cannot hit a duplicate key.
            DictMitarbeitergruppe.Clear();
            foreach (var u in source.DictMitarbeitergruppe) { DictMitarbeitergruppe.Add(u.Key, u.Value); }
        }

        /// <summary>
        /// Befüllt dieses Objekt mit den Daten der ersten Zeile einer externen Quelle. 
        /// Diese Methode sollte für die Nutzung der Liste in Telerik Lists verwendet werden, da die Telerik-Controls ansonsten die Daten 
        /// nicht anzeigen. Dabei wird das vorhandene container-Objekt verwendet.
        /// </summary>
        public void CopyFrom(List<DataLohnMandantMitarbeiterStammClient> liste)
        {
            // A null or empty list empties the container, as a null single source does.
            if (liste == null || liste.Count < 1) { Clear(); return; }
            // Only the first entry is used; any further entries in the list are ignored.
            CopyFrom(liste[0]);
        }
    }
}
