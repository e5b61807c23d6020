/*
 * Defines six workflow template classes on top of DataWorkflow, each adding its own settings to
 * the shared workflow data and implementing IWorkflowCopyable. Each constructor sets Category and
 * then calls Clear, which resets the base state through ClearWorkflow and the class's own fields
 * to fixed defaults. CopyFrom treats a null source as Clear; otherwise it runs base.CopyFrom and
 * then copies the class's own fields. CopyWorkflow passes CreateCopyForMandant the source, the
 * target mandant number, a copy lambda and a lambda that rewrites group foreign keys through
 * GetMappedGruppenLfdNr. Every settable property writes through SetProperty with its own name.
 */
using privoRo.Global;
using norbeVo.Workflows;
using norbeVo.Workflows.Templates;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Linq;

namespace privoRo.WorkflowsShared.Templates
{
  /// <summary>
  /// Workflow-Template für freie Aufgaben
  /// </summary>
  public class DataWorkflowFreieAufgabe :
    DataWorkflow,
    IWorkflowCopyable
  {
    /// <summary>
    /// Group foreign key of the free-task template. It is zero after Clear and is the only value
    /// CopyWorkflow passes through GetMappedGruppenLfdNr.
    /// </summary>
    private int _fkBridalorAufgabenEinstellungenLfdNr;

    /// <summary>
    /// Category is assigned before Clear runs. Neither Clear nor CopyFrom in this class assigns
    /// Category themselves.
    /// </summary>
    public DataWorkflowFreieAufgabe()
    {
      Category = eWorkflowCategory.FreieAufgabe;
      Clear();
    }

    public void Clear()
    {
      // Here the own field is reset before ClearWorkflow runs. The other templates in this file
      // call ClearWorkflow first.
      FkBridalorAufgabenEinstellungenLfdNr = 0;
      ClearWorkflow();
    }

    /// <summary>
    /// A null source clears this instance rather than throwing, so CopyFrom(null) and Clear() end
    /// in the same state. Otherwise the base part is copied first and the foreign key is taken over
    /// unchanged, without mapping.
    /// </summary>
    public void CopyFrom(DataWorkflowFreieAufgabe source)
    {
      if(source == null)
      {
        Clear();
        return;
      }
      base.CopyFrom(source);
      FkBridalorAufgabenEinstellungenLfdNr = source.FkBridalorAufgabenEinstellungenLfdNr;
    }

    /// <summary>
    /// Only the first element is used and any further ones are ignored. A null or empty list falls
    /// back to Clear, so a list of three copies liste[0] and the other two have no effect.
    /// </summary>
    public void CopyFrom(List<DataWorkflowFreieAufgabe> liste)
    {
      if(liste == null ||
        liste.Count < 1)
      {
        Clear();
        return;
      }
      // If the first element itself is null, the single-item overload takes its null path and
      // clears this instance.
      CopyFrom(liste[0]);
    }

    public int FkBridalorAufgabenEinstellungenLfdNr
    {
      get
      {
        return _fkBridalorAufgabenEinstellungenLfdNr;
      }
      set
      {
        // Clear and CopyFrom assign through this property, so their writes also pass through
        // SetProperty instead of touching the field directly.
        SetProperty(ref _fkBridalorAufgabenEinstellungenLfdNr, value, nameof(FkBridalorAufgabenEinstellungenLfdNr));
      }
    }

    public DataWorkflow CopyWorkflow(int targetMandantLfdNr, List<Tuple<int, int>> mappingTuples, bool skipMapping = false)
    {
      // The copy lambda copies every field of this instance into the new object w. The second
      // lambda sets the key on the new object nw from GetMappedGruppenLfdNr, reading the original
      // key from this and not from nw. The same mappingTuples list and skipMapping flag are handed
      // to CreateCopyForMandant.
      return CreateCopyForMandant<DataWorkflowFreieAufgabe>(
        this,
        targetMandantLfdNr,
        (w) => w.CopyFrom(this),
        mappingTuples,
        skipMapping,
        (nw) => nw.FkBridalorAufgabenEinstellungenLfdNr = GetMappedGruppenLfdNr(mappingTuples, FkBridalorAufgabenEinstellungenLfdNr)
      );
    }

  }

  /// <summary>
  /// Workflow-Template für Office365
  /// </summary>
  public class DataWorkflowOffice365 : DataWorkflow,
    IWorkflowCopyable,
    IWorkflowDataExchange,
    IWorkflowTimeOutProMitarbeiter,
    IWorkflowTimeOut
  {
    /// <summary>
    /// All twelve fields below are reset by Clear and copied one by one in CopyFrom. A new field
    /// must be added in both places, or copies and cleared instances will keep stale values.
    /// </summary>
    private bool _noDataExchange;
    /// <summary>
    /// Both interval fields hold eIntervall values and are KeineSynchronisation after Clear.
    /// </summary>
    private eIntervall _intervallJubliaeum;
    private eIntervall _intervallGeburtstag;
    private bool _isEreignisGanztaegig;
    private bool _isMitReminder;
    private bool _isMitAbteilung;
    private bool _isMitFirma;
    private bool _isMitPensionaeren;
    /// <summary>
    /// The timeout values are stored as double and reset to 0 by Clear. This class sets no unit or
    /// range for them.
    /// </summary>
    private double _timeOutForWorkflowCallback;
    private double _timeOutProMitarbeiter;
    /// <summary>
    /// The string fields start as empty strings, so the getters return "" rather than null even
    /// before Clear runs. Clear assigns "" again.
    /// </summary>
    private string _userName = "";
    private string _calendarId = "";

    /// <summary>
    /// Enum für Intervall
    /// </summary>
    public enum eIntervall
    {
      /// <summary>
      /// KeineSynchronisation is 0, the default of eIntervall, so an unassigned interval field
      /// reads as this member.
      /// </summary>
      KeineSynchronisation = 0,
      /// <summary>
      /// Every member carries an explicit number, so reordering the lines would not change the
      /// stored numeric values.
      /// </summary>
      Jaehrlich = 1,
      Alle5Jahre = 2,
      Alle10Jahre = 3,
      Intervall01020510152025 = 4,
      Interval102025303540 = 5,
    };

    public DataWorkflowOffice365()
    {
      // Category is fixed here. Clear below resets only the base workflow data and the twelve own
      // fields.
      Category = eWorkflowCategory.Office365;

      Clear();
    }

    public void Clear()
    {
      // ClearWorkflow runs first, then each own field is set to its default: intervals to
      // KeineSynchronisation, flags to false, strings to "", timeouts to 0.
      ClearWorkflow();
      IntervallJubliaeum = eIntervall.KeineSynchronisation;
      IntervallGeburtstag = eIntervall.KeineSynchronisation;
      IsEreignisGanztaegig = false;
      IsMitReminder = false;
      IsMitFirma = false;
      IsMitAbteilung = false;
      IsMitPensionaeren = false;
      UserName = "";
      CalendarId = "";
      NoDataExchange = false;
      TimeOutForWorkflowCallback = 0;
      TimeOutProMitarbeiter = 0;
    }

    public void CopyFrom(DataWorkflowOffice365 source)
    {
      if (source == null)
      {
        Clear();
        return;
      }
      // Base data is copied before the Office365 fields. The copy is a plain assignment, so the
      // two string properties take the source's references as they are.
      base.CopyFrom(source);
      IntervallJubliaeum = source.IntervallJubliaeum;
      IntervallGeburtstag = source.IntervallGeburtstag;
      IsEreignisGanztaegig = source.IsEreignisGanztaegig;
      IsMitReminder = source.IsMitReminder;
      IsMitFirma = source.IsMitFirma;
      IsMitAbteilung = source.IsMitAbteilung;
      IsMitPensionaeren = source.IsMitPensionaeren;
      UserName = source.UserName;
      CalendarId = source.CalendarId;
      NoDataExchange = source.NoDataExchange;
      TimeOutForWorkflowCallback = source.TimeOutForWorkflowCallback;
      TimeOutProMitarbeiter = source.TimeOutProMitarbeiter;
    }

    /// <summary>
    /// Same SetProperty pattern as the other properties: the getter returns the field and the
    /// setter passes the property name.
    /// </summary>
    public eIntervall IntervallJubliaeum
    {
      get
      {
        return _intervallJubliaeum;
      }
      set
      {
        SetProperty(ref _intervallJubliaeum, value, nameof(IntervallJubliaeum));
      }
    }

    public eIntervall IntervallGeburtstag
    {
      get
      {
        return _intervallGeburtstag;
      }
      set
      {
        SetProperty(ref _intervallGeburtstag, value, nameof(IntervallGeburtstag));
      }
    }

    public bool IsEreignisGanztaegig
    {
      get
      {
        return _isEreignisGanztaegig;
      }
      set
      {
        SetProperty(ref _isEreignisGanztaegig, value, nameof(IsEreignisGanztaegig));
      }
    }

    public bool IsMitReminder
    {
      get
      {
        return _isMitReminder;
      }
      set
      {
        SetProperty(ref _isMitReminder, value, nameof(IsMitReminder));
      }
    }

    public bool IsMitFirma
    {
      get
      {
        return _isMitFirma;
      }
      set
      {
        SetProperty(ref _isMitFirma, value, nameof(IsMitFirma));
      }
    }
    public bool IsMitAbteilung
    {
      get
      {
        return _isMitAbteilung;
      }
      set
      {
        SetProperty(ref _isMitAbteilung, value, nameof(IsMitAbteilung));
      }
    }

    public bool IsMitPensionaeren
    {
      get
      {
        return _isMitPensionaeren;
      }
      set
      {
        SetProperty(ref _isMitPensionaeren, value, nameof(IsMitPensionaeren));
      }
    }

    public string UserName
    {
      get
      {
        return _userName;
      }
      set
      {
        SetProperty(ref _userName, value, nameof(UserName));
      }
    }

    public string CalendarId
    {
      get
      {
        return _calendarId;
      }
      set
      {
        SetProperty(ref _calendarId, value, nameof(CalendarId));
      }
    }

    /// <summary>
    /// The static list is marked with JsonIgnore, so Newtonsoft.Json skips it when it serializes a
    /// template.
    /// </summary>
    [JsonIgnore]
    public static List<DataCombobox<eIntervall>> TableInterval
    {
      get
      {
        // Six entries, one per eIntervall member and in enum order. Each entry pairs a Wert with a
        // BezeichnungKey string, so a new enum member needs its own line here.
        var liste = new List<DataCombobox<eIntervall>>
        {
          new DataCombobox<eIntervall>{Wert = eIntervall.KeineSynchronisation, BezeichnungKey = "Combobox-KeineSynchronisation"},
          new DataCombobox<eIntervall>{Wert = eIntervall.Jaehrlich, BezeichnungKey = "Combobox-Jaehrlich"},
          new DataCombobox<eIntervall>{Wert = eIntervall.Alle5Jahre, BezeichnungKey = "Combobox-Alle5Jahre"},
          new DataCombobox<eIntervall>{Wert = eIntervall.Alle10Jahre, BezeichnungKey = "Combobox-Alle10Jahre"},
          new DataCombobox<eIntervall>{Wert = eIntervall.Intervall01020510152025, BezeichnungKey = "Combobox-Intervall01020510152025"},
          new DataCombobox<eIntervall>{Wert = eIntervall.Interval102025303540, BezeichnungKey = "Combobox-Interval102025303540"}
        };
        // A new list is built on every access, so a caller that changes the returned list does not
        // affect later reads.
        return liste;
      }
    }

    public bool NoDataExchange
    {
      get
      {
        return _noDataExchange;
      }
      set
      {
        SetProperty(ref _noDataExchange, value, nameof(NoDataExchange));
      }
    }

    public double TimeOutForWorkflowCallback
    {
      get
      {
        return _timeOutForWorkflowCallback;
      }
      set
      {
        SetProperty(ref _timeOutForWorkflowCallback, value, nameof(TimeOutForWorkflowCallback));
      }
    }

    public double TimeOutProMitarbeiter
    {
      get
      {
        return _timeOutProMitarbeiter;
      }
      set
      {
        SetProperty(ref _timeOutProMitarbeiter, value, nameof(TimeOutProMitarbeiter));
      }
    }

    public DataWorkflow CopyWorkflow(int targetMandantLfdNr, List<Tuple<int, int>> mappingTuples, bool skipMapping = false)
    {
      // The mapping lambda does nothing, so no Office365 value goes through GetMappedGruppenLfdNr.
      // The new template gets exactly the values copied by CopyFrom.
      return CreateCopyForMandant<DataWorkflowOffice365>(
        this,
        targetMandantLfdNr,
        (w) => w.CopyFrom(this),
        mappingTuples,
        skipMapping,
        (nw) => { }
      );
    }
  }

  /// <summary>
  /// Workflow-Template für Posteingang
  /// </summary>
  public class DataWorkflowPosteingang : DataWorkflow,
    IWorkflowCopyable
  {
    /// <summary>
    /// The two flags are false and the group key is 0 after Clear. CopyWorkflow remaps only the
    /// group key.
    /// </summary>
    private bool _isPushNachrichtBeiPosteingang;
    private bool _isZuordnungDurchLohnbuchhaltung;
    private int _fkZustaendigVorgesetzterFunktionMatrixGruppeLfdNr;

    public DataWorkflowPosteingang()
    {
      Category = eWorkflowCategory.Posteingang;
      Clear();
    }

    public void Clear()
    {
      // The base part is cleared before the three own fields, the same order as the other
      // templates except the free-task one.
      ClearWorkflow();
      IsPushNachrichtBeiPosteingang = false;
      FkZustaendigVorgesetzterFunktionMatrixGruppeLfdNr = 0;
      IsZuordnungDurchLohnbuchhaltung = false;
    }

    public void CopyFrom(DataWorkflowPosteingang source)
    {
      if (source == null)
      {
        Clear();
        return;
      }
      // The flags are copied in a different order than in Clear. This has no effect on the result,
      // because the assignments are independent.
      base.CopyFrom(source);
      IsZuordnungDurchLohnbuchhaltung = source.IsZuordnungDurchLohnbuchhaltung;
      IsPushNachrichtBeiPosteingang = source.IsPushNachrichtBeiPosteingang;
      FkZustaendigVorgesetzterFunktionMatrixGruppeLfdNr = source.FkZustaendigVorgesetzterFunktionMatrixGruppeLfdNr;
    }

    public bool IsPushNachrichtBeiPosteingang
    {
      get
      {
        return _isPushNachrichtBeiPosteingang;
      }
      set
      {
        SetProperty(ref _isPushNachrichtBeiPosteingang, value, nameof(IsPushNachrichtBeiPosteingang));
      }
    }

    public bool IsZuordnungDurchLohnbuchhaltung
    {
      get
      {
        return _isZuordnungDurchLohnbuchhaltung;
      }
      set
      {
        SetProperty(ref _isZuordnungDurchLohnbuchhaltung, value, nameof(IsZuordnungDurchLohnbuchhaltung));
      }
    }

    public int FkZustaendigVorgesetzterFunktionMatrixGruppeLfdNr
    {
      get
      {
        return _fkZustaendigVorgesetzterFunktionMatrixGruppeLfdNr;
      }
      set
      {
        SetProperty(ref _fkZustaendigVorgesetzterFunktionMatrixGruppeLfdNr, value, nameof(FkZustaendigVorgesetzterFunktionMatrixGruppeLfdNr));
      }
    }

    public DataWorkflow CopyWorkflow(int targetMandantLfdNr, List<Tuple<int, int>> mappingTuples, bool skipMapping = false)
    {
      // Only FkZustaendigVorgesetzterFunktionMatrixGruppeLfdNr is rewritten on the copy, using
      // this instance's value as the input to GetMappedGruppenLfdNr.
      return CreateCopyForMandant<DataWorkflowPosteingang>(
        this,
        targetMandantLfdNr,
        (w) => w.CopyFrom(this),
        mappingTuples,
        skipMapping,
        (nw) => nw.FkZustaendigVorgesetzterFunktionMatrixGruppeLfdNr = GetMappedGruppenLfdNr(mappingTuples, FkZustaendigVorgesetzterFunktionMatrixGruppeLfdNr)
      );
    }

  }

  /// <summary>
  /// Workflow-Template für Qualitätssicherung
  /// </summary>
  public class DataWorkflowQualitaetssicherung : DataWorkflow,
    IWorkflowCopyable
  {
    /// <summary>
    /// Three flags and two group keys. Clear sets the flags to false and the keys to 0, and
    /// CopyWorkflow remaps both keys.
    /// </summary>
    private bool _isMitarbeiterBeiSteuerklassenwechselBenachrichtigen;
    private bool _isSammelaufgabeGruppe1;
    private bool _isSammelaufgabeGruppe2;
    private int _fkZustaendigVorgesetzter1FunktionMatrixGruppeLfdNr;
    private int _fkZustaendigVorgesetzter2FunktionMatrixGruppeLfdNr;

    public DataWorkflowQualitaetssicherung()
    {
      Category = eWorkflowCategory.Qualitaetssicherung;
      Clear();
    }

    public void Clear()
    {
      // ClearWorkflow runs first, then the five own fields are reset.
      ClearWorkflow();
      IsMitarbeiterBeiSteuerklassenwechselBenachrichtigen = false;
      IsSammelaufgabeGruppe1 = false;
      IsSammelaufgabeGruppe2 = false;
      FkZustaendigVorgesetzter1FunktionMatrixGruppeLfdNr = 0;
      FkZustaendigVorgesetzter2FunktionMatrixGruppeLfdNr = 0;
    }

    public void CopyFrom(DataWorkflowQualitaetssicherung source)
    {
      if (source == null)
      {
        Clear();
        return;
      }
      // The base part is copied first. Both group keys are then copied as raw numbers; only
      // CopyWorkflow maps them.
      base.CopyFrom(source);
      IsMitarbeiterBeiSteuerklassenwechselBenachrichtigen = source.IsMitarbeiterBeiSteuerklassenwechselBenachrichtigen;
      IsSammelaufgabeGruppe1 = source.IsSammelaufgabeGruppe1;
      IsSammelaufgabeGruppe2 = source.IsSammelaufgabeGruppe2;
      FkZustaendigVorgesetzter1FunktionMatrixGruppeLfdNr = source.FkZustaendigVorgesetzter1FunktionMatrixGruppeLfdNr;
      FkZustaendigVorgesetzter2FunktionMatrixGruppeLfdNr = source.FkZustaendigVorgesetzter2FunktionMatrixGruppeLfdNr;
    }

    public bool IsMitarbeiterBeiSteuerklassenwechselBenachrichtigen
    {
      get
      {
        return _isMitarbeiterBeiSteuerklassenwechselBenachrichtigen;
      }
      set
      {
        SetProperty(ref _isMitarbeiterBeiSteuerklassenwechselBenachrichtigen, value, nameof(IsMitarbeiterBeiSteuerklassenwechselBenachrichtigen));
      }
    }

    public bool IsSammelaufgabeGruppe1
    {
      get
      {
        return _isSammelaufgabeGruppe1;
      }
      set
      {
        SetProperty(ref _isSammelaufgabeGruppe1, value, nameof(IsSammelaufgabeGruppe1));
      }
    }

    public bool IsSammelaufgabeGruppe2
    {
      get
      {
        return _isSammelaufgabeGruppe2;
      }
      set
      {
        SetProperty(ref _isSammelaufgabeGruppe2, value, nameof(IsSammelaufgabeGruppe2));
      }
    }

    /// <summary>
    /// Fk zur Funktionsmatrixgruppe für zuständige Vorgesetzter
    /// </summary>
    public int FkZustaendigVorgesetzter1FunktionMatrixGruppeLfdNr
    {
      get
      {
        return _fkZustaendigVorgesetzter1FunktionMatrixGruppeLfdNr;
      }
      set
      {
        SetProperty(ref _fkZustaendigVorgesetzter1FunktionMatrixGruppeLfdNr, value, nameof(FkZustaendigVorgesetzter1FunktionMatrixGruppeLfdNr));
      }
    }

    /// <summary>
    /// Fk zur Funktionsmatrixgruppe für zuständige Vorgesetzter
    /// </summary>
    public int FkZustaendigVorgesetzter2FunktionMatrixGruppeLfdNr
    {
      get
      {
        return _fkZustaendigVorgesetzter2FunktionMatrixGruppeLfdNr;
      }
      set
      {
        SetProperty(ref _fkZustaendigVorgesetzter2FunktionMatrixGruppeLfdNr, value, nameof(FkZustaendigVorgesetzter2FunktionMatrixGruppeLfdNr));
      }
    }

    public DataWorkflow CopyWorkflow(int targetMandantLfdNr, List<Tuple<int, int>> mappingTuples, bool skipMapping = false)
    {
      // The mapping lambda has two statements, one for each group key.
      return CreateCopyForMandant<DataWorkflowQualitaetssicherung>(
        this,
        targetMandantLfdNr,
        (w) => w.CopyFrom(this),
        mappingTuples,
        skipMapping,
        (nw) =>
        {
          // Each key is mapped on its own with the same mappingTuples list, so two keys with the
          // same value get the same mapped result.
          nw.FkZustaendigVorgesetzter1FunktionMatrixGruppeLfdNr = GetMappedGruppenLfdNr(mappingTuples, FkZustaendigVorgesetzter1FunktionMatrixGruppeLfdNr);
          nw.FkZustaendigVorgesetzter2FunktionMatrixGruppeLfdNr = GetMappedGruppenLfdNr(mappingTuples, FkZustaendigVorgesetzter2FunktionMatrixGruppeLfdNr);
        }
      );
    }

  }

  /// <summary>
  /// Workflow-Template für StammdatenSync
  /// </summary>
  public class DataWorkflowStammdatenSync : DataWorkflow,
    IWorkflowCopyable
  {
    /// <summary>
    /// Both values are decimals set to -1 by Clear, not 0. CopyWorkflow copies them without any
    /// mapping.
    /// </summary>
    private decimal _uhrzeit1;
    private decimal _uhrzeit2;

    /// <summary>
    /// Konstruktor
    /// </summary>
    public DataWorkflowStammdatenSync()
    {
      Category = eWorkflowCategory.StammdatenSync;
      Clear();
    }

    /// <summary>
    /// Clear
    /// </summary>
    public void Clear()
    {
      ClearWorkflow();
      // After Clear both values are -1, which differs from the default 0 of an unassigned decimal.
      Uhrzeit1 = -1;
      Uhrzeit2 = -1;
    }

    /// <summary>
    /// Kopieren
    /// </summary>
    public void CopyFrom(DataWorkflowStammdatenSync source)
    {
      if (source == null)
      {
        Clear();
        return;
      }
      // The base part is copied first, then both decimals are copied unchanged.
      base.CopyFrom(source);
      Uhrzeit1 = source.Uhrzeit1;
      Uhrzeit2 = source.Uhrzeit2;
    }

    /// <summary>
    /// Uhrzeit 1
    /// </summary>
    public decimal Uhrzeit1
    {
      get
      {
        return _uhrzeit1;
      }
      set
      {
        SetProperty(ref _uhrzeit1, value, nameof(Uhrzeit1));
      }
    }

    /// <summary>
    /// Uhrzeit 2
    /// </summary>
    public decimal Uhrzeit2
    {
      get
      {
        return _uhrzeit2;
      }
      set
      {
        SetProperty(ref _uhrzeit2, value, nameof(Uhrzeit2));
      }
    }

    public DataWorkflow CopyWorkflow(int targetMandantLfdNr, List<Tuple<int, int>> mappingTuples, bool skipMapping = false)
    {
      // The mapping lambda is empty, so nothing in this template goes through
      // GetMappedGruppenLfdNr.
      return CreateCopyForMandant<DataWorkflowStammdatenSync>(
        this,
        targetMandantLfdNr,
        (w) => w.CopyFrom(this),
        mappingTuples,
        skipMapping,
        (nw) => { }
      );
    }
  }

  /// <summary>
  /// Workflow-Template für Ticketsystem
  /// </summary>
  public class DataWorkflowTicket : DataWorkflow,
    IWorkflowCopyable
  {
    /// <summary>
    /// The first field backs the FkBescheinigungenFunktionMatrixGruppeLfdNr property. A rename must
    /// change the field and that property together.
    /// </summary>
    private int _fkZustaendigRueckmeldungFunktionMatrixGruppeLfdNr;
    private int _fkAllgemeineAnfragenFunktionMatrixGruppeLfdNr;
    private int _fkDringendesDokumentFunktionMatrixGruppeLfdNr;

    /// <summary>
    /// Konstruktor
    /// </summary>
    public DataWorkflowTicket()
    {
      Category = eWorkflowCategory.Ticketsystem;

      // Clear sets all three group keys to 0 after ClearWorkflow.
      Clear();
    }

    /// <summary>
    /// Clear
    /// </summary>
    public void Clear()
    {
      ClearWorkflow();
      // This assignment writes _fkZustaendigRueckmeldungFunktionMatrixGruppeLfdNr through the
      // FkBescheinigungen property.
      FkBescheinigungenFunktionMatrixGruppeLfdNr = 0;
      FkAllgemeineAnfragenFunktionMatrixGruppeLfdNr = 0;
      FkDringendesDokumentFunktionMatrixGruppeLfdNr = 0;
    }

    /// <summary>
    /// Kopieren
    /// </summary>
    public void CopyFrom(DataWorkflowTicket source)
    {
      if (source == null)
      {
        Clear();
        return;
      }
      // The base part is copied first, then the three group keys are copied as raw numbers,
      // without mapping.
      base.CopyFrom(source);
      FkBescheinigungenFunktionMatrixGruppeLfdNr = source.FkBescheinigungenFunktionMatrixGruppeLfdNr;
      FkAllgemeineAnfragenFunktionMatrixGruppeLfdNr = source.FkAllgemeineAnfragenFunktionMatrixGruppeLfdNr;
      FkDringendesDokumentFunktionMatrixGruppeLfdNr = source.FkDringendesDokumentFunktionMatrixGruppeLfdNr;
    }

    /// <summary>
    /// BescheinigungenFunktionMatrixGruppeLfdNr
    /// </summary>
    public int FkBescheinigungenFunktionMatrixGruppeLfdNr
    {
      // The getter and setter use _fkZustaendigRueckmeldungFunktionMatrixGruppeLfdNr, while
      // SetProperty receives this property's own name.
      get
      {
        return _fkZustaendigRueckmeldungFunktionMatrixGruppeLfdNr;
      }
      set
      {
        SetProperty(ref _fkZustaendigRueckmeldungFunktionMatrixGruppeLfdNr, value, nameof(FkBescheinigungenFunktionMatrixGruppeLfdNr));
      }
    }

    /// <summary>
    /// AllgemeineAnfragenFunktionMatrixGruppeLfdNr
    /// </summary>
    public int FkAllgemeineAnfragenFunktionMatrixGruppeLfdNr
    {
      get
      {
        return _fkAllgemeineAnfragenFunktionMatrixGruppeLfdNr;
      }
      set
      {
        SetProperty(ref _fkAllgemeineAnfragenFunktionMatrixGruppeLfdNr, value, nameof(FkAllgemeineAnfragenFunktionMatrixGruppeLfdNr));
      }
    }

    /// <summary>
    /// DringendesDokumentFunktionMatrixGruppeLfdNr
    /// </summary>
    public int FkDringendesDokumentFunktionMatrixGruppeLfdNr
    {
      get
      {
        return _fkDringendesDokumentFunktionMatrixGruppeLfdNr;
      }
      set
      {
        SetProperty(ref _fkDringendesDokumentFunktionMatrixGruppeLfdNr, value, nameof(FkDringendesDokumentFunktionMatrixGruppeLfdNr));
      }
    }

    public DataWorkflow CopyWorkflow(int targetMandantLfdNr, List<Tuple<int, int>> mappingTuples, bool skipMapping = false)
    {
      // All three group keys are rewritten on the copy. Each reads its input from this instance
      // and uses the shared mappingTuples list.
      return CreateCopyForMandant<DataWorkflowTicket>(
        this,
        targetMandantLfdNr,
        (w) => w.CopyFrom(this),
        mappingTuples,
        skipMapping,
        (nw) =>
        {
          nw.FkBescheinigungenFunktionMatrixGruppeLfdNr = GetMappedGruppenLfdNr(mappingTuples, FkBescheinigungenFunktionMatrixGruppeLfdNr);
          nw.FkAllgemeineAnfragenFunktionMatrixGruppeLfdNr = GetMappedGruppenLfdNr(mappingTuples, FkAllgemeineAnfragenFunktionMatrixGruppeLfdNr);
          nw.FkDringendesDokumentFunktionMatrixGruppeLfdNr = GetMappedGruppenLfdNr(mappingTuples, FkDringendesDokumentFunktionMatrixGruppeLfdNr);
        }
      );
    }
  }
}
