/*
 * Holds the settings of one action of a standard workflow task: its numbering, the special
 * function it runs, the allowed timing modes, and which display blocks, groups, labels and option
 * sections are switched on. Every bindable property stores its value through SetProperty or
 * SetPropertyEx from the base class. The group flags of each block also pass the name of that
 * block's read-only summary flag. The constructor creates the nine label objects and then calls
 * Clear, which resets every field to its default. CopyFrom copies another instance field by field
 * into the existing label objects, and the static tables supply combobox entries for the two
 * enums.
 */
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;
using privoRo.Global;
using System;
using System.Collections.Generic;
using System.Linq;

namespace privoRo.Lohn.Workflow
{
  #region class DataBridalorWorkflowStammAction

  /// <summary>
  /// Aktionen einer Standardaufgabe
  /// </summary>
  public class DataBridalorWorkflowStammAction : BindableBaseBezeichnung
  {
    #region enum definition
    /// <summary>
    /// AufgabeArt is written to JSON by member name through StringEnumConverter, so renaming a
    /// member stops older JSON from being read. The explicit numbers keep int casts stable when
    /// members are added or reordered. Unbekannt is 0, the default of the backing field, and the
    /// value Clear sets.
    /// </summary>
    public enum eSonderfunktion
    {
      Unbekannt                                             = 0,
      MitteilungMitarbeiterDatum                            = 1,
      PersonalfragebogenAusfuellen                          = 2,
      PersonalfragebogenMinijobAusfuellen                   = 3,
      ReisekostenstammdatenEditieren                        = 4,
      ComplianceDokumenteErzeugen                           = 5,
      ArbeitsmittelLohnarchiv                               = 6,
      Teilaufgabenliste                                     = 7,
      PersonalabteilungPersonalfragebogenErgaenzen          = 8,
      MitarbeiterstammdatenA1Ergaenzen                      = 9,
      SvRechtlicheBeurteilungErstellen                      = 10,
      BefreiungRentenversicherungErstellen                  = 11,
      DokumentAusVorlageGenerierenOhneAufgabe               = 12,
      SofortmeldungErstellen                                = 13,
      SozialversicherungsnummerAbfragen                     = 14,
      KrankenkasseAbfragen                                  = 15,
      ZugriffsrechteAendern                                 = 16,
      ArbeitsvertragFelderAusfuellen                        = 17,
      FreieAufgabeErstellen                                 = 18,
      TerminErstellen                                       = 19,
      NachrichtAnMitarbeiterErstellen                       = 20,
    }

    /// <summary>
    /// There are no explicit numbers, so Gruppenleiter is 0. That makes it the default for the four
    /// group-type fields, and Clear sets it explicitly as well.
    /// </summary>
    public enum eGruppeArt
    {
      Gruppenleiter,
      Gruppenmitglieder
    }
    #endregion

    #region auto properties (Binding)
    /// <summary>
    /// Plain integer stored by Clear as 0 and copied unchanged by CopyFrom. No range check is made
    /// here.
    /// </summary>
    public int BridalorWorkflowStammActionLfdNr
    {
      get => _bridalorWorkflowStammActionLfdNr;
      set => SetProperty(ref _bridalorWorkflowStammActionLfdNr, value);
    }

    /// <summary>
    /// Because DefaultValueHandling.Ignore is set, the property is left out of the JSON while it
    /// equals Unbekannt (0). On reading, a missing property leaves whatever the constructor's Clear
    /// set, which is also Unbekannt.
    /// </summary>
    [JsonConverter(typeof(StringEnumConverter))]
    [JsonProperty(DefaultValueHandling = DefaultValueHandling.Ignore)]
    public eSonderfunktion AufgabeArt
    {
      get => _eAufgabeArt;
      set => SetProperty(ref _eAufgabeArt, value);
    }

    /// <summary>
    /// The three timing flags are independent booleans. Nothing here stops both relative and
    /// absolute from being true at once.
    /// </summary>
    public bool IsZeitpunktRelativ
    {
      get => _isZeitpunktRelativ;
      set => SetProperty(ref _isZeitpunktRelativ, value);
    }

    public bool IsZeitpunktAbsolut
    {
      get => _isZeitpunktAbsolut;
      set => SetProperty(ref _isZeitpunktAbsolut, value);
    }

    public bool IsOhneZeitpunktMoeglich
    {
      get => _isOhneZeitpunktMoeglich;
      set => SetProperty(ref _isOhneZeitpunktMoeglich, value);
    }

    public bool IsSubtaskList
    {
      get => _isSubtaskList;
      set => SetProperty(ref _isSubtaskList, value);
    }

    public bool IsBlock1MitarbeiterAnzeigen
    {
      get => _isBlock1MitarbeiterAnzeigen;
      set => SetProperty(ref _isBlock1MitarbeiterAnzeigen, value);
    }

    public bool IsBlock1Gruppe1Anzeigen
    {
      get => _isBlock1Gruppe1Anzeigen;
      // Unlike the plain setters above, this passes nameof(IsBlock1Anzeigen) to SetPropertyEx.
      // IsBlock1Anzeigen has no backing field and is computed from this field and the Gruppe2
      // field.
      set => SetPropertyEx(ref _isBlock1Gruppe1Anzeigen, value, nameof(IsBlock1Anzeigen));
    }

    public bool IsBlock1Gruppe2Anzeigen
    {
      get => _isBlock1Gruppe2Anzeigen;
      // Second input of IsBlock1Anzeigen. With Gruppe1 false and this set to true, the summary
      // changes from false to true.
      set => SetPropertyEx(ref _isBlock1Gruppe2Anzeigen, value, nameof(IsBlock1Anzeigen));
    }

    /// <summary>
    /// kumulierter Zugriff auf gesamten Block 1 (Ziehen der Resultierenden aus Einzelgruppen)
    /// </summary>
    public bool IsBlock1Anzeigen => _isBlock1Gruppe1Anzeigen || _isBlock1Gruppe2Anzeigen;

    public bool IsBlock2MitarbeiterAnzeigen
    {
      get => _isBlock2MitarbeiterAnzeigen;
      // Passes nameof(IsBlock2Anzeigen) like the group setters below, although this field is not
      // part of the IsBlock2Anzeigen expression.
      set => SetPropertyEx(ref _isBlock2MitarbeiterAnzeigen, value, nameof(IsBlock2Anzeigen));
    }

    public bool IsBlock2Gruppe1Anzeigen
    {
      get => _isBlock2Gruppe1Anzeigen;
      // First of the two inputs read by IsBlock2Anzeigen. For example, Gruppe1 true and Gruppe2
      // false give true.
      set => SetPropertyEx(ref _isBlock2Gruppe1Anzeigen, value, nameof(IsBlock2Anzeigen));
    }

    /// <summary>
    /// kumulierter Zugriff auf gesamten Block 2 (Ziehen der Resultierenden aus Einzelgruppen)
    /// </summary>
    public bool IsBlock2Anzeigen => _isBlock2Gruppe1Anzeigen || _isBlock2Gruppe2Anzeigen;

    public bool IsBlock2Gruppe2Anzeigen
    {
      get => _isBlock2Gruppe2Anzeigen;
      // Second input of IsBlock2Anzeigen. It is declared after the summary property, but that
      // order has no effect on behaviour.
      set => SetPropertyEx(ref _isBlock2Gruppe2Anzeigen, value, nameof(IsBlock2Anzeigen));
    }

    public bool IsBlock2Nachricht2Anzeigen
    {
      get => _isBlock2Nachricht2Anzeigen;
      // Uses the plain SetProperty, so changing it has no effect on IsBlock2Anzeigen.
      set => SetProperty(ref _isBlock2Nachricht2Anzeigen, value);
    }

    public bool IsEskalationAnzeigen
    {
      get => _isEskalationAnzeigen;
      // Flag for the escalation section. Its label object EskalationGruppeBeschriftung is reset in
      // Clear and copied in CopyFrom together with it.
      set => SetProperty(ref _isEskalationAnzeigen, value);
    }

    public bool IsUnterschriftsmappe
    {
      get => _isUnterschriftsmappe;
      set => SetProperty(ref _isUnterschriftsmappe, value);
    }

    public bool IsVorlageAuswaehlen
    {
      get => _isVorlageAuswaehlen;
      set => SetProperty(ref _isVorlageAuswaehlen, value);
    }

    public bool IsArtUnterschrift
    {
      get => _isArtUnterschrift;
      set => SetProperty(ref _isArtUnterschrift, value);
    }

    // Compliance
    public bool IsComplianceDokumentAuswaehlen
    {
      // Option flags like this one are plain booleans. Each is reset in Clear and copied in
      // CopyFrom, so a new flag must be added to both methods.
      get => _isComplianceDokumentAuswaehlen;
      set => SetProperty(ref _isComplianceDokumentAuswaehlen, value);
    }

    // Zugriffsrechte
    public bool IsZugriffsrechteAuswaehlen
    {
      get => _isZugriffsrechteAuswaehlen;
      set => SetProperty(ref _isZugriffsrechteAuswaehlen, value);
    }

    // Freie Aufgabe
    public bool IsFreieAufgabeAuswaehlen
    {
      get => _isFreieAufgabeAuswaehlen;
      set => SetProperty(ref _isFreieAufgabeAuswaehlen, value);
    }

    // Termin
    public bool IsTerminAuswaehlen
    {
      get => _isTerminAuswaehlen;
      set => SetProperty(ref _isTerminAuswaehlen, value);
    }

    // Optionen zum Löschen der Benutzer-Aufgabe
    public bool IsOptionenBenutzerLoeschenAuswaehlen
    {
      get => _isOptionenBenutzerLoeschenAuswaehlen;
      set => SetProperty(ref _isOptionenBenutzerLoeschenAuswaehlen, value);
    }

    /// <summary>
    /// Type of group one in block 1. The value is kept even while IsBlock1Gruppe1Anzeigen is false,
    /// and Clear resets it to Gruppenleiter.
    /// </summary>
    public eGruppeArt Block1ArtGruppe1
    {
      get => _block1ArtGruppe1;
      set => SetProperty(ref _block1ArtGruppe1, value);
    }

    public eGruppeArt Block1ArtGruppe2
    {
      get => _block1ArtGruppe2;
      set => SetProperty(ref _block1ArtGruppe2, value);
    }

    public eGruppeArt Block2ArtGruppe1
    {
      get => _block2ArtGruppe1;
      set => SetProperty(ref _block2ArtGruppe1, value);
    }

    public eGruppeArt Block2ArtGruppe2
    {
      get => _block2ArtGruppe2;
      set => SetProperty(ref _block2ArtGruppe2, value);
    }
    #endregion

    #region Datenfelder
    /// <summary>
    /// These label objects are plain auto properties without change notification. Clear and
    /// CopyFrom call methods on each of them, so each must be non-null. The constructor creates
    /// them, and replacing one with null would make those calls fail.
    /// </summary>
    public BindableBaseBezeichnung Block1Beschriftung { get; set; }
    public BindableBaseBezeichnung Block2Beschriftung { get; set; }
    public BindableBaseBezeichnung Block1MitarbeiterBeschriftung { get; set; }
    public BindableBaseBezeichnung Block1Gruppe1Beschriftung { get; set; }
    public BindableBaseBezeichnung Block1Gruppe2Beschriftung { get; set; }
    public BindableBaseBezeichnung Block2MitarbeiterBeschriftung { get; set; }
    public BindableBaseBezeichnung Block2Gruppe1Beschriftung { get; set; }
    public BindableBaseBezeichnung Block2Gruppe2Beschriftung { get; set; }
    public BindableBaseBezeichnung EskalationGruppeBeschriftung { get; set; }
    #endregion

    #region Konstruktor
    /// <summary>
    /// The labels are created before Clear runs because Clear calls ClearBezeichnung on each of
    /// them. Reversing the order would call methods on null references.
    /// </summary>
    public DataBridalorWorkflowStammAction()
    : base()
    {
      Block1Beschriftung = new BindableBaseBezeichnung();
      Block2Beschriftung = new BindableBaseBezeichnung();
      Block1MitarbeiterBeschriftung = new BindableBaseBezeichnung();
      Block1Gruppe1Beschriftung = new BindableBaseBezeichnung();
      Block1Gruppe2Beschriftung = new BindableBaseBezeichnung();
      Block2MitarbeiterBeschriftung = new BindableBaseBezeichnung();
      Block2Gruppe1Beschriftung = new BindableBaseBezeichnung();
      Block2Gruppe2Beschriftung = new BindableBaseBezeichnung();
      EskalationGruppeBeschriftung = new BindableBaseBezeichnung();
      Clear();
    }
    #endregion

    #region öffentliche Methoden
    /// <summary>
    /// Resets the object to its default state without replacing any label object. References held
    /// elsewhere to those labels stay valid and only have their contents cleared.
    /// </summary>
    public void Clear()
    {
      // Hands null to the base class's CopyFrom to reset the inherited part before this class's
      // own fields are reset.
      base.CopyFrom(null);
      BridalorWorkflowStammActionLfdNr = 0;
      AufgabeArt = eSonderfunktion.Unbekannt;
      IsZeitpunktRelativ = false;
      IsZeitpunktAbsolut = false;
      IsOhneZeitpunktMoeglich = false;
      IsUnterschriftsmappe = false;
      IsArtUnterschrift = false;
      IsVorlageAuswaehlen = false;
      IsComplianceDokumentAuswaehlen = false;
      IsZugriffsrechteAuswaehlen = false;
      IsFreieAufgabeAuswaehlen = false;
      IsTerminAuswaehlen = false;
      IsOptionenBenutzerLoeschenAuswaehlen = false;
      IsSubtaskList = false;

      // Block 1 reset: the three visibility flags go to false, so IsBlock1Anzeigen becomes false.
      // Both group types go to Gruppenleiter and all four labels are cleared.
      IsBlock1MitarbeiterAnzeigen = false;
      IsBlock1Gruppe1Anzeigen = false;
      IsBlock1Gruppe2Anzeigen = false;
      Block1ArtGruppe1 = eGruppeArt.Gruppenleiter;
      Block1ArtGruppe2 = eGruppeArt.Gruppenleiter;
      Block1Beschriftung.ClearBezeichnung();
      Block1MitarbeiterBeschriftung.ClearBezeichnung();
      Block1Gruppe1Beschriftung.ClearBezeichnung();
      Block1Gruppe2Beschriftung.ClearBezeichnung();

      // Block 2 reset follows the same pattern as block 1 and also clears the Nachricht2 flag.
      IsBlock2MitarbeiterAnzeigen = false;
      IsBlock2Gruppe1Anzeigen = false;
      IsBlock2Gruppe2Anzeigen = false;
      IsBlock2Nachricht2Anzeigen = false;
      Block2ArtGruppe1 = eGruppeArt.Gruppenleiter;
      Block2ArtGruppe2 = eGruppeArt.Gruppenleiter;
      Block2Beschriftung.ClearBezeichnung();
      Block2MitarbeiterBeschriftung.ClearBezeichnung();
      Block2Gruppe1Beschriftung.ClearBezeichnung();
      Block2Gruppe2Beschriftung.ClearBezeichnung();

      IsEskalationAnzeigen = false;
      // The escalation label is reset through CopyFrom(null), not ClearBezeichnung like the other
      // labels.
      EskalationGruppeBeschriftung.CopyFrom(null);
    }

    /// <summary>
    /// Copies every value of source into this instance through the property setters, so each change
    /// goes through SetProperty or SetPropertyEx. Nested labels are copied into this object's
    /// existing label instances, not assigned by reference. Later edits to source therefore do not
    /// reach this object.
    /// </summary>
    public void CopyFrom(DataBridalorWorkflowStammAction source)
    {
      // A null source means "no data" and leaves this object in the same state as a freshly
      // constructed one.
      if (source == null)
      {
        Clear();
        return;
      }

      // The inherited part is copied first and this class's own fields afterwards. The derived
      // Block flags only become consistent once both group flags of a block have been copied.
      base.CopyFrom(source);

      BridalorWorkflowStammActionLfdNr = source.BridalorWorkflowStammActionLfdNr;
      AufgabeArt = source.AufgabeArt;
      IsZeitpunktRelativ = source.IsZeitpunktRelativ;
      IsZeitpunktAbsolut = source.IsZeitpunktAbsolut;
      IsOhneZeitpunktMoeglich = source.IsOhneZeitpunktMoeglich;
      IsUnterschriftsmappe = source.IsUnterschriftsmappe;
      IsArtUnterschrift = source.IsArtUnterschrift;
      IsVorlageAuswaehlen = source.IsVorlageAuswaehlen;
      IsComplianceDokumentAuswaehlen = source.IsComplianceDokumentAuswaehlen;
      IsZugriffsrechteAuswaehlen = source.IsZugriffsrechteAuswaehlen;
      IsFreieAufgabeAuswaehlen = source.IsFreieAufgabeAuswaehlen;
      IsTerminAuswaehlen = source.IsTerminAuswaehlen;
      IsOptionenBenutzerLoeschenAuswaehlen = source.IsOptionenBenutzerLoeschenAuswaehlen;
      IsSubtaskList = source.IsSubtaskList;
      IsBlock1MitarbeiterAnzeigen = source.IsBlock1MitarbeiterAnzeigen;
      IsBlock1Gruppe1Anzeigen = source.IsBlock1Gruppe1Anzeigen;
      IsBlock1Gruppe2Anzeigen = source.IsBlock1Gruppe2Anzeigen;
      IsBlock2Nachricht2Anzeigen = source.IsBlock2Nachricht2Anzeigen;
      Block1ArtGruppe1 = source.Block1ArtGruppe1;
      Block1ArtGruppe2 = source.Block1ArtGruppe2;
      Block1Beschriftung.CopyFrom(source.Block1Beschriftung);
      Block1MitarbeiterBeschriftung.CopyFrom(source.Block1MitarbeiterBeschriftung);
      Block1Gruppe1Beschriftung.CopyFrom(source.Block1Gruppe1Beschriftung);
      Block1Gruppe2Beschriftung.CopyFrom(source.Block1Gruppe2Beschriftung);
      IsBlock2MitarbeiterAnzeigen = source.IsBlock2MitarbeiterAnzeigen;
      IsBlock2Gruppe1Anzeigen = source.IsBlock2Gruppe1Anzeigen;
      IsBlock2Gruppe2Anzeigen = source.IsBlock2Gruppe2Anzeigen;
      Block2ArtGruppe1 = source.Block2ArtGruppe1;
      Block2ArtGruppe2 = source.Block2ArtGruppe2;
      Block2Beschriftung.CopyFrom(source.Block2Beschriftung);
      Block2MitarbeiterBeschriftung.CopyFrom(source.Block2MitarbeiterBeschriftung);
      Block2Gruppe1Beschriftung.CopyFrom(source.Block2Gruppe1Beschriftung);
      Block2Gruppe2Beschriftung.CopyFrom(source.Block2Gruppe2Beschriftung);
      IsEskalationAnzeigen = source.IsEskalationAnzeigen;
      EskalationGruppeBeschriftung.CopyFrom(source.EskalationGruppeBeschriftung);
    }

    /// <summary>
    /// Takes over only the first element of the list and ignores the rest. For example, a list of
    /// three actions copies liste[0]. A null or empty list resets the object through Clear instead.
    /// </summary>
    public void CopyFrom(List<DataBridalorWorkflowStammAction> liste)
    {
      if (liste == null || liste.Count < 1)
      {
        Clear();
        return;
      }
      CopyFrom(liste[0]);
    }
    #endregion

    #region öffentliche Eigenschaften
    /// <summary>
    /// Builds a new list on every read, so callers may change the result without affecting later
    /// reads. The entries are sorted by BezeichnungKey, which is the translation key, not the
    /// translated text. Unbekannt has no key and stays first, because the default string comparer
    /// orders null before any string.
    /// </summary>
    public static List<DataCombobox<eSonderfunktion>> TableAufgabeArt
    {
      // hier ist die Anzeigebezeichnung des Elementes und der Inhalt für Translation in der Sprachumgebung
      get
      {
        // Sorting example: "Combobox-MitteilungMitarbeiterDatum" comes before
        // "Combobox-NachrichtAnMitarbeiterErstellen" because M sorts before N, although the second
        // is listed earlier. A new enum member needs an entry here to appear in the combobox.
        return new List<DataCombobox<eSonderfunktion>>
        {
          new () { Wert = eSonderfunktion.Unbekannt },
          new () { Wert = eSonderfunktion.ArbeitsmittelLohnarchiv, BezeichnungKey = "Combobox-ArbeitsmittelLohnarchiv" },
          new () { Wert = eSonderfunktion.ArbeitsvertragFelderAusfuellen, BezeichnungKey = "Combobox-ArbeitsvertragFelderAusfuellen" },
          new () { Wert = eSonderfunktion.BefreiungRentenversicherungErstellen, BezeichnungKey = "Combobox-BefreiungRentenversicherungErstellen" },
          new () { Wert = eSonderfunktion.NachrichtAnMitarbeiterErstellen, BezeichnungKey = "Combobox-NachrichtAnMitarbeiterErstellen" },
          new () { Wert = eSonderfunktion.ComplianceDokumenteErzeugen, BezeichnungKey = "Combobox-ComplianceDokumenteErzeugen" },
          new () { Wert = eSonderfunktion.DokumentAusVorlageGenerierenOhneAufgabe, BezeichnungKey = "Combobox-DokumentAusVorlageGenerierenOhneAufgabe" },
          new () { Wert = eSonderfunktion.FreieAufgabeErstellen, BezeichnungKey = "Combobox-FreieAufgabeErstellen" },
          new () { Wert = eSonderfunktion.KrankenkasseAbfragen, BezeichnungKey = "Combobox-KrankenkasseAbfragen" },
          new () { Wert = eSonderfunktion.MitarbeiterstammdatenA1Ergaenzen, BezeichnungKey = "Combobox-MitarbeiterstammdatenA1Ergaenzen" },
          new () { Wert = eSonderfunktion.MitteilungMitarbeiterDatum, BezeichnungKey = "Combobox-MitteilungMitarbeiterDatum" },
          new () { Wert = eSonderfunktion.PersonalabteilungPersonalfragebogenErgaenzen, BezeichnungKey = "Combobox-PersonalabteilungPersonalfragebogenErgaenzen" },
          new () { Wert = eSonderfunktion.PersonalfragebogenAusfuellen, BezeichnungKey = "Combobox-PersonalfragebogenAusfuellen" },
          new () { Wert = eSonderfunktion.PersonalfragebogenMinijobAusfuellen, BezeichnungKey = "Combobox-PersonalfragebogenMinijobAusfuellen" },
          new () { Wert = eSonderfunktion.ReisekostenstammdatenEditieren, BezeichnungKey = "Combobox-ReisekostenstammdatenEditieren" },
          new () { Wert = eSonderfunktion.SofortmeldungErstellen, BezeichnungKey = "Combobox-SofortmeldungErstellen" },
          new () { Wert = eSonderfunktion.SozialversicherungsnummerAbfragen, BezeichnungKey = "Combobox-SozialversicherungsnummerAbfragen" },
          new () { Wert = eSonderfunktion.SvRechtlicheBeurteilungErstellen, BezeichnungKey = "Combobox-SvRechtlicheBeurteilungErstellen" },
          new () { Wert = eSonderfunktion.Teilaufgabenliste, BezeichnungKey = "Combobox-Teilaufgabenliste" },
          new () { Wert = eSonderfunktion.TerminErstellen, BezeichnungKey = "Combobox-TerminErstellen" },
          new () { Wert = eSonderfunktion.ZugriffsrechteAendern, BezeichnungKey = "Combobox-ZugriffsrechteAendern" }
        }.OrderBy(a => a.BezeichnungKey).ToList();
      }
    }

    /// <summary>
    /// Returns a new two-element list on each read. It is not sorted, so Gruppenleiter stays first
    /// as written.
    /// </summary>
    public static List<DataCombobox<eGruppeArt>> TableGruppeArt
    {
      get => 
      [
        new() { Wert = eGruppeArt.Gruppenleiter, BezeichnungKey = "Combobox-Gruppenleiter" },
        new() { Wert = eGruppeArt.Gruppenmitglieder, BezeichnungKey = "Combobox-Gruppenmitglieder" }
      ];
    }
    #endregion

    #region Variablen
    /// <summary>
    /// Backing fields for the bindable flags. All start false before the constructor's Clear sets
    /// them false again explicitly.
    /// </summary>
    private bool _isZeitpunktRelativ;
    private bool _isZeitpunktAbsolut;
    private bool _isOhneZeitpunktMoeglich;
    private bool _isUnterschriftsmappe;
    private bool _isBlock1MitarbeiterAnzeigen;
    /// <summary>
    /// The Block1 and Block2 group fields are read directly by the IsBlock1Anzeigen and
    /// IsBlock2Anzeigen getters.
    /// </summary>
    private bool _isBlock1Gruppe1Anzeigen;
    private bool _isBlock1Gruppe2Anzeigen;
    private bool _isBlock2MitarbeiterAnzeigen;
    private bool _isBlock2Gruppe1Anzeigen;
    private bool _isBlock2Gruppe2Anzeigen;
    private bool _isBlock2Nachricht2Anzeigen;
    private bool _isEskalationAnzeigen;
    private bool _isSubtaskList;
    private bool _isVorlageAuswaehlen;
    private bool _isArtUnterschrift;
    private bool _isFreieAufgabeAuswaehlen;
    // Compliance
    private bool _isComplianceDokumentAuswaehlen;
    // Zugriffsrechte
    private bool _isZugriffsrechteAuswaehlen;
    // Termin
    private bool _isTerminAuswaehlen;
    // Option "Aufgabe löschen"
    private bool _isOptionenBenutzerLoeschenAuswaehlen;

    /// <summary>
    /// Backing field of BridalorWorkflowStammActionLfdNr, 0 after Clear.
    /// </summary>
    private int _bridalorWorkflowStammActionLfdNr;
    /// <summary>
    /// Holds the special function. Its default of 0 is Unbekannt, which the JSON serializer then
    /// omits.
    /// </summary>
    private eSonderfunktion _eAufgabeArt;
    /// <summary>
    /// The four group-type fields default to Gruppenleiter, the 0 member of eGruppeArt.
    /// </summary>
    private eGruppeArt _block1ArtGruppe1;
    private eGruppeArt _block1ArtGruppe2;
    private eGruppeArt _block2ArtGruppe1;
    private eGruppeArt _block2ArtGruppe2;
    #endregion
  }
  #endregion
}
