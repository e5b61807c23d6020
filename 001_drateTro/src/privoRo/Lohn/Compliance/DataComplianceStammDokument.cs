/*
 * Holds one record made of numeric keys, a GueltigVon/GueltigBis pair, four enum-typed choices,
 * two groups of boolean filter flags, a signature page and box, and a nested PushNachricht. Every
 * value is stored through the inherited SetProperty. The constructor creates PushNachricht and
 * then calls Clear, which resets every field to the same defaults as the field initializers.
 * CopyFrom copies every field from another instance, and its list overload copies the first entry.
 * Three static tables turn enum values into DataCombobox entries for selection lists, while JSON
 * attributes decide which values are written when they equal their defaults.
 */
using privoRo.Global;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;

namespace privoRo.Lohn.Compliance
{
    /// <summary>
    /// The Bezeichnung part of the state comes from BindableBaseBezeichnung: Clear resets it
    /// through ClearBezeichnung, and CopyFrom copies it through base.CopyFrom.
    /// </summary>
    public class DataComplianceStammDokument : BindableBaseBezeichnung
    {
        /// <summary>
        /// The Arbeitsmittel, ArbeitsmittelKategorie and Mandant flags start false, while the
        /// language and gender flags start true. Clear and the DefaultValue attributes repeat these
        /// defaults, so a change to one default has to be made in all three places.
        /// </summary>
        private bool _isFilterArbeitsmittel = false;
        private bool _isFilterArbeitsmittelKategorie = false;
        private bool _isFilterMandant = false;
        private bool _isFilterDeutsch = true;
        private bool _isFilterDivers = true;
        private bool _isFilterEnglisch = true;
        private bool _isFilterFranzoesisch = true;
        private bool _isFilterItalienisch = true;
        private bool _isFilterMaennlich = true;
        private bool _isFilterNiederlaendisch = true;
        private bool _isFilterUnbestimmt = true;
        private bool _isFilterWeiblich = true;
        /// <summary>
        /// Clear and CopyFrom change the contents of this object in place and never assign a new
        /// one.
        /// </summary>
        private BindableBaseBezeichnung _pushNachricht;
        private bool _isAktiv = false;
        /// <summary>
        /// Both dates start at default(DateTime), which is DateTime.MinValue, the same value that
        /// Clear assigns.
        /// </summary>
        private DateTime _gueltigBis;
        private DateTime _gueltigVon;
        /// <summary>
        /// Each enum field starts at Unbekannt, which is the first member and therefore 0, so
        /// default(T) and the initializer agree.
        /// </summary>
        private DataComplianceStammDokument.eArtUnterschrift _artUnterschrift = eArtUnterschrift.Unbekannt;
        private DataComplianceStammDokument.eArtVorlage _artVorlage = eArtVorlage.Unbekannt;
        private DataComplianceStammDokument.eStatus _status = eStatus.Unbekannt;
        private DataComplianceStammDokument.eSonderFilter _sonderFilter = eSonderFilter.Unbekannt;
        private int _complianceStammDokumentLfdNr = 0;
        private int _fkAblageFileBriefbogenLfdNr = 0;
        private int _fkAblageFileVorlageLfdNr = 0;
        private int _fkArbeitsmittelStammKategorieLfdNr = 0;
        private int _fkBridalorMandantGruppeLfdNr = 0;
        private int _fkLohnPersonalakteStichwortPostartZieldokumentLfdNr = 0;
        /// <summary>
        /// Unlike the other strings, this field has no initializer and so starts as null. Clear
        /// does not assign it, while CopyFrom copies it.
        /// </summary>
        private string _bezeichnungFilter;
        private string _bezeichnungZieldokument = "";
        private string _dokumentVersion = "";
        /// <summary>
        /// The signature page starts at 1, and the box coordinates and size start at 0. These are
        /// plain ints with no range check in this class.
        /// </summary>
        private int _SignaturePage = 1;
        private int _SignatureLocationX = 0;
        private int _SignatureLocationY = 0;
        private int _SignatureLocationWidth = 0;
        private int _SignatureLocationHeight = 0;
        /// <summary>
        /// Members take implicit numbers from 0 in declaration order. Inserting or reordering
        /// members changes which member any value stored as a number refers to.
        /// </summary>
        public enum eArtUnterschrift
        {
            Unbekannt,
            Akzeptieren,
            Text,
            ElektronischeSignatur,
            QualifizierteElektronischeSignatur,
        }
        /// <summary>
        /// Follows the same implicit numbering: Unbekannt is 0, Pdf is 1 and Entsperrvorlage is 11.
        /// </summary>
        public enum eArtVorlage
        {
            Unbekannt,
            Pdf,
            Docx,
            SerienbriefDocx,
            AnschreibenUrlaub,
            AnschreibenMitarbeiter,
            AnschreibenAllgemein,
            StandardFremdsprache,
            Rahmenvorlage,
            Einzelvorlage,
            Kündigungsvorlage_Datenschutz,
            Entsperrvorlage,
        }
        /// <summary>
        /// Unbekannt (0) is the cleared value, and TableSonderfunktionen offers both members.
        /// </summary>
        public enum eSonderFilter
        {
            Unbekannt,
            UrlaubstageKleiner1Filtern,
        }
        /// <summary>
        /// Unbekannt is 0, and TableStatus lists all four members in this order.
        /// </summary>
        public enum eStatus
        {
            Unbekannt,
            InVorbereitung,
            Aktiv,
            Inaktiv,
        }
        /// <summary>
        /// PushNachricht must exist before Clear runs, because Clear calls
        /// PushNachricht.ClearBezeichnung and would throw a NullReferenceException on a null field.
        /// </summary>
        public DataComplianceStammDokument() : base()
        {
            PushNachricht = new BindableBaseBezeichnung();
            Clear();
        }
        /// <summary>
        /// Hides the inherited Clear instead of overriding it, so a call through a base-typed
        /// reference skips the fields declared here. It resets the Bezeichnung data first and then
        /// each field to the same value as its initializer.
        /// </summary>
        public new void Clear()
        {
            ClearBezeichnung();
            ComplianceStammDokumentLfdNr = 0;
            ArtUnterschrift = eArtUnterschrift.Unbekannt;
            ArtVorlage = eArtVorlage.Unbekannt;
            BezeichnungZieldokument = "";
            DokumentVersion = "";
            FkAblageFileBriefbogenLfdNr = 0;
            FkAblageFileVorlageLfdNr = 0;
            FkArbeitsmittelStammKategorieLfdNr = 0;
            FkBridalorMandantGruppeLfdNr = 0;
            FkLohnPersonalakteStichwortPostartZieldokumentLfdNr = 0;
            GueltigBis = DateTime.MinValue;
            GueltigVon = DateTime.MinValue;
            IsFilterArbeitsmittel = false;
            IsFilterArbeitsmittelKategorie = false;
            IsFilterMandant = false;
            IsFilterDeutsch = true;
            IsFilterDivers = true;
            IsFilterEnglisch = true;
            IsFilterFranzoesisch = true;
            IsFilterItalienisch = true;
            IsFilterMaennlich = true;
            IsFilterNiederlaendisch = true;
            IsFilterUnbestimmt = true;
            IsFilterWeiblich = true;
            IsAktiv = false;
            Status = eStatus.Unbekannt;
            SignaturePage = 1;
            SignatureLocationX = 0;
            SignatureLocationY = 0;
            SignatureLocationWidth = 0;
            SignatureLocationHeight = 0;
            SonderFilter = eSonderFilter.Unbekannt;
            // Resets the existing nested object instead of replacing it, so any code already
            // holding a reference to PushNachricht sees the reset.
            PushNachricht.ClearBezeichnung();
        }
        /// <summary>
        /// A null source clears the object instead of copying. Otherwise base.CopyFrom handles the
        /// inherited part and each field below is copied one by one. A field added to the class but
        /// not listed here keeps its old value after a copy.
        /// </summary>
        public void CopyFrom(DataComplianceStammDokument source)
        {
            if (source == null)
            {
                Clear();
                return;
            }
            base.CopyFrom(source);
            ComplianceStammDokumentLfdNr = source.ComplianceStammDokumentLfdNr;
            ArtUnterschrift = source.ArtUnterschrift;
            ArtVorlage = source.ArtVorlage;
            BezeichnungFilter = source.BezeichnungFilter;
            BezeichnungZieldokument = source.BezeichnungZieldokument;
            DokumentVersion = source.DokumentVersion;
            FkAblageFileBriefbogenLfdNr = source.FkAblageFileBriefbogenLfdNr;
            FkAblageFileVorlageLfdNr = source.FkAblageFileVorlageLfdNr;
            FkArbeitsmittelStammKategorieLfdNr = source.FkArbeitsmittelStammKategorieLfdNr;
            FkBridalorMandantGruppeLfdNr = source.FkBridalorMandantGruppeLfdNr;
            FkLohnPersonalakteStichwortPostartZieldokumentLfdNr = source.FkLohnPersonalakteStichwortPostartZieldokumentLfdNr;
            GueltigBis = source.GueltigBis;
            GueltigVon = source.GueltigVon;
            IsFilterArbeitsmittel = source.IsFilterArbeitsmittel;
            IsFilterArbeitsmittelKategorie = source.IsFilterArbeitsmittelKategorie;
            IsFilterMandant = source.IsFilterMandant;
            IsFilterDeutsch = source.IsFilterDeutsch;
            IsFilterDivers = source.IsFilterDivers;
            IsFilterEnglisch = source.IsFilterEnglisch;
            IsFilterFranzoesisch = source.IsFilterFranzoesisch;
            IsFilterItalienisch = source.IsFilterItalienisch;
            IsFilterMaennlich = source.IsFilterMaennlich;
            IsFilterNiederlaendisch = source.IsFilterNiederlaendisch;
            IsFilterUnbestimmt = source.IsFilterUnbestimmt;
            IsFilterWeiblich = source.IsFilterWeiblich;
            IsAktiv = source.IsAktiv;
            Status = source.Status;
            SignaturePage = source.SignaturePage;
            SignatureLocationX = source.SignatureLocationX;
            SignatureLocationY = source.SignatureLocationY;
            SignatureLocationWidth = source.SignatureLocationWidth;
            SignatureLocationHeight = source.SignatureLocationHeight;
            SonderFilter = source.SonderFilter;
            // Copies into this instance's own PushNachricht instead of taking the source's
            // reference, so the two documents do not share one nested object afterwards.
            PushNachricht.CopyFrom(source.PushNachricht);
        }
        /// <summary>
        /// Uses only the first list element, and a null or empty list clears the object. For
        /// example, an empty list yields a document with ComplianceStammDokumentLfdNr 0 and every
        /// flag at its default.
        /// </summary>
        public void CopyFrom(List<DataComplianceStammDokument> liste)
        {
            if ((liste == null) || (liste.Count < 1))
            {
                Clear();
                return;
            }
            CopyFrom(liste[0]);
        }

        /// <summary>
        /// Defaults to 0, like every Fk…LfdNr key below, and nothing in this class requires a key
        /// to be positive.
        /// </summary>
        public int ComplianceStammDokumentLfdNr
        {
            get
            {
                return _complianceStammDokumentLfdNr;
            }
            set
            {
                if (SetProperty(ref _complianceStammDokumentLfdNr, value))
                {
                }
            }
        }
        public int FkBridalorMandantGruppeLfdNr
        {
            get
            {
                return _fkBridalorMandantGruppeLfdNr;
            }
            set
            {
                if (SetProperty(ref _fkBridalorMandantGruppeLfdNr, value))
                {
                }
            }
        }
        public int FkArbeitsmittelStammKategorieLfdNr
        {
            get
            {
                return _fkArbeitsmittelStammKategorieLfdNr;
            }
            set
            {
                if (SetProperty(ref _fkArbeitsmittelStammKategorieLfdNr, value))
                {
                }
            }
        }
        public int FkLohnPersonalakteStichwortPostartZieldokumentLfdNr
        {
            get
            {
                return _fkLohnPersonalakteStichwortPostartZieldokumentLfdNr;
            }
            set
            {
                if (SetProperty(ref _fkLohnPersonalakteStichwortPostartZieldokumentLfdNr, value))
                {
                }
            }
        }
        public int FkAblageFileBriefbogenLfdNr
        {
            get
            {
                return _fkAblageFileBriefbogenLfdNr;
            }
            set
            {
                if (SetProperty(ref _fkAblageFileBriefbogenLfdNr, value))
                {
                }
            }
        }
        public int FkAblageFileVorlageLfdNr
        {
            get
            {
                return _fkAblageFileVorlageLfdNr;
            }
            set
            {
                if (SetProperty(ref _fkAblageFileVorlageLfdNr, value))
                {
                }
            }
        }
        /// <summary>
        /// Nothing here keeps GueltigVon at or before GueltigBis, and both are DateTime.MinValue
        /// after Clear.
        /// </summary>
        public DateTime GueltigVon
        {
            get
            {
                return _gueltigVon;
            }
            set
            {
                if (SetProperty(ref _gueltigVon, value))
                {
                }
            }
        }
        public DateTime GueltigBis
        {
            get
            {
                return _gueltigBis;
            }
            set
            {
                if (SetProperty(ref _gueltigBis, value))
                {
                }
            }
        }
        /// <summary>
        /// Include writes the value to JSON even when it equals the empty-string default, whatever
        /// the serializer's global DefaultValueHandling is.
        /// </summary>
        [JsonProperty(DefaultValueHandling = DefaultValueHandling.Include)]
        [DefaultValue("")]
        public string DokumentVersion
        {
            get
            {
                return _dokumentVersion;
            }
            set
            {
                if (SetProperty(ref _dokumentVersion, value))
                {
                }
            }
        }
        [JsonProperty(DefaultValueHandling = DefaultValueHandling.Include)]
        [DefaultValue("")]
        public string BezeichnungZieldokument
        {
            get
            {
                return _bezeichnungZieldokument;
            }
            set
            {
                if (SetProperty(ref _bezeichnungZieldokument, value))
                {
                }
            }
        }
        /// <summary>
        /// Has no JSON attributes, so a null value is written or skipped according to the
        /// serializer's own settings.
        /// </summary>
        public string BezeichnungFilter
        {
            get
            {
                return _bezeichnungFilter;
            }
            set
            {
                if (SetProperty(ref _bezeichnungFilter, value))
                {
                }
            }
        }
        public eArtVorlage ArtVorlage
        {
            get
            {
                return _artVorlage;
            }
            set
            {
                if (SetProperty(ref _artVorlage, value))
                {
                }
            }
        }
        public eArtUnterschrift ArtUnterschrift
        {
            get
            {
                return _artUnterschrift;
            }
            set
            {
                if (SetProperty(ref _artUnterschrift, value))
                {
                }
            }
        }
        public eStatus Status
        {
            get
            {
                return _status;
            }
            set
            {
                if (SetProperty(ref _status, value))
                {
                }
            }
        }
        public eSonderFilter SonderFilter
        {
            get
            {
                return _sonderFilter;
            }
            set
            {
                if (SetProperty(ref _sonderFilter, value))
                {
                }
            }
        }
        /// <summary>
        /// Include forces the flag into JSON even at its default of true. DefaultValue(true)
        /// matches the initializer and Clear, and the following language and gender flags work the
        /// same way.
        /// </summary>
        [JsonProperty(DefaultValueHandling = DefaultValueHandling.Include)]
        [DefaultValue(true)]
        public bool IsFilterMaennlich
        {
            get
            {
                return _isFilterMaennlich;
            }
            set
            {
                if (SetProperty(ref _isFilterMaennlich, value))
                {
                }
            }
        }
        [JsonProperty(DefaultValueHandling = DefaultValueHandling.Include)]
        [DefaultValue(true)]
        public bool IsFilterWeiblich
        {
            get
            {
                return _isFilterWeiblich;
            }
            set
            {
                if (SetProperty(ref _isFilterWeiblich, value))
                {
                }
            }
        }
        [JsonProperty(DefaultValueHandling = DefaultValueHandling.Include)]
        [DefaultValue(true)]
        public bool IsFilterDivers
        {
            get
            {
                return _isFilterDivers;
            }
            set
            {
                if (SetProperty(ref _isFilterDivers, value))
                {
                }
            }
        }
        [JsonProperty(DefaultValueHandling = DefaultValueHandling.Include)]
        [DefaultValue(true)]
        public bool IsFilterUnbestimmt
        {
            get
            {
                return _isFilterUnbestimmt;
            }
            set
            {
                if (SetProperty(ref _isFilterUnbestimmt, value))
                {
                }
            }
        }
        [JsonProperty(DefaultValueHandling = DefaultValueHandling.Include)]
        [DefaultValue(true)]
        public bool IsFilterDeutsch
        {
            get
            {
                return _isFilterDeutsch;
            }
            set
            {
                if (SetProperty(ref _isFilterDeutsch, value))
                {
                }
            }
        }
        [JsonProperty(DefaultValueHandling = DefaultValueHandling.Include)]
        [DefaultValue(true)]
        public bool IsFilterEnglisch
        {
            get
            {
                return _isFilterEnglisch;
            }
            set
            {
                if (SetProperty(ref _isFilterEnglisch, value))
                {
                }
            }
        }
        [JsonProperty(DefaultValueHandling = DefaultValueHandling.Include)]
        [DefaultValue(true)]
        public bool IsFilterNiederlaendisch
        {
            get
            {
                return _isFilterNiederlaendisch;
            }
            set
            {
                if (SetProperty(ref _isFilterNiederlaendisch, value))
                {
                }
            }
        }
        [JsonProperty(DefaultValueHandling = DefaultValueHandling.Include)]
        [DefaultValue(true)]
        public bool IsFilterItalienisch
        {
            get
            {
                return _isFilterItalienisch;
            }
            set
            {
                if (SetProperty(ref _isFilterItalienisch, value))
                {
                }
            }
        }
        [JsonProperty(DefaultValueHandling = DefaultValueHandling.Include)]
        [DefaultValue(true)]
        public bool IsFilterFranzoesisch
        {
            get
            {
                return _isFilterFranzoesisch;
            }
            set
            {
                if (SetProperty(ref _isFilterFranzoesisch, value))
                {
                }
            }
        }
        /// <summary>
        /// These three flags have no JSON attributes, default to false and follow the serializer's
        /// global settings.
        /// </summary>
        public bool IsFilterArbeitsmittel
        {
            get
            {
                return _isFilterArbeitsmittel;
            }
            set
            {
                if (SetProperty(ref _isFilterArbeitsmittel, value))
                {
                }
            }
        }
        public bool IsFilterArbeitsmittelKategorie
        {
            get
            {
                return _isFilterArbeitsmittelKategorie;
            }
            set
            {
                if (SetProperty(ref _isFilterArbeitsmittelKategorie, value))
                {
                }
            }
        }
        public bool IsFilterMandant
        {
            get
            {
                return _isFilterMandant;
            }
            set
            {
                if (SetProperty(ref _isFilterMandant, value))
                {
                }
            }
        }
        /// <summary>
        /// IsAktiv is a separate bool, and nothing in this class keeps it in step with Status being
        /// eStatus.Aktiv.
        /// </summary>
        public bool IsAktiv
        {
            get
            {
                return _isAktiv;
            }
            set
            {
                if (SetProperty(ref _isAktiv, value))
                {
                }
            }
        }

        /// <summary>
        /// The expression-bodied getter builds a new collection on every read, so changes made to
        /// one returned collection do not show up in later reads. JsonIgnore keeps it out of JSON.
        /// </summary>
        [JsonIgnore]
        public static ObservableCollection<DataCombobox<eSonderFilter>> TableSonderfunktionen => new ObservableCollection<DataCombobox<eSonderFilter>>()
        {
            new DataCombobox<eSonderFilter> { Wert = eSonderFilter.Unbekannt, BezeichnungKey = "Combobox-Unbekannt" },
            new DataCombobox<eSonderFilter> { Wert = eSonderFilter.UrlaubstageKleiner1Filtern, BezeichnungKey = "Combobox-UrlaubstageKleiner1Filtern" },
        };
        /// <summary>
        /// Lists only Akzeptieren and ElektronischeSignatur. A record holding Unbekannt, Text or
        /// QualifizierteElektronischeSignatur therefore has no matching entry in this list.
        /// </summary>
        [JsonIgnore]
        public static ObservableCollection<DataCombobox<eArtUnterschrift>> TableArtUnterschrift => new ObservableCollection<DataCombobox<eArtUnterschrift>>()
        {
            new DataCombobox<eArtUnterschrift> { Wert = eArtUnterschrift.Akzeptieren, BezeichnungKey = "Combobox-Akzeptieren" },
            new DataCombobox<eArtUnterschrift> { Wert = eArtUnterschrift.ElektronischeSignatur, BezeichnungKey = "Combobox-ElektronischeSignatur" },
        };
        /// <summary>
        /// Lists all four status values in enum order and, like the other tables, is rebuilt on
        /// each access.
        /// </summary>
        [JsonIgnore]
        public static ObservableCollection<DataCombobox<eStatus>> TableStatus => new ObservableCollection<DataCombobox<eStatus>>()
        {
            new DataCombobox<eStatus> { Wert = eStatus.Unbekannt, BezeichnungKey = "Combobox-Unbekannt" },
            new DataCombobox<eStatus> { Wert = eStatus.InVorbereitung, BezeichnungKey = "Combobox-InVorbereitung" },
            new DataCombobox<eStatus> { Wert = eStatus.Aktiv, BezeichnungKey = "Combobox-Aktiv" },
            new DataCombobox<eStatus> { Wert = eStatus.Inaktiv, BezeichnungKey = "Combobox-Inaktiv" },
        };
        /// <summary>
        /// Ignore leaves SignaturePage out of JSON while it is 1, and when it is missing on
        /// reading, the constructor's 1 stays. For example, a document signed on page 3 is written
        /// with SignaturePage 3, while one on page 1 is written without the property.
        /// </summary>
        [JsonProperty(DefaultValueHandling = DefaultValueHandling.Ignore)]
        [DefaultValue(1)]
        public int SignaturePage
        {
            get
            {
                return _SignaturePage;
            }
            set
            {
                if (SetProperty(ref _SignaturePage, value))
                {
                }
            }
        }
        /// <summary>
        /// Position and size of the signature box on SignaturePage, each defaulting to 0. No
        /// relation such as a positive width is enforced in this class.
        /// </summary>
        public int SignatureLocationX
        {
            get
            {
                return _SignatureLocationX;
            }
            set
            {
                if (SetProperty(ref _SignatureLocationX, value))
                {
                }
            }
        }
        public int SignatureLocationY
        {
            get
            {
                return _SignatureLocationY;
            }
            set
            {
                if (SetProperty(ref _SignatureLocationY, value))
                {
                }
            }
        }
        public int SignatureLocationWidth
        {
            get
            {
                return _SignatureLocationWidth;
            }
            set
            {
                if (SetProperty(ref _SignatureLocationWidth, value))
                {
                }
            }
        }
        public int SignatureLocationHeight
        {
            get
            {
                return _SignatureLocationHeight;
            }
            set
            {
                if (SetProperty(ref _SignatureLocationHeight, value))
                {
                }
            }
        }
        /// <summary>
        /// The public setter replaces the nested object itself, whereas Clear and CopyFrom only
        /// change its contents.
        /// </summary>
        public BindableBaseBezeichnung PushNachricht
        {
            get
            {
                return _pushNachricht;
            }
            set
            {
                if (SetProperty(ref _pushNachricht, value))
                {
                }
            }
        }

    }
}
