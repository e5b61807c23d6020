/*
 * Holds a fixed set of numbered value slots as bindable properties on a BindableBase subclass: two
 * leading int keys, then groups of decimal, TimeOnly, TimeSpan, DateTime, string, int, bool and
 * further int slots. Every property writes its private backing field through the inherited
 * SetProperty, so Clear and CopyFrom use the same setter path as any outside assignment. The
 * constructor runs Clear, which puts each slot to a fixed empty value. CopyFrom overwrites each
 * slot from another instance, or falls back to Clear when given null. Clear, CopyFrom, the
 * property list and the field list name the same 105 members in the same order, so adding or
 * removing a slot means changing all four.
 */
using System;
using privoRo.Global;
using TimeOnly = privoRo.Global.TimeOnly;

namespace privoRo.Lohn.Zeiterfassung
{
    /// <summary>
    /// Derived classes can widen the reset through the virtual Clear, but CopyFrom is not virtual
    /// and only knows the members declared here, so a subclass with its own state has to copy that
    /// state itself.
    /// </summary>
    public class DataZeiterfassungVariablenBase : BindableBase
    {
        /// <summary>
        /// Calling the virtual Clear here means an override in a derived class runs before that
        /// class's constructor body, so such an override can rely only on state set by field
        /// initializers. It also changes the string slots from their null field default to empty
        /// strings before any caller sees the object.
        /// </summary>
        public DataZeiterfassungVariablenBase()
        {
            Clear();
        }

        /// <summary>
        /// Resets each slot to a fixed empty value: 0 for the int and decimal slots,
        /// TimeOnly.MinValue, TimeSpan.Zero, DateTime.MinValue, empty strings and false. The
        /// constructor and CopyFrom(null) both reach it through virtual dispatch, so an override
        /// that skips base.Clear leaves all these slots unchanged on both paths. Each reset is an
        /// ordinary setter call, so whatever SetProperty does on assignment happens once per slot
        /// here.
        /// </summary>
        public virtual void Clear()
        {
            // The two keys are reset together with the value slots and not in a separate step, so
            // after Clear the object carries no link to a group or model entry, only zeros.
            FkBridalorMandantGruppeLfdNr = 0;
            FkZeiterfassungStammModellLfdNr = 0;
            WertDecimal01 = 0.0M;
            WertDecimal02 = 0.0M;
            WertDecimal03 = 0.0M;
            WertDecimal04 = 0.0M;
            WertDecimal05 = 0.0M;
            WertDecimal06 = 0.0M;
            WertDecimal07 = 0.0M;
            WertDecimal08 = 0.0M;
            WertDecimal09 = 0.0M;
            WertDecimal10 = 0.0M;
            WertDecimal11 = 0.0M;
            WertDecimal12 = 0.0M;
            WertDecimal13 = 0.0M;
            WertDecimal14 = 0.0M;
            WertDecimal15 = 0.0M;
            WertDecimal16 = 0.0M;
            WertDecimal17 = 0.0M;
            WertDecimal18 = 0.0M;
            WertDecimal19 = 0.0M;
            WertDecimal20 = 0.0M;
            // This group covers 01 to 08, 10 to 18 and 20, eighteen names in all, matching the
            // declared properties exactly. Any name added here needs a property and a field to
            // exist first, or the assignment won't compile.
            WertTimeOnly01 = TimeOnly.MinValue;
            WertTimeOnly02 = TimeOnly.MinValue;
            WertTimeOnly03 = TimeOnly.MinValue;
            WertTimeOnly04 = TimeOnly.MinValue;
            WertTimeOnly05 = TimeOnly.MinValue;
            WertTimeOnly06 = TimeOnly.MinValue;
            WertTimeOnly07 = TimeOnly.MinValue;
            WertTimeOnly08 = TimeOnly.MinValue;
            WertTimeOnly10 = TimeOnly.MinValue;
            WertTimeOnly11 = TimeOnly.MinValue;
            WertTimeOnly12 = TimeOnly.MinValue;
            WertTimeOnly13 = TimeOnly.MinValue;
            WertTimeOnly14 = TimeOnly.MinValue;
            WertTimeOnly15 = TimeOnly.MinValue;
            WertTimeOnly16 = TimeOnly.MinValue;
            WertTimeOnly17 = TimeOnly.MinValue;
            WertTimeOnly18 = TimeOnly.MinValue;
            WertTimeOnly20 = TimeOnly.MinValue;
            // TimeSpan.Zero is the cleared duration. The setters apply no check, so negative spans
            // assigned later stay as they are.
            WertTimeSpan01 = TimeSpan.Zero;
            WertTimeSpan02 = TimeSpan.Zero;
            WertTimeSpan03 = TimeSpan.Zero;
            WertTimeSpan04 = TimeSpan.Zero;
            WertTimeSpan05 = TimeSpan.Zero;
            WertTimeSpan06 = TimeSpan.Zero;
            WertTimeSpan07 = TimeSpan.Zero;
            WertTimeSpan08 = TimeSpan.Zero;
            WertTimeSpan09 = TimeSpan.Zero;
            WertTimeSpan10 = TimeSpan.Zero;
            WertTimeSpan11 = TimeSpan.Zero;
            WertTimeSpan12 = TimeSpan.Zero;
            WertTimeSpan13 = TimeSpan.Zero;
            WertTimeSpan14 = TimeSpan.Zero;
            WertTimeSpan15 = TimeSpan.Zero;
            WertTimeSpan16 = TimeSpan.Zero;
            WertTimeSpan17 = TimeSpan.Zero;
            WertTimeSpan18 = TimeSpan.Zero;
            WertTimeSpan19 = TimeSpan.Zero;
            WertTimeSpan20 = TimeSpan.Zero;
            // DateTime.MinValue equals default(DateTime), so a cleared date compares equal to a
            // field that was never assigned.
            WertDateTime01 = DateTime.MinValue;
            WertDateTime02 = DateTime.MinValue;
            WertDateTime03 = DateTime.MinValue;
            WertDateTime04 = DateTime.MinValue;
            WertDateTime05 = DateTime.MinValue;
            // Empty strings, not null, are the cleared state. The setters accept null, though, so
            // a string slot can still become null later through a direct assignment or through
            // CopyFrom.
            WertString01 = "";
            WertString02 = "";
            WertString03 = "";
            WertString04 = "";
            WertString05 = "";
            // The Combobox slots are plain ints cleared to 0 like the other int slots. Nothing
            // here checks the value against a list or a range.
            WertCombobox01 = 0;
            WertCombobox02 = 0;
            WertCombobox03 = 0;
            WertCombobox04 = 0;
            WertCombobox05 = 0;
            WertBool01 = false;
            WertBool02 = false;
            WertBool03 = false;
            WertBool04 = false;
            WertBool05 = false;
            WertInt01 = 0;
            WertInt02 = 0;
            WertInt03 = 0;
            WertInt04 = 0;
            WertInt05 = 0;
            // All twenty Lohnart slots are int and cleared to 0. No slot is treated differently
            // from the others.
            Lohnart01 = 0;
            Lohnart02 = 0;
            Lohnart03 = 0;
            Lohnart04 = 0;
            Lohnart05 = 0;
            Lohnart06 = 0;
            Lohnart07 = 0;
            Lohnart08 = 0;
            Lohnart09 = 0;
            Lohnart10 = 0;
            Lohnart11 = 0;
            Lohnart12 = 0;
            Lohnart13 = 0;
            Lohnart14 = 0;
            Lohnart15 = 0;
            Lohnart16 = 0;
            Lohnart17 = 0;
            Lohnart18 = 0;
            Lohnart19 = 0;
            Lohnart20 = 0;
        }

        /// <summary>
        /// Copies every slot declared in this class from source, one setter call at a time, so the
        /// target ends equal to source on all 105 members. Source may be a derived instance: only
        /// the base members are read, and members a derived class adds to the target keep their
        /// values. For example, a source with WertDecimal03 = 7.5 and WertInt01 = 2 leaves the
        /// target with 7.5 and 2 in those slots and the source's values in every other one. Copying
        /// an instance onto itself assigns each slot its own value.
        /// </summary>
        public void CopyFrom(DataZeiterfassungVariablenBase source)
        {
            // A null source counts as an empty one, so Clear runs instead. Because Clear is
            // virtual, a derived override also resets derived members here, which a non-null copy
            // never touches. A target holding WertInt01 = 4 thus ends with 0 after CopyFrom(null).
            if (source is null)
            {
                Clear();
                return;
            }
            // Assignments run in declaration order, keys first. Between any two of them the target
            // holds a mix of old and new values, so code that reacts to a single setter sees a
            // partly copied object.
            FkBridalorMandantGruppeLfdNr = source.FkBridalorMandantGruppeLfdNr;
            FkZeiterfassungStammModellLfdNr = source.FkZeiterfassungStammModellLfdNr;
            // Decimals are copied by value, keeping the source's scale, so 7.50 stays 7.50 and
            // isn't shortened to 7.5.
            WertDecimal01 = source.WertDecimal01;
            WertDecimal02 = source.WertDecimal02;
            WertDecimal03 = source.WertDecimal03;
            WertDecimal04 = source.WertDecimal04;
            WertDecimal05 = source.WertDecimal05;
            WertDecimal06 = source.WertDecimal06;
            WertDecimal07 = source.WertDecimal07;
            WertDecimal08 = source.WertDecimal08;
            WertDecimal09 = source.WertDecimal09;
            WertDecimal10 = source.WertDecimal10;
            WertDecimal11 = source.WertDecimal11;
            WertDecimal12 = source.WertDecimal12;
            WertDecimal13 = source.WertDecimal13;
            WertDecimal14 = source.WertDecimal14;
            WertDecimal15 = source.WertDecimal15;
            WertDecimal16 = source.WertDecimal16;
            WertDecimal17 = source.WertDecimal17;
            WertDecimal18 = source.WertDecimal18;
            WertDecimal19 = source.WertDecimal19;
            WertDecimal20 = source.WertDecimal20;
            // Uses the same eighteen TimeOnly names as Clear. A slot added to the TimeOnly group
            // has to be added here too, or a copy silently leaves it at the target's old value.
            WertTimeOnly01 = source.WertTimeOnly01;
            WertTimeOnly02 = source.WertTimeOnly02;
            WertTimeOnly03 = source.WertTimeOnly03;
            WertTimeOnly04 = source.WertTimeOnly04;
            WertTimeOnly05 = source.WertTimeOnly05;
            WertTimeOnly06 = source.WertTimeOnly06;
            WertTimeOnly07 = source.WertTimeOnly07;
            WertTimeOnly08 = source.WertTimeOnly08;
            WertTimeOnly10 = source.WertTimeOnly10;
            WertTimeOnly11 = source.WertTimeOnly11;
            WertTimeOnly12 = source.WertTimeOnly12;
            WertTimeOnly13 = source.WertTimeOnly13;
            WertTimeOnly14 = source.WertTimeOnly14;
            WertTimeOnly15 = source.WertTimeOnly15;
            WertTimeOnly16 = source.WertTimeOnly16;
            WertTimeOnly17 = source.WertTimeOnly17;
            WertTimeOnly18 = source.WertTimeOnly18;
            WertTimeOnly20 = source.WertTimeOnly20;
            WertTimeSpan01 = source.WertTimeSpan01;
            WertTimeSpan02 = source.WertTimeSpan02;
            WertTimeSpan03 = source.WertTimeSpan03;
            WertTimeSpan04 = source.WertTimeSpan04;
            WertTimeSpan05 = source.WertTimeSpan05;
            WertTimeSpan06 = source.WertTimeSpan06;
            WertTimeSpan07 = source.WertTimeSpan07;
            WertTimeSpan08 = source.WertTimeSpan08;
            WertTimeSpan09 = source.WertTimeSpan09;
            WertTimeSpan10 = source.WertTimeSpan10;
            WertTimeSpan11 = source.WertTimeSpan11;
            WertTimeSpan12 = source.WertTimeSpan12;
            WertTimeSpan13 = source.WertTimeSpan13;
            WertTimeSpan14 = source.WertTimeSpan14;
            WertTimeSpan15 = source.WertTimeSpan15;
            WertTimeSpan16 = source.WertTimeSpan16;
            WertTimeSpan17 = source.WertTimeSpan17;
            WertTimeSpan18 = source.WertTimeSpan18;
            WertTimeSpan19 = source.WertTimeSpan19;
            WertTimeSpan20 = source.WertTimeSpan20;
            WertDateTime01 = source.WertDateTime01;
            WertDateTime02 = source.WertDateTime02;
            WertDateTime03 = source.WertDateTime03;
            WertDateTime04 = source.WertDateTime04;
            WertDateTime05 = source.WertDateTime05;
            // Strings are copied as references. Since strings are immutable, a later assignment to
            // the source's property gives the source a new reference and doesn't change the
            // target. A null in the source is passed through unchanged, because the setter doesn't
            // check.
            WertString01 = source.WertString01;
            WertString02 = source.WertString02;
            WertString03 = source.WertString03;
            WertString04 = source.WertString04;
            WertString05 = source.WertString05;
            WertCombobox01 = source.WertCombobox01;
            WertCombobox02 = source.WertCombobox02;
            WertCombobox03 = source.WertCombobox03;
            WertCombobox04 = source.WertCombobox04;
            WertCombobox05 = source.WertCombobox05;
            WertBool01 = source.WertBool01;
            WertBool02 = source.WertBool02;
            WertBool03 = source.WertBool03;
            WertBool04 = source.WertBool04;
            WertBool05 = source.WertBool05;
            WertInt01 = source.WertInt01;
            WertInt02 = source.WertInt02;
            WertInt03 = source.WertInt03;
            WertInt04 = source.WertInt04;
            WertInt05 = source.WertInt05;
            // The Lohnart values are copied as plain ints, with no lookup or check, so a source
            // value of 0 simply sets the target slot to 0.
            Lohnart01 = source.Lohnart01;
            Lohnart02 = source.Lohnart02;
            Lohnart03 = source.Lohnart03;
            Lohnart04 = source.Lohnart04;
            Lohnart05 = source.Lohnart05;
            Lohnart06 = source.Lohnart06;
            Lohnart07 = source.Lohnart07;
            Lohnart08 = source.Lohnart08;
            Lohnart09 = source.Lohnart09;
            Lohnart10 = source.Lohnart10;
            Lohnart11 = source.Lohnart11;
            Lohnart12 = source.Lohnart12;
            Lohnart13 = source.Lohnart13;
            Lohnart14 = source.Lohnart14;
            Lohnart15 = source.Lohnart15;
            Lohnart16 = source.Lohnart16;
            Lohnart17 = source.Lohnart17;
            Lohnart18 = source.Lohnart18;
            Lohnart19 = source.Lohnart19;
            Lohnart20 = source.Lohnart20;
        }

        /// <summary>
        /// Each property reads its backing field directly and writes it only through SetProperty
        /// with a ref to that same field. A setter must name its own field: pointing it at another
        /// slot's field would make two properties share storage, and Clear and CopyFrom would then
        /// overwrite one slot through the other.
        /// </summary>
        public int FkBridalorMandantGruppeLfdNr { get => _fkBridalorMandantGruppeLfdNr; set => SetProperty(ref _fkBridalorMandantGruppeLfdNr, value); }
        public int FkZeiterfassungStammModellLfdNr { get => _fkZeiterfassungStammModellLfdNr; set => SetProperty(ref _fkZeiterfassungStammModellLfdNr, value); }
        /// <summary>
        /// Twenty decimal slots, 01 to 20, all 0 after Clear. No rounding or range rule is applied
        /// on set.
        /// </summary>
        public decimal WertDecimal01 { get => _wertDecimal01; set => SetProperty(ref _wertDecimal01, value); }
        public decimal WertDecimal02 { get => _wertDecimal02; set => SetProperty(ref _wertDecimal02, value); }
        public decimal WertDecimal03 { get => _wertDecimal03; set => SetProperty(ref _wertDecimal03, value); }
        public decimal WertDecimal04 { get => _wertDecimal04; set => SetProperty(ref _wertDecimal04, value); }
        public decimal WertDecimal05 { get => _wertDecimal05; set => SetProperty(ref _wertDecimal05, value); }
        public decimal WertDecimal06 { get => _wertDecimal06; set => SetProperty(ref _wertDecimal06, value); }
        public decimal WertDecimal07 { get => _wertDecimal07; set => SetProperty(ref _wertDecimal07, value); }
        public decimal WertDecimal08 { get => _wertDecimal08; set => SetProperty(ref _wertDecimal08, value); }
        public decimal WertDecimal09 { get => _wertDecimal09; set => SetProperty(ref _wertDecimal09, value); }
        public decimal WertDecimal10 { get => _wertDecimal10; set => SetProperty(ref _wertDecimal10, value); }
        public decimal WertDecimal11 { get => _wertDecimal11; set => SetProperty(ref _wertDecimal11, value); }
        public decimal WertDecimal12 { get => _wertDecimal12; set => SetProperty(ref _wertDecimal12, value); }
        public decimal WertDecimal13 { get => _wertDecimal13; set => SetProperty(ref _wertDecimal13, value); }
        public decimal WertDecimal14 { get => _wertDecimal14; set => SetProperty(ref _wertDecimal14, value); }
        public decimal WertDecimal15 { get => _wertDecimal15; set => SetProperty(ref _wertDecimal15, value); }
        public decimal WertDecimal16 { get => _wertDecimal16; set => SetProperty(ref _wertDecimal16, value); }
        public decimal WertDecimal17 { get => _wertDecimal17; set => SetProperty(ref _wertDecimal17, value); }
        public decimal WertDecimal18 { get => _wertDecimal18; set => SetProperty(ref _wertDecimal18, value); }
        public decimal WertDecimal19 { get => _wertDecimal19; set => SetProperty(ref _wertDecimal19, value); }
        public decimal WertDecimal20 { get => _wertDecimal20; set => SetProperty(ref _wertDecimal20, value); }
        /// <summary>
        /// Eighteen TimeOnly slots of the aliased privoRo.Global type, numbered 01 to 08, 10 to 18
        /// and 20, all at MinValue after Clear.
        /// </summary>
        public TimeOnly WertTimeOnly01 { get => _wertTimeOnly01; set => SetProperty(ref _wertTimeOnly01, value); }
        public TimeOnly WertTimeOnly02 { get => _wertTimeOnly02; set => SetProperty(ref _wertTimeOnly02, value); }
        public TimeOnly WertTimeOnly03 { get => _wertTimeOnly03; set => SetProperty(ref _wertTimeOnly03, value); }
        public TimeOnly WertTimeOnly04 { get => _wertTimeOnly04; set => SetProperty(ref _wertTimeOnly04, value); }
        public TimeOnly WertTimeOnly05 { get => _wertTimeOnly05; set => SetProperty(ref _wertTimeOnly05, value); }
        public TimeOnly WertTimeOnly06 { get => _wertTimeOnly06; set => SetProperty(ref _wertTimeOnly06, value); }
        public TimeOnly WertTimeOnly07 { get => _wertTimeOnly07; set => SetProperty(ref _wertTimeOnly07, value); }
        public TimeOnly WertTimeOnly08 { get => _wertTimeOnly08; set => SetProperty(ref _wertTimeOnly08, value); }
        public TimeOnly WertTimeOnly10 { get => _wertTimeOnly10; set => SetProperty(ref _wertTimeOnly10, value); }
        public TimeOnly WertTimeOnly11 { get => _wertTimeOnly11; set => SetProperty(ref _wertTimeOnly11, value); }
        public TimeOnly WertTimeOnly12 { get => _wertTimeOnly12; set => SetProperty(ref _wertTimeOnly12, value); }
        public TimeOnly WertTimeOnly13 { get => _wertTimeOnly13; set => SetProperty(ref _wertTimeOnly13, value); }
        public TimeOnly WertTimeOnly14 { get => _wertTimeOnly14; set => SetProperty(ref _wertTimeOnly14, value); }
        public TimeOnly WertTimeOnly15 { get => _wertTimeOnly15; set => SetProperty(ref _wertTimeOnly15, value); }
        public TimeOnly WertTimeOnly16 { get => _wertTimeOnly16; set => SetProperty(ref _wertTimeOnly16, value); }
        public TimeOnly WertTimeOnly17 { get => _wertTimeOnly17; set => SetProperty(ref _wertTimeOnly17, value); }
        public TimeOnly WertTimeOnly18 { get => _wertTimeOnly18; set => SetProperty(ref _wertTimeOnly18, value); }
        public TimeOnly WertTimeOnly20 { get => _wertTimeOnly20; set => SetProperty(ref _wertTimeOnly20, value); }
        /// <summary>
        /// Twenty TimeSpan slots, 01 to 20, all Zero after Clear. Any span, including a negative
        /// one, is stored as given.
        /// </summary>
        public TimeSpan WertTimeSpan01 { get => _wertTimeSpan01; set => SetProperty(ref _wertTimeSpan01, value); }
        public TimeSpan WertTimeSpan02 { get => _wertTimeSpan02; set => SetProperty(ref _wertTimeSpan02, value); }
        public TimeSpan WertTimeSpan03 { get => _wertTimeSpan03; set => SetProperty(ref _wertTimeSpan03, value); }
        public TimeSpan WertTimeSpan04 { get => _wertTimeSpan04; set => SetProperty(ref _wertTimeSpan04, value); }
        public TimeSpan WertTimeSpan05 { get => _wertTimeSpan05; set => SetProperty(ref _wertTimeSpan05, value); }
        public TimeSpan WertTimeSpan06 { get => _wertTimeSpan06; set => SetProperty(ref _wertTimeSpan06, value); }
        public TimeSpan WertTimeSpan07 { get => _wertTimeSpan07; set => SetProperty(ref _wertTimeSpan07, value); }
        public TimeSpan WertTimeSpan08 { get => _wertTimeSpan08; set => SetProperty(ref _wertTimeSpan08, value); }
        public TimeSpan WertTimeSpan09 { get => _wertTimeSpan09; set => SetProperty(ref _wertTimeSpan09, value); }
        public TimeSpan WertTimeSpan10 { get => _wertTimeSpan10; set => SetProperty(ref _wertTimeSpan10, value); }
        public TimeSpan WertTimeSpan11 { get => _wertTimeSpan11; set => SetProperty(ref _wertTimeSpan11, value); }
        public TimeSpan WertTimeSpan12 { get => _wertTimeSpan12; set => SetProperty(ref _wertTimeSpan12, value); }
        public TimeSpan WertTimeSpan13 { get => _wertTimeSpan13; set => SetProperty(ref _wertTimeSpan13, value); }
        public TimeSpan WertTimeSpan14 { get => _wertTimeSpan14; set => SetProperty(ref _wertTimeSpan14, value); }
        public TimeSpan WertTimeSpan15 { get => _wertTimeSpan15; set => SetProperty(ref _wertTimeSpan15, value); }
        public TimeSpan WertTimeSpan16 { get => _wertTimeSpan16; set => SetProperty(ref _wertTimeSpan16, value); }
        public TimeSpan WertTimeSpan17 { get => _wertTimeSpan17; set => SetProperty(ref _wertTimeSpan17, value); }
        public TimeSpan WertTimeSpan18 { get => _wertTimeSpan18; set => SetProperty(ref _wertTimeSpan18, value); }
        public TimeSpan WertTimeSpan19 { get => _wertTimeSpan19; set => SetProperty(ref _wertTimeSpan19, value); }
        public TimeSpan WertTimeSpan20 { get => _wertTimeSpan20; set => SetProperty(ref _wertTimeSpan20, value); }
        /// <summary>
        /// Five DateTime slots, all at DateTime.MinValue after Clear. Kind and time of day are
        /// stored exactly as assigned.
        /// </summary>
        public DateTime WertDateTime01 { get => _wertDateTime01; set => SetProperty(ref _wertDateTime01, value); }
        public DateTime WertDateTime02 { get => _wertDateTime02; set => SetProperty(ref _wertDateTime02, value); }
        public DateTime WertDateTime03 { get => _wertDateTime03; set => SetProperty(ref _wertDateTime03, value); }
        public DateTime WertDateTime04 { get => _wertDateTime04; set => SetProperty(ref _wertDateTime04, value); }
        public DateTime WertDateTime05 { get => _wertDateTime05; set => SetProperty(ref _wertDateTime05, value); }
        /// <summary>
        /// Five string slots, empty after Clear but able to hold null, since the setter stores
        /// whatever it is given.
        /// </summary>
        public string WertString01 { get => _wertString01; set => SetProperty(ref _wertString01, value); }
        public string WertString02 { get => _wertString02; set => SetProperty(ref _wertString02, value); }
        public string WertString03 { get => _wertString03; set => SetProperty(ref _wertString03, value); }
        public string WertString04 { get => _wertString04; set => SetProperty(ref _wertString04, value); }
        public string WertString05 { get => _wertString05; set => SetProperty(ref _wertString05, value); }
        /// <summary>
        /// Five int slots under the Combobox name, 0 after Clear. They hold whatever int is
        /// assigned, with no link to a list of choices in this class.
        /// </summary>
        public int WertCombobox01 { get => _wertCombobox01; set => SetProperty(ref _wertCombobox01, value); }
        public int WertCombobox02 { get => _wertCombobox02; set => SetProperty(ref _wertCombobox02, value); }
        public int WertCombobox03 { get => _wertCombobox03; set => SetProperty(ref _wertCombobox03, value); }
        public int WertCombobox04 { get => _wertCombobox04; set => SetProperty(ref _wertCombobox04, value); }
        public int WertCombobox05 { get => _wertCombobox05; set => SetProperty(ref _wertCombobox05, value); }
        /// <summary>
        /// Five bool slots, false after Clear, which is also the field default.
        /// </summary>
        public bool WertBool01 { get => _wertBool01; set => SetProperty(ref _wertBool01, value); }
        public bool WertBool02 { get => _wertBool02; set => SetProperty(ref _wertBool02, value); }
        public bool WertBool03 { get => _wertBool03; set => SetProperty(ref _wertBool03, value); }
        public bool WertBool04 { get => _wertBool04; set => SetProperty(ref _wertBool04, value); }
        public bool WertBool05 { get => _wertBool05; set => SetProperty(ref _wertBool05, value); }
        /// <summary>
        /// Five general int slots, 0 after Clear.
        /// </summary>
        public int WertInt01 { get => _wertInt01; set => SetProperty(ref _wertInt01, value); }
        public int WertInt02 { get => _wertInt02; set => SetProperty(ref _wertInt02, value); }
        public int WertInt03 { get => _wertInt03; set => SetProperty(ref _wertInt03, value); }
        public int WertInt04 { get => _wertInt04; set => SetProperty(ref _wertInt04, value); }
        public int WertInt05 { get => _wertInt05; set => SetProperty(ref _wertInt05, value); }
        /// <summary>
        /// Twenty int slots under the Lohnart name, 01 to 20, 0 after Clear and copied one by one
        /// in CopyFrom.
        /// </summary>
        public int Lohnart01 { get => _lohnart01; set => SetProperty(ref _lohnart01, value); }
        public int Lohnart02 { get => _lohnart02; set => SetProperty(ref _lohnart02, value); }
        public int Lohnart03 { get => _lohnart03; set => SetProperty(ref _lohnart03, value); }
        public int Lohnart04 { get => _lohnart04; set => SetProperty(ref _lohnart04, value); }
        public int Lohnart05 { get => _lohnart05; set => SetProperty(ref _lohnart05, value); }
        public int Lohnart06 { get => _lohnart06; set => SetProperty(ref _lohnart06, value); }
        public int Lohnart07 { get => _lohnart07; set => SetProperty(ref _lohnart07, value); }
        public int Lohnart08 { get => _lohnart08; set => SetProperty(ref _lohnart08, value); }
        public int Lohnart09 { get => _lohnart09; set => SetProperty(ref _lohnart09, value); }
        public int Lohnart10 { get => _lohnart10; set => SetProperty(ref _lohnart10, value); }
        public int Lohnart11 { get => _lohnart11; set => SetProperty(ref _lohnart11, value); }
        public int Lohnart12 { get => _lohnart12; set => SetProperty(ref _lohnart12, value); }
        public int Lohnart13 { get => _lohnart13; set => SetProperty(ref _lohnart13, value); }
        public int Lohnart14 { get => _lohnart14; set => SetProperty(ref _lohnart14, value); }
        public int Lohnart15 { get => _lohnart15; set => SetProperty(ref _lohnart15, value); }
        public int Lohnart16 { get => _lohnart16; set => SetProperty(ref _lohnart16, value); }
        public int Lohnart17 { get => _lohnart17; set => SetProperty(ref _lohnart17, value); }
        public int Lohnart18 { get => _lohnart18; set => SetProperty(ref _lohnart18, value); }
        public int Lohnart19 { get => _lohnart19; set => SetProperty(ref _lohnart19, value); }
        public int Lohnart20 { get => _lohnart20; set => SetProperty(ref _lohnart20, value); }

        /// <summary>
        /// Backing fields for the properties above, one per property, written only through
        /// SetProperty. Before the constructor's Clear runs they hold the language defaults, which
        /// differ from the cleared state only for the strings, which are null and not empty.
        /// </summary>
        private int _fkBridalorMandantGruppeLfdNr;
        private int _fkZeiterfassungStammModellLfdNr;
        private decimal _wertDecimal01;
        private decimal _wertDecimal02;
        private decimal _wertDecimal03;
        private decimal _wertDecimal04;
        private decimal _wertDecimal05;
        private decimal _wertDecimal06;
        private decimal _wertDecimal07;
        private decimal _wertDecimal08;
        private decimal _wertDecimal09;
        private decimal _wertDecimal10;
        private decimal _wertDecimal11;
        private decimal _wertDecimal12;
        private decimal _wertDecimal13;
        private decimal _wertDecimal14;
        private decimal _wertDecimal15;
        private decimal _wertDecimal16;
        private decimal _wertDecimal17;
        private decimal _wertDecimal18;
        private decimal _wertDecimal19;
        private decimal _wertDecimal20;
        /// <summary>
        /// TimeOnly backing fields use the same eighteen numbers as their properties.
        /// </summary>
        private TimeOnly _wertTimeOnly01;
        private TimeOnly _wertTimeOnly02;
        private TimeOnly _wertTimeOnly03;
        private TimeOnly _wertTimeOnly04;
        private TimeOnly _wertTimeOnly05;
        private TimeOnly _wertTimeOnly06;
        private TimeOnly _wertTimeOnly07;
        private TimeOnly _wertTimeOnly08;
        private TimeOnly _wertTimeOnly10;
        private TimeOnly _wertTimeOnly11;
        private TimeOnly _wertTimeOnly12;
        private TimeOnly _wertTimeOnly13;
        private TimeOnly _wertTimeOnly14;
        private TimeOnly _wertTimeOnly15;
        private TimeOnly _wertTimeOnly16;
        private TimeOnly _wertTimeOnly17;
        private TimeOnly _wertTimeOnly18;
        private TimeOnly _wertTimeOnly20;
        private TimeSpan _wertTimeSpan01;
        private TimeSpan _wertTimeSpan02;
        private TimeSpan _wertTimeSpan03;
        private TimeSpan _wertTimeSpan04;
        private TimeSpan _wertTimeSpan05;
        private TimeSpan _wertTimeSpan06;
        private TimeSpan _wertTimeSpan07;
        private TimeSpan _wertTimeSpan08;
        private TimeSpan _wertTimeSpan09;
        private TimeSpan _wertTimeSpan10;
        private TimeSpan _wertTimeSpan11;
        private TimeSpan _wertTimeSpan12;
        private TimeSpan _wertTimeSpan13;
        private TimeSpan _wertTimeSpan14;
        private TimeSpan _wertTimeSpan15;
        private TimeSpan _wertTimeSpan16;
        private TimeSpan _wertTimeSpan17;
        private TimeSpan _wertTimeSpan18;
        private TimeSpan _wertTimeSpan19;
        private TimeSpan _wertTimeSpan20;
        private DateTime _wertDateTime01;
        private DateTime _wertDateTime02;
        private DateTime _wertDateTime03;
        private DateTime _wertDateTime04;
        private DateTime _wertDateTime05;
        /// <summary>
        /// String fields start as null and are set to empty strings by the constructor's call to
        /// Clear.
        /// </summary>
        private string _wertString01;
        private string _wertString02;
        private string _wertString03;
        private string _wertString04;
        private string _wertString05;
        private int _wertCombobox01;
        private int _wertCombobox02;
        private int _wertCombobox03;
        private int _wertCombobox04;
        private int _wertCombobox05;
        private bool _wertBool01;
        private bool _wertBool02;
        private bool _wertBool03;
        private bool _wertBool04;
        private bool _wertBool05;
        private int _wertInt01;
        private int _wertInt02;
        private int _wertInt03;
        private int _wertInt04;
        private int _wertInt05;
        /// <summary>
        /// Lohnart backing fields, twenty ints matching Lohnart01 to Lohnart20.
        /// </summary>
        private int _lohnart01;
        private int _lohnart02;
        private int _lohnart03;
        private int _lohnart04;
        private int _lohnart05;
        private int _lohnart06;
        private int _lohnart07;
        private int _lohnart08;
        private int _lohnart09;
        private int _lohnart10;
        private int _lohnart11;
        private int _lohnart12;
        private int _lohnart13;
        private int _lohnart14;
        private int _lohnart15;
        private int _lohnart16;
        private int _lohnart17;
        private int _lohnart18;
        private int _lohnart19;
        private int _lohnart20;
    }
}
