using privoRo.Global;
using System.Collections.Generic;

namespace privoRo.Lohn.Benutzereinstellungen
{
    /// <summary>
    /// Datenhaltung für Bridalor Benutzereinstellungen Stammdaten App
    /// </summary>
    public class DataBridalorBenutzereinstellungenStammdatenApp
        : BindableBaseBezeichnung
    {
        #region Konstruktor
        public DataBridalorBenutzereinstellungenStammdatenApp()
        {
            // Calling Clear here makes a new object start from the same defaults as a reset one:
            // both numbers 0, the base description cleared and every flag false. Field
            // initialisers alone would not run the base ClearBezeichnung.
            Clear();
        }
        /// <summary>
        /// Feldinhalte löschen
        /// </summary>
        public void Clear()
        {
            //ID
            ClearBezeichnung();
            // Clear assigns through the properties rather than the backing fields, so whatever
            // SetProperty does on a value change also happens during a reset. A cleared record
            // carries 0 here and in the foreign key.
            BridalorBenutzereinstellungenStammdatenAppLfdNr = 0;
            //Foreign Keys
            FkBridalorMandantGruppeLfdNr = 0;
            //Attribute des Datensatzes
            IsPrivateEmailAdressePflegen = false;
            // The flag block holds 57 switches: 2 private contact switches, 5 date, 10 yes/no, 20
            // number and 20 text. Clear and CopyFrom must list the same set.
            IsPrivateTelefonnummerPflegen = false;
            IsWertDate01Abfragen = false;
            IsWertDate02Abfragen = false;
            IsWertDate03Abfragen = false;
            IsWertDate04Abfragen = false;
            IsWertDate05Abfragen = false;
            IsBool01Abfragen = false;
            IsBool02Abfragen = false;
            IsBool03Abfragen = false;
            IsBool04Abfragen = false;
            IsBool05Abfragen = false;
            IsBool06Abfragen = false;
            IsBool07Abfragen = false;
            IsBool08Abfragen = false;
            IsBool09Abfragen = false;
            IsBool10Abfragen = false;
            IsWertDecimal01Abfragen = false;
            IsWertDecimal02Abfragen = false;
            IsWertDecimal03Abfragen = false;
            IsWertDecimal04Abfragen = false;
            IsWertDecimal05Abfragen = false;
            IsWertDecimal06Abfragen = false;
            IsWertDecimal07Abfragen = false;
            IsWertDecimal08Abfragen = false;
            IsWertDecimal09Abfragen = false;
            IsWertDecimal10Abfragen = false;
            IsWertDecimal11Abfragen = false;
            IsWertDecimal12Abfragen = false;
            IsWertDecimal13Abfragen = false;
            IsWertDecimal14Abfragen = false;
            IsWertDecimal15Abfragen = false;
            IsWertDecimal16Abfragen = false;
            IsWertDecimal17Abfragen = false;
            IsWertDecimal18Abfragen = false;
            IsWertDecimal19Abfragen = false;
            IsWertDecimal20Abfragen = false;
            IsWertString01Abfragen = false;
            IsWertString02Abfragen = false;
            IsWertString03Abfragen = false;
            IsWertString04Abfragen = false;
            IsWertString05Abfragen = false;
            IsWertString06Abfragen = false;
            IsWertString07Abfragen = false;
            IsWertString08Abfragen = false;
            IsWertString09Abfragen = false;
            IsWertString10Abfragen = false;
            IsWertString11Abfragen = false;
            IsWertString12Abfragen = false;
            IsWertString13Abfragen = false;
            IsWertString14Abfragen = false;
            IsWertString15Abfragen = false;
            IsWertString16Abfragen = false;
            IsWertString17Abfragen = false;
            IsWertString18Abfragen = false;
            IsWertString19Abfragen = false;
            IsWertString20Abfragen = false;
        }

        /// <summary>
        /// Inhalte von einem Datenobjekt kopieren
        /// </summary>
        /// <param name="source">Datenobjekt</param>
        public void CopyFrom(
            DataBridalorBenutzereinstellungenStammdatenApp source)
        {
            //nothing to do
            if (source == null)
            {
                // A null source is not a no-op. The target is reset to the Clear defaults, so it
                // never keeps values from an earlier record.
                Clear();
                return;
            }
            //ID kopieren
            base.CopyFrom(source);
            // The base part is copied first and this class's own fields after it. Any new field
            // must be added here, in Clear and as a backing field with a property, or copies will
            // silently keep the target's old value.
            BridalorBenutzereinstellungenStammdatenAppLfdNr =
                source.BridalorBenutzereinstellungenStammdatenAppLfdNr;
            //FK kopieren
            FkBridalorMandantGruppeLfdNr = source.FkBridalorMandantGruppeLfdNr;
            //Attribute des Datensatzes kopieren
            IsPrivateEmailAdressePflegen =
                source.IsPrivateEmailAdressePflegen;
            // The two contact switches are copied separately from the numbered query switches, so
            // a copy carries both kinds of setting.
            IsPrivateTelefonnummerPflegen =
                source.IsPrivateTelefonnummerPflegen;
            // The numbered switches are copied one by one. The numbering of the date, yes/no,
            // number and text groups must match between source and target properties, so that
            // switch 07 of a group stays switch 07.
            IsWertDate01Abfragen = source.IsWertDate01Abfragen;
            IsWertDate02Abfragen = source.IsWertDate02Abfragen;
            IsWertDate03Abfragen = source.IsWertDate03Abfragen;
            IsWertDate04Abfragen = source.IsWertDate04Abfragen;
            IsWertDate05Abfragen = source.IsWertDate05Abfragen;
            IsBool01Abfragen = source.IsBool01Abfragen;
            IsBool02Abfragen = source.IsBool02Abfragen;
            IsBool03Abfragen = source.IsBool03Abfragen;
            IsBool04Abfragen = source.IsBool04Abfragen;
            IsBool05Abfragen = source.IsBool05Abfragen;
            IsBool06Abfragen = source.IsBool06Abfragen;
            IsBool07Abfragen = source.IsBool07Abfragen;
            IsBool08Abfragen = source.IsBool08Abfragen;
            IsBool09Abfragen = source.IsBool09Abfragen;
            IsBool10Abfragen = source.IsBool10Abfragen;
            IsWertDecimal01Abfragen = source.IsWertDecimal01Abfragen;
            IsWertDecimal02Abfragen = source.IsWertDecimal02Abfragen;
            IsWertDecimal03Abfragen = source.IsWertDecimal03Abfragen;
            IsWertDecimal04Abfragen = source.IsWertDecimal04Abfragen;
            IsWertDecimal05Abfragen = source.IsWertDecimal05Abfragen;
            IsWertDecimal06Abfragen = source.IsWertDecimal06Abfragen;
            IsWertDecimal07Abfragen = source.IsWertDecimal07Abfragen;
            IsWertDecimal08Abfragen = source.IsWertDecimal08Abfragen;
            IsWertDecimal09Abfragen = source.IsWertDecimal09Abfragen;
            IsWertDecimal10Abfragen = source.IsWertDecimal10Abfragen;
            IsWertDecimal11Abfragen = source.IsWertDecimal11Abfragen;
            IsWertDecimal12Abfragen = source.IsWertDecimal12Abfragen;
            IsWertDecimal13Abfragen = source.IsWertDecimal13Abfragen;
            IsWertDecimal14Abfragen = source.IsWertDecimal14Abfragen;
            IsWertDecimal15Abfragen = source.IsWertDecimal15Abfragen;
            IsWertDecimal16Abfragen = source.IsWertDecimal16Abfragen;
            IsWertDecimal17Abfragen = source.IsWertDecimal17Abfragen;
            IsWertDecimal18Abfragen = source.IsWertDecimal18Abfragen;
            IsWertDecimal19Abfragen = source.IsWertDecimal19Abfragen;
            IsWertDecimal20Abfragen = source.IsWertDecimal20Abfragen;
            IsWertString01Abfragen = source.IsWertString01Abfragen;
            IsWertString02Abfragen = source.IsWertString02Abfragen;
            IsWertString03Abfragen = source.IsWertString03Abfragen;
            IsWertString04Abfragen = source.IsWertString04Abfragen;
            IsWertString05Abfragen = source.IsWertString05Abfragen;
            IsWertString06Abfragen = source.IsWertString06Abfragen;
            IsWertString07Abfragen = source.IsWertString07Abfragen;
            IsWertString08Abfragen = source.IsWertString08Abfragen;
            IsWertString09Abfragen = source.IsWertString09Abfragen;
            IsWertString10Abfragen = source.IsWertString10Abfragen;
            IsWertString11Abfragen = source.IsWertString11Abfragen;
            IsWertString12Abfragen = source.IsWertString12Abfragen;
            IsWertString13Abfragen = source.IsWertString13Abfragen;
            IsWertString14Abfragen = source.IsWertString14Abfragen;
            IsWertString15Abfragen = source.IsWertString15Abfragen;
            IsWertString16Abfragen = source.IsWertString16Abfragen;
            IsWertString17Abfragen = source.IsWertString17Abfragen;
            IsWertString18Abfragen = source.IsWertString18Abfragen;
            IsWertString19Abfragen = source.IsWertString19Abfragen;
            IsWertString20Abfragen = source.IsWertString20Abfragen;
        }

        /// <summary>
        /// Inhalt der Liste in das Datenobjekt kopieren
        /// </summary>
        /// <param name="liste">Eintrag der zu kopierenden Liste an Datensätzen</param>
        public void CopyFrom(
            List<DataBridalorBenutzereinstellungenStammdatenApp> liste)
        {
            //nothing to do
            if (liste == null || liste.Count < 1)
            {
                // A null or empty list resets this object instead of leaving it untouched, the
                // same rule as the single-record overload with a null source.
                Clear();
                return;
            }
            //ersten Eintrag aus der Liste kopieren
            CopyFrom(liste[0]);
        }
        #endregion

        #region Attributes
        //Eindeutige ID des Datensatzes
        private int _bridalorBenutzereinstellungenStammdatenAppLfdNr;
        //Foreign Keys
        private int _fkBridalorMandantGruppeLfdNr;
        //Attribute des Datensatzes
        private bool _isPrivateEmailAdressePflegen;
        /// <summary>
        /// Each backing field is written only through its property's SetProperty call, including
        /// during Clear and CopyFrom. The properties are the single path for changes.
        /// </summary>
        private bool _isPrivateTelefonnummerPflegen;
        /// <summary>
        /// The date fields 01 to 05 are numbered from 01 with two digits. The yes/no fields run to
        /// 10, and the number and text fields run to 20.
        /// </summary>
        private bool _isWertDate01Abfragen;
        private bool _isWertDate02Abfragen;
        private bool _isWertDate03Abfragen;
        private bool _isWertDate04Abfragen;
        private bool _isWertDate05Abfragen;
        private bool _isBool01Abfragen;
        private bool _isBool02Abfragen;
        private bool _isBool03Abfragen;
        private bool _isBool04Abfragen;
        private bool _isBool05Abfragen;
        private bool _isBool06Abfragen;
        private bool _isBool07Abfragen;
        private bool _isBool08Abfragen;
        private bool _isBool09Abfragen;
        private bool _isBool10Abfragen;
        private bool _isWertDecimal01Abfragen;
        private bool _isWertDecimal02Abfragen;
        private bool _isWertDecimal03Abfragen;
        private bool _isWertDecimal04Abfragen;
        private bool _isWertDecimal05Abfragen;
        private bool _isWertDecimal06Abfragen;
        private bool _isWertDecimal07Abfragen;
        private bool _isWertDecimal08Abfragen;
        private bool _isWertDecimal09Abfragen;
        private bool _isWertDecimal10Abfragen;
        private bool _isWertDecimal11Abfragen;
        private bool _isWertDecimal12Abfragen;
        private bool _isWertDecimal13Abfragen;
        private bool _isWertDecimal14Abfragen;
        private bool _isWertDecimal15Abfragen;
        private bool _isWertDecimal16Abfragen;
        private bool _isWertDecimal17Abfragen;
        private bool _isWertDecimal18Abfragen;
        private bool _isWertDecimal19Abfragen;
        private bool _isWertDecimal20Abfragen;
        private bool _isWertString01Abfragen;
        private bool _isWertString02Abfragen;
        private bool _isWertString03Abfragen;
        private bool _isWertString04Abfragen;
        private bool _isWertString05Abfragen;
        private bool _isWertString06Abfragen;
        private bool _isWertString07Abfragen;
        private bool _isWertString08Abfragen;
        private bool _isWertString09Abfragen;
        private bool _isWertString10Abfragen;
        private bool _isWertString11Abfragen;
        private bool _isWertString12Abfragen;
        private bool _isWertString13Abfragen;
        private bool _isWertString14Abfragen;
        private bool _isWertString15Abfragen;
        private bool _isWertString16Abfragen;
        private bool _isWertString17Abfragen;
        private bool _isWertString18Abfragen;
        private bool _isWertString19Abfragen;
        private bool _isWertString20Abfragen;
        #endregion

        #region Properties
        /// <summary>
        /// Eindeutige ID des Datensatzes
        /// </summary>
        public int BridalorBenutzereinstellungenStammdatenAppLfdNr 
        {
            get { return _bridalorBenutzereinstellungenStammdatenAppLfdNr; }
            set 
            {
                // The running number goes through SetProperty like every other field, so a reset
                // or copy that changes it is handled the same way as a change to a flag.
                SetProperty(ref _bridalorBenutzereinstellungenStammdatenAppLfdNr, value);
            }
        }

        /// <summary>
        /// Foreign Key
        /// </summary>
        public int FkBridalorMandantGruppeLfdNr
        {
            get { return _fkBridalorMandantGruppeLfdNr; }
            set
            {
                // This links the settings to one client group. It is copied with the record, so a
                // copy made for another group needs this value set afterwards.
                SetProperty(ref _fkBridalorMandantGruppeLfdNr, value);
            }
        }

        /// <summary>
        /// Private EmailAdresse wird nach dem Login von Bridalor in App gepflegt
        /// </summary>
        public bool IsPrivateEmailAdressePflegen 
        {
            get { return _isPrivateEmailAdressePflegen; }
            set
            {
                // Setting this switch controls whether the private e-mail address is maintained in
                // the app after login.
                SetProperty(ref _isPrivateEmailAdressePflegen, value);
            }
        }

        /// <summary>
        /// Private Telefonnummer wird nach dem Login von Bridalor
        /// abgefragt
        /// </summary>
        public bool IsPrivateTelefonnummerPflegen
        {
            get { return _isPrivateTelefonnummerPflegen; }
            set
            {
                // Setting this switch controls whether the private phone number is maintained
                // after login.
                SetProperty(ref _isPrivateTelefonnummerPflegen, value);
            }
        }

        /// <summary>
        /// Date 01 wird nach dem Login von Bridalor abgefragt
        /// </summary>
        public bool IsWertDate01Abfragen
        {
            get { return _isWertDate01Abfragen; }
            set
            {
                // The date switches 01 to 05 each decide whether the matching numbered date field
                // is asked for after login. The default is false, so a field is only asked for
                // when this is set explicitly.
                SetProperty(ref _isWertDate01Abfragen, value);
            }
        }

        /// <summary>
        /// Date 02 wird nach dem Login von Bridalor abgefragt
        /// </summary>
        public bool IsWertDate02Abfragen
        {
            get { return _isWertDate02Abfragen; }
            set
            {
                SetProperty(ref _isWertDate02Abfragen, value);
            }
        }

        /// <summary>
        /// Date 03 wird nach dem Login von Bridalor abgefragt
        /// </summary>
        public bool IsWertDate03Abfragen
        {
            get { return _isWertDate03Abfragen; }
            set
            {
                SetProperty(ref _isWertDate03Abfragen, value);
            }
        }

        /// <summary>
        /// Date 04 wird nach dem Login von Bridalor abgefragt
        /// </summary>
        public bool IsWertDate04Abfragen
        {
            get { return _isWertDate04Abfragen; }
            set
            {
                SetProperty(ref _isWertDate04Abfragen, value);
            }
        }

        /// <summary>
        /// Date 05 wird nach dem Login von Bridalor abgefragt
        /// </summary>
        public bool IsWertDate05Abfragen
        {
            get { return _isWertDate05Abfragen; }
            set
            {
                SetProperty(ref _isWertDate05Abfragen, value);
            }
        }

        /// <summary>
        /// Bool 01 wird nach dem Login von Bridalor abgefragt
        /// </summary>
        public bool IsBool01Abfragen
        {
            get { return _isBool01Abfragen; }
            set
            {
                // The yes/no switches 01 to 10 each decide whether the matching numbered yes/no
                // field is asked for after login. They are false after Clear.
                SetProperty(ref _isBool01Abfragen, value);
            }
        }

        /// <summary>
        /// Bool 02 wird nach dem Login von Bridalor abgefragt
        /// </summary>
        public bool IsBool02Abfragen
        {
            get { return _isBool02Abfragen; }
            set
            {
                SetProperty(ref _isBool02Abfragen, value);
            }
        }

        /// <summary>
        /// Bool 03 wird nach dem Login von Bridalor abgefragt
        /// </summary>
        public bool IsBool03Abfragen
        {
            get { return _isBool03Abfragen; }
            set
            {
                SetProperty(ref _isBool03Abfragen, value);
            }
        }

        /// <summary>
        /// Bool 04 wird nach dem Login von Bridalor abgefragt
        /// </summary>
        public bool IsBool04Abfragen
        {
            get { return _isBool04Abfragen; }
            set
            {
                SetProperty(ref _isBool04Abfragen, value);
            }
        }

        /// <summary>
        /// Bool 05 wird nach dem Login von Bridalor abgefragt
        /// </summary>
        public bool IsBool05Abfragen
        {
            get { return _isBool05Abfragen; }
            set
            {
                SetProperty(ref _isBool05Abfragen, value);
            }
        }

        /// <summary>
        /// Bool 06 wird nach dem Login von Bridalor abgefragt
        /// </summary>
        public bool IsBool06Abfragen
        {
            get { return _isBool06Abfragen; }
            set
            {
                SetProperty(ref _isBool06Abfragen, value);
            }
        }

        /// <summary>
        /// Bool 07 wird nach dem Login von Bridalor abgefragt
        /// </summary>
        public bool IsBool07Abfragen
        {
            get { return _isBool07Abfragen; }
            set
            {
                SetProperty(ref _isBool07Abfragen, value);
            }
        }

        /// <summary>
        /// Bool 08 wird nach dem Login von Bridalor abgefragt
        /// </summary>
        public bool IsBool08Abfragen
        {
            get { return _isBool08Abfragen; }
            set
            {
                SetProperty(ref _isBool08Abfragen, value);
            }
        }

        /// <summary>
        /// Bool 09 wird nach dem Login von Bridalor abgefragt
        /// </summary>
        public bool IsBool09Abfragen
        {
            get { return _isBool09Abfragen; }
            set
            {
                SetProperty(ref _isBool09Abfragen, value);
            }
        }

        /// <summary>
        /// Bool 10 wird nach dem Login von Bridalor abgefragt
        /// </summary>
        public bool IsBool10Abfragen
        {
            get { return _isBool10Abfragen; }
            set
            {
                SetProperty(ref _isBool10Abfragen, value);
            }
        }

        /// <summary>
        /// Wert Dezimal 01 wird nach dem Login von Bridalor abgefragt
        /// </summary>
        public bool IsWertDecimal01Abfragen
        {
            get { return _isWertDecimal01Abfragen; }
            set
            {
                // The number switches 01 to 20 each decide whether the matching numbered decimal
                // field is asked for after login. They are false after Clear.
                SetProperty(ref _isWertDecimal01Abfragen, value);
            }
        }

        /// <summary>
        /// Wert Dezimal 02 wird nach dem Login von Bridalor abgefragt
        /// </summary>
        public bool IsWertDecimal02Abfragen
        {
            get { return _isWertDecimal02Abfragen; }
            set
            {
                SetProperty(ref _isWertDecimal02Abfragen, value);
            }
        }

        /// <summary>
        /// Wert Dezimal 03 wird nach dem Login von Bridalor abgefragt
        /// </summary>
        public bool IsWertDecimal03Abfragen
        {
            get { return _isWertDecimal03Abfragen; }
            set
            {
                SetProperty(ref _isWertDecimal03Abfragen, value);
            }
        }

        /// <summary>
        /// Wert Dezimal 04 wird nach dem Login von Bridalor abgefragt
        /// </summary>
        public bool IsWertDecimal04Abfragen
        {
            get { return _isWertDecimal04Abfragen; }
            set
            {
                SetProperty(ref _isWertDecimal04Abfragen, value);
            }
        }

        /// <summary>
        /// Wert Dezimal 05 wird nach dem Login von Bridalor abgefragt
        /// </summary>
        public bool IsWertDecimal05Abfragen
        {
            get { return _isWertDecimal05Abfragen; }
            set
            {
                SetProperty(ref _isWertDecimal05Abfragen, value);
            }
        }

        /// <summary>
        /// Wert Dezimal 06 wird nach dem Login von Bridalor abgefragt
        /// </summary>
        public bool IsWertDecimal06Abfragen
        {
            get { return _isWertDecimal06Abfragen; }
            set
            {
                SetProperty(ref _isWertDecimal06Abfragen, value);
            }
        }

        /// <summary>
        /// Wert Dezimal 07 wird nach dem Login von Bridalor abgefragt
        /// </summary>
        public bool IsWertDecimal07Abfragen
        {
            get { return _isWertDecimal07Abfragen; }
            set
            {
                SetProperty(ref _isWertDecimal07Abfragen, value);
            }
        }

        /// <summary>
        /// Wert Dezimal 08 wird nach dem Login von Bridalor abgefragt
        /// </summary>
        public bool IsWertDecimal08Abfragen
        {
            get { return _isWertDecimal08Abfragen; }
            set
            {
                SetProperty(ref _isWertDecimal08Abfragen, value);
            }
        }

        /// <summary>
        /// Wert Dezimal 09 wird nach dem Login von Bridalor abgefragt
        /// </summary>
        public bool IsWertDecimal09Abfragen
        {
            get { return _isWertDecimal09Abfragen; }
            set
            {
                SetProperty(ref _isWertDecimal09Abfragen, value);
            }
        }

        /// <summary>
        /// Wert Dezimal 10 wird nach dem Login von Bridalor abgefragt
        /// </summary>
        public bool IsWertDecimal10Abfragen
        {
            get { return _isWertDecimal10Abfragen; }
            set
            {
                SetProperty(ref _isWertDecimal10Abfragen, value);
            }
        }

        /// <summary>
        /// Wert Dezimal 11 wird nach dem Login von Bridalor abgefragt
        /// </summary>
        public bool IsWertDecimal11Abfragen
        {
            get { return _isWertDecimal11Abfragen; }
            set
            {
                SetProperty(ref _isWertDecimal11Abfragen, value);
            }
        }

        /// <summary>
        /// Wert Dezimal 12 wird nach dem Login von Bridalor abgefragt
        /// </summary>
        public bool IsWertDecimal12Abfragen
        {
            get { return _isWertDecimal12Abfragen; }
            set
            {
                SetProperty(ref _isWertDecimal12Abfragen, value);
            }
        }

        /// <summary>
        /// Wert Dezimal 13 wird nach dem Login von Bridalor abgefragt
        /// </summary>
        public bool IsWertDecimal13Abfragen
        {
            get { return _isWertDecimal13Abfragen; }
            set
            {
                SetProperty(ref _isWertDecimal13Abfragen, value);
            }
        }

        /// <summary>
        /// Wert Dezimal 14 wird nach dem Login von Bridalor abgefragt
        /// </summary>
        public bool IsWertDecimal14Abfragen
        {
            get { return _isWertDecimal14Abfragen; }
            set
            {
                SetProperty(ref _isWertDecimal14Abfragen, value);
            }
        }

        /// <summary>
        /// Wert Dezimal 15 wird nach dem Login von Bridalor abgefragt
        /// </summary>
        public bool IsWertDecimal15Abfragen
        {
            get { return _isWertDecimal15Abfragen; }
            set
            {
                SetProperty(ref _isWertDecimal15Abfragen, value);
            }
        }

        /// <summary>
        /// Wert Dezimal 16 wird nach dem Login von Bridalor abgefragt
        /// </summary>
        public bool IsWertDecimal16Abfragen
        {
            get { return _isWertDecimal16Abfragen; }
            set
            {
                SetProperty(ref _isWertDecimal16Abfragen, value);
            }
        }

        /// <summary>
        /// Wert Dezimal 17 wird nach dem Login von Bridalor abgefragt
        /// </summary>
        public bool IsWertDecimal17Abfragen
        {
            get { return _isWertDecimal17Abfragen; }
            set
            {
                SetProperty(ref _isWertDecimal17Abfragen, value);
            }
        }

        /// <summary>
        /// Wert Dezimal 18 wird nach dem Login von Bridalor abgefragt
        /// </summary>
        public bool IsWertDecimal18Abfragen
        {
            get { return _isWertDecimal18Abfragen; }
            set
            {
                SetProperty(ref _isWertDecimal18Abfragen, value);
            }
        }

        /// <summary>
        /// Wert Dezimal 19 wird nach dem Login von Bridalor abgefragt
        /// </summary>
        public bool IsWertDecimal19Abfragen
        {
            get { return _isWertDecimal19Abfragen; }
            set
            {
                SetProperty(ref _isWertDecimal19Abfragen, value);
            }
        }

        /// <summary>
        /// Wert Dezimal 20 wird nach dem Login von Bridalor abgefragt
        /// </summary>
        public bool IsWertDecimal20Abfragen
        {
            get { return _isWertDecimal20Abfragen; }
            set
            {
                SetProperty(ref _isWertDecimal20Abfragen, value);
            }
        }

        /// <summary>
        /// Wert String 01 wird nach dem Login von Bridalor abgefragt
        /// </summary>
        public bool IsWertString01Abfragen
        {
            get { return _isWertString01Abfragen; }
            set
            {
                // The text switches 01 to 20 each decide whether the matching numbered text field
                // is asked for after login. They are false after Clear.
                SetProperty(ref _isWertString01Abfragen, value);
            }
        }

        /// <summary>
        /// Wert String 02 wird nach dem Login von Bridalor abgefragt
        /// </summary>
        public bool IsWertString02Abfragen
        {
            get { return _isWertString02Abfragen; }
            set
            {
                SetProperty(ref _isWertString02Abfragen, value);
            }
        }

        /// <summary>
        /// Wert String 03 wird nach dem Login von Bridalor abgefragt
        /// </summary>
        public bool IsWertString03Abfragen
        {
            get { return _isWertString03Abfragen; }
            set
            {
                SetProperty(ref _isWertString03Abfragen, value);
            }
        }

        /// <summary>
        /// Wert String 04 wird nach dem Login von Bridalor abgefragt
        /// </summary>
        public bool IsWertString04Abfragen
        {
            get { return _isWertString04Abfragen; }
            set
            {
                SetProperty(ref _isWertString04Abfragen, value);
            }
        }

        /// <summary>
        /// Wert String 05 wird nach dem Login von Bridalor abgefragt
        /// </summary>
        public bool IsWertString05Abfragen
        {
            get { return _isWertString05Abfragen; }
            set
            {
                SetProperty(ref _isWertString05Abfragen, value);
            }
        }

        /// <summary>
        /// Wert String 06 wird nach dem Login von Bridalor abgefragt
        /// </summary>
        public bool IsWertString06Abfragen
        {
            get { return _isWertString06Abfragen; }
            set
            {
                SetProperty(ref _isWertString06Abfragen, value);
            }
        }

        /// <summary>
        /// Wert String 07 wird nach dem Login von Bridalor abgefragt
        /// </summary>
        public bool IsWertString07Abfragen
        {
            get { return _isWertString07Abfragen; }
            set
            {
                SetProperty(ref _isWertString07Abfragen, value);
            }
        }

        /// <summary>
        /// Wert String 08 wird nach dem Login von Bridalor abgefragt
        /// </summary>
        public bool IsWertString08Abfragen
        {
            get { return _isWertString08Abfragen; }
            set
            {
                SetProperty(ref _isWertString08Abfragen, value);
            }
        }

        /// <summary>
        /// Wert String 09 wird nach dem Login von Bridalor abgefragt
        /// </summary>
        public bool IsWertString09Abfragen
        {
            get { return _isWertString09Abfragen; }
            set
            {
                SetProperty(ref _isWertString09Abfragen, value);
            }
        }

        /// <summary>
        /// Wert String 10 wird nach dem Login von Bridalor abgefragt
        /// </summary>
        public bool IsWertString10Abfragen
        {
            get { return _isWertString10Abfragen; }
            set
            {
                SetProperty(ref _isWertString10Abfragen, value);
            }
        }

        /// <summary>
        /// Wert String 11 wird nach dem Login von Bridalor abgefragt
        /// </summary>
        public bool IsWertString11Abfragen
        {
            get { return _isWertString11Abfragen; }
            set
            {
                SetProperty(ref _isWertString11Abfragen, value);
            }
        }

        /// <summary>
        /// Wert String 12 wird nach dem Login von Bridalor abgefragt
        /// </summary>
        public bool IsWertString12Abfragen
        {
            get { return _isWertString12Abfragen; }
            set
            {
                SetProperty(ref _isWertString12Abfragen, value);
            }
        }

        /// <summary>
        /// Wert String 13 wird nach dem Login von Bridalor abgefragt
        /// </summary>
        public bool IsWertString13Abfragen
        {
            get { return _isWertString13Abfragen; }
            set
            {
                SetProperty(ref _isWertString13Abfragen, value);
            }
        }

        /// <summary>
        /// Wert String 14 wird nach dem Login von Bridalor abgefragt
        /// </summary>
        public bool IsWertString14Abfragen
        {
            get { return _isWertString14Abfragen; }
            set
            {
                SetProperty(ref _isWertString14Abfragen, value);
            }
        }

        /// <summary>
        /// Wert String 15 wird nach dem Login von Bridalor abgefragt
        /// </summary>
        public bool IsWertString15Abfragen
        {
            get { return _isWertString15Abfragen; }
            set
            {
                SetProperty(ref _isWertString15Abfragen, value);
            }
        }

        /// <summary>
        /// Wert String 16 wird nach dem Login von Bridalor abgefragt
        /// </summary>
        public bool IsWertString16Abfragen
        {
            get { return _isWertString16Abfragen; }
            set
            {
                SetProperty(ref _isWertString16Abfragen, value);
            }
        }

        /// <summary>
        /// Wert String 17 wird nach dem Login von Bridalor abgefragt
        /// </summary>
        public bool IsWertString17Abfragen
        {
            get { return _isWertString17Abfragen; }
            set
            {
                SetProperty(ref _isWertString17Abfragen, value);
            }
        }

        /// <summary>
        /// Wert String 18 wird nach dem Login von Bridalor abgefragt
        /// </summary>
        public bool IsWertString18Abfragen
        {
            get { return _isWertString18Abfragen; }
            set
            {
                SetProperty(ref _isWertString18Abfragen, value);
            }
        }

        /// <summary>
        /// Wert String 19 wird nach dem Login von Bridalor abgefragt
        /// </summary>
        public bool IsWertString19Abfragen
        {
            get { return _isWertString19Abfragen; }
            set
            {
                SetProperty(ref _isWertString19Abfragen, value);
            }
        }

        /// <summary>
        /// Wert String 20 wird nach dem Login von Bridalor abgefragt
        /// </summary>
        public bool IsWertString20Abfragen
        {
            get { return _isWertString20Abfragen; }
            set
            {
                // This is the last switch in the set. A switch added after it needs matching lines
                // in Clear and CopyFrom.
                SetProperty(ref _isWertString20Abfragen, value);
            }
        }
        #endregion
    }
}
