/*
 * Holds one booking record of a semicolon-separated export that has more than a hundred fields. It
 * fills the record from a spreadsheet row and writes it back out as one text line. FromRow picks
 * one of four readers by header.Versionsnummer, and each reader copies cells by fixed index into
 * the properties. AsString picks one of two writers by the same number, and each writer appends
 * every property through a formatting helper that closes the field with a semicolon. Both
 * directions share the de-DE culture held in _cultureInfo, and short dates need the year of
 * header.DatumVon to be read back.
 */
using System;
using System.Data;
using System.Collections.Generic;
using System.Globalization;
using System.Text;
using GemBox.Spreadsheet;

using privoRo;
using privoRo.Global;
using privoRo.Excel;

namespace privoRo.Fibu
{
  /// <summary>
  /// A mutable record. A caller creates it, fills it with FromRow or by setting properties, then
  /// calls AsString. The header passed to FromRow and the one passed to AsString each choose their
  /// layout on their own, so a row read with one version can be written with another. Fields that
  /// the read layout lacks then go out with their defaults.
  /// </summary>
  public class SelfDataBuchungssatz
  {
    /// <summary>
    /// Built once in the constructor and never reassigned. It is passed to every decimal cell read,
    /// every decimal format and the short-date parse, so decimals use a comma separator in both
    /// directions: 12.5 is written as 12,50.
    /// </summary>
    private CultureInfo _cultureInfo;

    /// <summary>
    /// Sets every property to a neutral default before any reader runs. The defaults match the
    /// writer helpers: numeric zero is written as an empty field, DateTime.MinValue as an empty
    /// date field, and the empty string as a pair of quotes. A record filled by the shorter 141 or
    /// 300 readers therefore still writes predictable trailing fields for the properties those
    /// readers never touch.
    /// </summary>
    public SelfDataBuchungssatz()
    {
      // Fixed to de-DE rather than taken from the thread culture, so parsing and formatting give
      // the same result on every machine.
      _cultureInfo = new CultureInfo("de-DE");

      // Amounts and rates start at zero. FromDecimal2 and FromDecimal4 write zero as an empty
      // field, not as 0,00.
      Umsatz = (decimal)0;
      // String properties start as empty rather than null. FromString treats both the same way,
      // but code that reads the property directly gets an empty string it can call methods on.
      SollHabenKennzeichen = "";
      WaehrungskennzeichenUmsatz = "";
      Kurs = (decimal)0;
      BasisUmsatz = (decimal)0;
      WaehrungskennzeichenBasisUmsatz = "";
      // Account numbers start at 0, which FromInt writes as an empty field. A real account number
      // of 0 therefore cannot appear in the output.
      Konto = 0;
      Gegenkonto = 0;
      Buchungsschluessel = "";
      // DateTime.MinValue stands for "no date" throughout. FromDate and FromDateShort turn it into
      // an empty field, and ToDateShort returns it when its text does not parse.
      Belegdatum = DateTime.MinValue;
      Belegfeld1 = "";
      Belegfeld2 = "";
      Skonto = (decimal)0;
      Buchungstext = "";
      // Integer flags default to 0, the same value the property docs list as "not set". Because
      // FromInt writes 0 as an empty field, an unset flag and an explicit 0 look identical in the
      // output.
      Postensperre = 0;
      DiverseAdressnummer = "";
      Geschaeftspartnerbank = 0;
      Sachverhalt = 0;
      Zinssperre = 0;
      // The eight Beleginfo kind/content pairs are set in the same interleaved order in which both
      // writers emit them and the readers take them from cells 20 to 35.
      Beleglink = "";
      BeleginfoArt1 = "";
      BeleginfoInhalt1 = "";
      BeleginfoArt2 = "";
      BeleginfoInhalt2 = "";
      BeleginfoArt3 = "";
      BeleginfoInhalt3 = "";
      BeleginfoArt4 = "";
      BeleginfoInhalt4 = "";
      BeleginfoArt5 = "";
      BeleginfoInhalt5 = "";
      BeleginfoArt6 = "";
      BeleginfoInhalt6 = "";
      BeleginfoArt7 = "";
      BeleginfoInhalt7 = "";
      BeleginfoArt8 = "";
      BeleginfoInhalt8 = "";
      // Cost-centre codes. Their allowed length depends on the writer: 8 characters in the 510
      // layout and 36 in the 700 layout.
      Kost1 = "";
      Kost2 = "";
      KostMenge = (decimal)0;
      Umsatzsteueridentifikationsnummer = "";
      UmsatzsteuersatzAusland = (decimal)0;
      AbweichendeVersteuerungsart = "";
      // Like the other int codes, these are only written when non-zero.
      SachverhaltLieferungUndLeistung = 0;
      FunktionsergaenzungLieferungUndLeistung = 0;
      // The three BU49 values are written one after another as separate integer fields. Each is
      // empty when 0.
      Bu49Hauptfunktionstyp = 0;
      Bu49Hauptfunktionsnummer = 0;
      Bu49Funktionsergaenzung = 0;
      // Twenty Zusatzinformation kind/content pairs. Readers take them from cells 47 to 86 and
      // writers emit them in the same alternating order.
      ZusatzinformationArt01 = "";
      ZusatzinformationInhalt01 = "";
      ZusatzinformationArt02 = "";
      ZusatzinformationInhalt02 = "";
      ZusatzinformationArt03 = "";
      ZusatzinformationInhalt03 = "";
      ZusatzinformationArt04 = "";
      ZusatzinformationInhalt04 = "";
      ZusatzinformationArt05 = "";
      ZusatzinformationInhalt05 = "";
      ZusatzinformationArt06 = "";
      ZusatzinformationInhalt06 = "";
      ZusatzinformationArt07 = "";
      ZusatzinformationInhalt07 = "";
      ZusatzinformationArt08 = "";
      ZusatzinformationInhalt08 = "";
      ZusatzinformationArt09 = "";
      ZusatzinformationInhalt09 = "";
      ZusatzinformationArt10 = "";
      ZusatzinformationInhalt10 = "";
      ZusatzinformationArt11 = "";
      ZusatzinformationInhalt11 = "";
      ZusatzinformationArt12 = "";
      ZusatzinformationInhalt12 = "";
      ZusatzinformationArt13 = "";
      ZusatzinformationInhalt13 = "";
      ZusatzinformationArt14 = "";
      ZusatzinformationInhalt14 = "";
      ZusatzinformationArt15 = "";
      ZusatzinformationInhalt15 = "";
      ZusatzinformationArt16 = "";
      ZusatzinformationInhalt16 = "";
      ZusatzinformationArt17 = "";
      ZusatzinformationInhalt17 = "";
      ZusatzinformationArt18 = "";
      ZusatzinformationInhalt18 = "";
      ZusatzinformationArt19 = "";
      ZusatzinformationInhalt19 = "";
      ZusatzinformationArt20 = "";
      ZusatzinformationInhalt20 = "";
      // Stueck is written as a whole number by FromDecimal0, and Gewicht with two decimals.
      Stueck = (decimal)0;
      Gewicht = (decimal)0;
      Zahlweise = 0;
      Forderungsart = "";
      // A year held as a plain int, written as-is, for example 2019. A value of 0 gives an empty
      // field.
      Veranlagungsjahr = 0;
      // Written as a full day, month and year date by FromDate.
      ZugeordneteFaelligkeit = DateTime.MinValue;
      Skontotyp = 0;
      Auftragsnummer = "";
      Buchungstyp = "";
      UStSchluesselAnzahlungen = 0;
      EuLandAnzahlungen = "";
      SachverhaltLulAnzahlungen = 0;
      EuSteuersatzAnzahlungen = (decimal)0;
      ErloeskontoAnzahlungen = 0;
      // These two-character codes are quoted and cut to two characters on output.
      HerkunftKz = "";
      BuchungsGuid = "";
      // Written as a full date when set.
      KostDatum = DateTime.MinValue;
      SepaMandatsreferenz = "";
      Skontosperre = 0;
      Gesellschaftername = "";
      Beteiligtennummer = 0;
      Identifikationsnummer = "";
      Zeichnernummer = "";
      // Written as a full date when set.
      PostensperreBis = DateTime.MinValue;
      BezeichnungSoBilSachverhalt = "";
      KennzeichenSoBilBuchung = 0;
      Festschreibung = 0;
      // Leistungsdatum and DatumZuordSteuerperiode are the last two fields of the 510 layout.
      Leistungsdatum = DateTime.MinValue;
      DatumZuordSteuerperiode = DateTime.MinValue;      
      // Faelligkeit, Generalumkehr, Steuersatz and Land are written only by AsStringVersion700 and
      // read only by FromRowVersion700. Under other versions they keep these defaults.
      Faelligkeit = DateTime.MinValue;
      Generalumkehr = "";
      // Steuersatz is an int, so it can only carry whole-number rates such as 19. A value of 0 is
      // written as an empty field.
      Steuersatz = 0;
      Land = "";
    }

    /// <summary>
    /// Chooses the writer from header.Versionsnummer, testing the higher threshold first. A version
    /// of 700 or more gets the 120-field layout, and 510 to 699 gets the 116-field layout, so 600
    /// uses the 510 writer. The order of the two tests matters: swapped, a version 700 header would
    /// also pass the 510 test and lose its last four fields and wider limits.
    /// </summary>
    public string AsString(SelfHeader header)
    {
      if (header.Versionsnummer >= 700) { return (AsStringVersion700()); }
      if (header.Versionsnummer >= 510) { return (AsStringVersion510()); }
      // Versions below 510 have no writer. The caller receives an empty string rather than an
      // exception and has to check for it.
      return ("");
    }

    /// <summary>
    /// Builds one line of 116 fields in exactly the order in which FromRowVersion510 reads cells 0
    /// to 115, so a cell's column index equals its field position here. Each helper appends its own
    /// semicolon, and the final one is removed at the end. Text fields are quoted and cut to the
    /// given length; numbers equal to zero and dates equal to MinValue or MaxValue become empty
    /// fields.
    /// </summary>
    public string AsStringVersion510()
    {
      // A StringBuilder avoids creating a new string for each of the 116 appends.
      System.Text.StringBuilder stringBuilder = new System.Text.StringBuilder();

      // The amount is written with two decimals and keeps its own sign, so -1234.5 becomes
      // -1234,50. The Soll/Haben letter follows as a separate quoted field, and nothing here
      // checks that the two agree.
      stringBuilder.Append(FromDecimal2(Umsatz));
      // A one-character limit: a trimmed value of "SH" would be written as "S".
      stringBuilder.Append(FromString(SollHabenKennzeichen, 1));
      stringBuilder.Append(FromString(WaehrungskennzeichenUmsatz, 3));
      // The rate uses four decimals, so 1.08 becomes 1,0800. A rate of 0 gives an empty field.
      stringBuilder.Append(FromDecimal4(Kurs));
      stringBuilder.Append(FromDecimal2(BasisUmsatz));
      stringBuilder.Append(FromString(WaehrungskennzeichenBasisUmsatz, 3));
      // Konto and Gegenkonto are written as plain integers with no padding, so 1200 becomes 1200.
      stringBuilder.Append(FromInt(Konto));
      stringBuilder.Append(FromInt(Gegenkonto));
      // This layout cuts the key to 2 characters: a trimmed value of 123 is written as "12". The
      // 700 layout allows 4.
      stringBuilder.Append(FromString(Buchungsschluessel, 2));
      // Only day and month are written, so 5 March becomes 0503. The year is dropped and, when
      // read back, comes from header.DatumVon through ToDateShort.
      stringBuilder.Append(FromDateShort(Belegdatum));
      // Belegfeld1 is limited to 12 characters here and to 36 in the 700 layout. Longer text is
      // cut silently.
      stringBuilder.Append(FromString(Belegfeld1, 12));
      stringBuilder.Append(FromString(Belegfeld2, 12));
      stringBuilder.Append(FromDecimal2(Skonto));
      // The booking text is cut to 60 characters after trimming. Any quote characters inside are
      // doubled after the cut.
      stringBuilder.Append(FromString(Buchungstext, 60));
      stringBuilder.Append(FromInt(Postensperre));
      stringBuilder.Append(FromString(DiverseAdressnummer, 9));
      stringBuilder.Append(FromInt(Geschaeftspartnerbank));
      stringBuilder.Append(FromInt(Sachverhalt));
      stringBuilder.Append(FromInt(Zinssperre));

      // Link and info contents allow 210 characters, and info kinds allow 20.
      stringBuilder.Append(FromString(Beleglink, 210));
      stringBuilder.Append(FromString(BeleginfoArt1, 20));
      stringBuilder.Append(FromString(BeleginfoInhalt1, 210));
      stringBuilder.Append(FromString(BeleginfoArt2, 20));
      stringBuilder.Append(FromString(BeleginfoInhalt2, 210));
      stringBuilder.Append(FromString(BeleginfoArt3, 20));
      stringBuilder.Append(FromString(BeleginfoInhalt3, 210));
      stringBuilder.Append(FromString(BeleginfoArt4, 20));
      stringBuilder.Append(FromString(BeleginfoInhalt4, 210));
      stringBuilder.Append(FromString(BeleginfoArt5, 20));
      stringBuilder.Append(FromString(BeleginfoInhalt5, 210));
      stringBuilder.Append(FromString(BeleginfoArt6, 20));
      stringBuilder.Append(FromString(BeleginfoInhalt6, 210));
      stringBuilder.Append(FromString(BeleginfoArt7, 20));
      stringBuilder.Append(FromString(BeleginfoInhalt7, 210));
      stringBuilder.Append(FromString(BeleginfoArt8, 20));
      stringBuilder.Append(FromString(BeleginfoInhalt8, 210));
      // The cost-centre codes are limited to 8 characters in this layout.
      stringBuilder.Append(FromString(Kost1, 8));
      stringBuilder.Append(FromString(Kost2, 8));
      stringBuilder.Append(FromDecimal2(KostMenge));
      // The VAT id is cut to 15 characters, and the foreign rate that follows is written with two
      // decimals, so 21 becomes 21,00.
      stringBuilder.Append(FromString(Umsatzsteueridentifikationsnummer, 15));
      stringBuilder.Append(FromDecimal2(UmsatzsteuersatzAusland));
      // A single-character code; any further characters after trimming are dropped.
      stringBuilder.Append(FromString(AbweichendeVersteuerungsart, 1));
      stringBuilder.Append(FromInt(SachverhaltLieferungUndLeistung));
      stringBuilder.Append(FromInt(FunktionsergaenzungLieferungUndLeistung));
      stringBuilder.Append(FromInt(Bu49Hauptfunktionstyp));
      stringBuilder.Append(FromInt(Bu49Hauptfunktionsnummer));
      stringBuilder.Append(FromInt(Bu49Funktionsergaenzung));

      // Each Zusatzinformation pair is a 20-character kind followed by a 210-character content.
      // The pairs appear in this block in the same order as in the readers.
      stringBuilder.Append(FromString(ZusatzinformationArt01, 20));
      stringBuilder.Append(FromString(ZusatzinformationInhalt01, 210));
      stringBuilder.Append(FromString(ZusatzinformationArt02, 20));
      stringBuilder.Append(FromString(ZusatzinformationInhalt02, 210));
      stringBuilder.Append(FromString(ZusatzinformationArt03, 20));
      stringBuilder.Append(FromString(ZusatzinformationInhalt03, 210));
      stringBuilder.Append(FromString(ZusatzinformationArt04, 20));
      stringBuilder.Append(FromString(ZusatzinformationInhalt04, 210));
      stringBuilder.Append(FromString(ZusatzinformationArt05, 20));
      stringBuilder.Append(FromString(ZusatzinformationInhalt05, 210));
      stringBuilder.Append(FromString(ZusatzinformationArt06, 20));
      stringBuilder.Append(FromString(ZusatzinformationInhalt06, 210));
      stringBuilder.Append(FromString(ZusatzinformationArt07, 20));
      stringBuilder.Append(FromString(ZusatzinformationInhalt07, 210));
      stringBuilder.Append(FromString(ZusatzinformationArt08, 20));
      stringBuilder.Append(FromString(ZusatzinformationInhalt08, 210));
      stringBuilder.Append(FromString(ZusatzinformationArt09, 20));
      stringBuilder.Append(FromString(ZusatzinformationInhalt09, 210));
      stringBuilder.Append(FromString(ZusatzinformationArt10, 20));
      stringBuilder.Append(FromString(ZusatzinformationInhalt10, 210));
      stringBuilder.Append(FromString(ZusatzinformationArt11, 20));
      stringBuilder.Append(FromString(ZusatzinformationInhalt11, 210));
      stringBuilder.Append(FromString(ZusatzinformationArt12, 20));
      stringBuilder.Append(FromString(ZusatzinformationInhalt12, 210));
      stringBuilder.Append(FromString(ZusatzinformationArt13, 20));
      stringBuilder.Append(FromString(ZusatzinformationInhalt13, 210));
      stringBuilder.Append(FromString(ZusatzinformationArt14, 20));
      stringBuilder.Append(FromString(ZusatzinformationInhalt14, 210));
      stringBuilder.Append(FromString(ZusatzinformationArt15, 20));
      stringBuilder.Append(FromString(ZusatzinformationInhalt15, 210));
      stringBuilder.Append(FromString(ZusatzinformationArt16, 20));
      stringBuilder.Append(FromString(ZusatzinformationInhalt16, 210));
      stringBuilder.Append(FromString(ZusatzinformationArt17, 20));
      stringBuilder.Append(FromString(ZusatzinformationInhalt17, 210));
      stringBuilder.Append(FromString(ZusatzinformationArt18, 20));
      stringBuilder.Append(FromString(ZusatzinformationInhalt18, 210));
      stringBuilder.Append(FromString(ZusatzinformationArt19, 20));
      stringBuilder.Append(FromString(ZusatzinformationInhalt19, 210));
      stringBuilder.Append(FromString(ZusatzinformationArt20, 20));
      stringBuilder.Append(FromString(ZusatzinformationInhalt20, 210));

      // FromDecimal0 rounds to a whole number, so a Stueck of 2.6 is written as 3.
      stringBuilder.Append(FromDecimal0(Stueck));
      stringBuilder.Append(FromDecimal2(Gewicht));
      stringBuilder.Append(FromInt(Zahlweise));
      stringBuilder.Append(FromString(Forderungsart, 10));
      stringBuilder.Append(FromInt(Veranlagungsjahr));
      // Full dates from here on use day, month and four-digit year without separators, so only
      // Belegdatum above uses the short form.
      stringBuilder.Append(FromDate(ZugeordneteFaelligkeit));
      stringBuilder.Append(FromInt(Skontotyp));
      // Auftragsnummer is limited to 30 characters, and Buchungstyp that follows to 2.
      stringBuilder.Append(FromString(Auftragsnummer, 30));
      stringBuilder.Append(FromString(Buchungstyp, 2));
      stringBuilder.Append(FromInt(UStSchluesselAnzahlungen));
      stringBuilder.Append(FromString(EuLandAnzahlungen, 2));
      stringBuilder.Append(FromInt(SachverhaltLulAnzahlungen));
      // The rate is written with two decimals, while the revenue account after it is written as an
      // integer.
      stringBuilder.Append(FromDecimal2(EuSteuersatzAnzahlungen));
      stringBuilder.Append(FromInt(ErloeskontoAnzahlungen));
      stringBuilder.Append(FromString(HerkunftKz, 2));
      // 36 characters fits a GUID in its usual hyphenated text form; longer text is cut.
      stringBuilder.Append(FromString(BuchungsGuid, 36));
      stringBuilder.Append(FromDate(KostDatum));
      // The mandate reference is limited to 35 characters.
      stringBuilder.Append(FromString(SepaMandatsreferenz, 35));
      stringBuilder.Append(FromInt(Skontosperre));
      // Limits of 76, 11 and 20 characters apply to the name, identification number and
      // Zeichnernummer.
      stringBuilder.Append(FromString(Gesellschaftername, 76));
      stringBuilder.Append(FromInt(Beteiligtennummer));
      stringBuilder.Append(FromString(Identifikationsnummer, 11));
      stringBuilder.Append(FromString(Zeichnernummer, 20));
      // Written as a full date, or as an empty field when it holds MinValue.
      stringBuilder.Append(FromDate(PostensperreBis));
      stringBuilder.Append(FromString(BezeichnungSoBilSachverhalt, 30));
      // These two flags are written as integers and are empty when 0.
      stringBuilder.Append(FromInt(KennzeichenSoBilBuchung));
      stringBuilder.Append(FromInt(Festschreibung));
      stringBuilder.Append(FromDate(Leistungsdatum));
      // The last field of this layout. The 700 writer continues with four more fields after this
      // one.
      stringBuilder.Append(FromDate(DatumZuordSteuerperiode));

      // Removes the semicolon that the last helper appended, so the line ends with the last
      // field's content. The builder is never empty at this point because FromDecimal2 for Umsatz
      // always returns at least a semicolon.
      stringBuilder.Remove(stringBuilder.Length - 1, 1);

      // The returned line has no line terminator; adding one is up to the caller.
      return (stringBuilder.ToString());
    }
    /// <summary>
    /// Uses the same field sequence as AsStringVersion510, but with wider limits for
    /// Buchungsschluessel (4), Belegfeld1 (36) and Kost1 and Kost2 (36 each), and four extra fields
    /// at the end. That gives 120 fields, matching cells 0 to 119 of FromRowVersion700. Any change
    /// to field order must be made in both writers where it applies and in the matching readers,
    /// otherwise every later column shifts by one.
    /// </summary>
    public string AsStringVersion700()
    {
      // A separate builder for each call, so the method keeps no state between calls.
      System.Text.StringBuilder stringBuilder = new System.Text.StringBuilder();

      // Amount, sign letter and currency are formatted exactly as in the 510 layout.
      stringBuilder.Append(FromDecimal2(Umsatz));
      stringBuilder.Append(FromString(SollHabenKennzeichen, 1));
      stringBuilder.Append(FromString(WaehrungskennzeichenUmsatz, 3));
      stringBuilder.Append(FromDecimal4(Kurs));
      stringBuilder.Append(FromDecimal2(BasisUmsatz));
      stringBuilder.Append(FromString(WaehrungskennzeichenBasisUmsatz, 3));
      stringBuilder.Append(FromInt(Konto));
      stringBuilder.Append(FromInt(Gegenkonto));
      // Up to 4 characters are kept here, so a key of 123 survives whole, while the 510 writer
      // would cut it to 12.
      stringBuilder.Append(FromString(Buchungsschluessel, 4));
      // Day and month only, the same as in the 510 layout.
      stringBuilder.Append(FromDateShort(Belegdatum));
      // Belegfeld1 may be 36 characters in this layout, three times the 510 limit. Belegfeld2
      // stays at 12.
      stringBuilder.Append(FromString(Belegfeld1, 36));
      stringBuilder.Append(FromString(Belegfeld2, 12));
      stringBuilder.Append(FromDecimal2(Skonto));
      stringBuilder.Append(FromString(Buchungstext, 60));
      stringBuilder.Append(FromInt(Postensperre));
      stringBuilder.Append(FromString(DiverseAdressnummer, 9));
      stringBuilder.Append(FromInt(Geschaeftspartnerbank));
      stringBuilder.Append(FromInt(Sachverhalt));
      stringBuilder.Append(FromInt(Zinssperre));

      // The link and the eight info pairs use the same 210/20 limits as in the 510 layout.
      stringBuilder.Append(FromString(Beleglink, 210));
      stringBuilder.Append(FromString(BeleginfoArt1, 20));
      stringBuilder.Append(FromString(BeleginfoInhalt1, 210));
      stringBuilder.Append(FromString(BeleginfoArt2, 20));
      stringBuilder.Append(FromString(BeleginfoInhalt2, 210));
      stringBuilder.Append(FromString(BeleginfoArt3, 20));
      stringBuilder.Append(FromString(BeleginfoInhalt3, 210));
      stringBuilder.Append(FromString(BeleginfoArt4, 20));
      stringBuilder.Append(FromString(BeleginfoInhalt4, 210));
      stringBuilder.Append(FromString(BeleginfoArt5, 20));
      stringBuilder.Append(FromString(BeleginfoInhalt5, 210));
      stringBuilder.Append(FromString(BeleginfoArt6, 20));
      stringBuilder.Append(FromString(BeleginfoInhalt6, 210));
      stringBuilder.Append(FromString(BeleginfoArt7, 20));
      stringBuilder.Append(FromString(BeleginfoInhalt7, 210));
      stringBuilder.Append(FromString(BeleginfoArt8, 20));
      stringBuilder.Append(FromString(BeleginfoInhalt8, 210));
      // Kost1 and Kost2 are widened to 36 characters here, compared with 8 in the 510 layout.
      stringBuilder.Append(FromString(Kost1, 36));
      stringBuilder.Append(FromString(Kost2, 36));
      stringBuilder.Append(FromDecimal2(KostMenge));
      stringBuilder.Append(FromString(Umsatzsteueridentifikationsnummer, 15));
      stringBuilder.Append(FromDecimal2(UmsatzsteuersatzAusland));
      stringBuilder.Append(FromString(AbweichendeVersteuerungsart, 1));
      stringBuilder.Append(FromInt(SachverhaltLieferungUndLeistung));
      stringBuilder.Append(FromInt(FunktionsergaenzungLieferungUndLeistung));
      stringBuilder.Append(FromInt(Bu49Hauptfunktionstyp));
      stringBuilder.Append(FromInt(Bu49Hauptfunktionsnummer));
      stringBuilder.Append(FromInt(Bu49Funktionsergaenzung));

      // The twenty Zusatzinformation pairs are unchanged from the 510 layout.
      stringBuilder.Append(FromString(ZusatzinformationArt01, 20));
      stringBuilder.Append(FromString(ZusatzinformationInhalt01, 210));
      stringBuilder.Append(FromString(ZusatzinformationArt02, 20));
      stringBuilder.Append(FromString(ZusatzinformationInhalt02, 210));
      stringBuilder.Append(FromString(ZusatzinformationArt03, 20));
      stringBuilder.Append(FromString(ZusatzinformationInhalt03, 210));
      stringBuilder.Append(FromString(ZusatzinformationArt04, 20));
      stringBuilder.Append(FromString(ZusatzinformationInhalt04, 210));
      stringBuilder.Append(FromString(ZusatzinformationArt05, 20));
      stringBuilder.Append(FromString(ZusatzinformationInhalt05, 210));
      stringBuilder.Append(FromString(ZusatzinformationArt06, 20));
      stringBuilder.Append(FromString(ZusatzinformationInhalt06, 210));
      stringBuilder.Append(FromString(ZusatzinformationArt07, 20));
      stringBuilder.Append(FromString(ZusatzinformationInhalt07, 210));
      stringBuilder.Append(FromString(ZusatzinformationArt08, 20));
      stringBuilder.Append(FromString(ZusatzinformationInhalt08, 210));
      stringBuilder.Append(FromString(ZusatzinformationArt09, 20));
      stringBuilder.Append(FromString(ZusatzinformationInhalt09, 210));
      stringBuilder.Append(FromString(ZusatzinformationArt10, 20));
      stringBuilder.Append(FromString(ZusatzinformationInhalt10, 210));
      stringBuilder.Append(FromString(ZusatzinformationArt11, 20));
      stringBuilder.Append(FromString(ZusatzinformationInhalt11, 210));
      stringBuilder.Append(FromString(ZusatzinformationArt12, 20));
      stringBuilder.Append(FromString(ZusatzinformationInhalt12, 210));
      stringBuilder.Append(FromString(ZusatzinformationArt13, 20));
      stringBuilder.Append(FromString(ZusatzinformationInhalt13, 210));
      stringBuilder.Append(FromString(ZusatzinformationArt14, 20));
      stringBuilder.Append(FromString(ZusatzinformationInhalt14, 210));
      stringBuilder.Append(FromString(ZusatzinformationArt15, 20));
      stringBuilder.Append(FromString(ZusatzinformationInhalt15, 210));
      stringBuilder.Append(FromString(ZusatzinformationArt16, 20));
      stringBuilder.Append(FromString(ZusatzinformationInhalt16, 210));
      stringBuilder.Append(FromString(ZusatzinformationArt17, 20));
      stringBuilder.Append(FromString(ZusatzinformationInhalt17, 210));
      stringBuilder.Append(FromString(ZusatzinformationArt18, 20));
      stringBuilder.Append(FromString(ZusatzinformationInhalt18, 210));
      stringBuilder.Append(FromString(ZusatzinformationArt19, 20));
      stringBuilder.Append(FromString(ZusatzinformationInhalt19, 210));
      stringBuilder.Append(FromString(ZusatzinformationArt20, 20));
      stringBuilder.Append(FromString(ZusatzinformationInhalt20, 210));

      // From Stueck through DatumZuordSteuerperiode the sequence and limits match the 510 writer
      // field for field.
      stringBuilder.Append(FromDecimal0(Stueck));
      stringBuilder.Append(FromDecimal2(Gewicht));
      stringBuilder.Append(FromInt(Zahlweise));
      stringBuilder.Append(FromString(Forderungsart, 10));
      stringBuilder.Append(FromInt(Veranlagungsjahr));
      stringBuilder.Append(FromDate(ZugeordneteFaelligkeit));
      stringBuilder.Append(FromInt(Skontotyp));
      stringBuilder.Append(FromString(Auftragsnummer, 30));
      stringBuilder.Append(FromString(Buchungstyp, 2));
      stringBuilder.Append(FromInt(UStSchluesselAnzahlungen));
      stringBuilder.Append(FromString(EuLandAnzahlungen, 2));
      stringBuilder.Append(FromInt(SachverhaltLulAnzahlungen));
      stringBuilder.Append(FromDecimal2(EuSteuersatzAnzahlungen));
      stringBuilder.Append(FromInt(ErloeskontoAnzahlungen));
      stringBuilder.Append(FromString(HerkunftKz, 2));
      // The GUID limit is again 36 characters.
      stringBuilder.Append(FromString(BuchungsGuid, 36));
      stringBuilder.Append(FromDate(KostDatum));
      stringBuilder.Append(FromString(SepaMandatsreferenz, 35));
      stringBuilder.Append(FromInt(Skontosperre));
      stringBuilder.Append(FromString(Gesellschaftername, 76));
      stringBuilder.Append(FromInt(Beteiligtennummer));
      stringBuilder.Append(FromString(Identifikationsnummer, 11));
      stringBuilder.Append(FromString(Zeichnernummer, 20));
      stringBuilder.Append(FromDate(PostensperreBis));
      stringBuilder.Append(FromString(BezeichnungSoBilSachverhalt, 30));
      stringBuilder.Append(FromInt(KennzeichenSoBilBuchung));
      stringBuilder.Append(FromInt(Festschreibung));
      stringBuilder.Append(FromDate(Leistungsdatum));
      // Up to this field the output has the same 116 positions as the 510 layout.
      stringBuilder.Append(FromDate(DatumZuordSteuerperiode));
      // From here on, fields exist only in this layout. Faelligkeit is written as a full date, or
      // as an empty field for MinValue.
      stringBuilder.Append(FromDate(Faelligkeit));
      // A one-character code, quoted like every other text field.
      stringBuilder.Append(FromString(Generalumkehr, 1));
      // Steuersatz is an int, so 19 is written as 19 and 0 as an empty field.
      stringBuilder.Append(FromInt(Steuersatz));
      // The last field of the line is cut to two characters.
      stringBuilder.Append(FromString(Land, 2));
      

      // Removes the semicolon after Land, so this layout also ends without a trailing separator.
      stringBuilder.Remove(stringBuilder.Length - 1, 1);

      // Returns 120 fields joined by 119 semicolons.
      return (stringBuilder.ToString());
    }

    /// <summary>
    /// Writes a full date as day, month and four-digit year with no separators. The semicolon is
    /// carried inside the format string passed to MyCultureExtension, so both branches end the
    /// field the same way. MinValue and MaxValue both count as "no date" and give an empty field.
    /// </summary>
    private string FromDate(DateTime d)
    {
      // Both DateTime extremes are treated as unset, so a date set to MaxValue is never written
      // out.
      if ((d == DateTime.MinValue) || (d == DateTime.MaxValue)) {return (";"); }

      return (MyCultureExtension.FormatToGermanDateString(d, "{0:ddMMyyyy};"));
    }

    /// <summary>
    /// Same as FromDate but with day and month only, so 5 March becomes 0503. This form is used
    /// only for Belegdatum, and ToDateShort reverses it.
    /// </summary>
    private string FromDateShort(DateTime d)
    {
      // The same treatment of empty values as in FromDate keeps an unset Belegdatum as an empty
      // field.
      if ((d == DateTime.MinValue) || (d == DateTime.MaxValue)) { return (";"); }

      return (MyCultureExtension.FormatToGermanDateString(d, "{0:ddMM};"));

    }
    /// <summary>
    /// Reverses FromDateShort. It left-pads the cell text to four characters with zeros, appends
    /// the four-digit year of header.DatumVon and parses the result as ddMMyyyy with the de-DE
    /// culture. For example, the text 503 becomes 0503 plus that year and reads as 5 March of it.
    /// Every short date is placed in the DatumVon year. The Boolean result of TryParseExact is
    /// ignored; on failure the out value is DateTime.MinValue, which the writers turn into an empty
    /// field.
    /// </summary>
    private DateTime ToDateShort(string s, SelfHeader header)
    {
      // No initial value is needed because TryParseExact always assigns the out parameter.
      DateTime dt;
      // Texts that fail here include empty text (padded to 0000), text longer than four
      // characters, and 2902 when the DatumVon year is not a leap year. All of them give MinValue.
      // s must not be null, because PadLeft is called on it.
      DateTime.TryParseExact(s.PadLeft(4, '0') + header.DatumVon.Year.ToString("0000"), "ddMMyyyy"
                                              , _cultureInfo
                                              , DateTimeStyles.None, out dt);
      // A failed parse is indistinguishable from a missing date, since both yield MinValue.
      return (dt);
    }
    /// <summary>
    /// Rounds to a whole number, so 2.6 gives 3. Absolute values of 0.0001 or less, zero included,
    /// give an empty field. The threshold sits below the rounding step, so 0.0002 passes the test
    /// and prints as 0, while 0.0001 prints nothing.
    /// </summary>
    private string FromDecimal0(decimal d)
    {
      // Formatting with the de-DE culture has no effect on whole numbers except the minus sign, so
      // -4 becomes -4.
      if (Math.Abs(d) > (decimal)0.0001) { return (d.ToString("0", _cultureInfo) + ";"); }

      return (";");
    }

    /// <summary>
    /// Two decimals with a comma separator, so 1234.567 gives 1234,57 with no thousands separator.
    /// A value of 0.004 passes the threshold but still prints as 0,00, while 0.0001 gives an empty
    /// field.
    /// </summary>
    private string FromDecimal2(decimal d)
    {
      // Negative values keep their minus sign, so -5.5 becomes -5,50.
      if (Math.Abs(d) > (decimal)0.0001) { return (d.ToString("0.00", _cultureInfo) + ";"); }

      return (";");
    }

    /// <summary>
    /// Four decimals, used only for Kurs: 1.08 gives 1,0800. The threshold is the same as in the
    /// other decimal helpers, so 0.0001 is written as empty while 0.00011 rounds to 0,0001.
    /// </summary>
    private string FromDecimal4(decimal d)
    {
      // The same threshold used with four decimals means the smallest value that can actually
      // appear as written is just above 0.0001.
      if (Math.Abs(d) > (decimal)0.0001) { return (d.ToString("0.0000", _cultureInfo) + ";"); }

      return (";");
    }

    /// <summary>
    /// Only 0 gives an empty field. Any other value, negative ones included, is written in full
    /// with no padding, so 7 becomes 7 and -5 becomes -5.
    /// </summary>
    private string FromInt(int i)
    {
      if (i != 0) { return (i.ToString("0") + ";"); }

      return (";");
    }

    /// <summary>
    /// Turns a string into one quoted field. Null and surrounding whitespace are removed, the rest
    /// is cut to laenge characters, embedded double quotes are doubled, and the result is wrapped
    /// in quotes and followed by a semicolon. Because the cut happens before doubling, the quoted
    /// content can be longer than laenge: with laenge 3, AB"C is cut to AB" and written as "AB""";.
    /// An empty or null value still writes two quotes, unlike the numeric helpers, which write
    /// nothing.
    /// </summary>
    private string FromString(string s, int laenge)
    {
      // Trimming happens before the length test, so leading spaces do not use up any of the
      // allowed characters.
      string my = (s == null) ? "" : s.Trim();
      // Substring is only reached when the text is longer than laenge, so shorter text is never
      // padded.
      if (my.Length > laenge) { my = my.Substring(0, laenge); }

      // Doubling quotes keeps a quote or semicolon inside the text from ending the field early
      // when the line is split again.
      return ("\"" + my.Replace("\"", "\"\"") + "\"" + ";");
    }

    /// <summary>
    /// Umsatz
    /// </summary>
    /// <remarks> 
    /// Umsatz mit Soll/Haben-Kennzeiche
    /// </remarks>
    /// <returns>decimal(2)</returns>
    public decimal Umsatz { get; set; }

    /// <summary>
    /// Soll-/Haben-Kennzeichen
    /// </summary>
    /// <remarks>gültige Werte: S oder H (gemäß Position "Umsatz")</remarks>
    /// <returns>String</returns>
    public string SollHabenKennzeichen { get; set; }

    /// <summary>
    /// WKZ Umsatz mit Soll/-Haben-Kenzeiche
    /// </summary>
    /// <remarks>gültige Werte lt. Z 7/8 der Anlage XML-Buchungsstapel</remarks>
    /// <returns>String</returns>
    public string WaehrungskennzeichenUmsatz { get; set; }

    /// <summary>
    /// Kurs
    /// </summary>
    /// <returns>decimal(4)</returns>
    public decimal Kurs { get; set; }
    /// <summary>
    /// Basis-Umsatz mit Soll/Haben-Kenzeichen
    /// </summary>
    /// <returns>decimal(2)</returns>
    public decimal BasisUmsatz { get; set; }

    /// <summary>
    /// WKZ Basis-Umsatz
    /// </summary>
    /// <remarks>gültige Werte lt. Z 7/8 der Anlage XML-Buchungsstapel</remarks>
    /// <returns>String</returns>
    public string WaehrungskennzeichenBasisUmsatz { get; set; }

    /// <summary>
    /// Konto
    /// </summary>
    /// <returns>numerisch</returns>
    public int Konto { get; set; }

    /// <summary>
    /// Gegenkonto (ohne BU-Schlüssel)
    /// </summary>
    /// <returns>numerisch</returns>
    public int Gegenkonto { get; set; }

    /// <summary>
    /// BU-Schlüssel
    /// </summary>
    /// <remarks>gültige Werte lt. Z 9/10 der Anlage XML-Buchungsstapel</remarks>
    /// <returns>String</returns>
    public string Buchungsschluessel { get; set; }

    /// <summary>
    /// Belegdatum
    /// </summary>
    /// <returns>datum</returns>
    public DateTime Belegdatum { get; set; }

    /// <summary>
    /// Beleg-Feld 1
    /// </summary>
    /// <returns>String</returns>
    public string Belegfeld1 { get; set; }

    /// <summary>
    /// Beleg-Feld 2
    /// </summary>
    /// <returns>String</returns>
    public string Belegfeld2 { get; set; }

    /// <summary>
    /// Skonto
    /// </summary>
    /// <returns>decimal(2)</returns>
    public decimal Skonto { get; set; }

    /// <summary>
    /// Buchungstext
    /// </summary>
    /// <returns>String</returns>
    public string Buchungstext { get; set; }

    /// <summary>
    /// (ab Vers 510) Postensperre
    /// </summary>
    /// <remarks>mögliche Werte: 0 –Posten ist nicht gesperrt, 1 – Posten ist gesperrt</remarks>
    /// <returns>numerisch</returns>
    public int Postensperre { get; set; }

    /// <summary>
    /// (ab Vers. 510) Diverse Adressnummer
    /// </summary>
    /// <remarks>gültige Werte lt. Z 11/3 der Anlage XML-Buchungsstapel</remarks>
    /// <returns>String</returns>
    public string DiverseAdressnummer { get; set; }

    /// <summary>
    /// (ab 510)Geschäftspartnerbank
    /// </summary>
    /// <remarks>gültige Werte lt. Z 12/7 der Anlage XML-Buchungsstapel</remarks>
    /// <returns>numerisch</returns>
    public int Geschaeftspartnerbank { get; set; }

    /// <summary>
    /// (ab 510)Sachverhalt 
    /// </summary>
    /// <remarks>gültige Werte lt. Z 23/1;2 der Anlage XML-Buchungsstapel</remarks>
    /// <returns>numerisch</returns>
    public int Sachverhalt { get; set; }

    /// <summary>
    /// (ab 510)Zinssperre 
    /// </summary>
    /// <remarks>mögliche Werte: 0 –Zinsen zulässig, 1 –Zinsen sperren</remarks>
    /// <returns>numerisch</returns>
    public int Zinssperre { get; set; }

    /// <summary>
    /// Beleglink
    /// </summary>
    /// <returns>String</returns>
    public string Beleglink { get; set; }

    /// <summary>
    /// Beleginfo-Art 1
    /// </summary>
    /// <remarks>gültige Werte lt. Z 45/7 der Anlage XML-Buchungsstapel </remarks>
    /// <returns>String</returns>
    public string BeleginfoArt1 { get; set; }

    /// <summary>
    /// Beleginfo-Inhalt 1
    /// </summary>
    /// <returns>String</returns>
    public string BeleginfoInhalt1 { get; set; }

    /// <summary>
    /// Beleginfo-Art 2
    /// </summary>
    /// <remarks>gültige Werte lt. Z 45/7 der Anlage XML-Buchungsstapel </remarks>
    /// <returns>String</returns>
    public string BeleginfoArt2 { get; set; }

    /// <summary>
    /// Beleginfo-Inhalt 2
    /// </summary>
    /// <returns>String</returns>
    public string BeleginfoInhalt2 { get; set; }

    /// <summary>
    /// Beleginfo-Art 3
    /// </summary>
    /// <remarks>gültige Werte lt. Z 45/7 der Anlage XML-Buchungsstapel </remarks>
    /// <returns>String</returns>
    public string BeleginfoArt3 { get; set; }

    /// <summary>
    /// Beleginfo-Inhalt 3
    /// </summary>
    /// <returns>String</returns>
    public string BeleginfoInhalt3 { get; set; }

    /// <summary>
    /// Beleginfo-Art 4
    /// </summary>
    /// <remarks>gültige Werte lt. Z 45/7 der Anlage XML-Buchungsstapel </remarks>
    /// <returns>String</returns>
    public string BeleginfoArt4 { get; set; }

    /// <summary>
    /// Beleginfo-Inhalt 4
    /// </summary>
    /// <returns>String</returns>
    public string BeleginfoInhalt4 { get; set; }

    /// <summary>
    /// Beleginfo-Art 5
    /// </summary>
    /// <remarks>gültige Werte lt. Z 45/7 der Anlage XML-Buchungsstapel </remarks>
    /// <returns>String</returns>
    public string BeleginfoArt5 { set; get; }

    /// <summary>
    /// Beleginfo-Inhalt 5
    /// </summary>
    /// <returns>String</returns>
    public string BeleginfoInhalt5 { get; set; }

    /// <summary>
    /// Beleginfo-Art 6
    /// </summary>
    /// <remarks>gültige Werte lt. Z 45/7 der Anlage XML-Buchungsstapel</remarks>
    /// <returns>String</returns>
    public string BeleginfoArt6 { get; set; }

    /// <summary>
    /// Beleginfo-Inhalt 6
    /// </summary>
    /// <returns>String</returns>
    public string BeleginfoInhalt6 { get; set; }

    /// <summary>
    /// Beleginfo-Art 7
    /// </summary>
    /// <remarks>gültige Werte lt. Z 45/7 der Anlage XML-Buchungsstapel </remarks>
    /// <returns>String</returns>
    public string BeleginfoArt7 { get; set; }

    /// <summary>
    /// Beleginfo-Inhalt 7
    /// </summary>
    /// <returns>String</returns>
    public string BeleginfoInhalt7 { get; set; }

    /// <summary>
    /// Beleginfo-Art 8
    /// </summary>
    /// <remarks>gültige Werte lt. Z 45/7 der Anlage XML-Buchungsstapel</remarks>
    /// <returns>String</returns>
    public string BeleginfoArt8 { get; set; }

    /// <summary>
    /// Beleginfo-Inhalt 8
    /// </summary>
    /// <returns>String</returns>
    public string BeleginfoInhalt8 { get; set; }

    /// <summary>
    /// Kost 1-Art
    /// </summary>
    /// <remarks>gültige Werte lt. Z 67/3 der Anlage XML-Buchungsstapel</remarks>
    public string Kost1 { get; set; }

    /// <summary>
    /// Kost 2-Art
    /// </summary>
    /// <remarks>gültige Werte lt. Z 67/3 der Anlage XML-Buchungsstapel</remarks>
    public string Kost2 { get; set; }

    /// <summary>
    /// Kostenmenge
    /// </summary>
    /// <remarks>gültige Werte lt. Z 70 der Anlage XML-Buchungsstapel</remarks>
    public decimal KostMenge { get; set; }

    /// <summary>
    /// USt-IdNummer 
    /// </summary>
    /// <remarks>gültige Werte lt. Z 8/28 der Anlage XML-Buchungsstapel</remarks>
    public string Umsatzsteueridentifikationsnummer { get; set; }

    /// <summary>
    /// Ausl-USt-Steuersatz
    /// </summary>
    /// <remarks>0...999.99
    /// darf nur verwendet werden, wenn USt-IdNummer befüllt ist </remarks>
    public decimal UmsatzsteuersatzAusland { get; set; }

    /// <summary>
    /// Abw.-Versteuerungsart
    /// </summary>
    /// <remarks>gültige Werte lt. Z 8/54 der Anlage XML-Buchungsstapel</remarks>
    public string AbweichendeVersteuerungsart { get; set; }

    /// <summary>
    /// Sachverhalt L+L
    /// </summary>
    /// <remarks>gültige Werte lt. Z 8/57 der Anlage XML-Buchungsstapel</remarks>
    public int SachverhaltLieferungUndLeistung { get; set; }

    /// <summary>
    /// Funktionsergänzung L+L
    /// </summary>
    /// <remarks>gültige Werte lt. Z 8/57 der Anlage XML-Buchungsstapel</remarks>
    public int FunktionsergaenzungLieferungUndLeistung { get; set; }

    /// <summary>
    /// BU49-Funktionstyp
    /// </summary>
    /// <remarks>gültige Werte lt. Z 8/70 der Anlage XML-Buchungsstapel</remarks>
    public int Bu49Hauptfunktionstyp { get; set; }

    /// <summary>
    /// BU49-Funktionsnummer
    /// </summary>
    /// <remarks>gültige Werte lt. Z 8/70 der Anlage XML-Buchungsstapel</remarks>
    public int Bu49Hauptfunktionsnummer { get; set; }

    /// <summary>
    /// BU49-Funktionsergänzung
    /// </summary>
    /// <remarks>gültige Werte lt. Z 8/70 der Anlage XML-Buchungsstapel</remarks>
    public int Bu49Funktionsergaenzung { get; set; }
    
    /// <summary>
    /// Zusatzinformation Art 1 
    /// </summary>
    /// <remarks>gültige Werte lt. Z 71 der Anlage XML-Buchungsstapel</remarks>
    public string ZusatzinformationArt01 { get; set; }

    /// <summary>
    /// Zusatzinformation Inhalt 1
    /// </summary>
    public string ZusatzinformationInhalt01 { get; set; }

    /// <summary>
    /// Zusatzinformation Art 2 
    /// </summary>
    /// <remarks>gültige Werte lt. Z 71 der Anlage XML-Buchungsstapel</remarks>
    public string ZusatzinformationArt02 { get; set; }

    /// <summary>
    /// Zusatzinformation Inhalt 2
    /// </summary>
    public string ZusatzinformationInhalt02 { get; set; }

    /// <summary>
    /// Zusatzinformation Art 3 
    /// </summary>
    /// <remarks>gültige Werte lt. Z 71 der Anlage XML-Buchungsstapel</remarks>
    public string ZusatzinformationArt03 { get; set; }

    /// <summary>
    /// Zusatzinformation Inhalt 3
    /// </summary>
    public string ZusatzinformationInhalt03 { get; set; }

    /// <summary>
    /// Zusatzinformation Art 4 
    /// </summary>
    /// <remarks>gültige Werte lt. Z 71 der Anlage XML-Buchungsstapel</remarks>
    public string ZusatzinformationArt04 { get; set; }

    /// <summary>
    /// Zusatzinformation Inhalt 4
    /// </summary>
    public string ZusatzinformationInhalt04 { get; set; }

    /// <summary>
    /// Zusatzinformation Art 5 
    /// </summary>
    /// <remarks>gültige Werte lt. Z 71 der Anlage XML-Buchungsstapel</remarks>
    public string ZusatzinformationArt05 { get; set; }

    /// <summary>
    /// Zusatzinformation Inhalt 5
    /// </summary>
    public string ZusatzinformationInhalt05 { get; set; }

    /// <summary>
    /// Zusatzinformation Art 6 
    /// </summary>
    /// <remarks>gültige Werte lt. Z 71 der Anlage XML-Buchungsstapel</remarks>
    public string ZusatzinformationArt06 { get; set; }

    /// <summary>
    /// Zusatzinformation Inhalt 6
    /// </summary>
    public string ZusatzinformationInhalt06 { get; set; }

    /// <summary>
    /// Zusatzinformation Art 7 
    /// </summary>
    /// <remarks>gültige Werte lt. Z 71 der Anlage XML-Buchungsstapel</remarks>
    public string ZusatzinformationArt07 { get; set; }

    /// <summary>
    /// Zusatzinformation Inhalt 7
    /// </summary>
    public string ZusatzinformationInhalt07 { get; set; }

    /// <summary>
    /// Zusatzinformation Art 8 
    /// </summary>
    /// <remarks>gültige Werte lt. Z 71 der Anlage XML-Buchungsstapel</remarks>
    public string ZusatzinformationArt08 { get; set; }

    /// <summary>
    /// Zusatzinformation Inhalt 8
    /// </summary>
    public string ZusatzinformationInhalt08 { get; set; }

    /// <summary>
    /// Zusatzinformation Art 9 
    /// </summary>
    /// <remarks>gültige Werte lt. Z 71 der Anlage XML-Buchungsstapel</remarks>
    public string ZusatzinformationArt09 { get; set; }

    /// <summary>
    /// Zusatzinformation Inhalt 9
    /// </summary>
    public string ZusatzinformationInhalt09 { get; set; }

    /// <summary>
    /// Zusatzinformation Art 10 
    /// </summary>
    /// <remarks>gültige Werte lt. Z 71 der Anlage XML-Buchungsstapel</remarks>
    public string ZusatzinformationArt10 { get; set; }

    /// <summary>
    /// Zusatzinformation Inhalt 10
    /// </summary>
    public string ZusatzinformationInhalt10 { get; set; }

    /// <summary>
    /// Zusatzinformation Art 11 
    /// </summary>
    /// <remarks>gültige Werte lt. Z 71 der Anlage XML-Buchungsstapel</remarks>
    public string ZusatzinformationArt11 { get; set; }

    /// <summary>
    /// Zusatzinformation Inhalt 11
    /// </summary>
    public string ZusatzinformationInhalt11 { get; set; }

    /// <summary>
    /// Zusatzinformation Art 12 
    /// </summary>
    /// <remarks>gültige Werte lt. Z 71 der Anlage XML-Buchungsstapel</remarks>
    public string ZusatzinformationArt12 { get; set; }

    /// <summary>
    /// Zusatzinformation Inhalt 12
    /// </summary>
    public string ZusatzinformationInhalt12 { get; set; }

    /// <summary>
    /// Zusatzinformation Art 13 
    /// </summary>
    /// <remarks>gültige Werte lt. Z 71 der Anlage XML-Buchungsstapel</remarks>
    public string ZusatzinformationArt13 { get; set; }

    /// <summary>
    /// Zusatzinformation Inhalt 13
    /// </summary>
    public string ZusatzinformationInhalt13 { get; set; }

    /// <summary>
    /// Zusatzinformation Art 14 
    /// </summary>
    /// <remarks>gültige Werte lt. Z 71 der Anlage XML-Buchungsstapel</remarks>
    public string ZusatzinformationArt14 { get; set; }

    /// <summary>
    /// Zusatzinformation Inhalt 14
    /// </summary>
    public string ZusatzinformationInhalt14 { get; set; }

    /// <summary>
    /// Zusatzinformation Art 15 
    /// </summary>
    /// <remarks>gültige Werte lt. Z 71 der Anlage XML-Buchungsstapel</remarks>
    public string ZusatzinformationArt15 { get; set; }

    /// <summary>
    /// Zusatzinformation Inhalt 15
    /// </summary>
    public string ZusatzinformationInhalt15 { get; set; }

    /// <summary>
    /// Zusatzinformation Art 16 
    /// </summary>
    /// <remarks>gültige Werte lt. Z 71 der Anlage XML-Buchungsstapel</remarks>
    public string ZusatzinformationArt16 { get; set; }

    /// <summary>
    /// Zusatzinformation Inhalt 16
    /// </summary>
    public string ZusatzinformationInhalt16 { get; set; }

    /// <summary>
    /// Zusatzinformation Art 17 
    /// </summary>
    /// <remarks>gültige Werte lt. Z 71 der Anlage XML-Buchungsstapel</remarks>
    public string ZusatzinformationArt17 { get; set; }

    /// <summary>
    /// Zusatzinformation Inhalt 17
    /// </summary>
    public string ZusatzinformationInhalt17 { get; set; }

    /// <summary>
    /// Zusatzinformation Art 18 
    /// </summary>
    /// <remarks>gültige Werte lt. Z 71 der Anlage XML-Buchungsstapel</remarks>
    public string ZusatzinformationArt18 { get; set; }

    /// <summary>
    /// Zusatzinformation Inhalt 18
    /// </summary>
    public string ZusatzinformationInhalt18 { get; set; }

    /// <summary>
    /// Zusatzinformation Art 19 
    /// </summary>
    /// <remarks>gültige Werte lt. Z 71 der Anlage XML-Buchungsstapel</remarks>
    public string ZusatzinformationArt19 { get; set; }

    /// <summary>
    /// Zusatzinformation Inhalt 19
    /// </summary>
    public string ZusatzinformationInhalt19 { get; set; }

    /// <summary>
    /// Zusatzinformation Art 20 
    /// </summary>
    /// <remarks>gültige Werte lt. Z 71 der Anlage XML-Buchungsstapel</remarks>
    public string ZusatzinformationArt20 { get; set; }

    /// <summary>
    /// Zusatzinformation Inhalt 20
    /// </summary>
    public string ZusatzinformationInhalt20 { get; set; }

    /// <summary>
    /// Stueck
    /// </summary>
    /// <returns> decimal(0)</returns>
    public decimal Stueck { get; set; }

    /// <summary>
    /// Gewicht
    /// </summary>
    /// <returns> decimal(2)</returns>
    public decimal Gewicht { get; set; }

    /// <summary>
    /// Zahlweise
    /// </summary>
    /// <remarks> Steuert die Zahlung durch das Zahlwesenmodul</remarks>
    /// <returns> numerisch</returns>
    public int Zahlweise { get; set; }

    /// <summary>
    /// Forderungsart
    /// </summary>
    /// <remarks> muss bei der Zahlweise Lastschriftverfahren befüllt werden → gültige Werte lt. Z 7/124 der Anlage XML-
    /// Buchungsstapel</remarks>
    /// <returns> String</returns>
    public string Forderungsart { get; set; }

    /// <summary>
    /// Veranlagungsjahr
    /// </summary>
    /// <returns>numerisch</returns>
    public int Veranlagungsjahr { get; set; }

    /// <summary>
    /// Zugeordnete Fälligkeit
    /// </summary>
    /// <returns> datum</returns>
    public DateTime ZugeordneteFaelligkeit { get; set; }

    /// <summary>
    /// Skontotyp
    /// </summary>
    /// <returns> numerisch</returns>
    public int Skontotyp { get; set; }

    /// <summary>
    /// Auftragsnummer
    /// </summary>
    /// <returns> String</returns>
    public string Auftragsnummer { get; set; }

    /// <summary>
    /// Buchungstyp
    /// </summary>
    /// <remarks>gültige Werte lt. Z 8/155 der Anlage XML-Buchungsstapel</remarks>
    /// <returns> Inhalte 1 und 2 können ausschließlich in Kombination genutzt werden Inhalt 1 muss aus den
    /// drei Werten an, oder ab bestehen</returns>
    public string Buchungstyp { get; set; }

    /// <summary>
    /// UStSchluesselAnzahlungen
    /// </summary>
    /// <remarks> gültige Werte lt. Z 8/154 der Anlage XML-Buchungsstapel</remarks>
    /// <returns> numerisch</returns>
    public int UStSchluesselAnzahlungen { get; set; }

    /// <summary>
    /// EuLandAnzahlungen
    /// </summary>
    /// <remarks>gültige Werte lt. Z 8/28 der Anlage XML-Buchungsstapel</remarks>
    /// <returns> String</returns>
    public string EuLandAnzahlungen { get; set; }

    /// <summary>
    /// Sachverhalt L+L Anzahlungen
    /// </summary>
    /// <remarks>gültige Werte lt. Z 8/156 der Anlage XML-Buchungsstapel</remarks>
    /// <returns> numerisch</returns>
    public int SachverhaltLulAnzahlungen { get; set; }

    /// <summary>
    /// EU-Steuersatz Anzahlungen 
    /// </summary>
    /// <remarks>gültige Werte lt. Z 8/156 der Anlage XML-Buchungsstapel</remarks>
    /// <returns>decimal(2), 0...999.99</returns>
    public decimal EuSteuersatzAnzahlungen { get; set; }

    /// <summary>
    /// Erlöskonto Anzahlung 
    /// </summary>
    /// <remarks>gültige Werte lt. Z 8/156 der Anlage XML-Buchungsstapel</remarks>
    /// <returns>numerisch</returns>
    public int ErloeskontoAnzahlungen { get; set; }

    /// <summary>
    /// Herkunft-Kz 
    /// </summary>
    /// <remarks>gültige Werte lt. Z 8/158 der Anlage XML-Buchungsstapel</remarks>
    /// <returns>String</returns>
    public string HerkunftKz { get; set; }

    /// <summary>
    /// Buchungs-Guid 
    /// </summary>
    /// <remarks>Inhalt lt. Z 8/159 der Anlage XML-Buchungsstapel</remarks>
    /// <returns>String</returns>
    public string BuchungsGuid { get; set; }

    /// <summary>
    /// KOST-Datum
    /// </summary>
    /// <remarks>gültige Werte lt. Z 10/8 der Anlage XML-Buchungsstapel</remarks>
    /// <returns>datum</returns>
    public DateTime KostDatum { get; set; }

    /// <summary>
    /// SEPA-Mandatsreferenz
    /// </summary>
    /// <remarks>gültige Werte lt. V.titel Debitor Bankeinzug/Mandate - Mandatsreferenz</remarks>
    /// <returns>String</returns>
    public string SepaMandatsreferenz { get; set; }

    /// <summary>
    /// Skontosperre
    /// </summary>
    /// <remarks>gültige Werte lt. Z 11/13 der Anlage XML-Buchungsstapel</remarks>
    /// <returns>numerisch</returns>
    public int Skontosperre { get; set; }

    /// <summary>
    /// Gesellschaftername
    /// </summary>
    /// <remarks>gültige Werte lt. Z 12/1 der Anlage XML-Buchungsstapel</remarks>
    /// <returns>String</returns>
    public string Gesellschaftername { get; set; }

    /// <summary>
    /// Beteiligtennummer 
    /// </summary>
    /// <remarks>gültige Werte lt. Z 12/2 der Anlage XML-Buchungsstapel</remarks>
    /// <returns>numerisch</returns>
    public int Beteiligtennummer { get; set; }

    /// <summary>
    /// Identifikationsnummer
    /// </summary>
    /// <remarks>gültige Werte lt. Z 12/3 der Anlage XML-Buchungsstapel</remarks>
    /// <returns>String</returns>
    public string Identifikationsnummer { get; set; }

    /// <summary>
    /// Zeichnernummer
    /// </summary>
    /// <remarks>gültige Werte lt. Z 12/4 der Anlage XML-Buchungsstapel</remarks>
    /// <returns>String</returns>
    public string Zeichnernummer { get; set; }

    /// <summary>
    /// PostensperreBis
    /// </summary>
    /// <remarks>wird die Buchung mit dem Buchungsschlüssel "122" gebucht, ist diese Information verpflichtend</remarks>
    /// <returns>datum</returns>
    public DateTime PostensperreBis { get; set; }

    /// <summary>
    /// Bezeichnung SoBil-Sachverhalt
    /// </summary>
    /// <remarks>gültige Werte lt. Z 8/154 der Anlage XML-Buchungsstapel</remarks>
    /// <returns>String</returns>
    public string BezeichnungSoBilSachverhalt { get; set; }

    /// <summary>
    /// Kennzeichen SoBil-Buchung
    /// </summary>
    /// <remarks>mögliche Werte: 	0 – S, 2 – S Forderung, 1 – H, 3 – H Verbindlichkeit </remarks>
    /// <returns>numerisch</returns>
    public int KennzeichenSoBilBuchung { get; set; }

    /// <summary>
    /// Festschreibung
    /// </summary>
    /// <remarks>Falls das Datev-Unternehmen für eine festgeschriebene Wirtschaftsjahresprüfung vorbereitet wurde,
    /// bestimmt dieses Feld den Inhalt</remarks>
    /// <returns>numerisch</returns>
    public int Festschreibung { get; set; }

    /// <summary>
    /// Leistungsdatum
    /// </summary>
    /// <returns>datum</returns>
    public DateTime Leistungsdatum { get; set; }

    /// <summary>
    /// DatumZuordSteuerperiode
    /// </summary>
    /// <remarks>gültige Werte lt. Z 8/160 der Anlage XML-Buchungsstapel</remarks>
    /// <returns>datum</returns>
    public DateTime DatumZuordSteuerperiode { get; set; }

    /// <summary>
    /// Faelligkeit
    /// </summary>
    /// <remarks>gültige Werte lt. Z 8/168 der Anlage XML-Buchungsstapel</remarks>
    /// <returns>datum</returns>
    public DateTime Faelligkeit { get; set; }

    /// <summary>
    /// Generalumkehr
    /// </summary>
    /// <remarks>gültige Werte lt. Z 8/164 der Anlage XML-Buchungsstapel</remarks>
    public string Generalumkehr { get; set; }

    /// <summary>
    /// Steuersatz
    /// </summary>
    /// <remarks>gültige Werte lt. Z 8/166 der Anlage XML-Buchungsstapel</remarks>
    public int Steuersatz { get; set; }

    /// <summary>
    /// Land
    /// </summary>
    /// <remarks>gültige Werte lt. Z 8/167 der Anlage XML-Buchungsstapel</remarks>
    public string Land { get; set; }

    /// <summary>
    /// Picks a reader from header.Versionsnummer, highest threshold first: 700 or more, then 510 to
    /// 699, then 300 to 509, then exactly 141. Any other number, such as 200 or 0, matches no
    /// branch and leaves the record unchanged. Readers only assign properties, so those a layout
    /// lacks keep whatever the record held before, which on a new instance are the constructor
    /// defaults.
    /// </summary>
    public void FromRow(ExcelRow row, SelfHeader header)
    {
      // Each branch returns right away so that only one reader runs. Without the returns, a
      // version 700 header would also pass the 510 and 300 tests and be read three times.
      if (header.Versionsnummer >= 700) { FromRowVersion700(row, header); return; }
      if (header.Versionsnummer >= 510) { FromRowVersion510(row, header); return; }
      // The 300 reader also covers versions 301 to 509, which have no writer in AsString.
      if (header.Versionsnummer >= 300) { FromRowVersion300(row, header); return; }
      // Exact equality, unlike the thresholds above, so 142 to 299 are not read at all.
      if (header.Versionsnummer == 141) { FromRowVersion141(row, header); return; }
    }

    /// <summary>
    /// Reads the 89 cells 0 to 88, up to Gewicht. Zahlweise and every later property are left
    /// untouched. The header is used only to supply the year for Belegdatum.
    /// </summary>
    private void FromRowVersion141(ExcelRow row, SelfHeader header)
    {
      // Decimal cells are read with the de-DE culture passed in, the same culture the writers
      // format with.
      Umsatz = row.Cells[0].GetDecimal(_cultureInfo);
      // Text cells are read with GetString(true). Empty results stay as empty strings in the
      // property and are written back as two quotes.
      SollHabenKennzeichen = row.Cells[1].GetString(true);
      WaehrungskennzeichenUmsatz = row.Cells[2].GetString(true);
      Kurs = row.Cells[3].GetDecimal(_cultureInfo);
      BasisUmsatz = row.Cells[4].GetDecimal(_cultureInfo);
      WaehrungskennzeichenBasisUmsatz = row.Cells[5].GetString(true);
      // Account cells are read as integers, and writing turns 0 back into an empty field.
      Konto = row.Cells[6].GetInt();
      Gegenkonto = row.Cells[7].GetInt();
      Buchungsschluessel = row.Cells[8].GetString(true);
      // Belegdatum is the only date read from short day-month text. Its cell is read with
      // GetString() and no argument, and ToDateShort adds the year from the header. An unreadable
      // value leaves MinValue.
      Belegdatum = ToDateShort(row.Cells[9].GetString(), header);
      Belegfeld1 = row.Cells[10].GetString(true);
      Belegfeld2 = row.Cells[11].GetString(true);
      Skonto = row.Cells[12].GetDecimal(_cultureInfo);
      Buchungstext = row.Cells[13].GetString(true);
      Postensperre = row.Cells[14].GetInt();
      DiverseAdressnummer = row.Cells[15].GetString(true);
      Geschaeftspartnerbank = row.Cells[16].GetInt();
      Sachverhalt = row.Cells[17].GetInt();
      Zinssperre = row.Cells[18].GetInt();
      // Cells 19 to 35 hold the link and then the eight Beleginfo pairs, kind before content.
      Beleglink = row.Cells[19].GetString(true);
      BeleginfoArt1 = row.Cells[20].GetString(true);
      BeleginfoInhalt1 = row.Cells[21].GetString(true);
      BeleginfoArt2 = row.Cells[22].GetString(true);
      BeleginfoInhalt2 = row.Cells[23].GetString(true);
      BeleginfoArt3 = row.Cells[24].GetString(true);
      BeleginfoInhalt3 = row.Cells[25].GetString(true);
      BeleginfoArt4 = row.Cells[26].GetString(true);
      BeleginfoInhalt4 = row.Cells[27].GetString(true);
      BeleginfoArt5 = row.Cells[28].GetString(true);
      BeleginfoInhalt5 = row.Cells[29].GetString(true);
      BeleginfoArt6 = row.Cells[30].GetString(true);
      BeleginfoInhalt6 = row.Cells[31].GetString(true);
      BeleginfoArt7 = row.Cells[32].GetString(true);
      BeleginfoInhalt7 = row.Cells[33].GetString(true);
      BeleginfoArt8 = row.Cells[34].GetString(true);
      BeleginfoInhalt8 = row.Cells[35].GetString(true);
      // Cells 36 to 38 hold the cost-centre fields. No length limit applies when reading; limits
      // are applied only by the writers.
      Kost1 = row.Cells[36].GetString(true);
      Kost2 = row.Cells[37].GetString(true);
      KostMenge = row.Cells[38].GetDecimal(_cultureInfo);
      Umsatzsteueridentifikationsnummer = row.Cells[39].GetString(true);
      UmsatzsteuersatzAusland = row.Cells[40].GetDecimal(_cultureInfo);
      AbweichendeVersteuerungsart = row.Cells[41].GetString(true);
      SachverhaltLieferungUndLeistung = row.Cells[42].GetInt();
      FunktionsergaenzungLieferungUndLeistung = row.Cells[43].GetInt();
      // Cells 44 to 46 hold the three BU49 integers in writer order.
      Bu49Hauptfunktionstyp = row.Cells[44].GetInt();
      Bu49Hauptfunktionsnummer = row.Cells[45].GetInt();
      Bu49Funktionsergaenzung = row.Cells[46].GetInt();
      // ZusatzinformationArtNN sits at cell 45 + 2·NN and its Inhalt at 46 + 2·NN, so pair 01 is
      // at cells 47 and 48 and pair 20 at cells 85 and 86.
      ZusatzinformationArt01 = row.Cells[47].GetString(true);
      ZusatzinformationInhalt01 = row.Cells[48].GetString(true);
      ZusatzinformationArt02 = row.Cells[49].GetString(true);
      ZusatzinformationInhalt02 = row.Cells[50].GetString(true);
      ZusatzinformationArt03 = row.Cells[51].GetString(true);
      ZusatzinformationInhalt03 = row.Cells[52].GetString(true);
      ZusatzinformationArt04 = row.Cells[53].GetString(true);
      ZusatzinformationInhalt04 = row.Cells[54].GetString(true);
      ZusatzinformationArt05 = row.Cells[55].GetString(true);
      ZusatzinformationInhalt05 = row.Cells[56].GetString(true);
      ZusatzinformationArt06 = row.Cells[57].GetString(true);
      ZusatzinformationInhalt06 = row.Cells[58].GetString(true);
      ZusatzinformationArt07 = row.Cells[59].GetString(true);
      ZusatzinformationInhalt07 = row.Cells[60].GetString(true);
      ZusatzinformationArt08 = row.Cells[61].GetString(true);
      ZusatzinformationInhalt08 = row.Cells[62].GetString(true);
      ZusatzinformationArt09 = row.Cells[63].GetString(true);
      ZusatzinformationInhalt09 = row.Cells[64].GetString(true);
      ZusatzinformationArt10 = row.Cells[65].GetString(true);
      ZusatzinformationInhalt10 = row.Cells[66].GetString(true);
      ZusatzinformationArt11 = row.Cells[67].GetString(true);
      ZusatzinformationInhalt11 = row.Cells[68].GetString(true);
      ZusatzinformationArt12 = row.Cells[69].GetString(true);
      ZusatzinformationInhalt12 = row.Cells[70].GetString(true);
      ZusatzinformationArt13 = row.Cells[71].GetString(true);
      ZusatzinformationInhalt13 = row.Cells[72].GetString(true);
      ZusatzinformationArt14 = row.Cells[73].GetString(true);
      ZusatzinformationInhalt14 = row.Cells[74].GetString(true);
      ZusatzinformationArt15 = row.Cells[75].GetString(true);
      ZusatzinformationInhalt15 = row.Cells[76].GetString(true);
      ZusatzinformationArt16 = row.Cells[77].GetString(true);
      ZusatzinformationInhalt16 = row.Cells[78].GetString(true);
      ZusatzinformationArt17 = row.Cells[79].GetString(true);
      ZusatzinformationInhalt17 = row.Cells[80].GetString(true);
      ZusatzinformationArt18 = row.Cells[81].GetString(true);
      ZusatzinformationInhalt18 = row.Cells[82].GetString(true);
      ZusatzinformationArt19 = row.Cells[83].GetString(true);
      ZusatzinformationInhalt19 = row.Cells[84].GetString(true);
      ZusatzinformationArt20 = row.Cells[85].GetString(true);
      ZusatzinformationInhalt20 = row.Cells[86].GetString(true);
      // Stueck is read as a full decimal. Rounding to a whole number happens only when it is
      // written.
      Stueck = row.Cells[87].GetDecimal(_cultureInfo);
      // The last cell this layout reads; everything after it keeps its previous value.
      Gewicht = row.Cells[88].GetDecimal(_cultureInfo);
    }
    /// <summary>
    /// Reads the 93 cells 0 to 92. The first 89 use exactly the same cells and parsing as the 141
    /// reader, and the last four cover Zahlweise through ZugeordneteFaelligkeit.
    /// </summary>
    private void FromRowVersion300(ExcelRow row, SelfHeader header)
    {
      Umsatz = row.Cells[0].GetDecimal(_cultureInfo);
      SollHabenKennzeichen = row.Cells[1].GetString(true);
      WaehrungskennzeichenUmsatz = row.Cells[2].GetString(true);
      Kurs = row.Cells[3].GetDecimal(_cultureInfo);
      BasisUmsatz = row.Cells[4].GetDecimal(_cultureInfo);
      WaehrungskennzeichenBasisUmsatz = row.Cells[5].GetString(true);
      Konto = row.Cells[6].GetInt();
      Gegenkonto = row.Cells[7].GetInt();
      Buchungsschluessel = row.Cells[8].GetString(true);
      // The short Belegdatum again takes its year from header.DatumVon.
      Belegdatum = ToDateShort(row.Cells[9].GetString(), header);
      Belegfeld1 = row.Cells[10].GetString(true);
      Belegfeld2 = row.Cells[11].GetString(true);
      Skonto = row.Cells[12].GetDecimal(_cultureInfo);
      Buchungstext = row.Cells[13].GetString(true);
      Postensperre = row.Cells[14].GetInt();
      DiverseAdressnummer = row.Cells[15].GetString(true);
      Geschaeftspartnerbank = row.Cells[16].GetInt();
      Sachverhalt = row.Cells[17].GetInt();
      Zinssperre = row.Cells[18].GetInt();
      Beleglink = row.Cells[19].GetString(true);
      BeleginfoArt1 = row.Cells[20].GetString(true);
      BeleginfoInhalt1 = row.Cells[21].GetString(true);
      BeleginfoArt2 = row.Cells[22].GetString(true);
      BeleginfoInhalt2 = row.Cells[23].GetString(true);
      BeleginfoArt3 = row.Cells[24].GetString(true);
      BeleginfoInhalt3 = row.Cells[25].GetString(true);
      BeleginfoArt4 = row.Cells[26].GetString(true);
      BeleginfoInhalt4 = row.Cells[27].GetString(true);
      BeleginfoArt5 = row.Cells[28].GetString(true);
      BeleginfoInhalt5 = row.Cells[29].GetString(true);
      BeleginfoArt6 = row.Cells[30].GetString(true);
      BeleginfoInhalt6 = row.Cells[31].GetString(true);
      BeleginfoArt7 = row.Cells[32].GetString(true);
      BeleginfoInhalt7 = row.Cells[33].GetString(true);
      BeleginfoArt8 = row.Cells[34].GetString(true);
      BeleginfoInhalt8 = row.Cells[35].GetString(true);
      Kost1 = row.Cells[36].GetString(true);
      Kost2 = row.Cells[37].GetString(true);
      KostMenge = row.Cells[38].GetDecimal(_cultureInfo);
      Umsatzsteueridentifikationsnummer = row.Cells[39].GetString(true);
      UmsatzsteuersatzAusland = row.Cells[40].GetDecimal(_cultureInfo);
      AbweichendeVersteuerungsart = row.Cells[41].GetString(true);
      SachverhaltLieferungUndLeistung = row.Cells[42].GetInt();
      FunktionsergaenzungLieferungUndLeistung = row.Cells[43].GetInt();
      Bu49Hauptfunktionstyp = row.Cells[44].GetInt();
      Bu49Hauptfunktionsnummer = row.Cells[45].GetInt();
      Bu49Funktionsergaenzung = row.Cells[46].GetInt();
      ZusatzinformationArt01 = row.Cells[47].GetString(true);
      ZusatzinformationInhalt01 = row.Cells[48].GetString(true);
      ZusatzinformationArt02 = row.Cells[49].GetString(true);
      ZusatzinformationInhalt02 = row.Cells[50].GetString(true);
      ZusatzinformationArt03 = row.Cells[51].GetString(true);
      ZusatzinformationInhalt03 = row.Cells[52].GetString(true);
      ZusatzinformationArt04 = row.Cells[53].GetString(true);
      ZusatzinformationInhalt04 = row.Cells[54].GetString(true);
      ZusatzinformationArt05 = row.Cells[55].GetString(true);
      ZusatzinformationInhalt05 = row.Cells[56].GetString(true);
      ZusatzinformationArt06 = row.Cells[57].GetString(true);
      ZusatzinformationInhalt06 = row.Cells[58].GetString(true);
      ZusatzinformationArt07 = row.Cells[59].GetString(true);
      ZusatzinformationInhalt07 = row.Cells[60].GetString(true);
      ZusatzinformationArt08 = row.Cells[61].GetString(true);
      ZusatzinformationInhalt08 = row.Cells[62].GetString(true);
      ZusatzinformationArt09 = row.Cells[63].GetString(true);
      ZusatzinformationInhalt09 = row.Cells[64].GetString(true);
      ZusatzinformationArt10 = row.Cells[65].GetString(true);
      ZusatzinformationInhalt10 = row.Cells[66].GetString(true);
      ZusatzinformationArt11 = row.Cells[67].GetString(true);
      ZusatzinformationInhalt11 = row.Cells[68].GetString(true);
      ZusatzinformationArt12 = row.Cells[69].GetString(true);
      ZusatzinformationInhalt12 = row.Cells[70].GetString(true);
      ZusatzinformationArt13 = row.Cells[71].GetString(true);
      ZusatzinformationInhalt13 = row.Cells[72].GetString(true);
      ZusatzinformationArt14 = row.Cells[73].GetString(true);
      ZusatzinformationInhalt14 = row.Cells[74].GetString(true);
      ZusatzinformationArt15 = row.Cells[75].GetString(true);
      ZusatzinformationInhalt15 = row.Cells[76].GetString(true);
      ZusatzinformationArt16 = row.Cells[77].GetString(true);
      ZusatzinformationInhalt16 = row.Cells[78].GetString(true);
      ZusatzinformationArt17 = row.Cells[79].GetString(true);
      ZusatzinformationInhalt17 = row.Cells[80].GetString(true);
      ZusatzinformationArt18 = row.Cells[81].GetString(true);
      ZusatzinformationInhalt18 = row.Cells[82].GetString(true);
      ZusatzinformationArt19 = row.Cells[83].GetString(true);
      ZusatzinformationInhalt19 = row.Cells[84].GetString(true);
      ZusatzinformationArt20 = row.Cells[85].GetString(true);
      ZusatzinformationInhalt20 = row.Cells[86].GetString(true);
      Stueck = row.Cells[87].GetDecimal(_cultureInfo);
      Gewicht = row.Cells[88].GetDecimal(_cultureInfo);
      // Cells 89 to 92 are the additions over the 141 layout.
      Zahlweise = row.Cells[89].GetInt();
      Forderungsart = row.Cells[90].GetString(true);
      Veranlagungsjahr = row.Cells[91].GetInt();
      // This date is read with the dd.MM.yyyy pattern, although the writers produce ddMMyyyy for
      // the same field. The spreadsheet input and the text output use different date forms.
      ZugeordneteFaelligkeit = row.Cells[92].GetDate("dd.MM.yyyy", "");
    }
    /// <summary>
    /// Reads the 116 cells 0 to 115, one for each field of AsStringVersion510 and at the same
    /// positions. Cells 0 to 92 match the 300 reader, and cells 93 to 115 add Skontotyp through
    /// DatumZuordSteuerperiode.
    /// </summary>
    private void FromRowVersion510(ExcelRow row, SelfHeader header)
    {
      Umsatz = row.Cells[0].GetDecimal(_cultureInfo);
      SollHabenKennzeichen = row.Cells[1].GetString(true);
      WaehrungskennzeichenUmsatz = row.Cells[2].GetString(true);
      Kurs = row.Cells[3].GetDecimal(_cultureInfo);
      BasisUmsatz = row.Cells[4].GetDecimal(_cultureInfo);
      WaehrungskennzeichenBasisUmsatz = row.Cells[5].GetString(true);
      Konto = row.Cells[6].GetInt();
      Gegenkonto = row.Cells[7].GetInt();
      Buchungsschluessel = row.Cells[8].GetString(true);
      // Belegdatum is still the only short date, and it depends on the header's DatumVon year.
      Belegdatum = ToDateShort(row.Cells[9].GetString(), header);
      Belegfeld1 = row.Cells[10].GetString(true);
      Belegfeld2 = row.Cells[11].GetString(true);
      Skonto = row.Cells[12].GetDecimal(_cultureInfo);
      Buchungstext = row.Cells[13].GetString(true);
      Postensperre = row.Cells[14].GetInt();
      DiverseAdressnummer = row.Cells[15].GetString(true);
      Geschaeftspartnerbank = row.Cells[16].GetInt();
      Sachverhalt = row.Cells[17].GetInt();
      Zinssperre = row.Cells[18].GetInt();
      Beleglink = row.Cells[19].GetString(true);
      BeleginfoArt1 = row.Cells[20].GetString(true);
      BeleginfoInhalt1 = row.Cells[21].GetString(true);
      BeleginfoArt2 = row.Cells[22].GetString(true);
      BeleginfoInhalt2 = row.Cells[23].GetString(true);
      BeleginfoArt3 = row.Cells[24].GetString(true);
      BeleginfoInhalt3 = row.Cells[25].GetString(true);
      BeleginfoArt4 = row.Cells[26].GetString(true);
      BeleginfoInhalt4 = row.Cells[27].GetString(true);
      BeleginfoArt5 = row.Cells[28].GetString(true);
      BeleginfoInhalt5 = row.Cells[29].GetString(true);
      BeleginfoArt6 = row.Cells[30].GetString(true);
      BeleginfoInhalt6 = row.Cells[31].GetString(true);
      BeleginfoArt7 = row.Cells[32].GetString(true);
      BeleginfoInhalt7 = row.Cells[33].GetString(true);
      BeleginfoArt8 = row.Cells[34].GetString(true);
      BeleginfoInhalt8 = row.Cells[35].GetString(true);
      Kost1 = row.Cells[36].GetString(true);
      Kost2 = row.Cells[37].GetString(true);
      KostMenge = row.Cells[38].GetDecimal(_cultureInfo);
      Umsatzsteueridentifikationsnummer = row.Cells[39].GetString(true);
      UmsatzsteuersatzAusland = row.Cells[40].GetDecimal(_cultureInfo);
      AbweichendeVersteuerungsart = row.Cells[41].GetString(true);
      SachverhaltLieferungUndLeistung = row.Cells[42].GetInt();
      FunktionsergaenzungLieferungUndLeistung = row.Cells[43].GetInt();
      Bu49Hauptfunktionstyp = row.Cells[44].GetInt();
      Bu49Hauptfunktionsnummer = row.Cells[45].GetInt();
      Bu49Funktionsergaenzung = row.Cells[46].GetInt();
      ZusatzinformationArt01 = row.Cells[47].GetString(true);
      ZusatzinformationInhalt01 = row.Cells[48].GetString(true);
      ZusatzinformationArt02 = row.Cells[49].GetString(true);
      ZusatzinformationInhalt02 = row.Cells[50].GetString(true);
      ZusatzinformationArt03 = row.Cells[51].GetString(true);
      ZusatzinformationInhalt03 = row.Cells[52].GetString(true);
      ZusatzinformationArt04 = row.Cells[53].GetString(true);
      ZusatzinformationInhalt04 = row.Cells[54].GetString(true);
      ZusatzinformationArt05 = row.Cells[55].GetString(true);
      ZusatzinformationInhalt05 = row.Cells[56].GetString(true);
      ZusatzinformationArt06 = row.Cells[57].GetString(true);
      ZusatzinformationInhalt06 = row.Cells[58].GetString(true);
      ZusatzinformationArt07 = row.Cells[59].GetString(true);
      ZusatzinformationInhalt07 = row.Cells[60].GetString(true);
      ZusatzinformationArt08 = row.Cells[61].GetString(true);
      ZusatzinformationInhalt08 = row.Cells[62].GetString(true);
      ZusatzinformationArt09 = row.Cells[63].GetString(true);
      ZusatzinformationInhalt09 = row.Cells[64].GetString(true);
      ZusatzinformationArt10 = row.Cells[65].GetString(true);
      ZusatzinformationInhalt10 = row.Cells[66].GetString(true);
      ZusatzinformationArt11 = row.Cells[67].GetString(true);
      ZusatzinformationInhalt11 = row.Cells[68].GetString(true);
      ZusatzinformationArt12 = row.Cells[69].GetString(true);
      ZusatzinformationInhalt12 = row.Cells[70].GetString(true);
      ZusatzinformationArt13 = row.Cells[71].GetString(true);
      ZusatzinformationInhalt13 = row.Cells[72].GetString(true);
      ZusatzinformationArt14 = row.Cells[73].GetString(true);
      ZusatzinformationInhalt14 = row.Cells[74].GetString(true);
      ZusatzinformationArt15 = row.Cells[75].GetString(true);
      ZusatzinformationInhalt15 = row.Cells[76].GetString(true);
      ZusatzinformationArt16 = row.Cells[77].GetString(true);
      ZusatzinformationInhalt16 = row.Cells[78].GetString(true);
      ZusatzinformationArt17 = row.Cells[79].GetString(true);
      ZusatzinformationInhalt17 = row.Cells[80].GetString(true);
      ZusatzinformationArt18 = row.Cells[81].GetString(true);
      ZusatzinformationInhalt18 = row.Cells[82].GetString(true);
      ZusatzinformationArt19 = row.Cells[83].GetString(true);
      ZusatzinformationInhalt19 = row.Cells[84].GetString(true);
      ZusatzinformationArt20 = row.Cells[85].GetString(true);
      ZusatzinformationInhalt20 = row.Cells[86].GetString(true);
      // From Stueck to ZugeordneteFaelligkeit the cells and parsing match the 300 reader.
      Stueck = row.Cells[87].GetDecimal(_cultureInfo);
      Gewicht = row.Cells[88].GetDecimal(_cultureInfo);
      Zahlweise = row.Cells[89].GetInt();
      Forderungsart = row.Cells[90].GetString(true);
      Veranlagungsjahr = row.Cells[91].GetInt();
      ZugeordneteFaelligkeit = row.Cells[92].GetDate("dd.MM.yyyy", "");
      // Skontotyp at cell 93 is the first cell this reader adds over the 300 layout.
      Skontotyp = row.Cells[93].GetInt();
      Auftragsnummer = row.Cells[94].GetString(true);
      Buchungstyp = row.Cells[95].GetString(true);
      UStSchluesselAnzahlungen = row.Cells[96].GetInt();
      EuLandAnzahlungen = row.Cells[97].GetString(true);
      SachverhaltLulAnzahlungen = row.Cells[98].GetInt();
      // Read with the de-DE culture and written back later with two decimals.
      EuSteuersatzAnzahlungen = row.Cells[99].GetDecimal(_cultureInfo);
      ErloeskontoAnzahlungen = row.Cells[100].GetInt();
      HerkunftKz = row.Cells[101].GetString(true);
      BuchungsGuid = row.Cells[102].GetString(true);
      // Like every full date in the readers, this one is read with the dd.MM.yyyy pattern.
      KostDatum = row.Cells[103].GetDate("dd.MM.yyyy", "");
      SepaMandatsreferenz = row.Cells[104].GetString(true);
      Skontosperre = row.Cells[105].GetInt();
      Gesellschaftername = row.Cells[106].GetString(true);
      Beteiligtennummer = row.Cells[107].GetInt();
      Identifikationsnummer = row.Cells[108].GetString(true);
      Zeichnernummer = row.Cells[109].GetString(true);
      // Read as a full date; a value that is not set is written back as an empty field.
      PostensperreBis = row.Cells[110].GetDate("dd.MM.yyyy", "");
      BezeichnungSoBilSachverhalt = row.Cells[111].GetString(true);
      KennzeichenSoBilBuchung = row.Cells[112].GetInt();
      Festschreibung = row.Cells[113].GetInt();
      Leistungsdatum = row.Cells[114].GetDate("dd.MM.yyyy", "");
      // The last cell of this layout, matching the last field of AsStringVersion510.
      DatumZuordSteuerperiode = row.Cells[115].GetDate("dd.MM.yyyy", "");
    }

    /// <summary>
    /// Reads the 120 cells 0 to 119, matching AsStringVersion700 position for position. Cells 0 to
    /// 115 repeat the 510 reader, and cells 116 to 119 add Faelligkeit, Generalumkehr, Steuersatz
    /// and Land.
    /// </summary>
    private void FromRowVersion700(ExcelRow row, SelfHeader header)
    {
      Umsatz = row.Cells[0].GetDecimal(_cultureInfo);
      SollHabenKennzeichen = row.Cells[1].GetString(true);
      WaehrungskennzeichenUmsatz = row.Cells[2].GetString(true);
      Kurs = row.Cells[3].GetDecimal(_cultureInfo);
      BasisUmsatz = row.Cells[4].GetDecimal(_cultureInfo);
      WaehrungskennzeichenBasisUmsatz = row.Cells[5].GetString(true);
      Konto = row.Cells[6].GetInt();
      Gegenkonto = row.Cells[7].GetInt();
      Buchungsschluessel = row.Cells[8].GetString(true);
      // The short Belegdatum is handled exactly as in the other readers.
      Belegdatum = ToDateShort(row.Cells[9].GetString(), header);
      // Belegfeld1 is read without a limit; the 700 writer later allows up to 36 characters of it.
      Belegfeld1 = row.Cells[10].GetString(true);
      Belegfeld2 = row.Cells[11].GetString(true);
      Skonto = row.Cells[12].GetDecimal(_cultureInfo);
      Buchungstext = row.Cells[13].GetString(true);
      Postensperre = row.Cells[14].GetInt();
      DiverseAdressnummer = row.Cells[15].GetString(true);
      Geschaeftspartnerbank = row.Cells[16].GetInt();
      Sachverhalt = row.Cells[17].GetInt();
      Zinssperre = row.Cells[18].GetInt();
      Beleglink = row.Cells[19].GetString(true);
      BeleginfoArt1 = row.Cells[20].GetString(true);
      BeleginfoInhalt1 = row.Cells[21].GetString(true);
      BeleginfoArt2 = row.Cells[22].GetString(true);
      BeleginfoInhalt2 = row.Cells[23].GetString(true);
      BeleginfoArt3 = row.Cells[24].GetString(true);
      BeleginfoInhalt3 = row.Cells[25].GetString(true);
      BeleginfoArt4 = row.Cells[26].GetString(true);
      BeleginfoInhalt4 = row.Cells[27].GetString(true);
      BeleginfoArt5 = row.Cells[28].GetString(true);
      BeleginfoInhalt5 = row.Cells[29].GetString(true);
      BeleginfoArt6 = row.Cells[30].GetString(true);
      BeleginfoInhalt6 = row.Cells[31].GetString(true);
      BeleginfoArt7 = row.Cells[32].GetString(true);
      BeleginfoInhalt7 = row.Cells[33].GetString(true);
      BeleginfoArt8 = row.Cells[34].GetString(true);
      BeleginfoInhalt8 = row.Cells[35].GetString(true);
      // Cost-centre codes are not cut here; the 700 writer cuts them to 36 characters.
      Kost1 = row.Cells[36].GetString(true);
      Kost2 = row.Cells[37].GetString(true);
      KostMenge = row.Cells[38].GetDecimal(_cultureInfo);
      Umsatzsteueridentifikationsnummer = row.Cells[39].GetString(true);
      UmsatzsteuersatzAusland = row.Cells[40].GetDecimal(_cultureInfo);
      AbweichendeVersteuerungsart = row.Cells[41].GetString(true);
      SachverhaltLieferungUndLeistung = row.Cells[42].GetInt();
      FunktionsergaenzungLieferungUndLeistung = row.Cells[43].GetInt();
      Bu49Hauptfunktionstyp = row.Cells[44].GetInt();
      Bu49Hauptfunktionsnummer = row.Cells[45].GetInt();
      Bu49Funktionsergaenzung = row.Cells[46].GetInt();
      ZusatzinformationArt01 = row.Cells[47].GetString(true);
      ZusatzinformationInhalt01 = row.Cells[48].GetString(true);
      ZusatzinformationArt02 = row.Cells[49].GetString(true);
      ZusatzinformationInhalt02 = row.Cells[50].GetString(true);
      ZusatzinformationArt03 = row.Cells[51].GetString(true);
      ZusatzinformationInhalt03 = row.Cells[52].GetString(true);
      ZusatzinformationArt04 = row.Cells[53].GetString(true);
      ZusatzinformationInhalt04 = row.Cells[54].GetString(true);
      ZusatzinformationArt05 = row.Cells[55].GetString(true);
      ZusatzinformationInhalt05 = row.Cells[56].GetString(true);
      ZusatzinformationArt06 = row.Cells[57].GetString(true);
      ZusatzinformationInhalt06 = row.Cells[58].GetString(true);
      ZusatzinformationArt07 = row.Cells[59].GetString(true);
      ZusatzinformationInhalt07 = row.Cells[60].GetString(true);
      ZusatzinformationArt08 = row.Cells[61].GetString(true);
      ZusatzinformationInhalt08 = row.Cells[62].GetString(true);
      ZusatzinformationArt09 = row.Cells[63].GetString(true);
      ZusatzinformationInhalt09 = row.Cells[64].GetString(true);
      ZusatzinformationArt10 = row.Cells[65].GetString(true);
      ZusatzinformationInhalt10 = row.Cells[66].GetString(true);
      ZusatzinformationArt11 = row.Cells[67].GetString(true);
      ZusatzinformationInhalt11 = row.Cells[68].GetString(true);
      ZusatzinformationArt12 = row.Cells[69].GetString(true);
      ZusatzinformationInhalt12 = row.Cells[70].GetString(true);
      ZusatzinformationArt13 = row.Cells[71].GetString(true);
      ZusatzinformationInhalt13 = row.Cells[72].GetString(true);
      ZusatzinformationArt14 = row.Cells[73].GetString(true);
      ZusatzinformationInhalt14 = row.Cells[74].GetString(true);
      ZusatzinformationArt15 = row.Cells[75].GetString(true);
      ZusatzinformationInhalt15 = row.Cells[76].GetString(true);
      ZusatzinformationArt16 = row.Cells[77].GetString(true);
      ZusatzinformationInhalt16 = row.Cells[78].GetString(true);
      ZusatzinformationArt17 = row.Cells[79].GetString(true);
      ZusatzinformationInhalt17 = row.Cells[80].GetString(true);
      ZusatzinformationArt18 = row.Cells[81].GetString(true);
      ZusatzinformationInhalt18 = row.Cells[82].GetString(true);
      ZusatzinformationArt19 = row.Cells[83].GetString(true);
      ZusatzinformationInhalt19 = row.Cells[84].GetString(true);
      ZusatzinformationArt20 = row.Cells[85].GetString(true);
      ZusatzinformationInhalt20 = row.Cells[86].GetString(true);
      // Cells 87 to 115 are read exactly as in FromRowVersion510.
      Stueck = row.Cells[87].GetDecimal(_cultureInfo);
      Gewicht = row.Cells[88].GetDecimal(_cultureInfo);
      Zahlweise = row.Cells[89].GetInt();
      Forderungsart = row.Cells[90].GetString(true);
      Veranlagungsjahr = row.Cells[91].GetInt();
      ZugeordneteFaelligkeit = row.Cells[92].GetDate("dd.MM.yyyy", "");
      Skontotyp = row.Cells[93].GetInt();
      Auftragsnummer = row.Cells[94].GetString(true);
      Buchungstyp = row.Cells[95].GetString(true);
      UStSchluesselAnzahlungen = row.Cells[96].GetInt();
      EuLandAnzahlungen = row.Cells[97].GetString(true);
      SachverhaltLulAnzahlungen = row.Cells[98].GetInt();
      EuSteuersatzAnzahlungen = row.Cells[99].GetDecimal(_cultureInfo);
      ErloeskontoAnzahlungen = row.Cells[100].GetInt();
      HerkunftKz = row.Cells[101].GetString(true);
      BuchungsGuid = row.Cells[102].GetString(true);
      KostDatum = row.Cells[103].GetDate("dd.MM.yyyy", "");
      SepaMandatsreferenz = row.Cells[104].GetString(true);
      Skontosperre = row.Cells[105].GetInt();
      Gesellschaftername = row.Cells[106].GetString(true);
      Beteiligtennummer = row.Cells[107].GetInt();
      Identifikationsnummer = row.Cells[108].GetString(true);
      Zeichnernummer = row.Cells[109].GetString(true);
      PostensperreBis = row.Cells[110].GetDate("dd.MM.yyyy", "");
      BezeichnungSoBilSachverhalt = row.Cells[111].GetString(true);
      KennzeichenSoBilBuchung = row.Cells[112].GetInt();
      Festschreibung = row.Cells[113].GetInt();
      Leistungsdatum = row.Cells[114].GetDate("dd.MM.yyyy", "");
      DatumZuordSteuerperiode = row.Cells[115].GetDate("dd.MM.yyyy", "");
      // Cell 116 is the first one that exists only in this layout. It is read with the same
      // dd.MM.yyyy pattern as the other full dates.
      Faelligkeit = row.Cells[116].GetDate("dd.MM.yyyy", "");
      // Read as text; the writer keeps only its first character.
      Generalumkehr = row.Cells[117].GetString(true);
      // Read as an integer, so the cell must hold a whole-number rate.
      Steuersatz = row.Cells[118].GetInt();
      // The last cell. The writer cuts Land to two characters, but nothing here shortens it.
      Land = row.Cells[119].GetString(true);
    }
  }
}
