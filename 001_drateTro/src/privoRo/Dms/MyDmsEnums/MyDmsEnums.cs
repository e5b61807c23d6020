using System;

namespace privoRo.Dms.MyDmsEnums
{
    /// <summary>
    /// Member values are stored and compared as integers, so existing numbers must not be
    /// reassigned.
    /// </summary>
    public enum eFibuLohnBelegStatus
    {
        keinFibuOderLohnBeleg = 0,
        fibuBelegOffen = 1,
        fibuBelegErledigt = 2,
        lohnBeleg = 3
    }

    /// <summary>
    /// Lifecycle of a folder object; the ordering runs from never loaded, through new, stored,
    /// pending update or delete, to deleted.
    /// </summary>
    public enum eFolderState
    {
        NotInitialized = 0,
        New = 1,
        InDatabase = 2,
        ToUpdate = 3,
        ToDelete = 4,
        Deleted = 5
    }

    /// <summary>
    /// NotSet is 0, so a default-initialized field reads as not set rather than as Nein.
    /// </summary>
    public enum eFreigabe
    {
        NotSet = 0,
        Nein = 1,
        Ja = 2,
        Manuell = 3, 
        Postausgang = 4,
        Lohnauswertung = 5
    }

    public enum eFristGruppierung
    {
        ohne = 0,
        lohn = 1,
        abschluss = 2,
        bescheide = 3,
        sonstiges = 4
    }

    public enum eFristSonderfunktion
    {
        ohne = 0,
        isAbschluss = 1,
        isOffenlegung = 2,
        isFristsetzungAbschluss = 3,
        isMineraloelsteuer = 4,
        isStromsteuer = 5,
        isUSt1_11 = 6,
        isUStVA = 7,
        isZM = 8,
        isRechnungseingang = 9,
        isRechnungsausgang = 10,
        aktennotiz = 11,
        isAbschlussBMELV = 12,
        isTestatFensalia = 13,
        isDokumentvorlage = 14,
        isRechnungsbeleg = 15,
        isSepaZahlung = 16,
        isRechnungAutomatischVerbucht = 17,
        isAnhang = 18,
        isLStA = 19,
        isRahmenvereinbarung = 20,
        isDateitransfer = 21,
        isDocumentHistory = 22,
        isRechnungHistory = 23,
        anforderungUnterlagen = 24,
    }

    /// <summary>
    /// Flags: several year and month errors can be combined in one value; Ok is 0 and so means no
    /// bit is set. Value 1 is unused, so the lowest error bit is 2.
    /// </summary>
    [Flags]
    public enum eJahrMonatFehler
    {
        /// <summary>
        /// Test with HasFlag or a bitwise AND; an equality check against a single error misses
        /// combined values, e.g. 4 | 512 = 516.
        /// </summary>
        Ok = 0, // => d.h. weder Jahr noch Monat kleiner 0
        JahrNegative = 2,
        JahrLt1900 = 4,
        JahrLt1990 = 8,
        JahrInZukunft = 16,
        JahrInZukunft2 = 32,
        Jahr5Stellig = 64,
        Jahr7Stellig = 128,
        Jahr9Stellig = 256,
        MonatUngueltig = 512,
        MonatBisUngueltig = 1024
    }
    
    /// <summary>
    /// Controls which portal contact attachments are taken over as documents; numbers are
    /// persisted, keep them stable.
    /// </summary>
    public enum eMandantenportalAnhangUebernehmen
    {
        nie = 0,            // Mandantenportalkontakte mit diesem Ordner als Ablageordner UND Sonderfunktion sichtbarer Bereich, d.h. mit eigenem zendedorHttpClient
        immer = 1,          // siehe nie; es werden alle Anhänge der Kontakte als Dokument übernommen
        benutzerdefiniert = 2   // über Lohy_... wird festgelegt, welche Anhänge in welchem Kontakt als Dokument übernommen werden
    }

    public enum eMandantenportalUebername
    {
        nie = 0,            // es werden beim Speichern keine Kontakte erzeugt
        immer = 1,          // beim Speichern werden immer Kontakte erzeugt
        benutzerdefiniert = 2   // Kontakte werden über Lohy_... erzeugt
    }

    /// <summary>
    /// No explicit values, so members are numbered 0 to 8 in declaration order; inserting a member
    /// in the middle shifts every later value.
    /// </summary>
    public enum eOcrErrorCode
    {
        None,
        Generic,
        ManualByUser,
        InvalidContentType,
        ContentError,
        FileError,
        SqlError,
        FineReaderEngineError,
        GdPictureError
    }

    public enum eOrdnerGueltigkeit
    {
        eAlleMandanten = 0,
        eAlleMandantenOhneIndividuelleOrdner = 1,
        eMandantenAusListe = 2
    }

    /// <summary>
    /// The numeric values are persisted per folder; new special functions must be appended with a
    /// new number, not inserted.
    /// </summary>
    public enum eOrdnerSonderfunktion
    {
        keine = 0,
        posteingang = 1,                            // Ordner Posteingang
        postausgang = 2,                            // Ordner Postausgang
        posteingangMandant = 3,                     // Ordner Posteingang, nur Mandant, d.h. nur Vorgänge erstellt an Mandant
        postausgangMandant = 4,                     // Ordner Postausgang, nur Mandant
        postUnerledigt = 5,                         // Ordner Unerledigt im Posteingang und Postausgang
        postUnerledigtMandant = 6,                  // Ordner Unerledigt im Posteingang und Postausgang, nur Mandant
        postUngelesen = 7,                          // Ordner Ungelesen im Posteingang und Postausgang
        freizugebendeDokumente = 8,                 // Ordner Freizugebende Dokumente
        dialogExtern = 9,                           // Ordner Dialog extern
        zugriffsrechte = 10,                        // Ordner zur Steuerung der Zugriffsrechte
        volltextsuche = 11,                         // Ordner für Volltextsuche an Kanzlei
        volltextsucheMandant = 12,                  // Ordner für Volltextsuche an Mandant
        aktennotiz = 13,                            // Ordner Aktennotiz
        postGelesen = 14,                           // Ordner Vorgängeintern gelesen
        postGelesenAlle = 15,                       // Ordner Vorgängeintern gelesen alle
        alleMandant = 16,                           // Ordner alle Perioden
        freigabe = 17,                              // Ordner Freigabe
        posteingangEigener = 18,                    // Ordner Posteingang, Vorgänge, die an meine Gruppen gerichtet sind und an dem ich auch meine Gruppen habe.
        postausgangEigener = 19,                    // Ordner Postausgang, Vorgänge, die von meinem Benutzer oder von einem meiner Gruppen versendet wurden 
        posteingangKanzlei = 20,                    // Ordner Posteingang, nur Kanzlei, d.h. Vorgänge an Kanzlei im Posteingang
        postausgangKanzlei = 21,                    // Ordner Posteingang, nur Kanzlei, d.h. Vorgänge an Mandant im Posteingang
        schreibenMandant = 22,                      // Ordner Vorgänge an Kanzlei im Postausgang
        merkliste = 23,                             // Ordner Merkliste für Vorgänge, die für den Benutzer in Vorgängen blau eingefärbt sind; Posteingang/Postausgang
        merklisteMandant = 24,                      // Ordner Merkliste für Vorgänge, die für den Benutzer in Vorgängen blau eingefärbt sind; Posteingang/Postausgang, nur Mandant
        unerledigtAnforderungUnterlagenMandant = 25,// Ordner für unerledigte Vorgänge OHNE Anhang, gelesenen und an Mandant gerichteten Vorgängen
    }

    public enum eOrdnerdarstellung
    {
        standardGelb = 0,                           // Default
        standardRot = 1,                            // altes rot
        standardBlau = 2                            // altes blau
    }

    /// <summary>
    /// The vorlage members (6 to 8) follow the concrete folder types; keep existing numbers
    /// unchanged when adding types.
    /// </summary>
    public enum eOrdnertyp
    {
        automatisch = 0,
        automatischMitUnterordnern = 1,
        starr = 2,
        starrMitUnterordnern = 3,
        flexibel = 4,
        virtuell = 5,
        vorlageJahr = 6,
        vorlageMonat = 7,
        vorlageMitarbeiter = 8
    }
   
    /// <summary>
    /// Selects which period layouts a folder allows; e13PeriodenNiederlaendisch yields 13 periods
    /// per year instead of 12.
    /// </summary>
    public enum ePeriodenanzahl
    {
        eAlles = 0,                     // alle möglichen Perioden, d.h. Jahre, Monate, Wochen etc.
        e12PeriodenMonate = 1,          // nur 12 Monate / Jahr
        e13PeriodenNiederlaendisch = 2  // 13 Periode, d.h. Monate nach holländischem Kalender, der im Mai beginnt.
    }

    /// <summary>
    /// Values 0 to 9 match eUebermittlungsart member by member; eUebermittlungsart also has
    /// dateitransfer = 10 with no counterpart here.
    /// </summary>
    public enum ePorto
    {
        Unbekannt = 0,
        Brief = 1,
        Sammelbrief = 2,
        PaketPost = 3,
        PaketUPS = 4,
        Email = 5,
        Fax = 6,
        Online = 7, 
        Gebracht = 8,
        Abholung = 9
    }

    public enum ePostartGueltigkeit
    {
        eAlleMandanten = 0,
        eAlleMandantenOhneIndividuellePostart = 1,
        eMandantenAusListe = 2
    }

    // Rechnungs-Typ - eindeutiges Kriterium, ob es sich um den Rechnungstyp "Gutschrift" oder "Rechnung" oder unter Umständen sogar andere Dokumenttypen handelt
    // z.B.: Wird im ER-Tool versucht einen Beleg zu erneuern, so wird über den Rechnungstyp geprüft, ob es sich um eine Rechnung handeln darf - falls nicht wird der erneute Versuch abgebrochen!
    public enum eRechnungstyp
    {
        /// <summary>
        /// rechnung is 0, so an uninitialized value reads as an invoice, not as unbekannt (1).
        /// </summary>
        rechnung = 0,
        unbekannt = 1,
        gutschrift = 2,
        teilzahlungsrechnung = 3,
        vorauskasserechnung = 4,
        ausgangsrechnung = 5
    }

    /// <summary>
    /// Flags: rights are combined bitwise, e.g. Read | Write | Delete = 7; test single rights with
    /// a bitwise AND, not equality.
    /// </summary>
    [Flags]
    public enum eRecht
    {
        None = 0,
        Read = 1,
        Write = 2,
        Delete = 4,
        AdminFull = 8,
        AdminRestricted = 16,
        WriteOwn = 32,
        ReadUnfinished = 64
    }

    // zur Steuerung wann welche Vorlagedokumente entstehen
    // Wenn Code für eMail angelegt wird oder in zendedorArtifakteErstellung ändrst, ändere bitte auch die neuen Code in zendedorSchreibenClient.Dll - SchreibenCode.cs und Klasse EditHTMLContent.cs,falls Du mit EditHTMLContent auch das Body-HTML bearbeiten möchtest!!!
    public enum eSchreibenCode
    {
        /// <summary>
        /// unbekannt is 0, so a default value means no template code.
        /// </summary>
        unbekannt = 0,
        [Obsolete("Dieser SchreibenCode für misneu erstellte Schreiben wird nicht verwendet.")]
        Misneu = 1,
        [Obsolete("XmlSchreibenFormularUSt1HJJJJ benutzen")]
        USt1_11 = 2,            // XmlSchreibenFormularUSt1_11 - Inhalt anhand der XML-Datei USt1_11... Wichtig dazu cstMultiPart sowohl einem Standardrichtext, einem Footer und einer Grafik zuordnen.
        Vorlage = 3,            // Standard-Vorlage z.B. Freitext, Brief, Wissensdokument oder einem anderem Schreiben. Allgemein übergreifender Code für alle Art von Vorlagen 
        Mustertext = 4,         // spezieller Code für Mustertexte, damit diese von normalen Vorlagen aus "Vorlagen" Tabelle unterschieden werden k?nnen
        MustertextArbeitsvertrag = 5,   // Arbeitsvertrag von DATEV!
        MustertextMietvertrag = 6,      // MIetvertrag von DATEV!
        Wissensdokument = 7,    // Wissensvorlage
        FormularVorlage = 8,    // Vorlage, bei der der Formularname auf eine PDF4-Datei referenziert. Vor der Umstellung auf PDF4 wurde ein normales FrxObject verwendet. Jetzt wird das PDF unverändert in die PostenDokumente-Tabelle gespeichert.
        Abschlussrueckmeldung = 9,          // Abschlussrückmeldunge (eher selten)
        Reklamation = 10,                   // Reklamationsschreiben
        QualitaetssicherungVarianteRechnungswesen = 11,     // Qualitätssicherung Arbeiten Rechnungswesen
        BilanzAnhang = 12,                      // Anhang zur Bilanz
        BankAnschreibenAuswertungen = 13,       // Anschreiben für die Bank, das Auswertungen anhängt
        Einspruch = 14,                         // Einspruch gegen den Steuerbescheid (9 Wochen vor Bestandskraft)
        Widerspruch = 15,                       // Widerspruch
        AuswertungenBank = 16,                  // Auswertungen für die Bank (Choice-Format im Akkordeon)
        Checkliste = 17,                        // generische Checklistentemplate, die im Mitarbeiterportal vom Mitarbeiter vollständig mit Leben gefüllt wird
        Mandanteninformation = 18,              // z.B. Newsletter, Einladungen zu Veranstaltungsvorschau, Weihnachtsgrüße
        Brief = 19,                             // Brief der an Mandanten versendet wird
        Kurzbrief = 20,                         // z.B. Übergabe des JA; Auswertungen, etc.
        Freitext = 21,                          // Freitext mit Platz für Logo, Adresse, Unterschriften etc.
        leeresDokument = 22,                        // kompletter Leerdruck ohne Schreiben/Anschreiben
        Faxdeckblatt = 23,                          // speziell für ein Faxdeckblatt;
        Aktennotiz = 24,                            // Aktennotiz aus dem Posteingang erstellt zur internen Verwaltung; wird AUCH für Mandanten Vorgänge verwendet!
        AnschreibenUStVA = 25,                      // Anschreiben für UStVA
        [Obsolete] ZusammenfassendeMeldung = 26,    // XmlSchreibenZusammenfassendeMeldung - speziell ZM zur verarbeitung unser XML Formate
        [Obsolete] ZusammenfassendeMeldungAnschreiben = 27,  // Anschreiben für die  ZM
        AnschreibenZusammenfassendeMeldung = 28,    // Anschreiben für die zusammenassenden Meldung
        EinzugKrankenkasse = 29,                    // Vorlage zum Mitarbeitereintritt
        Lohnunterlagen = 30,                        // Vorlage - Lohnunterlagen
        FehlendeBelege = 31,                        // Vorlage - Fehlende Belege
        AnlagevermoegenJahresmeldung = 32,          // Jahresinventur nach dem Abschluss zur Freigabe durch Mandanten
        ElektronischeRechnungenEmail = 33,          // Nachricht anstatt der Belege im PDF zu versenden
        Abschlussanschreiben = 34,                  // Abschlussanschreiben (Vorankündigung)
        Bescheidpruefung = 35,                      // Bricht einen Anhang als Bescheidprüfung für Matixx aus
        JahresabschlussFreigabeMandant = 36,        // Vorlage für die Digitale JA-Freigabe durch Mandanten
        KontoauszugsmanagerMandant = 37,            // Kontoauszugsmanager zur Vorbereitung der Offline-Nutzung der Bankdaten im Steuerbüro
        KontoauszugsmanagerBank = 38,               // Kontoauszugsmanager zur Vorbereitung der Offline-Nutzung der Bankdaten im Steuerbüro
        SteuerkontoOnline = 39,                     // Vorlage für Steuerkonto Online Mandvollmacht Finanzamt  Steuern
        [Obsolete] SepaLastschriftMandatBasis = 40,                     // SEPA -Lastschrift Mandat Vorlage Basis
        [Obsolete] SepaLastschriftMandatFirma = 41,                     // SEPA -Lastschrift Mandat Vorlage Basis
        [Obsolete] SepaLastschriftMandatFirmaAenderung = 42,            // SEPA -Lastschrift Mandat Vorlage Basis
        AnschreibenVollmachtSteuersachen = 43,                          // Anschreiben zur Vollmacht der Steuersachen, aktuell wird keine Vorlage verwendet!
        Rechnung = 44,                                                  // Rechnung
        RechnungMisneu = 45,                                            // Rechnung Warenwert
        RechnungManuell = 46,                                           // Rechnung Warenwert
        RechnungTorriVioBuchverkauf = 47,                          // Rechnung Buchverkauf
        FensaliaDarlehensstaende = 48,                                  // Seite 2 des Züchterbrief, der am Mitarbeiterportal angehängt wird
        FaxEmail = 49,                                                  // Vorlage, um ein AnhangFormat.... als Faxemail / MailMerge etc. zu versenden, z.B. FormularSelbsterklaerungBeihilfisierit...
        Dauerrechnung = 50,                                             // Dauerrechnung
        AnschreibenDauerrechnung = 51,                                  // Anschreiben mit Fälligkeitsdatum
        BriefMandant = 52,                                              // Schreiben mit Mandantenlogo / Adresse und Kanzleilogo / Adresse
        LohnJahreswechsel = 53,                                         // neue Lohnsätze, Meldefristen, Stammdateneingabe für MA
        Bestandsaufnahme = 54,                                          // Anschreiben für Bestandsaufnahme im Mitarbeiterportal z.B. für Lagerbestände, Fertigungsauftragsbestände, etc.
        BestaetigungPauschalierung = 55,                                // Mitteilung die versendet wird, falls auf Restaurantfachverkäufer lief
        VollmachtFinanzamt = 56,                                        // siehe 39
        DatevVereinbarungSpkRheinMaas = 57,                             // Vorlage für eine DATEV-Vereinbarung Sparkasse Rhein-Maas, Mandat an die Bank; es wird nur die 1. Seite der Datev-Vereinbarung verwendet und die Bankverbindung übergeben.
        BetriebspruefungMitteilung = 58,                                // Hinweise zur Vorbereitung auf eine Betriebsprüfung
        AlterskasseEst = 59,                                            // Antrag auf Freibetrag für ältere Landwirte
        Empfangsvollmacht = 60,                                         // Empfangsvollmacht Finanzamt Modul 13 für Betriebsprüfung / Außenprüfung, ALLE Anhänge bleiben im Format, wie sie abgelegt wurden. Es erfolgt ein fest einsortieren von PDF im laufenden Verzeichnis!
        RahmenvereinbarungEBilanz = 61,                                 // ELSTER Rahmenvereinbarungsvorlage
        VereinbarungElektronischeUebertragung = 62,                     // Schreiben Vereinbarung Elektronische Datenübertragung DATEN TRANSFER
        LohnKurzbrief = 63,                                             // Brief des Mandanten im Mitarbeiterportal Code:EmpfaengerInfo
        Kontoauszug = 64,                                               // Kontoauszug MS Excel
        Mahnung = 65,                                                   // Mahnung
        AnschreibenJahresabschluss = 66,                                // Anschreiben, Begleitbrief Jahresabschluss, Forderungsabschluss wird verwendet für Forderungen und als erstes Anschreiben für GesUG, Landwirte
        EntschuldigungAzubi = 67,                                       // Entschuldigung für Azubi, der nicht zur Arbeit kommt mit Vorlage im Presentation-Recycle-Bin
        Bewerbungsrueckmeldung = 68,                                    // Absage, DANKE für die Bewerbung; Bitte sich auch wieder zu bewerben,  wenn eine passende Stelle frei wird.
        LoeschungEmpfangsvollmacht = 69,                          // Schreiben Löschung Empfangsvollmacht Finanzamt Modul 13 für Betriebsprüfung / Außenprüfung
        DatevDatenuebertrag = 70,                                 // DATEV Datenübergabe Stapelverarbeitung Buchungsstapel Formular
        /// <summary>
        /// These two values sit far outside the normal sequence; they must not collide with the
        /// form range starting at 10001.
        /// </summary>
        AnschreibenAntragSteuerentlastungStromStG = 6019,               // DEaktiviert! Nutze Formular-Codes, für  FormularAntragSteuerentlastungStromStG
        AnschreibenAntragSteuerentlastungEnergieStG = 6020,             // DEaktiviert! Nutze Formular-Codes FormularAntragSteuerentlastungEnergieStG
        /* Formulare*/
        FormularUSt1A2017 = 10001,                                      // Vorlage für das Formular
        FormularUSt1A2016 = 10002,
        FormularUSt1A2015 = 10003,
        FormularUSt1A2014 = 10004,
        FormularUSt1H2017 = 10005, 
        FormularUSt1H2016 = 10006,
        FormularLStA2017 = 10007,
        FormularLStA2016 = 10008,
        FormularLStA2015 = 10009,
        FormularHaushaltsscheckMinijobZentrale2015 = 10010,
        FormularSteuerentlastungKraftUndWaermeErstantragAb2015 = 10011,
        FormularSteuerentlastungKraftUndWaermeFolgeantragAb2015 = 10012,
        FormularSteuerentlastungKraftUndWaermeErstantrag2016 = 10013,
        FormularSteuerentlastungKraftUndWaermeFolgeantrag2016 = 10014,
        FormularBeschreibungWirtschaftlicheTaetigkeiten2015 = 10015,
        FormularBeschreibungWirtschaftlicheTaetigkeiten2015b = 10016,
        FormularBeschreibungWirtschaftlicheTaetigkeiten2016 = 10017,
        FormularAntragSteuerentlastungStromStG2016 = 10018,
        FormularAntragSteuerentlastungStromStG2017 = 10019,
        FormularAntragSteuerentlastungEnergieStG2016 = 10020,
        FormularSelbsterklaerungBeihilfen2016 = 10021,
        FormularSelbsterklaerungBeihilfen2016b = 10022,
        FormularErteilungBescheinigungLohnsteuerabzug2017 = 10023,
        FormularErteilungBescheinigungLohnsteuerabzug2016 = 10024,
        FormularKirchensteuerabzugKapGesRegistrierung = 10025,    // Kirchensteuer Registrierung Kapitalen
        FormularSepaLastschriftMandatBasis = 10026,            // SEPA -Lastschrift Mandat Vorlage Basis
        FormularSepaLastschriftMandatFirma = 10027,            // SEPA -Lastschrift Mandat Vorlage Basis
        FormularSepaLastschriftMandatFirmaAenderung = 10028,   // SEPA -Lastschrift Mandat Vorlage Basis
        FormularSepaLastschriftMandatFinanzamtNrwSteuern = 10029, // SEPA -Lastschrift Mandat für Finanzamt NRW Steuern
        FormularSteuerkontoOnlineNrw = 10030,                  // SteuerkontoOnlineNrw; Vollmacht für Finanzamt
        FormularGewerbeAnmeldung = 10031,                        // Gewerbe Anmeldung beim Ordnungsamt
        FormularGewerbeAbmeldung = 10032,                        // Gewerbe Abmeldung beim Ordnungsamt
        FormularGewerbeUmmeldung = 10033,                        // Gewerbe Ummeldung beim Ordnungsamt
        FormularVollmachtSteuersachen = 10034,              // Vollmacht Steuersache
        FormularErteilungBescheinigungLohnsteuerabzug2018 = 10035,
        FormularUSt1A2018 = 10036,
        FormularUSt1H2018 = 10037,
        FormularLStA2018 =  10038,
        FormularAntragSteuerentlastungEnergieStG2017 = 10039,
        FormularBeschreibungWirtschaftlicheTaetigkeiten2017 = 10040,
        FormularSelbsterklaerungBeihilfen2017 = 10041,
        FormularSteuerentlastungKraftUndWaermeErstantrag2017 = 10042,
        FormularSteuerentlastungKraftUndWaermeFolgeantrag2017 = 10043,
        FormularBefreiungAbgabepflicht2018 = 10044,
        FormularTeilweiseSteuerentlastungKraftUndWaermeErstantrag2017 = 10045,    //  Werktags-Version
        FormularTeilweiseSteuerentlastungKraftUndWaermeFolgeantrag2017 = 10046,   //  Werktags-Version
        FormularAntragSteuerentlastungEnergieStG20172 = 10047,  // 2. ASE (Anlage Andere Erzeugungsanlagen)
        FormularAntragSteuerentlastungStromStG20172 = 10048,    // 2. ASST (Anlage Andere Erzeugungsanlagen)
        FormularBeschreibungWirtschaftlicheTaetigkeiten2018 = 10049,
        FormularLStA2019 = 10050,
        FormularUSt1H2019 = 10051,
        FormularUSt1A2019 = 10052,
        FormularErteilungBescheinigungLohnsteuerabzug2019 = 10053,
        FormularAntragSteuerentlastungStromStG2018 = 10054,
        FormularAntragSteuerentlastungEnergieStG2018 = 10055,
        FormularSelbsterklaerungBeihilfen2018 = 10056,
        /// <summary>
        /// This value lies outside the contiguous 10001 to 10056 run; range checks over form codes
        /// must not assume continuity.
        /// </summary>
        FormularBefreiungAbgabepflicht2017 = 16023
    }

    /// <summary>
    /// Flags: a source can combine several bits, e.g. postAutomatisch | postGelesen = 1152. keine
    /// (0) and unbekannt (1) are distinct.
    /// </summary>
    [Flags]
    public enum eSource
    {
        keine = 0,
        unbekannt = 1,
        postartAutomatisch = 2,
        postartAutomatischReadOnly = 4,
        /// <summary>
        /// Obsolete members keep their bit so stored combined values still decode; do not reuse
        /// bits 8, 32 or 64.
        /// </summary>
        [Obsolete] laufzeitueberwachung = 8,
        benutzerEingabe = 16,
        [Obsolete] workflow = 32,
        [Obsolete] workflowReadOnly = 64,
        postAutomatisch = 128,
        freigabeAutomatisch = 256,
        postZurKenntniss = 512,
        postGelesen = 1024
    }
 
    // verschiedene Styles für Annotationen
    public enum eStyleAnnotationArrow
    {
        Default = 0,
        Red = 1,
        Green = 2,
    }

    public enum eStyleAnnotationHighlight
    {
        NoHighlight = 0,
        Yellow = 1,
        Blue = 2,
        Green = 3,
        Red = 4
    }

    public enum eStyleAnnotationHyperlink
    {
        Default = 0,
    }

    public enum eStyleAnnotationNote
    {
        Default = 0,
    }

    public enum eStyleAnnotationTextArrow
    {
        Default = 0,
        Red = 1,
        Green = 2,
    }

    // verschiedene Styles für RichTextBox, d.h. Textboxen mit Ränder / Überschrift, etc. => nicht für StyleRichTextBoxText (Text-Editor-Paste!)
    public enum eStyleAnnotationTextbox
    {
        Default = 0,
    }
    
    public enum eStyleRichTextBox
    {
        Standard = 0,
        AufzaehlungBulletEbene1 = 1,
        AufzaehlungBulletEbene2 = 2,
        AufzaehlungBulletEbene2Fortsetzung = 3,
        AufzaehlungNummerEbene1 = 4,
        AufzaehlungNummerEbene1Fortsetzung = 5,
        Ueberschrift2 = 6,
        Ueberschrift3 = 7
    }

    // Umsatzsteuer-Satz
    public enum eUStSatz
    {
        ohne = 0,
        deutschlandVoll = 1,                         // Deutschland - UMsatzsteuer-Satz voll
        deutschlandErmaessigt = 2,                   // Deutschland - Umsatzsteuer-Satz ermäßigt
        deutschlandLuF = 3,                          // Deutschland - Land- und Forstwirtschaft
        deutschlandLuFForst = 4,                     // Deutschland - Land- und Forstwirtschaft - Forst
        deutschlandExportLieferungEU = 5,            // Deutschland - Lieferung EU
        deutschlandExportLieferungDrittland = 6,     // Deutschland - Lieferung Drittland
        deutschlandEUErwerbLieferungVoll = 7,        // EU-Elerwerb - Lieferung voll 
        deutschlandEUErwerbLieferungErmaessigt = 8,  // EU-Erwerb - Lieferung ermäßigt
        deutschlandEUErwerbLeistung = 9,             // EU-Erwerb - Leistung
        deutschlandDifferenzbesteuerung = 10,        // Differenzbesteuerung
        deutschlandSteuerschuldnerschaftInlandLeistender = 11,             // Steuerschuldnerschaft beim Leistenden des Bauunternehmers
        deutschlandSteuerschuldnerschaftInlandLeistungsempfaenger = 12,     // Steuerschuldnerschaft des Leistungsempfängers Bauleistung
    }

    /// <summary>
    /// Same numbering as ePorto for 0 to 9, plus dateitransfer; conversions between the two enums
    /// by casting rely on this.
    /// </summary>
    public enum eUebermittlungsart
    {
        unbekannt = 0,
        brief = 1,
        sammelbrief = 2,
        paketPost = 3,
        paketUPS = 4,
        eMail = 5,
        fax = 6,
        online = 7,
        gebracht = 8,
        abholung = 9,
        dateitransfer = 10,
    }

    public enum eUngelesen
    {
        nie = 0,                        // keine Anzeige möglich
        immer = 1,                      // Anzeige immmer möglich
        alsVorschlag = 2                // Anzeige als Vorschlag (Checkbox-Anzeige)
    }

    // Templates - hier können neue Ansichten zum Sortieren der Dokumente und Ordner ausgewählt werden        
    public enum eViewTemplate
    {
        standard = 0,               // allgemeine Übersicht
        abgabe = 1,                 // Steuererklärungen 
        buchhaltung = 2,            // Buchhaltung 
        darlehen = 3,               // Darlehen
        dauerakte = 4,              // Dauerakten 
        grubo = 5,                  // Grundstücke- Bodennachweis
        kfz = 6,                    // Fahrzeugübersicht
        lohn = 7,                   // Lohnabrechnung 
        posteingang = 8,            // Posteingang
        postausgang = 9,            // Postausgang
        unerledigt = 10,            // unbearbeitete Dokumente
        versicherung = 11,          // Versicherungen
        vertrag = 12,               // Verträge
        mitarbeiter = 13,            // Mitarbeiter
        steuerbescheid = 14,         // Steuerbescheide und Steuerbescheiddaten
        anlagevermoegen = 15        // die für die Bearbeitung des Anlagevermögens wichtigen Ordner
    }

    /// <summary>
    /// Reservation kinds on a tax assessment; the number suffixes refer to paragraphs of the AO,
    /// keep values stable.
    /// </summary>
    public enum eVorbehaltsartAO
    {
        eKeinVorbehalt = 0,
        eVorbehalt164AO = 1,                 // im Steuerbescheid handschriftlich eingef?gt => SteuerbescheidVorbehaltEingefuegt
        eVorbehaltSteuerabrechnung164AO = 2, // im Steuerbescheid bereits OHNE VORBEHALT eingefügt, aber davor wurde e164_Aend erzeugt.... => SteuerbescheidVorbehaltEingefuegtIstSteuerabrechnung
        eVorbehalt165AOStandard = 3,         // im Steuerbescheid ohne Vorbehalt gefunden; es wurde noch kein e165_Aend erzeugt.... => SteuerbescheidVorbehalt165StandardEingefuegt166AO
        eVorbehalt165AOSonderfall = 4,       // im Steuerbescheid ohne Vorbehalt gefunden; WIr haben aber davor einen Aenderungsantrag geschrieben.... => SteuerbescheidVorbehalt165SonderfallEingefuegt
        eVorbehalt131AO = 5
    }
    /// <summary>
    /// EUR is 0, so an unset currency defaults to euro.
    /// </summary>
    public enum eWaehrung
    {
        EUR = 0,
        USD = 1,
        CHF = 2
    }

    public enum eZahlungsart
    {
        Zahlung = 0,
        Verrechnung = 1,
        Rabatt = 2,
        Skonto = 3,
        Rechnungskuerzung = 4
    }

    public enum eZahlungsartBeleg
    {
        Unbekannt = 0,
        Ueberweisung = 1,
        Lastschrift = 2,
        Barzahlung = 3,
        Scheck = 4,
        Kreditkarte = 5,
        Keine = 6,
    }

    public enum eZahlungsdaten
    {
        OhneZahlunsdatenFelder = 0,
        ZahlungsdatenReadOnly = 1,
        ZahlungsdatenReadWrite = 2,
    }

    /// <summary>
    /// unbekannt is 0 and, per its comment, triggers no extra check; other position types add
    /// checks.
    /// </summary>
    public enum eZahlungspositionstyp
    {
        unbekannt = 0, // keinerlei Zusatzprüfung wie bisher;
        nettoposition = 1, // Warenwert alleine, so wie alte Logik! UND ROHWARENEINKAUSSPREISE!!!
        gutschriftenabzug = 2, // Abzug von Gutschriften
        akontoposition = 3, // Akontoposition nach Abzug
        rabattposition = 4, // Rabatt; ACHTUNG Steuerkorrektur an Vorsteuer unbedingt notwendig!
        skontoposition = 5 // Skonto
    }


}
