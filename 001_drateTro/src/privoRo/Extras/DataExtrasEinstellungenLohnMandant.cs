/*
 * Keeps one settings record as a bindable object. The record holds three integer numbers, two
 * numeric values with declared defaults, and labels plus integer order values for numbered Bool,
 * DateTime, Decimal and String slots. It also holds ten group lists plus ListeGemeinden, four
 * label arrays, ten form field switches and three access members. The constructor allocates every
 * collection and access object first and then calls Clear, which writes the defaults through the
 * public properties. Both CopyFrom overloads overwrite the instance in place and fall back to
 * Clear on null or empty input, so anyone holding this object, its lists or its arrays keeps valid
 * references. Every scalar setter hands its backing field to SetProperty from BindableBase.
 */
using System;
using System.Collections.Generic;
using privoRo.Global;

namespace privoRo.Extras
{
    /// <summary>
    /// After construction, none of the eleven lists, four label arrays or three access members is
    /// null, because the constructor creates them all before anything else runs. Clear and CopyFrom
    /// both rely on the lists and arrays being non-null. Within the class, only CopyFrom replaces
    /// the access members. The other reference-typed members keep the instances they got in the
    /// constructor unless outside code assigns new ones through the public setters.
    /// </summary>
    public class DataExtrasEinstellungenLohnMandant : BindableBase
    {
        #region Constructor / Destructor
        /// <summary>
        /// Order matters here: the collections must exist before Clear runs, since Clear calls
        /// Clear on each list and array and would throw NullReferenceException on a null one. The
        /// scalar defaults that a new instance ends up with therefore come from Clear, not from the
        /// field initializers.
        /// </summary>
        public DataExtrasEinstellungenLohnMandant()
        {
            // Each group list starts empty here. None of the list properties has an initializer,
            // so without these assignments they would be null and the Clear call below would fail.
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
            ListeGemeinden = new List<DataCombobox<string>>();

            // The four label arrays are allocated once here. Later resets and copies go through
            // their own Clear and CopyFrom methods, so these instances stay for the object's
            // lifetime unless outside code replaces them through the public setters.
            BezeichnungGruppe = new BridalorArray<BridalorString>();
            BezeichnungHeadcount = new BridalorArray<BridalorString>();
            BezeichnungMonatswert = new BridalorArray<BridalorString>();
            BezeichnungMitarbeitergruppe = new BridalorArray<BridalorString>();
            // The access members are set only here and in CopyFrom. A new instance starts with an
            // empty DataExtrasEinstellungenRolle, an empty dictionary and an empty
            // effective-access object. Clear does not touch them, so a later reset keeps whatever
            // they hold at that point.
            PersonalakteFelder = new DataExtrasEinstellungenRolle();
            // The dictionary starts empty with int keys. CopyFrom later takes over the source's
            // dictionary object itself rather than filling this one, so this first instance is
            // dropped on the first CopyFrom.
            PersonalakteZugriffEffektiv = new Dictionary<int, DataExtrasEinstellungenZugriffMitarbeiterMonatserfassungEffektiv>();
            PersonalaktiveZugriffEffektivAlleMitarbeiter = new DataExtrasEinstellungenZugriffMitarbeiterMonatserfassungEffektiv();

            // Clear runs last so that it can assume all collections exist. It also sets the
            // effective defaults of a new instance: 40 for VollzeitaequivalentStunden, 7 for
            // PushMessageTimespan, and true for three form switches.
            Clear();
        }


        /// <summary>
        /// Clears the values
        /// </summary>
        public void Clear()
        {
            // Every reset here goes through the public setter, so it passes SetProperty just as an
            // edit from outside would. The three integer numbers return to 0, the same value an
            // int field starts with.
            BridalorSettingsLfdNr = 0;
            FkMandantLfdNr = 0;
            FkBridalorMandantGruppeLfdNr = 0;
            // PushMessageTimespan resets to 7. The DefaultValue(7d) attribute on the property
            // states the same number as a separate literal, so changing one leaves the other as it
            // was.
            PushMessageTimespan = 7;

            // All Reihenfolge values go back to 0: ten Bool, five Date, twenty Decimal and twenty
            // String slots here, plus the ten Gruppe values below, 65 in all. After a reset,
            // several slots therefore share the value 0, and the class sets no rule that the
            // values be distinct.
            ReihenfolgeBool01 = 0;
            ReihenfolgeBool02 = 0;
            ReihenfolgeBool03 = 0;
            ReihenfolgeBool04 = 0;
            ReihenfolgeBool05 = 0;
            ReihenfolgeBool06 = 0;
            ReihenfolgeBool07 = 0;
            ReihenfolgeBool08 = 0;
            ReihenfolgeBool09 = 0;
            ReihenfolgeBool10 = 0;
            ReihenfolgeDate01 = 0;
            ReihenfolgeDate02 = 0;
            ReihenfolgeDate03 = 0;
            ReihenfolgeDate04 = 0;
            ReihenfolgeDate05 = 0;
            ReihenfolgeDecimal01 = 0;
            ReihenfolgeDecimal02 = 0;
            ReihenfolgeDecimal03 = 0;
            ReihenfolgeDecimal04 = 0;
            ReihenfolgeDecimal05 = 0;
            ReihenfolgeDecimal06 = 0;
            ReihenfolgeDecimal07 = 0;
            ReihenfolgeDecimal08 = 0;
            ReihenfolgeDecimal09 = 0;
            ReihenfolgeDecimal10 = 0;
            ReihenfolgeDecimal11 = 0;
            ReihenfolgeDecimal12 = 0;
            ReihenfolgeDecimal13 = 0;
            ReihenfolgeDecimal14 = 0;
            ReihenfolgeDecimal15 = 0;
            ReihenfolgeDecimal16 = 0;
            ReihenfolgeDecimal17 = 0;
            ReihenfolgeDecimal18 = 0;
            ReihenfolgeDecimal19 = 0;
            ReihenfolgeDecimal20 = 0;
            ReihenfolgeString01 = 0;
            ReihenfolgeString02 = 0;
            ReihenfolgeString03 = 0;
            ReihenfolgeString04 = 0;
            ReihenfolgeString05 = 0;
            ReihenfolgeString06 = 0;
            ReihenfolgeString07 = 0;
            ReihenfolgeString08 = 0;
            ReihenfolgeString09 = 0;
            ReihenfolgeString10 = 0;
            ReihenfolgeString11 = 0;
            ReihenfolgeString12 = 0;
            ReihenfolgeString13 = 0;
            ReihenfolgeString14 = 0;
            ReihenfolgeString15 = 0;
            ReihenfolgeString16 = 0;
            ReihenfolgeString17 = 0;
            ReihenfolgeString18 = 0;
            ReihenfolgeString19 = 0;
            ReihenfolgeString20 = 0;

            // The ten ReihenfolgeGruppe values are reset apart from the slot orders above. They
            // are counted in the 65 zeroed integers and, like the others, have no lower or upper
            // bound in this class.
            ReihenfolgeGruppe01 = 0;
            ReihenfolgeGruppe02 = 0;
            ReihenfolgeGruppe03 = 0;
            ReihenfolgeGruppe04 = 0;
            ReihenfolgeGruppe05 = 0;
            ReihenfolgeGruppe06 = 0;
            ReihenfolgeGruppe07 = 0;
            ReihenfolgeGruppe08 = 0;
            ReihenfolgeGruppe09 = 0;
            ReihenfolgeGruppe10 = 0;

            // VollzeitaequivalentStunden resets to the decimal 40. The property's DefaultValue
            // attribute declares the same 40 in its string form, again as its own literal.
            VollzeitaequivalentStunden = 40;

            // Labels are reset to the empty string, so right after Clear none of the 55 label
            // properties (10 Bool, 5 DateTime, 20 Decimal, 20 String) is null. The setters accept
            // null, so this holds only until a caller or CopyFrom assigns one.
            WertBool01Bezeichnung = "";
            WertBool02Bezeichnung = "";
            WertBool03Bezeichnung = "";
            WertBool04Bezeichnung = "";
            WertBool05Bezeichnung = "";
            WertBool06Bezeichnung = "";
            WertBool07Bezeichnung = "";
            WertBool08Bezeichnung = "";
            WertBool09Bezeichnung = "";
            WertBool10Bezeichnung = "";
            WertDateTime01Bezeichnung = "";
            WertDateTime02Bezeichnung = "";
            WertDateTime03Bezeichnung = "";
            WertDateTime04Bezeichnung = "";
            WertDateTime05Bezeichnung = "";
            WertDecimal01Bezeichnung = "";
            // Only the twenty Decimal slots carry an Einheit next to their label. Keine is written
            // explicitly here instead of relying on the enum field's starting value, which is the
            // enum's zero value, whichever member that is.
            WertDecimal01Einheit = MyGlobalEnums.eSpalteFormatierung.Keine;
            WertDecimal02Bezeichnung = "";
            WertDecimal02Einheit = MyGlobalEnums.eSpalteFormatierung.Keine;
            WertDecimal03Bezeichnung = "";
            WertDecimal03Einheit = MyGlobalEnums.eSpalteFormatierung.Keine;
            WertDecimal04Bezeichnung = "";
            WertDecimal04Einheit = MyGlobalEnums.eSpalteFormatierung.Keine;
            WertDecimal05Bezeichnung = "";
            WertDecimal05Einheit = MyGlobalEnums.eSpalteFormatierung.Keine;
            WertDecimal06Bezeichnung = "";
            WertDecimal06Einheit = MyGlobalEnums.eSpalteFormatierung.Keine;
            WertDecimal07Bezeichnung = "";
            WertDecimal07Einheit = MyGlobalEnums.eSpalteFormatierung.Keine;
            WertDecimal08Bezeichnung = "";
            WertDecimal08Einheit = MyGlobalEnums.eSpalteFormatierung.Keine;
            WertDecimal09Bezeichnung = "";
            WertDecimal09Einheit = MyGlobalEnums.eSpalteFormatierung.Keine;
            WertDecimal10Bezeichnung = "";
            WertDecimal10Einheit = MyGlobalEnums.eSpalteFormatierung.Keine;
            WertDecimal11Bezeichnung = "";
            WertDecimal11Einheit = MyGlobalEnums.eSpalteFormatierung.Keine;
            WertDecimal12Bezeichnung = "";
            WertDecimal12Einheit = MyGlobalEnums.eSpalteFormatierung.Keine;
            WertDecimal13Bezeichnung = "";
            WertDecimal13Einheit = MyGlobalEnums.eSpalteFormatierung.Keine;
            WertDecimal14Bezeichnung = "";
            WertDecimal14Einheit = MyGlobalEnums.eSpalteFormatierung.Keine;
            WertDecimal15Bezeichnung = "";
            WertDecimal15Einheit = MyGlobalEnums.eSpalteFormatierung.Keine;
            WertDecimal16Bezeichnung = "";
            WertDecimal16Einheit = MyGlobalEnums.eSpalteFormatierung.Keine;
            WertDecimal17Bezeichnung = "";
            WertDecimal17Einheit = MyGlobalEnums.eSpalteFormatierung.Keine;
            WertDecimal18Bezeichnung = "";
            WertDecimal18Einheit = MyGlobalEnums.eSpalteFormatierung.Keine;
            WertDecimal19Bezeichnung = "";
            WertDecimal19Einheit = MyGlobalEnums.eSpalteFormatierung.Keine;
            WertDecimal20Bezeichnung = "";
            WertDecimal20Einheit = MyGlobalEnums.eSpalteFormatierung.Keine;
            WertString01Bezeichnung = "";
            WertString02Bezeichnung = "";
            WertString03Bezeichnung = "";
            WertString04Bezeichnung = "";
            WertString05Bezeichnung = "";
            WertString06Bezeichnung = "";
            WertString07Bezeichnung = "";
            WertString08Bezeichnung = "";
            WertString09Bezeichnung = "";
            WertString10Bezeichnung = "";
            WertString11Bezeichnung = "";
            WertString12Bezeichnung = "";
            WertString13Bezeichnung = "";
            WertString14Bezeichnung = "";
            WertString15Bezeichnung = "";
            WertString16Bezeichnung = "";
            WertString17Bezeichnung = "";
            WertString18Bezeichnung = "";
            WertString19Bezeichnung = "";
            WertString20Bezeichnung = "";

            // The lists are emptied in place rather than replaced, so any holder of a reference to
            // one of them sees the same list, now empty. A null list assigned through the public
            // setter would make these calls throw.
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
            // ListeGemeinden is reset together with the ten group lists, and CopyFrom handles it
            // the same way.
            ListeGemeinden.Clear();

            // After Clear, three form switches are true and seven are false. The field
            // initializers further down are all false, but the constructor ends with Clear, so a
            // new instance has the values set here.
            IsPersonalakteFeldArbeitserlaubnisBis = false;
            IsPersonalakteFeldAufenthaltserlaubnisBis = false;
            IsPersonalakteFeldStudienbescheinigungBis = false;
            // Kostenstelle, Mitarbeitergruppe and FibuGruppe are the three switches whose reset
            // value is true.
            IsPersonalakteFeldKostenstelle = true;
            IsPersonalakteFeldKostentraeger = false;
            IsPersonalakteFeldKostenstellenverteilung = false;
            IsPersonalakteFeldMitarbeitergruppe = true;
            IsPersonalakteFeldFibuGruppe = true;
            IsPersonalakteFeldTodestag = false;
            IsPersonalakteFeldGefahrentarifstelle = false;

            // The label arrays are reset through their own Clear method, so the array objects
            // themselves stay.
            BezeichnungGruppe.Clear();
            BezeichnungHeadcount.Clear();
            BezeichnungMonatswert.Clear();
            // The reset ends here without touching the three access members, so a cleared instance
            // can still carry the rights taken over by an earlier CopyFrom.
            BezeichnungMitarbeitergruppe.Clear();
        }

        /// <summary>
        /// Copy values from source to this object. Clear if source is null
        /// </summary>
        public void CopyFrom(DataExtrasEinstellungenLohnMandant source)
        {
            // A null source is treated the same as a reset. Both overloads take a reference type,
            // so a call with a literal null does not compile without a cast to one of the two
            // parameter types.
            if (source == null)
            {
                Clear();
                return;
            }

            // Scalars are copied one by one through the public setters. The setters of this class
            // only call SetProperty and read no other member, so the order of these assignments
            // has no effect on the result.
            this.BridalorSettingsLfdNr = source.BridalorSettingsLfdNr;
            this.FkMandantLfdNr = source.FkMandantLfdNr;
            this.FkBridalorMandantGruppeLfdNr = source.FkBridalorMandantGruppeLfdNr;
            // The value is taken as it is, with no check, so a source holding 0 or a negative
            // number replaces the default 7.
            this.PushMessageTimespan = source.PushMessageTimespan;

            // Order values are copied with no range or uniqueness check. If the source has two
            // slots with the same value, this instance gets the same duplicate.
            this.ReihenfolgeBool01 = source.ReihenfolgeBool01;
            this.ReihenfolgeBool02 = source.ReihenfolgeBool02;
            this.ReihenfolgeBool03 = source.ReihenfolgeBool03;
            this.ReihenfolgeBool04 = source.ReihenfolgeBool04;
            this.ReihenfolgeBool05 = source.ReihenfolgeBool05;
            this.ReihenfolgeBool06 = source.ReihenfolgeBool06;
            this.ReihenfolgeBool07 = source.ReihenfolgeBool07;
            this.ReihenfolgeBool08 = source.ReihenfolgeBool08;
            this.ReihenfolgeBool09 = source.ReihenfolgeBool09;
            this.ReihenfolgeBool10 = source.ReihenfolgeBool10;
            this.ReihenfolgeDate01 = source.ReihenfolgeDate01;
            this.ReihenfolgeDate02 = source.ReihenfolgeDate02;
            this.ReihenfolgeDate03 = source.ReihenfolgeDate03;
            this.ReihenfolgeDate04 = source.ReihenfolgeDate04;
            this.ReihenfolgeDate05 = source.ReihenfolgeDate05;
            this.ReihenfolgeDecimal01 = source.ReihenfolgeDecimal01;
            this.ReihenfolgeDecimal02 = source.ReihenfolgeDecimal02;
            this.ReihenfolgeDecimal03 = source.ReihenfolgeDecimal03;
            this.ReihenfolgeDecimal04 = source.ReihenfolgeDecimal04;
            this.ReihenfolgeDecimal05 = source.ReihenfolgeDecimal05;
            this.ReihenfolgeDecimal06 = source.ReihenfolgeDecimal06;
            this.ReihenfolgeDecimal07 = source.ReihenfolgeDecimal07;
            this.ReihenfolgeDecimal08 = source.ReihenfolgeDecimal08;
            this.ReihenfolgeDecimal09 = source.ReihenfolgeDecimal09;
            this.ReihenfolgeDecimal10 = source.ReihenfolgeDecimal10;
            this.ReihenfolgeDecimal11 = source.ReihenfolgeDecimal11;
            this.ReihenfolgeDecimal12 = source.ReihenfolgeDecimal12;
            this.ReihenfolgeDecimal13 = source.ReihenfolgeDecimal13;
            this.ReihenfolgeDecimal14 = source.ReihenfolgeDecimal14;
            this.ReihenfolgeDecimal15 = source.ReihenfolgeDecimal15;
            this.ReihenfolgeDecimal16 = source.ReihenfolgeDecimal16;
            this.ReihenfolgeDecimal17 = source.ReihenfolgeDecimal17;
            this.ReihenfolgeDecimal18 = source.ReihenfolgeDecimal18;
            this.ReihenfolgeDecimal19 = source.ReihenfolgeDecimal19;
            this.ReihenfolgeDecimal20 = source.ReihenfolgeDecimal20;
            this.ReihenfolgeString01 = source.ReihenfolgeString01;
            this.ReihenfolgeString02 = source.ReihenfolgeString02;
            this.ReihenfolgeString03 = source.ReihenfolgeString03;
            this.ReihenfolgeString04 = source.ReihenfolgeString04;
            this.ReihenfolgeString05 = source.ReihenfolgeString05;
            this.ReihenfolgeString06 = source.ReihenfolgeString06;
            this.ReihenfolgeString07 = source.ReihenfolgeString07;
            this.ReihenfolgeString08 = source.ReihenfolgeString08;
            this.ReihenfolgeString09 = source.ReihenfolgeString09;
            this.ReihenfolgeString10 = source.ReihenfolgeString10;
            this.ReihenfolgeString11 = source.ReihenfolgeString11;
            this.ReihenfolgeString12 = source.ReihenfolgeString12;
            this.ReihenfolgeString13 = source.ReihenfolgeString13;
            this.ReihenfolgeString14 = source.ReihenfolgeString14;
            this.ReihenfolgeString15 = source.ReihenfolgeString15;
            this.ReihenfolgeString16 = source.ReihenfolgeString16;
            this.ReihenfolgeString17 = source.ReihenfolgeString17;
            this.ReihenfolgeString18 = source.ReihenfolgeString18;
            this.ReihenfolgeString19 = source.ReihenfolgeString19;
            this.ReihenfolgeString20 = source.ReihenfolgeString20;

            // The ten group order values follow the slot orders. Like them, they are plain ints
            // copied unchanged.
            this.ReihenfolgeGruppe01 = source.ReihenfolgeGruppe01;
            this.ReihenfolgeGruppe02 = source.ReihenfolgeGruppe02;
            this.ReihenfolgeGruppe03 = source.ReihenfolgeGruppe03;
            this.ReihenfolgeGruppe04 = source.ReihenfolgeGruppe04;
            this.ReihenfolgeGruppe05 = source.ReihenfolgeGruppe05;
            this.ReihenfolgeGruppe06 = source.ReihenfolgeGruppe06;
            this.ReihenfolgeGruppe07 = source.ReihenfolgeGruppe07;
            this.ReihenfolgeGruppe08 = source.ReihenfolgeGruppe08;
            this.ReihenfolgeGruppe09 = source.ReihenfolgeGruppe09;
            this.ReihenfolgeGruppe10 = source.ReihenfolgeGruppe10;

            // The value is copied without a check, so a source with 0 here replaces the 40 that
            // Clear would set.
            this.VollzeitaequivalentStunden = source.VollzeitaequivalentStunden;

            // Strings are copied by reference, which is enough because strings cannot change. A
            // null label in the source arrives here as null, unlike after Clear.
            this.WertBool01Bezeichnung = source.WertBool01Bezeichnung;
            this.WertBool02Bezeichnung = source.WertBool02Bezeichnung;
            this.WertBool03Bezeichnung = source.WertBool03Bezeichnung;
            this.WertBool04Bezeichnung = source.WertBool04Bezeichnung;
            this.WertBool05Bezeichnung = source.WertBool05Bezeichnung;
            this.WertBool06Bezeichnung = source.WertBool06Bezeichnung;
            this.WertBool07Bezeichnung = source.WertBool07Bezeichnung;
            this.WertBool08Bezeichnung = source.WertBool08Bezeichnung;
            this.WertBool09Bezeichnung = source.WertBool09Bezeichnung;
            this.WertBool10Bezeichnung = source.WertBool10Bezeichnung;
            this.WertDateTime01Bezeichnung = source.WertDateTime01Bezeichnung;
            this.WertDateTime02Bezeichnung = source.WertDateTime02Bezeichnung;
            this.WertDateTime03Bezeichnung = source.WertDateTime03Bezeichnung;
            this.WertDateTime04Bezeichnung = source.WertDateTime04Bezeichnung;
            this.WertDateTime05Bezeichnung = source.WertDateTime05Bezeichnung;
            this.WertDecimal01Bezeichnung = source.WertDecimal01Bezeichnung;
            // Each Decimal label is copied together with its Einheit, one pair at a time. Bool,
            // DateTime and String slots have no Einheit to copy.
            this.WertDecimal01Einheit = source.WertDecimal01Einheit;
            this.WertDecimal02Bezeichnung = source.WertDecimal02Bezeichnung;
            this.WertDecimal02Einheit = source.WertDecimal02Einheit;
            this.WertDecimal03Bezeichnung = source.WertDecimal03Bezeichnung;
            this.WertDecimal03Einheit = source.WertDecimal03Einheit;
            this.WertDecimal04Bezeichnung = source.WertDecimal04Bezeichnung;
            this.WertDecimal04Einheit = source.WertDecimal04Einheit;
            this.WertDecimal05Bezeichnung = source.WertDecimal05Bezeichnung;
            this.WertDecimal05Einheit = source.WertDecimal05Einheit;
            this.WertDecimal06Bezeichnung = source.WertDecimal06Bezeichnung;
            this.WertDecimal06Einheit = source.WertDecimal06Einheit;
            this.WertDecimal07Bezeichnung = source.WertDecimal07Bezeichnung;
            this.WertDecimal07Einheit = source.WertDecimal07Einheit;
            this.WertDecimal08Bezeichnung = source.WertDecimal08Bezeichnung;
            this.WertDecimal08Einheit = source.WertDecimal08Einheit;
            this.WertDecimal09Bezeichnung = source.WertDecimal09Bezeichnung;
            this.WertDecimal09Einheit = source.WertDecimal09Einheit;
            this.WertDecimal10Bezeichnung = source.WertDecimal10Bezeichnung;
            this.WertDecimal10Einheit = source.WertDecimal10Einheit;
            this.WertDecimal11Bezeichnung = source.WertDecimal11Bezeichnung;
            this.WertDecimal11Einheit = source.WertDecimal11Einheit;
            this.WertDecimal12Bezeichnung = source.WertDecimal12Bezeichnung;
            this.WertDecimal12Einheit = source.WertDecimal12Einheit;
            this.WertDecimal13Bezeichnung = source.WertDecimal13Bezeichnung;
            this.WertDecimal13Einheit = source.WertDecimal13Einheit;
            this.WertDecimal14Bezeichnung = source.WertDecimal14Bezeichnung;
            this.WertDecimal14Einheit = source.WertDecimal14Einheit;
            this.WertDecimal15Bezeichnung = source.WertDecimal15Bezeichnung;
            this.WertDecimal15Einheit = source.WertDecimal15Einheit;
            this.WertDecimal16Bezeichnung = source.WertDecimal16Bezeichnung;
            this.WertDecimal16Einheit = source.WertDecimal16Einheit;
            this.WertDecimal17Bezeichnung = source.WertDecimal17Bezeichnung;
            this.WertDecimal17Einheit = source.WertDecimal17Einheit;
            this.WertDecimal18Bezeichnung = source.WertDecimal18Bezeichnung;
            this.WertDecimal18Einheit = source.WertDecimal18Einheit;
            this.WertDecimal19Bezeichnung = source.WertDecimal19Bezeichnung;
            this.WertDecimal19Einheit = source.WertDecimal19Einheit;
            this.WertDecimal20Bezeichnung = source.WertDecimal20Bezeichnung;
            this.WertDecimal20Einheit = source.WertDecimal20Einheit;
            this.WertString01Bezeichnung = source.WertString01Bezeichnung;
            this.WertString02Bezeichnung = source.WertString02Bezeichnung;
            this.WertString03Bezeichnung = source.WertString03Bezeichnung;
            this.WertString04Bezeichnung = source.WertString04Bezeichnung;
            this.WertString05Bezeichnung = source.WertString05Bezeichnung;
            this.WertString06Bezeichnung = source.WertString06Bezeichnung;
            this.WertString07Bezeichnung = source.WertString07Bezeichnung;
            this.WertString08Bezeichnung = source.WertString08Bezeichnung;
            this.WertString09Bezeichnung = source.WertString09Bezeichnung;
            this.WertString10Bezeichnung = source.WertString10Bezeichnung;
            this.WertString11Bezeichnung = source.WertString11Bezeichnung;
            this.WertString12Bezeichnung = source.WertString12Bezeichnung;
            this.WertString13Bezeichnung = source.WertString13Bezeichnung;
            this.WertString14Bezeichnung = source.WertString14Bezeichnung;
            this.WertString15Bezeichnung = source.WertString15Bezeichnung;
            this.WertString16Bezeichnung = source.WertString16Bezeichnung;
            this.WertString17Bezeichnung = source.WertString17Bezeichnung;
            this.WertString18Bezeichnung = source.WertString18Bezeichnung;
            this.WertString19Bezeichnung = source.WertString19Bezeichnung;
            this.WertString20Bezeichnung = source.WertString20Bezeichnung;

            // Each list is emptied and refilled with the source's elements. The target keeps its
            // own list instance, so items added to or removed from the source list later do not
            // show up here. The elements themselves are not cloned. If a source list is null,
            // AddRange throws ArgumentNullException, and every member copied before that point
            // stays changed.
            this.ListeGruppe01.Clear();
            this.ListeGruppe01.AddRange(source.ListeGruppe01);
            this.ListeGruppe02.Clear();
            this.ListeGruppe02.AddRange(source.ListeGruppe02);
            this.ListeGruppe03.Clear();
            this.ListeGruppe03.AddRange(source.ListeGruppe03);
            this.ListeGruppe04.Clear();
            this.ListeGruppe04.AddRange(source.ListeGruppe04);
            this.ListeGruppe05.Clear();
            this.ListeGruppe05.AddRange(source.ListeGruppe05);
            this.ListeGruppe06.Clear();
            this.ListeGruppe06.AddRange(source.ListeGruppe06);
            this.ListeGruppe07.Clear();
            this.ListeGruppe07.AddRange(source.ListeGruppe07);
            this.ListeGruppe08.Clear();
            this.ListeGruppe08.AddRange(source.ListeGruppe08);
            this.ListeGruppe09.Clear();
            this.ListeGruppe09.AddRange(source.ListeGruppe09);
            this.ListeGruppe10.Clear();
            this.ListeGruppe10.AddRange(source.ListeGruppe10);
            // ListeGemeinden is copied the same way as the group lists, so the target instance is
            // kept.
            this.ListeGemeinden.Clear();
            this.ListeGemeinden.AddRange(source.ListeGemeinden);

            // The ten form switches are copied as they are. The true defaults that Clear would set
            // do not apply on this path.
            this.IsPersonalakteFeldArbeitserlaubnisBis = source.IsPersonalakteFeldArbeitserlaubnisBis;
            this.IsPersonalakteFeldAufenthaltserlaubnisBis = source.IsPersonalakteFeldAufenthaltserlaubnisBis;
            this.IsPersonalakteFeldStudienbescheinigungBis = source.IsPersonalakteFeldStudienbescheinigungBis;
            this.IsPersonalakteFeldKostenstelle = source.IsPersonalakteFeldKostenstelle;
            this.IsPersonalakteFeldKostentraeger = source.IsPersonalakteFeldKostentraeger;
            this.IsPersonalakteFeldKostenstellenverteilung = source.IsPersonalakteFeldKostenstellenverteilung;
            this.IsPersonalakteFeldMitarbeitergruppe = source.IsPersonalakteFeldMitarbeitergruppe;
            this.IsPersonalakteFeldFibuGruppe = source.IsPersonalakteFeldFibuGruppe;
            this.IsPersonalakteFeldTodestag = source.IsPersonalakteFeldTodestag;
            this.IsPersonalakteFeldGefahrentarifstelle = source.IsPersonalakteFeldGefahrentarifstelle;

            // The arrays are filled through BridalorArray.CopyFrom. The target instances stay the
            // same objects.
            this.BezeichnungGruppe.CopyFrom(source.BezeichnungGruppe);
            this.BezeichnungHeadcount.CopyFrom(source.BezeichnungHeadcount);
            this.BezeichnungMonatswert.CopyFrom(source.BezeichnungMonatswert);
            this.BezeichnungMitarbeitergruppe.CopyFrom(source.BezeichnungMitarbeitergruppe);
            // The field rights and the effective rights come from the server and are only taken over.
            this.PersonalakteFelder = source.PersonalakteFelder ?? new DataExtrasEinstellungenRolle();
            // Unlike the lists, the dictionary is not copied. After this assignment both objects
            // hold the same dictionary instance, so an entry added or removed through either one
            // is visible through the other. A null source dictionary is replaced by a new empty
            // one, so the property is never left null here.
            this.PersonalakteZugriffEffektiv = source.PersonalakteZugriffEffektiv ?? new Dictionary<int, DataExtrasEinstellungenZugriffMitarbeiterMonatserfassungEffektiv>();
            // The same rule applies to the all-employees access object: the reference is shared
            // with the source, and a null becomes a new empty instance.
            this.PersonalaktiveZugriffEffektivAlleMitarbeiter = source.PersonalaktiveZugriffEffektivAlleMitarbeiter ?? new DataExtrasEinstellungenZugriffMitarbeiterMonatserfassungEffektiv();
        }


        /// <summary>
        /// Copy values from list to this object. Use first item of list. Clear if list is empty
        /// </summary>
        public void CopyFrom(List<DataExtrasEinstellungenLohnMandant> liste)
        {
            // Null and an empty list both lead to a reset. For example, a list with three entries
            // passes this check, but only its entry at index 0 is used and the other two are
            // ignored.
            if (liste == null || liste.Count < 1)
            {
                Clear();
                return;
            }

            // A null first element is passed on to the single-object overload, which then resets
            // this instance.
            CopyFrom(liste[0]);
        }

        #endregion


        /// <summary>
        /// This field backs FkMandantLfdNr, declared two members further down. The field for
        /// BridalorSettingsLfdNr sits between the two properties.
        /// </summary>
        int _fkMandantLfdNr;
        /// <summary>
        /// A plain int with no default other than 0. Clear resets it to 0 and CopyFrom copies it;
        /// nothing else in the class reads it.
        /// </summary>
        public int BridalorSettingsLfdNr
        {
            get { return _bridalorSettingsLfdNr; }
            set { SetProperty(ref _bridalorSettingsLfdNr, value); }
        }
        int _bridalorSettingsLfdNr;
        /// <summary>
        /// Reset to 0 by Clear and copied unchanged by CopyFrom, like the other two integer
        /// numbers, and bounded by no range check.
        /// </summary>
        public int FkMandantLfdNr
        {
            get { return _fkMandantLfdNr; }
            set { SetProperty(ref _fkMandantLfdNr, value); }
        }



        int _fkBridalorMandantGruppeLfdNr;
        /// <summary>
        /// The third integer number of the record. Like the other two, it is only reset and copied
        /// here and accepts any int.
        /// </summary>
        public int FkBridalorMandantGruppeLfdNr
        {
            get { return _fkBridalorMandantGruppeLfdNr; }
            set { SetProperty(ref _fkBridalorMandantGruppeLfdNr, value); }
        }



        /// <summary>
        /// The field has no initializer, so it starts at 0 and reaches 40 only through Clear in the
        /// constructor.
        /// </summary>
        decimal _vollzeitaequivalentStunden;
        /// <summary>
        /// DefaultValueHandling.Include on the member makes Newtonsoft.Json write this property
        /// even when it equals its declared default, overriding a serializer-wide setting that
        /// would skip default values. DefaultValue uses the type-and-string form because a decimal
        /// cannot be passed directly as an attribute argument. The string 40 is converted to
        /// decimal.
        /// </summary>
        [Newtonsoft.Json.JsonProperty(DefaultValueHandling = Newtonsoft.Json.DefaultValueHandling.Include)]
        [System.ComponentModel.DefaultValue(typeof(decimal), "40")]
        public decimal VollzeitaequivalentStunden
        {
            get { return _vollzeitaequivalentStunden; }
            set { SetProperty(ref _vollzeitaequivalentStunden, value); }
        }


        /// <summary>
        /// The field starts at 0 and gets 7 from Clear during construction.
        /// </summary>
        double _pushMessageTimespan;
        /// <summary>
        /// Same serialization setting as VollzeitaequivalentStunden: the value is always written,
        /// even when it equals the declared default 7. Here the double literal 7d can be passed to
        /// DefaultValue directly.
        /// </summary>
        [Newtonsoft.Json.JsonProperty(DefaultValueHandling = Newtonsoft.Json.DefaultValueHandling.Include)]
        [System.ComponentModel.DefaultValue(7d)]
        public double PushMessageTimespan
        {
            get { return _pushMessageTimespan; }
            set { SetProperty(ref _pushMessageTimespan, value); }
        }


        #region WertesetDecimal Einheiten

        /// <summary>
        /// Einheit of Decimal slot 01. The field starts at the enum's zero value. Clear sets Keine,
        /// and CopyFrom takes the source's value without checking it against the enum's defined
        /// members.
        /// </summary>
        MyGlobalEnums.eSpalteFormatierung _wertDecimal01Einheit;
        public MyGlobalEnums.eSpalteFormatierung WertDecimal01Einheit
        {
            get { return _wertDecimal01Einheit; }
            set { SetProperty(ref _wertDecimal01Einheit, value); }
        }


        MyGlobalEnums.eSpalteFormatierung _wertDecimal02Einheit;
        public MyGlobalEnums.eSpalteFormatierung WertDecimal02Einheit
        {
            get { return _wertDecimal02Einheit; }
            set { SetProperty(ref _wertDecimal02Einheit, value); }
        }


        MyGlobalEnums.eSpalteFormatierung _wertDecimal03Einheit;
        public MyGlobalEnums.eSpalteFormatierung WertDecimal03Einheit
        {
            get { return _wertDecimal03Einheit; }
            set { SetProperty(ref _wertDecimal03Einheit, value); }
        }

        MyGlobalEnums.eSpalteFormatierung _wertDecimal04Einheit;
        public MyGlobalEnums.eSpalteFormatierung WertDecimal04Einheit
        {
            get { return _wertDecimal04Einheit; }
            set { SetProperty(ref _wertDecimal04Einheit, value); }
        }

        MyGlobalEnums.eSpalteFormatierung _wertDecimal05Einheit;
        public MyGlobalEnums.eSpalteFormatierung WertDecimal05Einheit
        {
            get { return _wertDecimal05Einheit; }
            set { SetProperty(ref _wertDecimal05Einheit, value); }
        }

        MyGlobalEnums.eSpalteFormatierung _wertDecimal06Einheit;
        public MyGlobalEnums.eSpalteFormatierung WertDecimal06Einheit
        {
            get { return _wertDecimal06Einheit; }
            set { SetProperty(ref _wertDecimal06Einheit, value); }
        }

        MyGlobalEnums.eSpalteFormatierung _wertDecimal07Einheit;
        public MyGlobalEnums.eSpalteFormatierung WertDecimal07Einheit
        {
            get { return _wertDecimal07Einheit; }
            set { SetProperty(ref _wertDecimal07Einheit, value); }
        }


        MyGlobalEnums.eSpalteFormatierung _wertDecimal08Einheit;
        public MyGlobalEnums.eSpalteFormatierung WertDecimal08Einheit
        {
            get { return _wertDecimal08Einheit; }
            set { SetProperty(ref _wertDecimal08Einheit, value); }
        }

        MyGlobalEnums.eSpalteFormatierung _wertDecimal09Einheit;
        public MyGlobalEnums.eSpalteFormatierung WertDecimal09Einheit
        {
            get { return _wertDecimal09Einheit; }
            set { SetProperty(ref _wertDecimal09Einheit, value); }
        }

        MyGlobalEnums.eSpalteFormatierung _wertDecimal10Einheit;
        public MyGlobalEnums.eSpalteFormatierung WertDecimal10Einheit
        {
            get { return _wertDecimal10Einheit; }
            set { SetProperty(ref _wertDecimal10Einheit, value); }
        }


        MyGlobalEnums.eSpalteFormatierung _wertDecimal11Einheit;
        public MyGlobalEnums.eSpalteFormatierung WertDecimal11Einheit
        {
            get { return _wertDecimal11Einheit; }
            set { SetProperty(ref _wertDecimal11Einheit, value); }
        }

        MyGlobalEnums.eSpalteFormatierung _wertDecimal12Einheit;
        public MyGlobalEnums.eSpalteFormatierung WertDecimal12Einheit
        {
            get { return _wertDecimal12Einheit; }
            set { SetProperty(ref _wertDecimal12Einheit, value); }
        }

        MyGlobalEnums.eSpalteFormatierung _wertDecimal13Einheit;
        public MyGlobalEnums.eSpalteFormatierung WertDecimal13Einheit
        {
            get { return _wertDecimal13Einheit; }
            set { SetProperty(ref _wertDecimal13Einheit, value); }
        }

        MyGlobalEnums.eSpalteFormatierung _wertDecimal14Einheit;
        public MyGlobalEnums.eSpalteFormatierung WertDecimal14Einheit
        {
            get { return _wertDecimal14Einheit; }
            set { SetProperty(ref _wertDecimal14Einheit, value); }
        }

        MyGlobalEnums.eSpalteFormatierung _wertDecimal15Einheit;
        public MyGlobalEnums.eSpalteFormatierung WertDecimal15Einheit
        {
            get { return _wertDecimal15Einheit; }
            set { SetProperty(ref _wertDecimal15Einheit, value); }
        }


        MyGlobalEnums.eSpalteFormatierung _wertDecimal16Einheit;
        public MyGlobalEnums.eSpalteFormatierung WertDecimal16Einheit
        {
            get { return _wertDecimal16Einheit; }
            set { SetProperty(ref _wertDecimal16Einheit, value); }
        }

        MyGlobalEnums.eSpalteFormatierung _wertDecimal17Einheit;
        public MyGlobalEnums.eSpalteFormatierung WertDecimal17Einheit
        {
            get { return _wertDecimal17Einheit; }
            set { SetProperty(ref _wertDecimal17Einheit, value); }
        }

        MyGlobalEnums.eSpalteFormatierung _wertDecimal18Einheit;
        public MyGlobalEnums.eSpalteFormatierung WertDecimal18Einheit
        {
            get { return _wertDecimal18Einheit; }
            set { SetProperty(ref _wertDecimal18Einheit, value); }
        }

        MyGlobalEnums.eSpalteFormatierung _wertDecimal19Einheit;
        public MyGlobalEnums.eSpalteFormatierung WertDecimal19Einheit
        {
            get { return _wertDecimal19Einheit; }
            set { SetProperty(ref _wertDecimal19Einheit, value); }
        }


        /// <summary>
        /// The last of the twenty Einheit properties. Bool, DateTime and String slots have no
        /// counterpart to these.
        /// </summary>
        MyGlobalEnums.eSpalteFormatierung _wertDecimal20Einheit;
        public MyGlobalEnums.eSpalteFormatierung WertDecimal20Einheit
        {
            get { return _wertDecimal20Einheit; }
            set { SetProperty(ref _wertDecimal20Einheit, value); }
        }

        #endregion


        #region WertesetDecimal Bezeichnung

        /// <summary>
        /// Decimal labels start as empty strings at declaration, and the constructor's Clear sets
        /// them to empty again. The setters accept null, so a later assignment can still leave a
        /// label null.
        /// </summary>
        string _wertDecimal01Bezeichnung = "";
        public string WertDecimal01Bezeichnung { get { return _wertDecimal01Bezeichnung; } set { SetProperty(ref _wertDecimal01Bezeichnung, value); } }

        string _wertDecimal02Bezeichnung = "";
        public string WertDecimal02Bezeichnung { get { return _wertDecimal02Bezeichnung; } set { SetProperty(ref _wertDecimal02Bezeichnung, value); } }

        string _wertDecimal03Bezeichnung = "";
        public string WertDecimal03Bezeichnung { get { return _wertDecimal03Bezeichnung; } set { SetProperty(ref _wertDecimal03Bezeichnung, value); } }

        string _wertDecimal04Bezeichnung = "";
        public string WertDecimal04Bezeichnung { get { return _wertDecimal04Bezeichnung; } set { SetProperty(ref _wertDecimal04Bezeichnung, value); } }

        string _wertDecimal05Bezeichnung = "";
        public string WertDecimal05Bezeichnung { get { return _wertDecimal05Bezeichnung; } set { SetProperty(ref _wertDecimal05Bezeichnung, value); } }

        string _wertDecimal06Bezeichnung = "";
        public string WertDecimal06Bezeichnung { get { return _wertDecimal06Bezeichnung; } set { SetProperty(ref _wertDecimal06Bezeichnung, value); } }

        string _wertDecimal07Bezeichnung = "";
        public string WertDecimal07Bezeichnung { get { return _wertDecimal07Bezeichnung; } set { SetProperty(ref _wertDecimal07Bezeichnung, value); } }

        string _wertDecimal08Bezeichnung = "";
        public string WertDecimal08Bezeichnung { get { return _wertDecimal08Bezeichnung; } set { SetProperty(ref _wertDecimal08Bezeichnung, value); } }

        string _wertDecimal09Bezeichnung = "";
        public string WertDecimal09Bezeichnung { get { return _wertDecimal09Bezeichnung; } set { SetProperty(ref _wertDecimal09Bezeichnung, value); } }

        string _wertDecimal10Bezeichnung = "";
        public string WertDecimal10Bezeichnung { get { return _wertDecimal10Bezeichnung; } set { SetProperty(ref _wertDecimal10Bezeichnung, value); } }

        string _wertDecimal11Bezeichnung = "";
        public string WertDecimal11Bezeichnung { get { return _wertDecimal11Bezeichnung; } set { SetProperty(ref _wertDecimal11Bezeichnung, value); } }

        string _wertDecimal12Bezeichnung = "";
        public string WertDecimal12Bezeichnung { get { return _wertDecimal12Bezeichnung; } set { SetProperty(ref _wertDecimal12Bezeichnung, value); } }

        string _wertDecimal13Bezeichnung = "";
        public string WertDecimal13Bezeichnung { get { return _wertDecimal13Bezeichnung; } set { SetProperty(ref _wertDecimal13Bezeichnung, value); } }

        string _wertDecimal14Bezeichnung = "";
        public string WertDecimal14Bezeichnung { get { return _wertDecimal14Bezeichnung; } set { SetProperty(ref _wertDecimal14Bezeichnung, value); } }

        string _wertDecimal15Bezeichnung = "";
        public string WertDecimal15Bezeichnung { get { return _wertDecimal15Bezeichnung; } set { SetProperty(ref _wertDecimal15Bezeichnung, value); } }

        string _wertDecimal16Bezeichnung = "";
        public string WertDecimal16Bezeichnung { get { return _wertDecimal16Bezeichnung; } set { SetProperty(ref _wertDecimal16Bezeichnung, value); } }

        string _wertDecimal17Bezeichnung = "";
        public string WertDecimal17Bezeichnung { get { return _wertDecimal17Bezeichnung; } set { SetProperty(ref _wertDecimal17Bezeichnung, value); } }

        string _wertDecimal18Bezeichnung = "";
        public string WertDecimal18Bezeichnung { get { return _wertDecimal18Bezeichnung; } set { SetProperty(ref _wertDecimal18Bezeichnung, value); } }

        string _wertDecimal19Bezeichnung = "";
        public string WertDecimal19Bezeichnung { get { return _wertDecimal19Bezeichnung; } set { SetProperty(ref _wertDecimal19Bezeichnung, value); } }

        string _wertDecimal20Bezeichnung = "";
        /// <summary>
        /// Decimal label 20 is the last one. Slot numbers run from 01 to 20 with no gaps, matching
        /// the twenty Einheit properties and the twenty ReihenfolgeDecimal values.
        /// </summary>
        public string WertDecimal20Bezeichnung { get { return _wertDecimal20Bezeichnung; } set { SetProperty(ref _wertDecimal20Bezeichnung, value); } }

        #endregion


        #region WertesetString Bezeichnung



        /// <summary>
        /// Twenty String-slot labels, 01 to 20, each with an empty-string initializer and no
        /// Einheit partner.
        /// </summary>
        string _wertString01Bezeichnung = "";
        public string WertString01Bezeichnung { get { return _wertString01Bezeichnung; } set { SetProperty(ref _wertString01Bezeichnung, value); } }

        string _wertString02Bezeichnung = "";
        public string WertString02Bezeichnung { get { return _wertString02Bezeichnung; } set { SetProperty(ref _wertString02Bezeichnung, value); } }

        string _wertString03Bezeichnung = "";
        public string WertString03Bezeichnung { get { return _wertString03Bezeichnung; } set { SetProperty(ref _wertString03Bezeichnung, value); } }

        string _wertString04Bezeichnung = "";
        public string WertString04Bezeichnung { get { return _wertString04Bezeichnung; } set { SetProperty(ref _wertString04Bezeichnung, value); } }

        string _wertString05Bezeichnung = "";
        public string WertString05Bezeichnung { get { return _wertString05Bezeichnung; } set { SetProperty(ref _wertString05Bezeichnung, value); } }

        string _wertString06Bezeichnung = "";
        public string WertString06Bezeichnung { get { return _wertString06Bezeichnung; } set { SetProperty(ref _wertString06Bezeichnung, value); } }

        string _wertString07Bezeichnung = "";
        public string WertString07Bezeichnung { get { return _wertString07Bezeichnung; } set { SetProperty(ref _wertString07Bezeichnung, value); } }

        string _wertString08Bezeichnung = "";
        public string WertString08Bezeichnung { get { return _wertString08Bezeichnung; } set { SetProperty(ref _wertString08Bezeichnung, value); } }

        string _wertString09Bezeichnung = "";
        public string WertString09Bezeichnung { get { return _wertString09Bezeichnung; } set { SetProperty(ref _wertString09Bezeichnung, value); } }

        string _wertString10Bezeichnung = "";
        public string WertString10Bezeichnung { get { return _wertString10Bezeichnung; } set { SetProperty(ref _wertString10Bezeichnung, value); } }

        string _wertString11Bezeichnung = "";
        public string WertString11Bezeichnung { get { return _wertString11Bezeichnung; } set { SetProperty(ref _wertString11Bezeichnung, value); } }

        string _wertString12Bezeichnung = "";
        public string WertString12Bezeichnung { get { return _wertString12Bezeichnung; } set { SetProperty(ref _wertString12Bezeichnung, value); } }

        string _wertString13Bezeichnung = "";
        public string WertString13Bezeichnung { get { return _wertString13Bezeichnung; } set { SetProperty(ref _wertString13Bezeichnung, value); } }

        string _wertString14Bezeichnung = "";
        public string WertString14Bezeichnung { get { return _wertString14Bezeichnung; } set { SetProperty(ref _wertString14Bezeichnung, value); } }

        string _wertString15Bezeichnung = "";
        public string WertString15Bezeichnung { get { return _wertString15Bezeichnung; } set { SetProperty(ref _wertString15Bezeichnung, value); } }

        string _wertString16Bezeichnung = "";
        public string WertString16Bezeichnung { get { return _wertString16Bezeichnung; } set { SetProperty(ref _wertString16Bezeichnung, value); } }

        string _wertString17Bezeichnung = "";
        public string WertString17Bezeichnung { get { return _wertString17Bezeichnung; } set { SetProperty(ref _wertString17Bezeichnung, value); } }

        string _wertString18Bezeichnung = "";
        public string WertString18Bezeichnung { get { return _wertString18Bezeichnung; } set { SetProperty(ref _wertString18Bezeichnung, value); } }

        string _wertString19Bezeichnung = "";
        public string WertString19Bezeichnung { get { return _wertString19Bezeichnung; } set { SetProperty(ref _wertString19Bezeichnung, value); } }

        string _wertString20Bezeichnung = "";
        /// <summary>
        /// The count of twenty matches ReihenfolgeString01 to ReihenfolgeString20. Clear and
        /// CopyFrom handle all twenty by name, so adding a slot means adding it in both methods as
        /// well.
        /// </summary>
        public string WertString20Bezeichnung { get { return _wertString20Bezeichnung; } set { SetProperty(ref _wertString20Bezeichnung, value); } }

        #endregion


        #region WertesetDateTime Bezeichnung

        /// <summary>
        /// Five DateTime-slot labels. The order values further down use the spelling
        /// ReihenfolgeDate rather than ReihenfolgeDateTime, so a search by one spelling does not
        /// find the other.
        /// </summary>
        string _wertDateTime01Bezeichnung = "";
        public string WertDateTime01Bezeichnung { get { return _wertDateTime01Bezeichnung; } set { SetProperty(ref _wertDateTime01Bezeichnung, value); } }

        string _wertDateTime02Bezeichnung = "";
        public string WertDateTime02Bezeichnung { get { return _wertDateTime02Bezeichnung; } set { SetProperty(ref _wertDateTime02Bezeichnung, value); } }

        string _wertDateTime03Bezeichnung = "";
        public string WertDateTime03Bezeichnung { get { return _wertDateTime03Bezeichnung; } set { SetProperty(ref _wertDateTime03Bezeichnung, value); } }

        string _wertDateTime04Bezeichnung = "";
        public string WertDateTime04Bezeichnung { get { return _wertDateTime04Bezeichnung; } set { SetProperty(ref _wertDateTime04Bezeichnung, value); } }

        string _wertDateTime05Bezeichnung = "";
        public string WertDateTime05Bezeichnung { get { return _wertDateTime05Bezeichnung; } set { SetProperty(ref _wertDateTime05Bezeichnung, value); } }

        #endregion


        #region WertesetBool Bezeichnung


        /// <summary>
        /// Ten Bool-slot labels, the same count as the ReihenfolgeBool values.
        /// </summary>
        string _wertBool01Bezeichnung = "";
        public string WertBool01Bezeichnung { get { return _wertBool01Bezeichnung; } set { SetProperty(ref _wertBool01Bezeichnung, value); } }

        string _wertBool02Bezeichnung = "";
        public string WertBool02Bezeichnung { get { return _wertBool02Bezeichnung; } set { SetProperty(ref _wertBool02Bezeichnung, value); } }

        string _wertBool03Bezeichnung = "";
        public string WertBool03Bezeichnung { get { return _wertBool03Bezeichnung; } set { SetProperty(ref _wertBool03Bezeichnung, value); } }

        string _wertBool04Bezeichnung = "";
        public string WertBool04Bezeichnung { get { return _wertBool04Bezeichnung; } set { SetProperty(ref _wertBool04Bezeichnung, value); } }

        string _wertBool05Bezeichnung = "";
        public string WertBool05Bezeichnung { get { return _wertBool05Bezeichnung; } set { SetProperty(ref _wertBool05Bezeichnung, value); } }

        string _wertBool06Bezeichnung = "";
        public string WertBool06Bezeichnung { get { return _wertBool06Bezeichnung; } set { SetProperty(ref _wertBool06Bezeichnung, value); } }

        string _wertBool07Bezeichnung = "";
        public string WertBool07Bezeichnung { get { return _wertBool07Bezeichnung; } set { SetProperty(ref _wertBool07Bezeichnung, value); } }

        string _wertBool08Bezeichnung = "";
        public string WertBool08Bezeichnung { get { return _wertBool08Bezeichnung; } set { SetProperty(ref _wertBool08Bezeichnung, value); } }

        string _wertBool09Bezeichnung = "";
        public string WertBool09Bezeichnung { get { return _wertBool09Bezeichnung; } set { SetProperty(ref _wertBool09Bezeichnung, value); } }

        string _wertBool10Bezeichnung = "";
        public string WertBool10Bezeichnung { get { return _wertBool10Bezeichnung; } set { SetProperty(ref _wertBool10Bezeichnung, value); } }

        #endregion


        #region Reihenfolge Decimal

        /// <summary>
        /// Order values of the twenty Decimal slots. The backing int fields have no initializer and
        /// start at 0, which is also what Clear writes. Negative values are accepted.
        /// </summary>
        int _reihenfolgeDecimal01;
        public int ReihenfolgeDecimal01 { get { return _reihenfolgeDecimal01; } set { SetProperty(ref _reihenfolgeDecimal01, value); } }

        int _reihenfolgeDecimal02;
        public int ReihenfolgeDecimal02 { get { return _reihenfolgeDecimal02; } set { SetProperty(ref _reihenfolgeDecimal02, value); } }

        int _reihenfolgeDecimal03;
        public int ReihenfolgeDecimal03 { get { return _reihenfolgeDecimal03; } set { SetProperty(ref _reihenfolgeDecimal03, value); } }

        int _reihenfolgeDecimal04;
        public int ReihenfolgeDecimal04 { get { return _reihenfolgeDecimal04; } set { SetProperty(ref _reihenfolgeDecimal04, value); } }

        int _reihenfolgeDecimal05;
        public int ReihenfolgeDecimal05 { get { return _reihenfolgeDecimal05; } set { SetProperty(ref _reihenfolgeDecimal05, value); } }

        int _reihenfolgeDecimal06;
        public int ReihenfolgeDecimal06 { get { return _reihenfolgeDecimal06; } set { SetProperty(ref _reihenfolgeDecimal06, value); } }

        int _reihenfolgeDecimal07;
        public int ReihenfolgeDecimal07 { get { return _reihenfolgeDecimal07; } set { SetProperty(ref _reihenfolgeDecimal07, value); } }

        int _reihenfolgeDecimal08;
        public int ReihenfolgeDecimal08 { get { return _reihenfolgeDecimal08; } set { SetProperty(ref _reihenfolgeDecimal08, value); } }

        int _reihenfolgeDecimal09;
        public int ReihenfolgeDecimal09 { get { return _reihenfolgeDecimal09; } set { SetProperty(ref _reihenfolgeDecimal09, value); } }

        int _reihenfolgeDecimal10;
        public int ReihenfolgeDecimal10 { get { return _reihenfolgeDecimal10; } set { SetProperty(ref _reihenfolgeDecimal10, value); } }

        int _reihenfolgeDecimal11;
        public int ReihenfolgeDecimal11 { get { return _reihenfolgeDecimal11; } set { SetProperty(ref _reihenfolgeDecimal11, value); } }

        int _reihenfolgeDecimal12;
        public int ReihenfolgeDecimal12 { get { return _reihenfolgeDecimal12; } set { SetProperty(ref _reihenfolgeDecimal12, value); } }

        int _reihenfolgeDecimal13;
        public int ReihenfolgeDecimal13 { get { return _reihenfolgeDecimal13; } set { SetProperty(ref _reihenfolgeDecimal13, value); } }

        int _reihenfolgeDecimal14;
        public int ReihenfolgeDecimal14 { get { return _reihenfolgeDecimal14; } set { SetProperty(ref _reihenfolgeDecimal14, value); } }

        int _reihenfolgeDecimal15;
        public int ReihenfolgeDecimal15 { get { return _reihenfolgeDecimal15; } set { SetProperty(ref _reihenfolgeDecimal15, value); } }

        int _reihenfolgeDecimal16;
        public int ReihenfolgeDecimal16 { get { return _reihenfolgeDecimal16; } set { SetProperty(ref _reihenfolgeDecimal16, value); } }

        int _reihenfolgeDecimal17;
        public int ReihenfolgeDecimal17 { get { return _reihenfolgeDecimal17; } set { SetProperty(ref _reihenfolgeDecimal17, value); } }

        int _reihenfolgeDecimal18;
        public int ReihenfolgeDecimal18 { get { return _reihenfolgeDecimal18; } set { SetProperty(ref _reihenfolgeDecimal18, value); } }

        int _reihenfolgeDecimal19;
        public int ReihenfolgeDecimal19 { get { return _reihenfolgeDecimal19; } set { SetProperty(ref _reihenfolgeDecimal19, value); } }

        int _reihenfolgeDecimal20;
        public int ReihenfolgeDecimal20 { get { return _reihenfolgeDecimal20; } set { SetProperty(ref _reihenfolgeDecimal20, value); } }

        #endregion


        #region Reihenfolge String

        /// <summary>
        /// String-slot order values, 01 to 20. They share the 0 start and the absence of a range
        /// check with the Decimal ones.
        /// </summary>
        int _reihenfolgeString01;
        public int ReihenfolgeString01 { get { return _reihenfolgeString01; } set { SetProperty(ref _reihenfolgeString01, value); } }

        int _reihenfolgeString02;
        public int ReihenfolgeString02 { get { return _reihenfolgeString02; } set { SetProperty(ref _reihenfolgeString02, value); } }

        int _reihenfolgeString03;
        public int ReihenfolgeString03 { get { return _reihenfolgeString03; } set { SetProperty(ref _reihenfolgeString03, value); } }

        int _reihenfolgeString04;
        public int ReihenfolgeString04 { get { return _reihenfolgeString04; } set { SetProperty(ref _reihenfolgeString04, value); } }

        int _reihenfolgeString05;
        public int ReihenfolgeString05 { get { return _reihenfolgeString05; } set { SetProperty(ref _reihenfolgeString05, value); } }

        int _reihenfolgeString06;
        public int ReihenfolgeString06 { get { return _reihenfolgeString06; } set { SetProperty(ref _reihenfolgeString06, value); } }

        int _reihenfolgeString07;
        public int ReihenfolgeString07 { get { return _reihenfolgeString07; } set { SetProperty(ref _reihenfolgeString07, value); } }

        int _reihenfolgeString08;
        public int ReihenfolgeString08 { get { return _reihenfolgeString08; } set { SetProperty(ref _reihenfolgeString08, value); } }

        int _reihenfolgeString09;
        public int ReihenfolgeString09 { get { return _reihenfolgeString09; } set { SetProperty(ref _reihenfolgeString09, value); } }

        int _reihenfolgeString10;
        public int ReihenfolgeString10 { get { return _reihenfolgeString10; } set { SetProperty(ref _reihenfolgeString10, value); } }

        int _reihenfolgeString11;
        public int ReihenfolgeString11 { get { return _reihenfolgeString11; } set { SetProperty(ref _reihenfolgeString11, value); } }

        int _reihenfolgeString12;
        public int ReihenfolgeString12 { get { return _reihenfolgeString12; } set { SetProperty(ref _reihenfolgeString12, value); } }

        int _reihenfolgeString13;
        public int ReihenfolgeString13 { get { return _reihenfolgeString13; } set { SetProperty(ref _reihenfolgeString13, value); } }

        int _reihenfolgeString14;
        public int ReihenfolgeString14 { get { return _reihenfolgeString14; } set { SetProperty(ref _reihenfolgeString14, value); } }

        int _reihenfolgeString15;
        public int ReihenfolgeString15 { get { return _reihenfolgeString15; } set { SetProperty(ref _reihenfolgeString15, value); } }

        int _reihenfolgeString16;
        public int ReihenfolgeString16 { get { return _reihenfolgeString16; } set { SetProperty(ref _reihenfolgeString16, value); } }

        int _reihenfolgeString17;
        public int ReihenfolgeString17 { get { return _reihenfolgeString17; } set { SetProperty(ref _reihenfolgeString17, value); } }

        int _reihenfolgeString18;
        public int ReihenfolgeString18 { get { return _reihenfolgeString18; } set { SetProperty(ref _reihenfolgeString18, value); } }

        int _reihenfolgeString19;
        public int ReihenfolgeString19 { get { return _reihenfolgeString19; } set { SetProperty(ref _reihenfolgeString19, value); } }

        int _reihenfolgeString20;
        public int ReihenfolgeString20 { get { return _reihenfolgeString20; } set { SetProperty(ref _reihenfolgeString20, value); } }

        #endregion


        #region Reihenfolge Bool

        /// <summary>
        /// Bool-slot order values, ten of them, reset to 0 and copied like the rest.
        /// </summary>
        int _reihenfolgeBool01;
        public int ReihenfolgeBool01 { get { return _reihenfolgeBool01; } set { SetProperty(ref _reihenfolgeBool01, value); } }

        int _reihenfolgeBool02;
        public int ReihenfolgeBool02 { get { return _reihenfolgeBool02; } set { SetProperty(ref _reihenfolgeBool02, value); } }

        int _reihenfolgeBool03;
        public int ReihenfolgeBool03 { get { return _reihenfolgeBool03; } set { SetProperty(ref _reihenfolgeBool03, value); } }

        int _reihenfolgeBool04;
        public int ReihenfolgeBool04 { get { return _reihenfolgeBool04; } set { SetProperty(ref _reihenfolgeBool04, value); } }

        int _reihenfolgeBool05;
        public int ReihenfolgeBool05 { get { return _reihenfolgeBool05; } set { SetProperty(ref _reihenfolgeBool05, value); } }

        int _reihenfolgeBool06;
        public int ReihenfolgeBool06 { get { return _reihenfolgeBool06; } set { SetProperty(ref _reihenfolgeBool06, value); } }

        int _reihenfolgeBool07;
        public int ReihenfolgeBool07 { get { return _reihenfolgeBool07; } set { SetProperty(ref _reihenfolgeBool07, value); } }

        int _reihenfolgeBool08;
        public int ReihenfolgeBool08 { get { return _reihenfolgeBool08; } set { SetProperty(ref _reihenfolgeBool08, value); } }

        int _reihenfolgeBool09;
        public int ReihenfolgeBool09 { get { return _reihenfolgeBool09; } set { SetProperty(ref _reihenfolgeBool09, value); } }

        int _reihenfolgeBool10;
        public int ReihenfolgeBool10 { get { return _reihenfolgeBool10; } set { SetProperty(ref _reihenfolgeBool10, value); } }


        #endregion


        #region Reihenfolge Date / DateTime

        /// <summary>
        /// Five order values under the Date spelling, set against the DateTime spelling of the five
        /// labels above.
        /// </summary>
        int _reihenfolgeDate01;
        public int ReihenfolgeDate01 { get { return _reihenfolgeDate01; } set { SetProperty(ref _reihenfolgeDate01, value); } }

        int _reihenfolgeDate02;
        public int ReihenfolgeDate02 { get { return _reihenfolgeDate02; } set { SetProperty(ref _reihenfolgeDate02, value); } }

        int _reihenfolgeDate03;
        public int ReihenfolgeDate03 { get { return _reihenfolgeDate03; } set { SetProperty(ref _reihenfolgeDate03, value); } }

        int _reihenfolgeDate04;
        public int ReihenfolgeDate04 { get { return _reihenfolgeDate04; } set { SetProperty(ref _reihenfolgeDate04, value); } }

        int _reihenfolgeDate05;
        public int ReihenfolgeDate05 { get { return _reihenfolgeDate05; } set { SetProperty(ref _reihenfolgeDate05, value); } }

        #endregion



        #region Mitarbeitergruppen Reihenfolgen

        /// <summary>
        /// Order values for the ten groups. They are kept apart from the ten ListeGruppe lists, and
        /// nothing in this class links a ReihenfolgeGruppe number to a list.
        /// </summary>
        int _reihenfolgeGruppe01;
        public int ReihenfolgeGruppe01 { get { return _reihenfolgeGruppe01; } set { SetProperty(ref _reihenfolgeGruppe01, value); } }

        int _reihenfolgeGruppe02;
        public int ReihenfolgeGruppe02 { get { return _reihenfolgeGruppe02; } set { SetProperty(ref _reihenfolgeGruppe02, value); } }

        int _reihenfolgeGruppe03;
        public int ReihenfolgeGruppe03 { get { return _reihenfolgeGruppe03; } set { SetProperty(ref _reihenfolgeGruppe03, value); } }

        int _reihenfolgeGruppe04;
        public int ReihenfolgeGruppe04 { get { return _reihenfolgeGruppe04; } set { SetProperty(ref _reihenfolgeGruppe04, value); } }

        int _reihenfolgeGruppe05;
        public int ReihenfolgeGruppe05 { get { return _reihenfolgeGruppe05; } set { SetProperty(ref _reihenfolgeGruppe05, value); } }

        int _reihenfolgeGruppe06;
        public int ReihenfolgeGruppe06 { get { return _reihenfolgeGruppe06; } set { SetProperty(ref _reihenfolgeGruppe06, value); } }

        int _reihenfolgeGruppe07;
        public int ReihenfolgeGruppe07 { get { return _reihenfolgeGruppe07; } set { SetProperty(ref _reihenfolgeGruppe07, value); } }

        int _reihenfolgeGruppe08;
        public int ReihenfolgeGruppe08 { get { return _reihenfolgeGruppe08; } set { SetProperty(ref _reihenfolgeGruppe08, value); } }

        int _reihenfolgeGruppe09;
        public int ReihenfolgeGruppe09 { get { return _reihenfolgeGruppe09; } set { SetProperty(ref _reihenfolgeGruppe09, value); } }

        int _reihenfolgeGruppe10;
        public int ReihenfolgeGruppe10 { get { return _reihenfolgeGruppe10; } set { SetProperty(ref _reihenfolgeGruppe10, value); } }
        #endregion


        #region Form anpassungen
        /// <summary>
        /// Every initializer in this region is false, but Clear, called at the end of the
        /// constructor, sets Kostenstelle, Mitarbeitergruppe and FibuGruppe to true. The
        /// initializer holds only until that call.
        /// </summary>
        bool _isPersonalakteFeldArbeitserlaubnisBis = false;
        public bool IsPersonalakteFeldArbeitserlaubnisBis
        {
            get { return _isPersonalakteFeldArbeitserlaubnisBis; }
            set { SetProperty(ref _isPersonalakteFeldArbeitserlaubnisBis, value); }
        }

        bool _isPersonalakteFeldAufenthaltserlaubnisBis = false;
        public bool IsPersonalakteFeldAufenthaltserlaubnisBis
        {
            get { return _isPersonalakteFeldAufenthaltserlaubnisBis; }
            set { SetProperty(ref _isPersonalakteFeldAufenthaltserlaubnisBis, value); }
        }

        bool _isPersonalakteFeldStudienbescheinigungBis = false;
        public bool IsPersonalakteFeldStudienbescheinigungBis
        {
            get { return _isPersonalakteFeldStudienbescheinigungBis; }
            set { SetProperty(ref _isPersonalakteFeldStudienbescheinigungBis, value); }
        }

        /// <summary>
        /// The effective default is true, because Clear overwrites the false initializer during
        /// construction.
        /// </summary>
        bool _isPersonalakteFeldKostenstelle = false;
        public bool IsPersonalakteFeldKostenstelle
        {
            get { return _isPersonalakteFeldKostenstelle; }
            set { SetProperty(ref _isPersonalakteFeldKostenstelle, value); }
        }

        bool _isPersonalakteFeldKostentraeger = false;
        public bool IsPersonalakteFeldKostentraeger
        {
            get { return _isPersonalakteFeldKostentraeger; }
            set { SetProperty(ref _isPersonalakteFeldKostentraeger, value); }
        }

        bool _isPersonalakteFeldKostenstellenverteilung = false;
        public bool IsPersonalakteFeldKostenstellenverteilung
        {
            get { return _isPersonalakteFeldKostenstellenverteilung; }
            set { SetProperty(ref _isPersonalakteFeldKostenstellenverteilung, value); }
        }

        /// <summary>
        /// Also true after construction and after every Clear, despite the false initializer.
        /// </summary>
        bool _isPersonalakteFeldMitarbeitergruppe = false;
        public bool IsPersonalakteFeldMitarbeitergruppe
        {
            get { return _isPersonalakteFeldMitarbeitergruppe; }
            set { SetProperty(ref _isPersonalakteFeldMitarbeitergruppe, value); }
        }

        /// <summary>
        /// Like Kostenstelle and Mitarbeitergruppe, this one ends up true after construction and
        /// after every Clear.
        /// </summary>
        bool _isPersonalakteFeldFibuGruppe = false;
        public bool IsPersonalakteFeldFibuGruppe
        {
            get { return _isPersonalakteFeldFibuGruppe; }
            set { SetProperty(ref _isPersonalakteFeldFibuGruppe, value); }
        }

        bool _isPersonalakteFeldTodestag = false;
        public bool IsPersonalakteFeldTodestag
        {
            get { return _isPersonalakteFeldTodestag; }
            set { SetProperty(ref _isPersonalakteFeldTodestag, value); }
        }

        /// <summary>
        /// The last of the ten switches. It stays false after construction and after Clear.
        /// </summary>
        bool _isPersonalakteFeldGefahrentarifstelle = false;
        public bool IsPersonalakteFeldGefahrentarifstelle
        {
            get { return _isPersonalakteFeldGefahrentarifstelle; }
            set { SetProperty(ref _isPersonalakteFeldGefahrentarifstelle, value); }
        }

        /// <summary>
        /// These are auto-properties with public setters and no initializers, so the constructor
        /// supplies the instances. Assigning null from outside would make the next Clear or
        /// CopyFrom throw, since both call methods on every list.
        /// </summary>
        public List<DataCombobox<string>> ListeGruppe01 { get; set; }
        public List<DataCombobox<string>> ListeGruppe02 { get; set; }
        public List<DataCombobox<string>> ListeGruppe03 { get; set; }
        public List<DataCombobox<string>> ListeGruppe04 { get; set; }
        public List<DataCombobox<string>> ListeGruppe05 { get; set; }
        public List<DataCombobox<string>> ListeGruppe06 { get; set; }
        public List<DataCombobox<string>> ListeGruppe07 { get; set; }
        public List<DataCombobox<string>> ListeGruppe08 { get; set; }
        public List<DataCombobox<string>> ListeGruppe09 { get; set; }
        public List<DataCombobox<string>> ListeGruppe10 { get; set; }
        /// <summary>
        /// ListeGemeinden has the same element type as the ten group lists and gets the same
        /// handling in Clear and CopyFrom.
        /// </summary>
        public List<DataCombobox<string>> ListeGemeinden { get; set; }

        /// <summary>
        /// The label arrays are declared in a different order than the constructor creates them,
        /// which has no effect. CopyFrom fills them through BridalorArray.CopyFrom rather than by
        /// assignment, so setting one to null from outside would make the next Clear or CopyFrom
        /// throw.
        /// </summary>
        public BridalorArray<BridalorString> BezeichnungMonatswert { get; set; }
        public BridalorArray<BridalorString> BezeichnungHeadcount { get; set; }
        public BridalorArray<BridalorString> BezeichnungGruppe { get; set; }
        public BridalorArray<BridalorString> BezeichnungMitarbeitergruppe { get; set; }

        /// <summary>
        /// Access rights of the roles on the fields of the personnel file.
        /// </summary>
        public DataExtrasEinstellungenRolle PersonalakteFelder { get; set; }
        /// <summary>
        /// Effective access of the signed-in user per employee (key MandantMitarbeiterLfdNr), and
        /// the access that applies to all employees; both are filled by the server.
        /// </summary>
        public Dictionary<int, DataExtrasEinstellungenZugriffMitarbeiterMonatserfassungEffektiv> PersonalakteZugriffEffektiv { get; set; }
        /// <summary>
        /// This name is spelled with Personalaktive, unlike PersonalakteFelder and
        /// PersonalakteZugriffEffektiv. After CopyFrom the object is shared with the source, and
        /// Clear leaves it unchanged.
        /// </summary>
        public DataExtrasEinstellungenZugriffMitarbeiterMonatserfassungEffektiv PersonalaktiveZugriffEffektivAlleMitarbeiter { get; set; }

        #endregion

    }
}
