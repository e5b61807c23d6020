/*
 * Holds one flat record of settings as a bindable object: two int keys, an ErsterTagImMonat value,
 * a set of boolean options that mostly come in pairs with a matching IsSchnellauswahl flag, a few
 * int keys and Guid ids stored next to some of those options, three dates and a day count. Every
 * property setter passes its backing field to SetProperty from the base class. Clear and CopyFrom
 * write through those properties rather than the fields, so whatever the base does on a change
 * also happens on a reset or a copy. The constructor calls Clear, so a fresh instance already
 * holds the reset values. A caller that loads a list gets only its first record, and a null or
 * empty input resets the object instead of leaving old values in place.
 */
using privoRo.Global;
using System;
using System.Collections.Generic;
using System.Linq;

namespace privoRo.Lohn.Benutzereinstellungen
{
    /// <summary>
    /// The Bezeichnung part, its reset through ClearBezeichnung, its copy through base.CopyFrom,
    /// and SetProperty all come from BindableBaseBezeichnung. Everything declared here is of type
    /// int, bool, Guid or DateTime, all value types, so a copied object never shares mutable state
    /// with its source.
    /// </summary>
    public class DataBridalorBenutzereinstellungenMonatskalender : BindableBaseBezeichnung
    {
        #region IBindableBaseBezeichnung
        #region Fields
        /// <summary>
        /// Each field below has one property, one reset line in Clear and one copy line in
        /// CopyFrom(source). A new setting needs all four. If it is left out of Clear, it keeps its
        /// old value through a reset. If it is left out of CopyFrom, the target keeps its own
        /// previous value instead of taking the source's.
        /// </summary>
        private int _bridalorBenutzereinstellungenMonatskalenderLfdNr;
        private int _fkBridalorMandantGruppeLfdNr;
        private int _ersterTagImMonat;
        private bool _isAndereFehlzeitenAnzeigen;
        /// <summary>
        /// From here on, most options are an Is flag plus an IsSchnellauswahl flag of the same
        /// suffix. The two are separate fields, and nothing in this class turns the quick-selection
        /// flag off when its option is off, or the other way round.
        /// </summary>
        private bool _isFamilienheimfahrten;
        private bool _isSchnellauswahlFamilienheimfahrten;
        private bool _isEinfacheStreckeWohnungErsteTaetigkeitsstaette;
        private bool _isSchnellauswahlEinfacheStreckeWohnungErsteTaetigkeitsstaette;
        private bool _isEinzelversteuerungWohnungErsteTaetigkeitsstaette;
        /// <summary>
        /// Clear sets this to Guid.Empty. No code in this class reads it or ties it to the flag
        /// above, so any consistency between the two rests with callers.
        /// </summary>
        private Guid _idFeldEinzelversteuerungWohnungErsteTaetigkeitsstaette;
        private bool _isSchnellauswahlEinzelversteuerungWohnungErsteTaetigkeitsstaette;
        private bool _isFahrtkostenerstattungWohnungErsteTaetigkeitsstaette;
        private bool _isSchnellauswahlFahrtkostenerstattungWohnungErsteTaetigkeitsstaette;
        private Guid _idFeldFahrtkostenerstattungWohnungErsteTaetigkeitsstaette;
        private bool _isHomeoffice;
        private bool _isSchnellauswahlHomeoffice;
        /// <summary>
        /// This int key sits beside the Homeoffice flags, and the Studium, Berufsschule and
        /// Dienstreise keys follow the same pattern. Its reset value is 0. Clearing IsHomeoffice
        /// does not reset the key.
        /// </summary>
        private int _fkFehlzeitenStammAusfallschluesselHomeofficeLfdNr;
        private bool _isStudium;
        private bool _isSchnellauswahlStudium;
        private int _fkFehlzeitenStammAusfallschluesselStudiumLfdNr;
        private bool _isBerufsschule;
        private bool _isSchnellauswahlBerufsschule;
        private int _fkFehlzeitenStammAusfallschluesselBerufsschuleLfdNr;
        /// <summary>
        /// This field is declared among the Berufsschule members, but Clear and CopyFrom assign it
        /// after the Dienstreise flags. The assignment order carries no meaning, because no setter
        /// in this class reads another property.
        /// </summary>
        private int _fkFehlzeitenStammAusfallschluesselDienstreiseLfdNr;
        private bool _isInladstageBeiAuslaendischemWohnort;
        private bool _isSchnellauswahlInladstageBeiAuslaendischemWohnort;
        private bool _isAuslandstage;
        private bool _isSchnellauswahlAuslandstage;
        private bool _isBaustellenerfassung;
        private bool _isSchnellauswahlBaustellenerfassung;
        private bool _isProjektzeiterfassung;
        private bool _isSchnellauswahlProjektzeiterfassung;
        private bool _isDienstreise;
        private bool _isSchnellauswahlDienstreise;
        /// <summary>
        /// Clear gives all three dates DateTime.MinValue, which equals default(DateTime). A reset
        /// object therefore cannot be told apart from one whose dates were never set.
        /// </summary>
        private DateTime _monatlichFestschreibenAb;
        private DateTime _festgeschriebenBis;
        private DateTime _ersterEintragAm;
        /// <summary>
        /// Its reset value is 0, and the setter takes any int, including negative numbers.
        /// </summary>
        private int _faelligNachTagen;
        #endregion

        #region Constructors
        /// <summary>
        /// base() runs first, and then Clear assigns every property through its setter. A new
        /// object therefore starts in exactly the state an explicit Clear produces, not merely in
        /// the C# field defaults.
        /// </summary>
        public DataBridalorBenutzereinstellungenMonatskalender() : base()
        {
            Clear();
        }
        #endregion

        #region Methods
        /// <summary>
        /// Resets the object in two steps. First ClearBezeichnung resets the inherited part. Then
        /// each of the 38 settings declared here is set to 0, false, Guid.Empty or
        /// DateTime.MinValue, according to its type. Writing through the properties lets
        /// SetProperty see each change.
        /// </summary>
        public void Clear()
        {
            // This call has to stay, or the inherited Bezeichnung part would survive both the
            // constructor's reset and a CopyFrom with a null source.
            ClearBezeichnung();
            BridalorBenutzereinstellungenMonatskalenderLfdNr = 0;
            FkBridalorMandantGruppeLfdNr = 0;
            ErsterTagImMonat = 0;
            IsAndereFehlzeitenAnzeigen = false;
            IsFamilienheimfahrten = false;
            IsSchnellauswahlFamilienheimfahrten = false;
            IsEinfacheStreckeWohnungErsteTaetigkeitsstaette = false;
            IsSchnellauswahlEinfacheStreckeWohnungErsteTaetigkeitsstaette = false;
            IsEinzelversteuerungWohnungErsteTaetigkeitsstaette = false;
            IsSchnellauswahlEinzelversteuerungWohnungErsteTaetigkeitsstaette = false;
            IdFeldEinzelversteuerungWohnungErsteTaetigkeitsstaette = Guid.Empty;
            IsFahrtkostenerstattungWohnungErsteTaetigkeitsstaette = false;
            IsSchnellauswahlFahrtkostenerstattungWohnungErsteTaetigkeitsstaette = false;
            IdFeldFahrtkostenerstattungWohnungErsteTaetigkeitsstaette = Guid.Empty;
            IsHomeoffice = false;
            IsSchnellauswahlHomeoffice = false;
            FkFehlzeitenStammAusfallschluesselHomeofficeLfdNr = 0;
            IsStudium = false;
            IsSchnellauswahlStudium = false;
            FkFehlzeitenStammAusfallschluesselStudiumLfdNr = 0;
            IsBerufsschule = false;
            IsSchnellauswahlBerufsschule = false;
            FkFehlzeitenStammAusfallschluesselBerufsschuleLfdNr = 0;
            IsInladstageBeiAuslaendischemWohnort = false;
            IsSchnellauswahlInladstageBeiAuslaendischemWohnort = false;
            IsAuslandstage = false;
            IsSchnellauswahlAuslandstage = false;
            IsBaustellenerfassung = false;
            IsSchnellauswahlBaustellenerfassung = false;
            IsProjektzeiterfassung = false;
            IsSchnellauswahlProjektzeiterfassung = false;
            IsDienstreise = false;
            IsSchnellauswahlDienstreise = false;
            FkFehlzeitenStammAusfallschluesselDienstreiseLfdNr = 0;
            MonatlichFestschreibenAb = DateTime.MinValue;
            FestgeschriebenBis = DateTime.MinValue;
            ErsterEintragAm = DateTime.MinValue;
            FaelligNachTagen = 0;
        }

        /// <summary>
        /// Overwrites this object with the values of source, one property at a time. A null source
        /// acts as a full reset instead of throwing, so passing in a missing record leaves an empty
        /// object rather than stale values.
        /// </summary>
        public void CopyFrom(DataBridalorBenutzereinstellungenMonatskalender source)
        {
            // This check is the only guard. Without it, the first read of
            // source.BridalorBenutzereinstellungenMonatskalenderLfdNr would throw a
            // NullReferenceException.
            if (source == null)
            {
                Clear();
                return;
            }

            // The base class copies the inherited part first, and the lines after it copy every
            // setting declared here. Because each value is copied, later changes to source do not
            // reach this object, and changes here do not reach source.
            base.CopyFrom(source);
            BridalorBenutzereinstellungenMonatskalenderLfdNr = source.BridalorBenutzereinstellungenMonatskalenderLfdNr;
            FkBridalorMandantGruppeLfdNr = source.FkBridalorMandantGruppeLfdNr;
            ErsterTagImMonat = source.ErsterTagImMonat;
            IsAndereFehlzeitenAnzeigen = source.IsAndereFehlzeitenAnzeigen;
            IsFamilienheimfahrten = source.IsFamilienheimfahrten;
            IsSchnellauswahlFamilienheimfahrten = source.IsSchnellauswahlFamilienheimfahrten;
            IsEinfacheStreckeWohnungErsteTaetigkeitsstaette = source.IsEinfacheStreckeWohnungErsteTaetigkeitsstaette;
            IsSchnellauswahlEinfacheStreckeWohnungErsteTaetigkeitsstaette = source.IsSchnellauswahlEinfacheStreckeWohnungErsteTaetigkeitsstaette;
            IsEinzelversteuerungWohnungErsteTaetigkeitsstaette = source.IsEinzelversteuerungWohnungErsteTaetigkeitsstaette;
            IsSchnellauswahlEinzelversteuerungWohnungErsteTaetigkeitsstaette = source.IsSchnellauswahlEinzelversteuerungWohnungErsteTaetigkeitsstaette;
            IdFeldEinzelversteuerungWohnungErsteTaetigkeitsstaette = source.IdFeldEinzelversteuerungWohnungErsteTaetigkeitsstaette;
            IsFahrtkostenerstattungWohnungErsteTaetigkeitsstaette = source.IsFahrtkostenerstattungWohnungErsteTaetigkeitsstaette;
            IsSchnellauswahlFahrtkostenerstattungWohnungErsteTaetigkeitsstaette = source.IsSchnellauswahlFahrtkostenerstattungWohnungErsteTaetigkeitsstaette;
            IdFeldFahrtkostenerstattungWohnungErsteTaetigkeitsstaette = source.IdFeldFahrtkostenerstattungWohnungErsteTaetigkeitsstaette;
            IsHomeoffice = source.IsHomeoffice;
            IsSchnellauswahlHomeoffice = source.IsSchnellauswahlHomeoffice;
            FkFehlzeitenStammAusfallschluesselHomeofficeLfdNr = source.FkFehlzeitenStammAusfallschluesselHomeofficeLfdNr;
            IsStudium = source.IsStudium;
            IsSchnellauswahlStudium = source.IsSchnellauswahlStudium;
            FkFehlzeitenStammAusfallschluesselStudiumLfdNr = source.FkFehlzeitenStammAusfallschluesselStudiumLfdNr;
            IsBerufsschule = source.IsBerufsschule;
            IsSchnellauswahlBerufsschule = source.IsSchnellauswahlBerufsschule;
            FkFehlzeitenStammAusfallschluesselBerufsschuleLfdNr = source.FkFehlzeitenStammAusfallschluesselBerufsschuleLfdNr;
            IsInladstageBeiAuslaendischemWohnort = source.IsInladstageBeiAuslaendischemWohnort;
            IsSchnellauswahlInladstageBeiAuslaendischemWohnort = source.IsSchnellauswahlInladstageBeiAuslaendischemWohnort;
            IsAuslandstage = source.IsAuslandstage;
            IsSchnellauswahlAuslandstage = source.IsSchnellauswahlAuslandstage;
            IsBaustellenerfassung = source.IsBaustellenerfassung;
            IsSchnellauswahlBaustellenerfassung = source.IsSchnellauswahlBaustellenerfassung;
            IsProjektzeiterfassung = source.IsProjektzeiterfassung;
            IsSchnellauswahlProjektzeiterfassung = source.IsSchnellauswahlProjektzeiterfassung;
            IsDienstreise = source.IsDienstreise;
            IsSchnellauswahlDienstreise = source.IsSchnellauswahlDienstreise;
            // This key is copied next to the Dienstreise flags, like its reset line in Clear, even
            // though its field and property are declared earlier.
            FkFehlzeitenStammAusfallschluesselDienstreiseLfdNr = source.FkFehlzeitenStammAusfallschluesselDienstreiseLfdNr;
            MonatlichFestschreibenAb = source.MonatlichFestschreibenAb;
            FestgeschriebenBis = source.FestgeschriebenBis;
            ErsterEintragAm = source.ErsterEintragAm;
            FaelligNachTagen = source.FaelligNachTagen;
        }

        /// <summary>
        /// Loads from a list by taking only liste[0]; any further elements are ignored. For
        /// example, a list of three records leaves this object equal to the first one. A list with
        /// zero records, or a null list, calls Clear.
        /// </summary>
        public void CopyFrom(List<DataBridalorBenutzereinstellungenMonatskalender> liste)
        {
            // The Count < 1 test comes after the null test. The || stops evaluation early, so
            // Count is never read on a null list.
            if (liste == null || liste.Count < 1)
            {
                Clear();
                return;
            }
            // If liste[0] is itself null, the single-object overload runs its null branch and
            // clears this object. A list holding only null therefore ends the same way as an empty
            // list.
            CopyFrom(liste[0]);
        }
        #endregion Methods
        #endregion IBindableBaseBezeichnung 


        #region Benutzereinstellungen
        #region Properties
        /// <summary>
        /// No setter in this class validates or clamps its value. Any int, including 0 or a
        /// negative number, is stored as given and passed to SetProperty.
        /// </summary>
        public int BridalorBenutzereinstellungenMonatskalenderLfdNr 
        { 
            get { return _bridalorBenutzereinstellungenMonatskalenderLfdNr; } 
            set { SetProperty(ref _bridalorBenutzereinstellungenMonatskalenderLfdNr, value); }
        }
        public int FkBridalorMandantGruppeLfdNr
        { 
            get { return _fkBridalorMandantGruppeLfdNr; }
            set { SetProperty(ref _fkBridalorMandantGruppeLfdNr, value); }
        }
        /// <summary>
        /// This is a plain int whose reset value is 0. The class checks no range, so code reading
        /// it cannot assume a valid day number.
        /// </summary>
        public int ErsterTagImMonat
        { 
            get { return _ersterTagImMonat; }
            set { SetProperty(ref _ersterTagImMonat, value); }
        }
        /// <summary>
        /// Like every flag here, this defaults to false after the constructor, Clear, or a copy
        /// from a null source or an empty list.
        /// </summary>
        public bool IsAndereFehlzeitenAnzeigen
        { 
            get { return _isAndereFehlzeitenAnzeigen;}
            set { SetProperty(ref _isAndereFehlzeitenAnzeigen, value); }
        }
        public bool IsFamilienheimfahrten
        {
            get { return _isFamilienheimfahrten; }
            set { SetProperty(ref _isFamilienheimfahrten, value); }
        }
        public bool IsSchnellauswahlFamilienheimfahrten
        { 
            get { return _isSchnellauswahlFamilienheimfahrten; }
            set { SetProperty(ref _isSchnellauswahlFamilienheimfahrten, value); }
        }
        public bool IsEinfacheStreckeWohnungErsteTaetigkeitsstaette
        { 
            get { return _isEinfacheStreckeWohnungErsteTaetigkeitsstaette; }
            set { SetProperty(ref _isEinfacheStreckeWohnungErsteTaetigkeitsstaette, value); }
        }
        public bool IsSchnellauswahlEinfacheStreckeWohnungErsteTaetigkeitsstaette
        {
            get { return _isSchnellauswahlEinfacheStreckeWohnungErsteTaetigkeitsstaette; }
            set { SetProperty(ref _isSchnellauswahlEinfacheStreckeWohnungErsteTaetigkeitsstaette, value); }
        }
        public bool IsEinzelversteuerungWohnungErsteTaetigkeitsstaette
        { 
            get { return _isEinzelversteuerungWohnungErsteTaetigkeitsstaette; }
            set { SetProperty(ref _isEinzelversteuerungWohnungErsteTaetigkeitsstaette, value); }
        }
        /// <summary>
        /// This Guid pairs with IsEinzelversteuerungWohnungErsteTaetigkeitsstaette only by name.
        /// Setting that flag to false leaves the Guid as it is.
        /// </summary>
        public Guid IdFeldEinzelversteuerungWohnungErsteTaetigkeitsstaette
        { 
            get { return _idFeldEinzelversteuerungWohnungErsteTaetigkeitsstaette; }
            set { SetProperty(ref _idFeldEinzelversteuerungWohnungErsteTaetigkeitsstaette, value); }
        }
        public bool IsSchnellauswahlEinzelversteuerungWohnungErsteTaetigkeitsstaette
        { 
            get { return _isSchnellauswahlEinzelversteuerungWohnungErsteTaetigkeitsstaette; }
            set { SetProperty(ref _isSchnellauswahlEinzelversteuerungWohnungErsteTaetigkeitsstaette, value); }
        }
        public bool IsFahrtkostenerstattungWohnungErsteTaetigkeitsstaette
        { 
            get { return _isFahrtkostenerstattungWohnungErsteTaetigkeitsstaette; }
            set { SetProperty(ref _isFahrtkostenerstattungWohnungErsteTaetigkeitsstaette, value); }
        }
        /// <summary>
        /// This works the same way as the Einzelversteuerung Guid above: it is reset to Guid.Empty
        /// and is independent of its flag.
        /// </summary>
        public Guid IdFeldFahrtkostenerstattungWohnungErsteTaetigkeitsstaette
        { 
            get { return _idFeldFahrtkostenerstattungWohnungErsteTaetigkeitsstaette; }
            set { SetProperty(ref _idFeldFahrtkostenerstattungWohnungErsteTaetigkeitsstaette, value); }
        }
        public bool IsSchnellauswahlFahrtkostenerstattungWohnungErsteTaetigkeitsstaette
        { 
            get { return _isSchnellauswahlFahrtkostenerstattungWohnungErsteTaetigkeitsstaette; }
            set { SetProperty(ref _isSchnellauswahlFahrtkostenerstattungWohnungErsteTaetigkeitsstaette, value); }
        }
        public bool IsHomeoffice
        {
            get { return _isHomeoffice; }
            set { SetProperty(ref _isHomeoffice, value); }
        }
        public bool IsSchnellauswahlHomeoffice
        { 
            get { return _isSchnellauswahlHomeoffice; }
            set { SetProperty(ref _isSchnellauswahlHomeoffice, value); }
        }
        /// <summary>
        /// The three keys for Homeoffice, Studium and Berufsschule each follow their option's two
        /// flags. Their reset value of 0 is the only special value this class knows.
        /// </summary>
        public int FkFehlzeitenStammAusfallschluesselHomeofficeLfdNr
        { 
            get { return _fkFehlzeitenStammAusfallschluesselHomeofficeLfdNr; }
            set { SetProperty(ref _fkFehlzeitenStammAusfallschluesselHomeofficeLfdNr, value); }
        }
        public bool IsStudium
        { 
            get { return _isStudium; }
            set { SetProperty(ref _isStudium, value); }
        }
        public bool IsSchnellauswahlStudium
        { 
            get { return _isSchnellauswahlStudium; }
            set { SetProperty(ref _isSchnellauswahlStudium, value); }
        }
        public int FkFehlzeitenStammAusfallschluesselStudiumLfdNr
        {
            get { return _fkFehlzeitenStammAusfallschluesselStudiumLfdNr; }
            set { SetProperty(ref _fkFehlzeitenStammAusfallschluesselStudiumLfdNr, value); }
        }
        public bool IsBerufsschule
        { 
            get { return _isBerufsschule; }
            set { SetProperty(ref _isBerufsschule, value); }
        }
        public bool IsSchnellauswahlBerufsschule
        {
            get { return _isSchnellauswahlBerufsschule; }
            set { SetProperty(ref _isSchnellauswahlBerufsschule, value); }
        }
        public int FkFehlzeitenStammAusfallschluesselBerufsschuleLfdNr
        {
            get { return _fkFehlzeitenStammAusfallschluesselBerufsschuleLfdNr; }
            set { SetProperty(ref _fkFehlzeitenStammAusfallschluesselBerufsschuleLfdNr, value); }
        }
        /// <summary>
        /// This property is placed among the Berufsschule members, ahead of the Dienstreise flags
        /// it sits beside in Clear and CopyFrom. Moving it changes nothing, because callers reach
        /// properties by name.
        /// </summary>
        public int FkFehlzeitenStammAusfallschluesselDienstreiseLfdNr
        {
            get { return _fkFehlzeitenStammAusfallschluesselDienstreiseLfdNr; }
            set { SetProperty(ref _fkFehlzeitenStammAusfallschluesselDienstreiseLfdNr, value); }
        }
        /// <summary>
        /// From here through the Dienstreise flags, the options come only as flag pairs, with no
        /// key or Guid stored next to them.
        /// </summary>
        public bool IsInladstageBeiAuslaendischemWohnort
        { 
            get { return _isInladstageBeiAuslaendischemWohnort; }
            set { SetProperty(ref _isInladstageBeiAuslaendischemWohnort, value); }
        }
        public bool IsSchnellauswahlInladstageBeiAuslaendischemWohnort
        { 
            get { return _isSchnellauswahlInladstageBeiAuslaendischemWohnort; }
            set { SetProperty(ref _isSchnellauswahlInladstageBeiAuslaendischemWohnort, value); }
        }
        public bool IsAuslandstage
        { 
            get { return _isAuslandstage; }
            set { SetProperty(ref _isAuslandstage, value); }
        }
        public bool IsSchnellauswahlAuslandstage
        { 
            get { return _isSchnellauswahlAuslandstage; }
            set { SetProperty(ref _isSchnellauswahlAuslandstage, value); }
        }
        public bool IsBaustellenerfassung
        { 
            get { return _isBaustellenerfassung; }
            set { SetProperty(ref _isBaustellenerfassung, value); }
        }
        public bool IsSchnellauswahlBaustellenerfassung
        { 
            get { return _isSchnellauswahlBaustellenerfassung; }
            set { SetProperty(ref _isSchnellauswahlBaustellenerfassung, value); }
        }
        public bool IsProjektzeiterfassung
        { 
            get { return _isProjektzeiterfassung; }
            set { SetProperty(ref _isProjektzeiterfassung, value); }
        }
        public bool IsSchnellauswahlProjektzeiterfassung
        { 
            get { return _isSchnellauswahlProjektzeiterfassung; }
            set { SetProperty(ref _isSchnellauswahlProjektzeiterfassung, value); }
        }
        public bool IsDienstreise
        {
            get { return _isDienstreise; }
            set { SetProperty(ref _isDienstreise, value); }
        }
        public bool IsSchnellauswahlDienstreise
        { 
            get { return _isSchnellauswahlDienstreise; }
            set { SetProperty(ref _isSchnellauswahlDienstreise, value); }
        }
        /// <summary>
        /// The class enforces no ordering among MonatlichFestschreibenAb, FestgeschriebenBis and
        /// ErsterEintragAm. Each setter accepts any DateTime on its own, including
        /// DateTime.MinValue and values with a time-of-day part.
        /// </summary>
        public DateTime MonatlichFestschreibenAb
        { 
            get { return _monatlichFestschreibenAb; }
            set { SetProperty(ref _monatlichFestschreibenAb, value); }
        }
        public DateTime FestgeschriebenBis
        { 
            get { return _festgeschriebenBis; }
            set { SetProperty(ref _festgeschriebenBis, value); }
        }
        public DateTime ErsterEintragAm
        { 
            get { return _ersterEintragAm; }
            set { SetProperty(ref _ersterEintragAm, value); }
        }
        /// <summary>
        /// This is the last setting, and Clear and CopyFrom also end with it. Its reset value is 0,
        /// and no upper or lower bound is checked.
        /// </summary>
        public int FaelligNachTagen
        {
            get { return _faelligNachTagen; }
            set { SetProperty(ref _faelligNachTagen, value); }
        }
        #endregion
        #endregion
    }
}
