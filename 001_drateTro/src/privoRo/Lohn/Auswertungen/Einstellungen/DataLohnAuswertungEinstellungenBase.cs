/*
 * Holds the saved settings of one payroll evaluation as a bindable object. It covers the
 * Auswertung and AuswertungUntertyp values, three numeric link fields, twenty-one eArtFilter
 * modes, twenty filter row tables, an employee number range, two sort keys, ten group captions,
 * and lists of labels and fields. Every property setter goes through SetProperty of the base
 * class, and Newtonsoft.Json attributes make sure some defaults are still written when the object
 * is serialized. Clear puts the settings back to their starting values. CopyFrom overwrites them
 * from another instance or from the first entry of a list, and both fall back to Clear when there
 * is nothing to copy. The constructor must have run before either method, because both call
 * straight into the list objects it creates.
 */
using privoRo.Global;
using Newtonsoft.Json;
using System.Collections.Generic;
using System.ComponentModel;
using static privoRo.Global.MyGlobalEnums;

namespace privoRo.Lohn.Auswertungen.Einstellungen
{
    public class DataLohnAuswertungEinstellungenBase : BindableBaseBezeichnung, ILohnAuswertungFilter
    {
        #region private Felder
        /// <summary>
        /// Backing fields for the properties below. Clear and CopyFrom never write them directly;
        /// they always assign through the properties, so every change passes through SetProperty.
        /// </summary>
        int _bridalorAuswertungenEinstellungenLfdNr;
        eAuswertungTemplate _auswertung;
        eAuswertungSubTemplate _auswertungUntertyp;
        int _fkBridalorMandantGruppeLfdNr;
        int _fkMandantLfdNr;
        /// <summary>
        /// A new instance starts with both ends of the range at 0, because neither the field nor
        /// the constructor sets them. Only Clear assigns 1 and 99999, the values named in the
        /// DefaultValue attributes.
        /// </summary>
        int _filterMitarbeiternummerVon;
        int _filterMitarbeiternummerBis;
        /// <summary>
        /// These string fields start as empty strings rather than null, so a freshly constructed
        /// object already holds "" before Clear or a deserializer touches it.
        /// </summary>
        string _sortierung1PropertyName = "";
        string _sortierung2PropertyName = "";
        bool _isSortierung1Absteigend;
        bool _isSortierung2Absteigend;
        bool _isNurSummenzeilenAusgeben;
        /// <summary>
        /// One mode per filter dimension. Twenty of them have a TableFilter list with the same
        /// suffix, and FilterMitarbeiternummern is the only mode without such a list.
        /// </summary>
        eArtFilter _filterMitarbeiter;
        eArtFilter _filterBetriebe;
        eArtFilter _filterAbteilungen;
        eArtFilter _filterMitarbeitergruppen;
        eArtFilter _filterKostenstellen;
        eArtFilter _filterGruppe1;
        eArtFilter _filterGruppe2;
        eArtFilter _filterGruppe3;
        eArtFilter _filterGruppe4;
        eArtFilter _filterGruppe5;
        eArtFilter _filterGruppe6;
        eArtFilter _filterGruppe7;
        eArtFilter _filterGruppe8;
        eArtFilter _filterGruppe9;
        eArtFilter _filterGruppe10;
        eArtFilter _filterGeschlecht;
        eArtFilter _filterStatusMitarbeiter;
        eArtFilter _filterFibugruppe;
        eArtFilter _filterKostentraeger;
        eArtFilter _filterBeschaeftigungsbetrieb;
        eArtFilter _filterMitarbeiternummern;
        eAuswertungTabellenblatt _auswertungTabellenblatt;
        string _codeBridalorApi = "";
        /// <summary>
        /// Ten caption strings, one per numbered group. Clear resets all of them to "" and CopyFrom
        /// copies all of them.
        /// </summary>
        string _bezeichnungGruppe1 = "";
        string _bezeichnungGruppe2 = "";
        string _bezeichnungGruppe3 = "";
        string _bezeichnungGruppe4 = "";
        string _bezeichnungGruppe5 = "";
        string _bezeichnungGruppe6 = "";
        string _bezeichnungGruppe7 = "";
        string _bezeichnungGruppe8 = "";
        string _bezeichnungGruppe9 = "";
        string _bezeichnungGruppe10 = "";
        #endregion

        #region regq Enums
        /// <summary>
        /// KeinFilter is the first member and so has the value 0, which is why every eArtFilter
        /// field of a new instance is KeinFilter even before Clear runs. Without a string enum
        /// converter, Newtonsoft.Json writes these values as the numbers 0 to 3, so reordering the
        /// members would change what stored settings mean. TableArtFilter offers the choices in
        /// this same order.
        /// </summary>
        public enum eArtFilter
        {
            KeinFilter,
            Template,
            Benutzer,
            TemplateUndBenutzer
        }

        /// <summary>
        /// The twenty members are numbered 0 to 19 in declaration order, with KeineGruppierung as 0
        /// and therefore the default value. For example, Gruppe01 is 10 and Gruppe10 is 19.
        /// </summary>
        public enum eArtGruppierung
        {
            KeineGruppierung,
            Betrieb,
            Abteilung,
            Mitarbeitergruppe,
            Kostenstelle,
            Kostentraeger,
            Geschlecht,
            Fibutgruppe,
            Beschaeftigungsbetrieb,
            StatusMitarbeiter,
            Gruppe01,
            Gruppe02,
            Gruppe03,
            Gruppe04,
            Gruppe05,
            Gruppe06,
            Gruppe07,
            Gruppe08,
            Gruppe09,
            Gruppe10
        }

        /// <summary>
        /// Enum für die verschiedenen Gruppierungsarten
        /// </summary>
        public enum eGruppierung
        {
            /// <summary>
            /// Keine is 0, so an unassigned eGruppierung value reads as Keine.
            /// </summary>
            Keine,  
            Mitarbeitergruppen,
            Abteilungen,
            FibuGruppen,
            Kostenstellen
        }
        #endregion

        #region ctor
        /// <summary>
        /// Creates every list and the Beschreibung object up front, because Clear and CopyFrom call
        /// Clear, AddRange and CopyFrom on them without any null check. Scalar settings are left at
        /// their field defaults here, so call Clear to get the 1 to 99999 employee number range.
        /// </summary>
        public DataLohnAuswertungEinstellungenBase()
        {
            // With its default settings, Newtonsoft.Json reuses these existing lists when it
            // deserializes into a new instance and adds the stored items to them.
            AuswertungLabel = new List<eAuswertungLabel>();
            Beschreibung = new BindableBaseBezeichnung();
            AuswertungFelder = new List<DataLohnAuswertungEinstellungenFeld>();
            TableFilterMitarbeiter = new List<DataLohnAuswertungEinstellungenFilterZeile>();
            TableFilterBetriebe = new List<DataLohnAuswertungEinstellungenFilterZeile>();
            TableFilterAbteilungen = new List<DataLohnAuswertungEinstellungenFilterZeile>();
            TableFilterMitarbeitergruppen = new List<DataLohnAuswertungEinstellungenFilterZeile>();
            TableFilterFibugruppe = new List<DataLohnAuswertungEinstellungenFilterZeile>();
            TableFilterKostentraeger = new List<DataLohnAuswertungEinstellungenFilterZeile>();
            TableFilterBeschaeftigungsbetrieb = new List<DataLohnAuswertungEinstellungenFilterZeile>();
            TableFilterKostenstellen = new List<DataLohnAuswertungEinstellungenFilterZeile>();
            TableFilterGeschlecht = new List<DataLohnAuswertungEinstellungenFilterZeile>();
            TableFilterGruppe1 = new List<DataLohnAuswertungEinstellungenFilterZeile>();
            TableFilterGruppe2 = new List<DataLohnAuswertungEinstellungenFilterZeile>();
            TableFilterGruppe3 = new List<DataLohnAuswertungEinstellungenFilterZeile>();
            TableFilterGruppe4 = new List<DataLohnAuswertungEinstellungenFilterZeile>();
            TableFilterGruppe5 = new List<DataLohnAuswertungEinstellungenFilterZeile>();
            TableFilterGruppe6 = new List<DataLohnAuswertungEinstellungenFilterZeile>();
            TableFilterGruppe7 = new List<DataLohnAuswertungEinstellungenFilterZeile>();
            TableFilterGruppe8 = new List<DataLohnAuswertungEinstellungenFilterZeile>();
            TableFilterGruppe9 = new List<DataLohnAuswertungEinstellungenFilterZeile>();
            TableFilterGruppe10 = new List<DataLohnAuswertungEinstellungenFilterZeile>();
            TableFilterStatusMitarbeiter = new List<DataLohnAuswertungEinstellungenFilterZeile>();
        }
        #endregion

        #region public Metthoden

        /// <summary>
        /// Resets the inherited naming data first and then each setting declared here. Lists and
        /// Beschreibung are emptied in place rather than replaced, so any code holding one of those
        /// references sees it change. Because the method is virtual, an override in a derived class
        /// also runs when CopyFrom falls back to Clear.
        /// </summary>
        public virtual void Clear()
        {
            ClearBezeichnung();

            //Grunddaten
            BridalorAuswertungenEinstellungenLfdNr = 0;
            FkMandantLfdNr = 0;
            FkBridalorMandantGruppeLfdNr = 0;

            //Untertypen
            Auswertung = eAuswertungTemplate.Unbekannt;
            // Unbekannt and Standard are the template values a cleared object reports; both differ
            // from a plain default only if they are not the first members of their enums.
            AuswertungUntertyp = eAuswertungSubTemplate.Standard;

            //Filter Allgemein
            FilterMitarbeiter = eArtFilter.KeinFilter;
            FilterBetriebe = eArtFilter.KeinFilter;
            FilterAbteilungen = eArtFilter.KeinFilter;
            FilterMitarbeitergruppen = eArtFilter.KeinFilter;
            // These three tables are emptied here among the mode assignments, and the other
            // seventeen further down. The order does not change the outcome.
            TableFilterFibugruppe.Clear();
            TableFilterKostentraeger.Clear();
            TableFilterBeschaeftigungsbetrieb.Clear();
            FilterKostenstellen = eArtFilter.KeinFilter;
            FilterGeschlecht = eArtFilter.KeinFilter;
            FilterGruppe1 = eArtFilter.KeinFilter;
            FilterGruppe2 = eArtFilter.KeinFilter;
            FilterGruppe3 = eArtFilter.KeinFilter;
            FilterGruppe4 = eArtFilter.KeinFilter;
            FilterGruppe5 = eArtFilter.KeinFilter;
            FilterGruppe6 = eArtFilter.KeinFilter;
            FilterGruppe7 = eArtFilter.KeinFilter;
            FilterGruppe8 = eArtFilter.KeinFilter;
            FilterGruppe9 = eArtFilter.KeinFilter;
            FilterGruppe10 = eArtFilter.KeinFilter;
            FilterStatusMitarbeiter = eArtFilter.KeinFilter;

            FilterFibugruppe = eArtFilter.KeinFilter;
            FilterKostentraeger = eArtFilter.KeinFilter;
            FilterBeschaeftigungsbetrieb = eArtFilter.KeinFilter;

            FilterMitarbeiternummern = eArtFilter.KeinFilter;
            // These match the DefaultValue attributes of the two properties. For example, after
            // Clear the range is 1 to 99999, whereas a freshly constructed instance still holds 0
            // and 0.
            FilterMitarbeiternummerVon = 1;
            FilterMitarbeiternummerBis = 99999;

            // The three strings are reset to "" rather than null, which keeps them in the same
            // state as a new instance.
            CodeBridalorApi = "";
            Sortierung1PropertyName = "";
            Sortierung2PropertyName = "";
            IsNurSummenzeilenAusgeben = false;
            IsSortierung1Absteigend = false;
            IsSortierung2Absteigend = false;

            BezeichnungGruppe1 = "";
            BezeichnungGruppe2 = "";
            BezeichnungGruppe3 = "";
            BezeichnungGruppe4 = "";
            BezeichnungGruppe5 = "";
            BezeichnungGruppe6 = "";
            BezeichnungGruppe7 = "";
            BezeichnungGruppe8 = "";
            BezeichnungGruppe9 = "";
            BezeichnungGruppe10 = "";

            // Beschreibung keeps its instance; only its content is reset, through
            // ClearBezeichnung.
            AuswertungLabel.Clear();
            Beschreibung.ClearBezeichnung();
            AuswertungFelder.Clear();
            TableFilterMitarbeiter.Clear();
            TableFilterBetriebe.Clear();
            TableFilterAbteilungen.Clear();
            TableFilterMitarbeitergruppen.Clear();
            TableFilterKostenstellen.Clear();
            TableFilterGeschlecht.Clear();
            TableFilterGruppe1.Clear();
            TableFilterGruppe2.Clear();
            TableFilterGruppe3.Clear();
            TableFilterGruppe4.Clear();
            TableFilterGruppe5.Clear();
            TableFilterGruppe6.Clear();
            TableFilterGruppe7.Clear();
            TableFilterGruppe8.Clear();
            TableFilterGruppe9.Clear();
            TableFilterGruppe10.Clear();
            TableFilterStatusMitarbeiter.Clear();
        }

        /// <summary>
        /// Overwrites this object with the settings of source, and a null source resets it through
        /// Clear instead of throwing. The inherited part, the scalar settings, Beschreibung and the
        /// lists are handled in that order. Each list is emptied first and then refilled from the
        /// matching list of the source.
        /// </summary>
        public void CopyFrom(DataLohnAuswertungEinstellungenBase source)
        {
            if (source == null)
            {
                Clear();
                return;
            }

            // The lines after this cover only members declared in this class, so anything a
            // derived class adds is not copied by this method.
            base.CopyFrom(source);

            BridalorAuswertungenEinstellungenLfdNr = source.BridalorAuswertungenEinstellungenLfdNr;
            FkMandantLfdNr = source.FkMandantLfdNr;
            FkBridalorMandantGruppeLfdNr = source.FkBridalorMandantGruppeLfdNr;

            // Auswertung and AuswertungUntertyp are copied as a pair, and CodeBridalorApi travels
            // with them.
            Auswertung = source.Auswertung;
            AuswertungUntertyp = source.AuswertungUntertyp;
            CodeBridalorApi = source.CodeBridalorApi;

            // All twenty-one filter modes are copied. Each table list is handled separately
            // further down, so a mode and its table always come from the same source.
            FilterMitarbeiter = source.FilterMitarbeiter;
            FilterBetriebe = source.FilterBetriebe;
            FilterAbteilungen = source.FilterAbteilungen;
            FilterMitarbeitergruppen = source.FilterMitarbeitergruppen;
            FilterKostenstellen = source.FilterKostenstellen;
            FilterGeschlecht = source.FilterGeschlecht;
            FilterGruppe1 = source.FilterGruppe1;
            FilterGruppe2 = source.FilterGruppe2;
            FilterGruppe3 = source.FilterGruppe3;
            FilterGruppe4 = source.FilterGruppe4;
            FilterGruppe5 = source.FilterGruppe5;
            FilterGruppe6 = source.FilterGruppe6;
            FilterGruppe7 = source.FilterGruppe7;
            FilterGruppe8 = source.FilterGruppe8;
            FilterGruppe9 = source.FilterGruppe9;
            FilterGruppe10 = source.FilterGruppe10;
            FilterStatusMitarbeiter = source.FilterStatusMitarbeiter;

            FilterFibugruppe = source.FilterFibugruppe;
            FilterKostentraeger = source.FilterKostentraeger;
            FilterBeschaeftigungsbetrieb = source.FilterBeschaeftigungsbetrieb;

            // Bis is set before Von, and nothing checks the order of the two. For example, a
            // source with Von 500 and Bis 100 is copied exactly as it is.
            FilterMitarbeiternummerBis = source.FilterMitarbeiternummerBis;
            FilterMitarbeiternummerVon = source.FilterMitarbeiternummerVon;
            FilterMitarbeiternummern = source.FilterMitarbeiternummern;

            Sortierung1PropertyName = source.Sortierung1PropertyName;
            Sortierung2PropertyName = source.Sortierung2PropertyName;
            IsSortierung1Absteigend = source.IsSortierung1Absteigend;
            IsSortierung2Absteigend = source.IsSortierung2Absteigend;
            IsNurSummenzeilenAusgeben = source.IsNurSummenzeilenAusgeben;
            // This is the one setting CopyFrom transfers that Clear leaves untouched.
            AuwertungTabellenblatt = source.AuwertungTabellenblatt;

            BezeichnungGruppe1 = source.BezeichnungGruppe1;
            BezeichnungGruppe2 = source.BezeichnungGruppe2;
            BezeichnungGruppe3 = source.BezeichnungGruppe3;
            BezeichnungGruppe4 = source.BezeichnungGruppe4;
            BezeichnungGruppe5 = source.BezeichnungGruppe5;
            BezeichnungGruppe6 = source.BezeichnungGruppe6;
            BezeichnungGruppe7 = source.BezeichnungGruppe7;
            BezeichnungGruppe8 = source.BezeichnungGruppe8;
            BezeichnungGruppe9 = source.BezeichnungGruppe9;
            BezeichnungGruppe10 = source.BezeichnungGruppe10;

            // Copies into the existing Beschreibung instance instead of taking over the source's
            // object, so the two settings objects do not share it.
            Beschreibung.CopyFrom(source.Beschreibung);

            // Each list keeps its own instance: it is emptied here and refilled below with the
            // source's elements. Adding or removing entries on one object afterwards therefore
            // does not affect the other. If the element type is a class, both lists then point to
            // the same row and field objects.
            AuswertungLabel.Clear();
            AuswertungFelder.Clear();
            TableFilterMitarbeiter.Clear();
            TableFilterBetriebe.Clear();
            TableFilterAbteilungen.Clear();
            TableFilterMitarbeitergruppen.Clear();
            TableFilterFibugruppe.Clear();
            TableFilterKostentraeger.Clear();
            TableFilterBeschaeftigungsbetrieb.Clear();
            TableFilterKostenstellen.Clear();
            TableFilterGeschlecht.Clear();
            TableFilterGruppe1.Clear();
            TableFilterGruppe2.Clear();
            TableFilterGruppe3.Clear();
            TableFilterGruppe4.Clear();
            TableFilterGruppe5.Clear();
            TableFilterGruppe6.Clear();
            TableFilterGruppe7.Clear();
            TableFilterGruppe8.Clear();
            TableFilterGruppe9.Clear();
            TableFilterGruppe10.Clear();
            TableFilterStatusMitarbeiter.Clear();

            // AuswertungLabel holds enum values, so those are copied outright. The other lists
            // receive the source's elements in the same order.
            AuswertungLabel.AddRange(source.AuswertungLabel);
            AuswertungFelder.AddRange(source.AuswertungFelder);
            TableFilterMitarbeiter.AddRange(source.TableFilterMitarbeiter);
            TableFilterBetriebe.AddRange(source.TableFilterBetriebe);
            TableFilterAbteilungen.AddRange(source.TableFilterAbteilungen);
            TableFilterMitarbeitergruppen.AddRange(source.TableFilterMitarbeitergruppen);
            TableFilterFibugruppe.AddRange(source.TableFilterFibugruppe);
            TableFilterKostentraeger.AddRange(source.TableFilterKostentraeger);
            TableFilterBeschaeftigungsbetrieb.AddRange(source.TableFilterBeschaeftigungsbetrieb);
            TableFilterKostenstellen.AddRange(source.TableFilterKostenstellen);
            TableFilterGeschlecht.AddRange(source.TableFilterGeschlecht);
            TableFilterGruppe1.AddRange(source.TableFilterGruppe1);
            TableFilterGruppe2.AddRange(source.TableFilterGruppe2);
            TableFilterGruppe3.AddRange(source.TableFilterGruppe3);
            TableFilterGruppe4.AddRange(source.TableFilterGruppe4);
            TableFilterGruppe5.AddRange(source.TableFilterGruppe5);
            TableFilterGruppe6.AddRange(source.TableFilterGruppe6);
            TableFilterGruppe7.AddRange(source.TableFilterGruppe7);
            TableFilterGruppe8.AddRange(source.TableFilterGruppe8);
            TableFilterGruppe9.AddRange(source.TableFilterGruppe9);
            TableFilterGruppe10.AddRange(source.TableFilterGruppe10);
            TableFilterStatusMitarbeiter.AddRange(source.TableFilterStatusMitarbeiter);
        }

        /// <summary>
        /// Copies only the first entry and ignores the rest. For example, for a list of three
        /// settings, only liste[0] is used. A null or empty list resets this object through Clear.
        /// </summary>
        public void CopyFrom(List<DataLohnAuswertungEinstellungenBase> liste)
        {
            if (liste == null || liste.Count < 1)
            {
                Clear();
                return;
            }
            // A null first entry reaches the null branch of the other overload and ends in Clear
            // as well.
            CopyFrom(liste[0]);
        }

        #endregion



        #region Properties

        /// <summary>
        /// Every property in this region stores into its backing field through SetProperty of the
        /// base class, so assigning a value always passes through that method.
        /// </summary>
        public int BridalorAuswertungenEinstellungenLfdNr
        {
            get => _bridalorAuswertungenEinstellungenLfdNr;
            set => SetProperty(ref _bridalorAuswertungenEinstellungenLfdNr, value);
        }

        public int FkMandantLfdNr
        {
            get => _fkMandantLfdNr;
            set => SetProperty(ref _fkMandantLfdNr, value);
        }

        public int FkBridalorMandantGruppeLfdNr
        {
            get => _fkBridalorMandantGruppeLfdNr;
            set => SetProperty(ref _fkBridalorMandantGruppeLfdNr, value);
        }

        public eAuswertungTemplate Auswertung
        {
            get => _auswertung;
            set => SetProperty(ref _auswertung, value);
        }

        public eAuswertungSubTemplate AuswertungUntertyp
        {
            get => _auswertungUntertyp;
            set => SetProperty(ref _auswertungUntertyp, value);
        }

        public eArtFilter FilterMitarbeiter
        {
            get => _filterMitarbeiter;
            set => SetProperty(ref _filterMitarbeiter, value);
        }

        /// <summary>
        /// DefaultValue(1) does not set the field; it only tells serializers and designers which
        /// value counts as default. DefaultValueHandling.Include makes Newtonsoft.Json write the
        /// value even when it equals 1, so serialized settings always carry the lower bound.
        /// </summary>
        [DefaultValue(1)]
        [JsonProperty(DefaultValueHandling = DefaultValueHandling.Include)]
        public int FilterMitarbeiternummerVon
        {
            get => _filterMitarbeiternummerVon;
            set => SetProperty(ref _filterMitarbeiternummerVon, value);
        }

        /// <summary>
        /// Upper end of the range, following the same serialization rule as
        /// FilterMitarbeiternummerVon. Its declared default of 99999 is also the value Clear
        /// assigns.
        /// </summary>
        [DefaultValue(99999)]
        [JsonProperty(DefaultValueHandling = DefaultValueHandling.Include)]
        public int FilterMitarbeiternummerBis
        {
            get => _filterMitarbeiternummerBis;
            set => SetProperty(ref _filterMitarbeiternummerBis, value);
        }

        public bool IsSortierung1Absteigend
        {
            get => _isSortierung1Absteigend;
            set => SetProperty(ref _isSortierung1Absteigend, value);
        }

        public bool IsSortierung2Absteigend
        {
            get => _isSortierung2Absteigend;
            set => SetProperty(ref _isSortierung2Absteigend, value);
        }

        /// <summary>
        /// Cleared to false by Clear and copied by CopyFrom together with the sort settings.
        /// </summary>
        public bool IsNurSummenzeilenAusgeben
        {
            get => _isNurSummenzeilenAusgeben;
            set => SetProperty(ref _isNurSummenzeilenAusgeben, value); 
        }

        public eArtFilter FilterBetriebe
        {
            get => _filterBetriebe;
            set => SetProperty(ref _filterBetriebe, value);
        }

        public eArtFilter FilterAbteilungen
        {
            get => _filterAbteilungen;
            set => SetProperty(ref _filterAbteilungen, value);
        }

        public eArtFilter FilterMitarbeitergruppen
        {
            get => _filterMitarbeitergruppen;
            set => SetProperty(ref _filterMitarbeitergruppen, value);
        }

        public eArtFilter FilterKostenstellen
        {
            get => _filterKostenstellen;
            set => SetProperty(ref _filterKostenstellen, value);
        }

        public eArtFilter FilterGeschlecht
        {
            get => _filterGeschlecht;
            set => SetProperty(ref _filterGeschlecht, value);
        }

        public eArtFilter FilterGruppe1
        {
            get => _filterGruppe1;
            set => SetProperty(ref _filterGruppe1, value);
        }

        public eArtFilter FilterGruppe2
        {
            get => _filterGruppe2;
            set => SetProperty(ref _filterGruppe2, value);
        }

        public eArtFilter FilterGruppe3
        {
            get => _filterGruppe3;
            set => SetProperty(ref _filterGruppe3, value); 
        }

        public eArtFilter FilterGruppe4
        {
            get => _filterGruppe4;
            set => SetProperty(ref _filterGruppe4, value);
        }

        public eArtFilter FilterGruppe5
        {
            get => _filterGruppe5;
            set => SetProperty(ref _filterGruppe5, value);
        }

        public eArtFilter FilterGruppe6
        {
            get => _filterGruppe6;
            set => SetProperty(ref _filterGruppe6, value);
        }

        public eArtFilter FilterGruppe7
        {
            get => _filterGruppe7;
            set => SetProperty(ref _filterGruppe7, value);
        }

        public eArtFilter FilterGruppe8
        {
            get => _filterGruppe8;
            set => SetProperty(ref _filterGruppe8, value);
        }

        public eArtFilter FilterGruppe9
        {
            get => _filterGruppe9;
            set => SetProperty(ref _filterGruppe9, value);
        }

        public eArtFilter FilterGruppe10
        {
            get => _filterGruppe10;
            set => SetProperty(ref _filterGruppe10, value);
        }

        public eArtFilter FilterStatusMitarbeiter
        {
            get => _filterStatusMitarbeiter;
            set => SetProperty(ref _filterStatusMitarbeiter, value);
        }

        public eArtFilter FilterFibugruppe
        {
            get => _filterFibugruppe;
            set => SetProperty(ref _filterFibugruppe, value);
        }

        public eArtFilter FilterKostentraeger
        {
            get => _filterKostentraeger;
            set => SetProperty(ref _filterKostentraeger, value);
        }

        public eArtFilter FilterBeschaeftigungsbetrieb
        {
            get => _filterBeschaeftigungsbetrieb;
            set => SetProperty(ref _filterBeschaeftigungsbetrieb, value);
        }

        /// <summary>
        /// Unlike the other filter modes, this one has no matching TableFilter list. Clear resets
        /// it together with the Von/Bis range.
        /// </summary>
        public eArtFilter FilterMitarbeiternummern
        {
            get => _filterMitarbeiternummern;
            set => SetProperty(ref _filterMitarbeiternummern, value);
        }

        /// <summary>
        /// This value is not reset by Clear; CopyFrom takes it over from source.
        /// </summary>
        public eAuswertungTabellenblatt AuwertungTabellenblatt
        {
            get => _auswertungTabellenblatt;
            set => SetProperty(ref _auswertungTabellenblatt, value);
        }

        /// <summary>
        /// DefaultValue("") with Include keeps empty captions in the JSON output instead of
        /// dropping them. The same pair of attributes sits on all ten BezeichnungGruppe properties
        /// and on the three strings that follow.
        /// </summary>
        [DefaultValue("")]
        [JsonProperty(DefaultValueHandling = DefaultValueHandling.Include)]
        public string BezeichnungGruppe1
        {
            get => _bezeichnungGruppe1;
            set => SetProperty(ref _bezeichnungGruppe1, value);
        }

        [DefaultValue("")]
        [JsonProperty(DefaultValueHandling = DefaultValueHandling.Include)]
        public string BezeichnungGruppe2
        {
            get => _bezeichnungGruppe2;
            set => SetProperty(ref _bezeichnungGruppe2, value);
        }

        [DefaultValue("")]
        [JsonProperty(DefaultValueHandling = DefaultValueHandling.Include)]
        public string BezeichnungGruppe3
        {
            get => _bezeichnungGruppe3;
            set => SetProperty(ref _bezeichnungGruppe3, value);
        }

        [DefaultValue("")]
        [JsonProperty(DefaultValueHandling = DefaultValueHandling.Include)]
        public string BezeichnungGruppe4
        {
            get => _bezeichnungGruppe4;
            set => SetProperty(ref _bezeichnungGruppe4, value);
        }

        [DefaultValue("")]
        [JsonProperty(DefaultValueHandling = DefaultValueHandling.Include)]
        public string BezeichnungGruppe5
        {
            get => _bezeichnungGruppe5;
            set => SetProperty(ref _bezeichnungGruppe5, value);
        }

        [DefaultValue("")]
        [JsonProperty(DefaultValueHandling = DefaultValueHandling.Include)]
        public string BezeichnungGruppe6
        {
            get => _bezeichnungGruppe6;
            set => SetProperty(ref _bezeichnungGruppe6, value); 
        }

        [DefaultValue("")]
        [JsonProperty(DefaultValueHandling = DefaultValueHandling.Include)]
        public string BezeichnungGruppe7
        {
            get => _bezeichnungGruppe7;
            set => SetProperty(ref _bezeichnungGruppe7, value);
        }

        [DefaultValue("")]
        [JsonProperty(DefaultValueHandling = DefaultValueHandling.Include)]
        public string BezeichnungGruppe8
        {
            get => _bezeichnungGruppe8;
            set => SetProperty(ref _bezeichnungGruppe8, value);
        }

        [DefaultValue("")]
        [JsonProperty(DefaultValueHandling = DefaultValueHandling.Include)]
        public string BezeichnungGruppe9 
        {
            get => _bezeichnungGruppe9;
            set => SetProperty(ref _bezeichnungGruppe9, value);
        }

        [DefaultValue("")]
        [JsonProperty(DefaultValueHandling = DefaultValueHandling.Include)]
        public string BezeichnungGruppe10
        {
            get => _bezeichnungGruppe10;
            set => SetProperty(ref _bezeichnungGruppe10, value);
        }

        /// <summary>
        /// Reset to "" by Clear and copied by CopyFrom along with Auswertung and
        /// AuswertungUntertyp.
        /// </summary>
        [DefaultValue("")]
        [JsonProperty(DefaultValueHandling = DefaultValueHandling.Include)]
        public string CodeBridalorApi
        {
            get => _codeBridalorApi;
            set => SetProperty(ref _codeBridalorApi, value);
        }

        /// <summary>
        /// Stored as plain text; nothing in this class checks that the name matches a real
        /// property. IsSortierung1Absteigend is reset and copied alongside it.
        /// </summary>
        [DefaultValue("")]
        [JsonProperty(DefaultValueHandling = DefaultValueHandling.Include)]
        public string Sortierung1PropertyName 
        {
            get => _sortierung1PropertyName;
            set => SetProperty(ref _sortierung1PropertyName, value);
        }

        [DefaultValue("")]
        [JsonProperty(DefaultValueHandling = DefaultValueHandling.Include)]
        public string Sortierung2PropertyName 
        {
            get => _sortierung2PropertyName;
            set => SetProperty(ref _sortierung2PropertyName, value);
        }

        /// <summary>
        /// Virtual and returning "" in this class; derived settings classes can override this and
        /// ZugriffsrechtEinstellungenSchreiben to supply their own values.
        /// </summary>
        public virtual string ZugriffsrechtEinstellungenLesen
        {
            get
            {
                return "";
            }
        }

        public virtual string ZugriffsrechtEinstellungenSchreiben 
        {
            get
            {
                return "";
            }
        }

        /// <summary>
        /// The public setters allow another list, or null, to be assigned. Clear and CopyFrom
        /// always work on whichever instance is current when they run.
        /// </summary>
        public List<DataLohnAuswertungEinstellungenFilterZeile> TableFilterMitarbeiter { get; set; }

        public List<DataLohnAuswertungEinstellungenFilterZeile> TableFilterBetriebe { get; set; }

        public List<DataLohnAuswertungEinstellungenFilterZeile> TableFilterAbteilungen { get; set; }

        public List<DataLohnAuswertungEinstellungenFilterZeile> TableFilterMitarbeitergruppen { get; set; }

        public List<DataLohnAuswertungEinstellungenFilterZeile> TableFilterKostenstellen { get; set; }

        public List<DataLohnAuswertungEinstellungenFilterZeile> TableFilterGeschlecht { get; set; }

        public List<DataLohnAuswertungEinstellungenFilterZeile> TableFilterGruppe1 { get; set; }

        public List<DataLohnAuswertungEinstellungenFilterZeile> TableFilterGruppe2 { get; set; }

        public List<DataLohnAuswertungEinstellungenFilterZeile> TableFilterGruppe3 { get; set; }

        public List<DataLohnAuswertungEinstellungenFilterZeile> TableFilterGruppe4 { get; set; }

        public List<DataLohnAuswertungEinstellungenFilterZeile> TableFilterGruppe5 { get; set; }

        public List<DataLohnAuswertungEinstellungenFilterZeile> TableFilterGruppe6 { get; set; }

        public List<DataLohnAuswertungEinstellungenFilterZeile> TableFilterGruppe7 { get; set; }

        public List<DataLohnAuswertungEinstellungenFilterZeile> TableFilterGruppe8 { get; set; }

        public List<DataLohnAuswertungEinstellungenFilterZeile> TableFilterGruppe9 { get; set; }

        public List<DataLohnAuswertungEinstellungenFilterZeile> TableFilterGruppe10 { get; set; }

        public List<DataLohnAuswertungEinstellungenFilterZeile> TableFilterFibugruppe { get; set; }

        public List<DataLohnAuswertungEinstellungenFilterZeile> TableFilterKostentraeger { get; set; }

        public List<DataLohnAuswertungEinstellungenFilterZeile> TableFilterBeschaeftigungsbetrieb { get; set; }

        public List<DataLohnAuswertungEinstellungenFilterZeile> TableFilterStatusMitarbeiter { get; set; }
        #endregion
        #region ILohnAuswertungEinstellungenFilter

        /// <summary>
        /// Like the filter tables, these three are created in the constructor, emptied in place by
        /// Clear and filled element by element by CopyFrom.
        /// </summary>
        public List<eAuswertungLabel> AuswertungLabel { get; set; }

        public List<DataLohnAuswertungEinstellungenFeld> AuswertungFelder { get; set; }
        public BindableBaseBezeichnung Beschreibung { get; set; }
        #endregion ILohnAuswertungEinstellungenFilter

        #region ILohnAuswertungEinstellungenFilter-Hilfswerte
        /// <summary>
        /// Builds a fresh list on every read, so callers may change the returned list without
        /// affecting later reads.
        /// </summary>
        [JsonIgnore]
        public static List<DataCombobox<eArtFilter>> TableArtFilter
        {
            get
            {
                // Contains one entry per eArtFilter member, in declaration order, each pairing the
                // value with a BezeichnungKey. A member added to eArtFilter has to be added here
                // as well to appear in the list.
                return new List<DataCombobox<eArtFilter>> {
                    new DataCombobox<eArtFilter>{
                        Wert = eArtFilter.KeinFilter, BezeichnungKey = "Combobox-KeinFilter"
                    },
                    new DataCombobox<eArtFilter>{
                        Wert = eArtFilter.Template, BezeichnungKey = "Combobox-Template"
                    },
                    new DataCombobox<eArtFilter>{
                        Wert = eArtFilter.Benutzer, BezeichnungKey = "Combobox-Benutzer"
                    },
                    new DataCombobox<eArtFilter>{
                        Wert = eArtFilter.TemplateUndBenutzer,BezeichnungKey = "Combobox-TemplateUndBenutzer"
                    },
                };
            }
        }
        #endregion
    }
}
