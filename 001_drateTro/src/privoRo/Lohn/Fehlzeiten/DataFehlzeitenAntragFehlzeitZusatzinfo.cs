/*
 * Holds a flat, bindable record of flags, decimal amounts, dates, texts and two lists for the
 * Fehlzeit, Genehmigung, Kontingent and Vertretung values, with no calculations of its own. The
 * constructor creates the two lists and then calls Clear, so every new instance starts from the
 * same reset state: strings empty, numbers zero, flags false, dates at DateTime.MinValue. Clear
 * and the two CopyFrom overloads are the only members with logic. Every other scalar member is a
 * property whose setter goes through SetProperty. Any property added here also needs a line in
 * Clear and in CopyFrom, or its old value survives a reset or a copy.
 */
using System;
using System.Collections.Generic;

using privoRo.Global;
using norbeVo.Workflows.Templates;


namespace privoRo.Lohn.Fehlzeiten
{
    /// <summary>
    /// Derives from BindableBase and is refilled in place by Clear and CopyFrom rather than
    /// rebuilt, so a caller holding a reference to one instance sees the new values through that
    /// same reference. The class does no cross-field checks: for example,
    /// IsKeineGenehmigungErforderlich and IsGenehmigung1Erforderlich can both be true at once, and
    /// keeping them consistent is up to whoever fills the instance.
    /// </summary>
    public class DataFehlzeitenAntragFehlzeitZusatzinfo : BindableBase
    {
        /// <summary>
        /// The bool backing fields start false by language default, and Clear sets each one back to
        /// false, so every flag reads false on a new or cleared instance until a caller or CopyFrom
        /// sets it.
        /// </summary>
        private bool _isGenehmigung1Erforderlich;
        private bool _isGenehmigung2Erforderlich;
        private bool _isGenehmiger1NichtErmittelbar;
        private bool _isGenehmiger2NichtErmittelbar;
        private bool _isHalbeUrlaubstageErlauben;
        private bool _isKeineGenehmigungErforderlich;
        private bool _isMitarbeiterDuerfenAbwesenheitenLoeschen;
        private bool _isMitarbeiterDuerfenGenehmigteAbwesenheitenBearbeiten;
        private bool _isMitarbeiterDuerfenUrlaubstageAusFolgejahrNehmen;
        private bool _isUnlimitierterAnspruch;
        private bool _isVertretungMussGenehmigen;
        private bool _isGenehmigung1Schreiben;
        private bool _isGenehmigung2Schreiben;
        private bool _isGenehmigungVertretungSchreiben;
        private bool _isSamstagArbeitstag;
        private bool _isGenehmigungDarfWiderrufenWerden;
        private bool _isMitarbeiterDuerfenBegonnenenUrlaubStornieren;
        private bool _isVorlaeufigerUrlaubMoeglich;
        private bool _isKeineVertretungAuswaehlbar;
        private bool _isUrlaubFolgejahrAnzeigen;
        /// <summary>
        /// Clear sets both dates to DateTime.MinValue. A reset instance therefore carries that
        /// value rather than a real date, and readers have to tell the two apart.
        /// </summary>
        private DateTime _austritt;
        private DateTime _eintritt;
        /// <summary>
        /// These amounts are decimal, so fractional values such as 0.5 or 2.5 are stored exactly,
        /// with no binary rounding. Clear sets each one to 0M.
        /// </summary>
        private decimal _fehlzeitVortragJahr;
        private decimal _fehlzeitVortragVorjahr;
        private decimal _dauerFehlzeit;
        private decimal _fehlzeitGenommen;
        private decimal _fehlzeitGeplant;
        private decimal _fehlzeitBeantragt;
        private decimal _fehlzeitVerfallen;
        private decimal _fehlzeitFolgejahr;
        /// <summary>
        /// Both enum fields get named members in Clear (Urlaubstage and NichtAuswaehlbar) rather
        /// than being left at the enum's default value.
        /// </summary>
        private DataFehlzeitenStammUrlaubseinstellungen.eBerechnungseinheit _berechnungseinheit;
        private DataWorkflowFehlzeiten.eGenehmigerAuswaehlen _genehmiger1Auswaehlen;
        /// <summary>
        /// These int fields, including the Fk...LfdNr numbers, hold 0 after Clear.
        /// </summary>
        private int _vertretungErforderlichNachTagen;
        private int _fkBridalorFunktionsmatrixGruppeGenehmigung1LfdNr;
        private int _fkBridalorFunktionsmatrixGruppeGenehmigung2LfdNr;
        private int _fkInternetMandantLohnMitarbeiterGenehmiger1DefaultLfdNr;
        /// <summary>
        /// The quota data comes as five numbered slots. Each slot is a Wert, an Anspruch and a
        /// Bezeichnung field, with the same suffix 01 to 05. They are separate fields rather than
        /// an array, so a further slot needs a new field, property, Clear line and CopyFrom line
        /// for each of the three.
        /// </summary>
        private decimal _wertKontingent01;
        private decimal _wertKontingent02;
        private decimal _wertKontingent03;
        private decimal _wertKontingent04;
        private decimal _wertKontingent05;
        private decimal _anspruchKontingent01;
        private decimal _anspruchKontingent02;
        private decimal _anspruchKontingent03;
        private decimal _anspruchKontingent04;
        private decimal _anspruchKontingent05;
        /// <summary>
        /// The Bildungsurlaub pair is held apart from the numbered Kontingent slots, but Clear and
        /// CopyFrom handle it the same way.
        /// </summary>
        private decimal _anspruchBildungsurlaub;
        private decimal _saldoBildungsurlaub;
        /// <summary>
        /// Unlike the strings below, the name fields have no initializer. The constructor's call to
        /// Clear sets them to "" before any caller can read them, so they read null only if a
        /// caller assigns null.
        /// </summary>
        private string _mitarbeiterVorname;
        private string _mitarbeiterNachname;
        private int _mitarbeiternummer;
        private string _vertretungVorname;
        private string _vertretungNachname;
        private int _vertretungMitarbeiternummer;
        private bool _isAbwesenheitVertretungPruefen;
        /// <summary>
        /// These strings start at "" both here and in Clear, so a new or cleared instance never
        /// returns null from them.
        /// </summary>
        private string _bezeichnungGenehmigungStufe1 = "";
        private string _bezeichnungGenehmigungStufe2 = "";
        private string _bemerkungAntragstellerUeberschrift = "";
        private string _bemerkungGenehmigung1Ueberschrift = "";
        private string _bemerkungGenehmigung1 = "";
        private string _bemerkungGenehmigung2Ueberschrift = "";
        private string _bemerkungGenehmigung2 = "";
        private string _bemerkungVertretungUeberschrift = "";
        private string _bemerkungVertretung = "";
        /// <summary>
        /// AnzahlGenehmigungen is stored as text, not as a number, and Clear and CopyFrom treat it
        /// like the other strings.
        /// </summary>
        private string _anzahlGenehmigungen = "";
        private string _bezeichnungKontingent01 = "";
        private string _bezeichnungKontingent02 = "";
        private string _bezeichnungKontingent03 = "";
        private string _bezeichnungKontingent04 = "";
        private string _bezeichnungKontingent05 = "";

        /// <summary>
        /// The order of steps matters here. Clear calls Clear() on both lists and would throw
        /// NullReferenceException if they did not exist yet, so both lists are created before Clear
        /// is called.
        /// </summary>
        public DataFehlzeitenAntragFehlzeitZusatzinfo()
        {
            FehlzeitenAuswaehlbar = new List<DataFehlzeitenStammFehlzeitenart.eWorkflowArt>();
            AuswahlGenehmiger1    = new List<DataLohnMitarbeiterlisteEnterprise>();

            // Clear does more than the field initializers do: it sets the name fields to ""
            // instead of null, and it sets the two enums to their chosen named members.
            Clear();
        }

        /// <summary>
        /// Resets every scalar property through its setter rather than its backing field, so
        /// SetProperty sees each change. It then empties the two lists in place, keeping the same
        /// List objects. Precondition: neither list property may have been set to null through its
        /// public setter, or the list calls at the end throw NullReferenceException after all the
        /// scalars have already been reset.
        /// </summary>
        public void Clear()
        {
            AnzahlGenehmigungen = "";
            Austritt = DateTime.MinValue;
            BemerkungAntragstellerUeberschrift = "";
            BemerkungGenehmigung1 = "";
            BemerkungGenehmigung1Ueberschrift = "";
            BemerkungGenehmigung2 = "";
            BemerkungGenehmigung2Ueberschrift = "";
            BemerkungVertretung = "";
            BemerkungVertretungUeberschrift = "";
            // After a reset, Berechnungseinheit reads Urlaubstage, not whatever unit the previous
            // content used.
            Berechnungseinheit = DataFehlzeitenStammUrlaubseinstellungen.eBerechnungseinheit.Urlaubstage;
            BezeichnungGenehmigungStufe1 = "";
            BezeichnungGenehmigungStufe2 = "";
            DauerFehlzeit      = 0M;
            Eintritt           = DateTime.MinValue;
            FehlzeitGenommen   = 0M;
            FehlzeitGeplant    = 0M;
            FehlzeitBeantragt  = 0M;
            FehlzeitVortragJahr   = 0M;
            FehlzeitVortragVorjahr   = 0M;
            FehlzeitVerfallen = 0M;
            FehlzeitFolgejahr = 0M;
            FkBridalorFunktionsmatrixGruppeGenehmigung1LfdNr = 0;
            FkBridalorFunktionsmatrixGruppeGenehmigung2LfdNr = 0;
            FkInternetMandantLohnMitarbeiterGenehmiger1DefaultLfdNr = 0;
            // After a reset, Genehmiger1Auswaehlen reads NichtAuswaehlbar; AuswahlGenehmiger1 is
            // emptied further down.
            Genehmiger1Auswaehlen  = DataWorkflowFehlzeiten.eGenehmigerAuswaehlen.NichtAuswaehlbar;
            IsGenehmigung1Erforderlich                               = false;
            IsGenehmigung1Schreiben                                  = false;
            IsGenehmigung2Erforderlich                               = false;
            IsGenehmigung2Schreiben                                  = false;
            IsGenehmiger1NichtErmittelbar                            = false;
            IsGenehmiger2NichtErmittelbar                            = false;
            IsGenehmigungDarfWiderrufenWerden                        = false;
            IsGenehmigungVertretungSchreiben                         = false;
            IsKeineVertretungAuswaehlbar                             = false;
            IsHalbeUrlaubstageErlauben                               = false;
            IsKeineGenehmigungErforderlich                           = false;
            IsAbwesenheitVertretungPruefen                           = false;
            IsMitarbeiterDuerfenAbwesenheitenLoeschen                = false;
            IsMitarbeiterDuerfenBegonnenenUrlaubStornieren           = false;
            IsMitarbeiterDuerfenBegonnenenUrlaubStornieren           = false;
            IsMitarbeiterDuerfenGenehmigteAbwesenheitenBearbeiten    = false;
            IsMitarbeiterDuerfenUrlaubstageAusFolgejahrNehmen        = false;
            IsSamstagArbeitstag                                      = false;
            IsUnlimitierterAnspruch                                  = false;
            IsVertretungMussGenehmigen                               = false;
            IsVorlaeufigerUrlaubMoeglich                             = false;
            IsUrlaubFolgejahrAnzeigen                                = false;
            VertretungErforderlichNachTagen                          = 0;
            WertKontingent01 = 0M;
            WertKontingent02 = 0M;
            WertKontingent03 = 0M;
            WertKontingent04 = 0M;
            WertKontingent05 = 0M;
            BezeichnungKontingent01 = "";
            BezeichnungKontingent02 = "";
            BezeichnungKontingent03 = "";
            BezeichnungKontingent04 = "";
            BezeichnungKontingent05 = "";
            AnspruchKontingent01 = 0M;
            AnspruchKontingent02 = 0M;
            AnspruchKontingent03 = 0M;
            AnspruchKontingent04 = 0M;
            AnspruchKontingent05 = 0M;
            AnspruchBildungsurlaub = 0M;
            SaldoBildungsurlaub = 0M;
            MitarbeiterVorname = "";
            MitarbeiterNachname = "";
            Mitarbeiternummer = 0;
            VertretungVorname = "";
            VertretungNachname = "";
            VertretungMitarbeiternummer = 0;
            // The lists are emptied in place instead of being replaced. Any other code holding the
            // same List reference therefore also sees them empty.
            FehlzeitenAuswaehlbar.Clear();
            AuswahlGenehmiger1.Clear();
        }

        /// <summary>
        /// Copies every property of source onto this instance through the setters. A null source
        /// acts like Clear instead of throwing. The list contents go into this instance's own List
        /// objects, so afterwards the two instances keep separate lists: adding to or removing from
        /// one list does not change the other.
        /// </summary>
        public void CopyFrom(DataFehlzeitenAntragFehlzeitZusatzinfo source)
        {
            // For example, CopyFrom(null) on a filled instance leaves all strings "", all numbers
            // 0, all flags false, both dates at DateTime.MinValue and both lists empty.
            if (source == null)
            {
                Clear();
                return;
            }

            // Each property needs its own line here. A property left out would keep this
            // instance's old value after the copy instead of taking the source's value.
            AnzahlGenehmigungen                                      = source.AnzahlGenehmigungen;
            Austritt                                                 = source.Austritt;
            BemerkungAntragstellerUeberschrift                       = source.BemerkungAntragstellerUeberschrift;
            BemerkungGenehmigung1                                    = source.BemerkungGenehmigung1;
            BemerkungGenehmigung1Ueberschrift                        = source.BemerkungGenehmigung1Ueberschrift;
            BemerkungGenehmigung2                                    = source.BemerkungGenehmigung2;
            BemerkungGenehmigung2Ueberschrift                        = source.BemerkungGenehmigung2Ueberschrift;
            BemerkungVertretung                                      = source.BemerkungVertretung;
            BemerkungVertretungUeberschrift                          = source.BemerkungVertretungUeberschrift;
            Berechnungseinheit                                       = source.Berechnungseinheit;
            BezeichnungGenehmigungStufe1                             = source.BezeichnungGenehmigungStufe1;
            BezeichnungGenehmigungStufe2                             = source.BezeichnungGenehmigungStufe2;
            DauerFehlzeit                                            = source.DauerFehlzeit;
            Eintritt                                                 = source.Eintritt;
            FehlzeitGenommen                                         = source.FehlzeitGenommen;
            FehlzeitGeplant                                          = source.FehlzeitGeplant;
            FehlzeitBeantragt                                        = source.FehlzeitBeantragt;
            FehlzeitVortragJahr                                      = source.FehlzeitVortragJahr;
            FehlzeitVortragVorjahr                                   = source.FehlzeitVortragVorjahr;
            FehlzeitVerfallen                                        = source.FehlzeitVerfallen;
            FehlzeitFolgejahr                                        = source.FehlzeitFolgejahr;
            FkBridalorFunktionsmatrixGruppeGenehmigung1LfdNr         = source.FkBridalorFunktionsmatrixGruppeGenehmigung1LfdNr;
            FkBridalorFunktionsmatrixGruppeGenehmigung2LfdNr         = source.FkBridalorFunktionsmatrixGruppeGenehmigung2LfdNr;
            FkInternetMandantLohnMitarbeiterGenehmiger1DefaultLfdNr  = source.FkInternetMandantLohnMitarbeiterGenehmiger1DefaultLfdNr;
            Genehmiger1Auswaehlen                                    = source.Genehmiger1Auswaehlen;
            IsGenehmigung1Erforderlich                               = source.IsGenehmigung1Erforderlich;
            IsGenehmigung1Schreiben                                  = source.IsGenehmigung1Schreiben;
            IsGenehmigung2Erforderlich                               = source.IsGenehmigung2Erforderlich;
            IsGenehmigung2Schreiben                                  = source.IsGenehmigung2Schreiben;
            IsGenehmiger1NichtErmittelbar                            = source.IsGenehmiger1NichtErmittelbar;
            IsGenehmiger2NichtErmittelbar                            = source.IsGenehmiger2NichtErmittelbar;
            IsGenehmigungDarfWiderrufenWerden                        = source.IsGenehmigungDarfWiderrufenWerden;
            IsGenehmigungVertretungSchreiben                         = source.IsGenehmigungVertretungSchreiben;
            IsKeineVertretungAuswaehlbar                             = source.IsKeineVertretungAuswaehlbar;
            IsHalbeUrlaubstageErlauben                               = source.IsHalbeUrlaubstageErlauben;
            IsKeineGenehmigungErforderlich                           = source.IsKeineGenehmigungErforderlich;
            IsAbwesenheitVertretungPruefen                           = source.IsAbwesenheitVertretungPruefen;
            IsMitarbeiterDuerfenAbwesenheitenLoeschen                = source.IsMitarbeiterDuerfenAbwesenheitenLoeschen;
            IsMitarbeiterDuerfenBegonnenenUrlaubStornieren           = source.IsMitarbeiterDuerfenBegonnenenUrlaubStornieren;
            IsMitarbeiterDuerfenGenehmigteAbwesenheitenBearbeiten    = source.IsMitarbeiterDuerfenGenehmigteAbwesenheitenBearbeiten;
            IsMitarbeiterDuerfenUrlaubstageAusFolgejahrNehmen        = source.IsMitarbeiterDuerfenUrlaubstageAusFolgejahrNehmen;
            IsSamstagArbeitstag                                      = source.IsSamstagArbeitstag;
            IsUnlimitierterAnspruch                                  = source.IsUnlimitierterAnspruch;
            IsVertretungMussGenehmigen                               = source.IsVertretungMussGenehmigen;
            IsVorlaeufigerUrlaubMoeglich                             = source.IsVorlaeufigerUrlaubMoeglich;
            IsUrlaubFolgejahrAnzeigen                                = source.IsUrlaubFolgejahrAnzeigen;
            VertretungErforderlichNachTagen                          = source.VertretungErforderlichNachTagen;
            WertKontingent01 = source.WertKontingent01;
            WertKontingent02 = source.WertKontingent02;
            WertKontingent03 = source.WertKontingent03;
            WertKontingent04 = source.WertKontingent04;
            WertKontingent05 = source.WertKontingent05;
            BezeichnungKontingent01 = source.BezeichnungKontingent01;
            BezeichnungKontingent02 = source.BezeichnungKontingent02;
            BezeichnungKontingent03 = source.BezeichnungKontingent03;
            BezeichnungKontingent04 = source.BezeichnungKontingent04;
            BezeichnungKontingent05 = source.BezeichnungKontingent05;
            AnspruchKontingent01 = source.AnspruchKontingent01;
            AnspruchKontingent02 = source.AnspruchKontingent02;
            AnspruchKontingent03 = source.AnspruchKontingent03;
            AnspruchKontingent04 = source.AnspruchKontingent04;
            AnspruchKontingent05 = source.AnspruchKontingent05;
            AnspruchBildungsurlaub = source.AnspruchBildungsurlaub;
            SaldoBildungsurlaub = source.SaldoBildungsurlaub;
            MitarbeiterVorname = source.MitarbeiterVorname;
            MitarbeiterNachname = source.MitarbeiterNachname;
            Mitarbeiternummer = source.Mitarbeiternummer;
            VertretungVorname = source.VertretungVorname;
            VertretungNachname = source.VertretungNachname;
            VertretungMitarbeiternummer = source.VertretungMitarbeiternummer;
            // Clear runs before AddRange so that source items replace the old ones rather than
            // being appended: 2 existing plus 3 from source would otherwise give 5. The source
            // lists must not be null, because AddRange throws ArgumentNullException on null. The
            // source must not be this same instance: Clear would empty the shared list before
            // AddRange reads it.
            FehlzeitenAuswaehlbar.Clear();
            FehlzeitenAuswaehlbar.AddRange(source.FehlzeitenAuswaehlbar);
            // Same steps and preconditions for the approver selection list as for
            // FehlzeitenAuswaehlbar above.
            AuswahlGenehmiger1.Clear();
            AuswahlGenehmiger1.AddRange(source.AuswahlGenehmiger1);
        }

        /// <summary>
        /// Takes the first element of a list, for example a list of query results. Other elements
        /// are ignored, so a list of three copies only liste[0].
        /// </summary>
        public void CopyFrom(List<DataFehlzeitenAntragFehlzeitZusatzinfo> liste)
        {
            // A null or empty list resets the instance instead of throwing on liste[0].
            if (liste == null || liste.Count < 1)
            {
                Clear();
                return;
            }

            // If liste[0] itself is null, the single-object overload takes its null branch and
            // clears this instance.
            CopyFrom(liste[0]);
        }

        /// <summary>
        /// Like every scalar property here, the getter returns the backing field and the setter
        /// passes that field by ref to SetProperty, which lets the base class write the field
        /// itself.
        /// </summary>
        public decimal FehlzeitVortragJahr
        {
            get => _fehlzeitVortragJahr;
            set => SetProperty(ref _fehlzeitVortragJahr, value);
        }

        public decimal FehlzeitVortragVorjahr
        {
            get => _fehlzeitVortragVorjahr;
            set => SetProperty(ref _fehlzeitVortragVorjahr, value);
        }

        /// <summary>
        /// DauerFehlzeit is a plain decimal with no link to the Eintritt or Austritt dates; nothing
        /// in this class derives it from them.
        /// </summary>
        public decimal DauerFehlzeit
        {
            get => _dauerFehlzeit;
            set => SetProperty(ref _dauerFehlzeit, value);
        }

        public decimal FehlzeitGeplant
        {
            get => _fehlzeitGeplant;
            set => SetProperty(ref _fehlzeitGeplant, value);
        }

        public decimal FehlzeitBeantragt
        {
            get => _fehlzeitBeantragt;
            set => SetProperty(ref _fehlzeitBeantragt, value);
        }

        public decimal FehlzeitVerfallen
        {
            get => _fehlzeitVerfallen;
            set => SetProperty(ref _fehlzeitVerfallen, value);
        }

        public decimal FehlzeitGenommen
        {
            get => _fehlzeitGenommen;
            set => SetProperty(ref _fehlzeitGenommen, value);
        }

        public decimal FehlzeitFolgejahr
        {
            get => _fehlzeitFolgejahr;
            set => SetProperty(ref _fehlzeitFolgejahr, value);
        }

        /// <summary>
        /// VertretungErforderlichNachTagen is a plain int; negative values are not rejected here.
        /// </summary>
        public int VertretungErforderlichNachTagen
        {
            get => _vertretungErforderlichNachTagen;
            set => SetProperty(ref _vertretungErforderlichNachTagen, value);
        }

        public bool IsKeineVertretungAuswaehlbar
        {
            get => _isKeineVertretungAuswaehlbar;
            set => SetProperty(ref _isKeineVertretungAuswaehlbar, value);
        }

        /// <summary>
        /// The Fk...LfdNr properties hold 0 after Clear, and nothing here checks that a non-zero
        /// value refers to an existing row.
        /// </summary>
        public int FkBridalorFunktionsmatrixGruppeGenehmigung1LfdNr
        {
            get => _fkBridalorFunktionsmatrixGruppeGenehmigung1LfdNr;
            set => SetProperty(ref _fkBridalorFunktionsmatrixGruppeGenehmigung1LfdNr, value);
        }

        public int FkBridalorFunktionsmatrixGruppeGenehmigung2LfdNr
        {
            get => _fkBridalorFunktionsmatrixGruppeGenehmigung2LfdNr;
            set => SetProperty(ref _fkBridalorFunktionsmatrixGruppeGenehmigung2LfdNr, value);
        }

        public int FkInternetMandantLohnMitarbeiterGenehmiger1DefaultLfdNr
        {
            get => _fkInternetMandantLohnMitarbeiterGenehmiger1DefaultLfdNr;
            set => SetProperty(ref _fkInternetMandantLohnMitarbeiterGenehmiger1DefaultLfdNr, value);
        }

        /// <summary>
        /// The enum type comes from DataFehlzeitenStammUrlaubseinstellungen; Clear sets it to
        /// Urlaubstage.
        /// </summary>
        public DataFehlzeitenStammUrlaubseinstellungen.eBerechnungseinheit Berechnungseinheit
        {
            get => _berechnungseinheit;
            set => SetProperty(ref _berechnungseinheit,value);
        }


        /// <summary>
        /// DateTime.MinValue after Clear. Eintritt and Austritt are independent of each other, and
        /// their order is not checked here.
        /// </summary>
        public DateTime Eintritt
        {
            get => _eintritt;
            set => SetProperty(ref _eintritt, value);
        }

        public DateTime Austritt
        {
            get => _austritt;
            set => SetProperty(ref _austritt, value);
        }


        public bool IsGenehmigungDarfWiderrufenWerden
        {
            get => _isGenehmigungDarfWiderrufenWerden;
            set => SetProperty(ref _isGenehmigungDarfWiderrufenWerden, value);
        }

        public bool IsMitarbeiterDuerfenBegonnenenUrlaubStornieren
        {
            get => _isMitarbeiterDuerfenBegonnenenUrlaubStornieren;
            set => SetProperty(ref _isMitarbeiterDuerfenBegonnenenUrlaubStornieren, value);
        }

        public bool IsHalbeUrlaubstageErlauben
        {
            get => _isHalbeUrlaubstageErlauben;
            set => SetProperty(ref _isHalbeUrlaubstageErlauben, value);
        }

        public bool IsMitarbeiterDuerfenUrlaubstageAusFolgejahrNehmen
        {
            get => _isMitarbeiterDuerfenUrlaubstageAusFolgejahrNehmen;
            set => SetProperty(ref _isMitarbeiterDuerfenUrlaubstageAusFolgejahrNehmen, value);
        }

        public bool IsMitarbeiterDuerfenGenehmigteAbwesenheitenBearbeiten
        {
            get => _isMitarbeiterDuerfenGenehmigteAbwesenheitenBearbeiten;
            set => SetProperty(ref _isMitarbeiterDuerfenGenehmigteAbwesenheitenBearbeiten, value);
        }

        public bool IsMitarbeiterDuerfenAbwesenheitenLoeschen
        {
            get => _isMitarbeiterDuerfenAbwesenheitenLoeschen;
            set => SetProperty(ref _isMitarbeiterDuerfenAbwesenheitenLoeschen, value);
        }

        public bool IsUnlimitierterAnspruch
        {
            get => _isUnlimitierterAnspruch;
            set => SetProperty(ref _isUnlimitierterAnspruch, value);
        }

        /// <summary>
        /// This flag is independent of the Genehmigung1 and Genehmigung2 flags below; setting one
        /// does not change the others.
        /// </summary>
        public bool IsKeineGenehmigungErforderlich
        {
            get => _isKeineGenehmigungErforderlich;
            set => SetProperty(ref _isKeineGenehmigungErforderlich, value);
        }

        public bool IsGenehmigung1Erforderlich
        {
            get => _isGenehmigung1Erforderlich;
            set => SetProperty(ref _isGenehmigung1Erforderlich, value);
        }

        public bool IsGenehmigung2Erforderlich
        {
            get => _isGenehmigung2Erforderlich;
            set => SetProperty(ref _isGenehmigung2Erforderlich, value);
        }

        public bool IsGenehmiger1NichtErmittelbar
        {
            get => _isGenehmiger1NichtErmittelbar;
            set => SetProperty(ref _isGenehmiger1NichtErmittelbar, value);
        }

        public bool IsGenehmiger2NichtErmittelbar
        {
            get => _isGenehmiger2NichtErmittelbar;
            set => SetProperty(ref _isGenehmiger2NichtErmittelbar, value);
        }

        public bool IsVertretungMussGenehmigen
        {
            get => _isVertretungMussGenehmigen;
            set => SetProperty(ref _isVertretungMussGenehmigen, value);
        }

        public bool IsAbwesenheitVertretungPruefen
        {
            get => _isAbwesenheitVertretungPruefen;
            set => SetProperty(ref _isAbwesenheitVertretungPruefen, value);
        }

        public bool IsGenehmigung1Schreiben
        {
            get => _isGenehmigung1Schreiben;
            set => SetProperty(ref _isGenehmigung1Schreiben, value);
        }

        public bool IsGenehmigung2Schreiben
        {
            get => _isGenehmigung2Schreiben;
            set => SetProperty(ref _isGenehmigung2Schreiben, value);
        }

        public bool IsGenehmigungVertretungSchreiben
        {
            get => _isGenehmigungVertretungSchreiben;
            set => SetProperty(ref _isGenehmigungVertretungSchreiben, value);
        }

        public bool IsSamstagArbeitstag
        {
            get => _isSamstagArbeitstag;
            set => SetProperty(ref _isSamstagArbeitstag, value);
        }

        public bool IsVorlaeufigerUrlaubMoeglich
        {
            get => _isVorlaeufigerUrlaubMoeglich;
            set => SetProperty(ref _isVorlaeufigerUrlaubMoeglich, value);
        }

        public bool IsUrlaubFolgejahrAnzeigen
        {
            get => _isUrlaubFolgejahrAnzeigen;
            set => SetProperty(ref _isUrlaubFolgejahrAnzeigen, value);
        }



        /// <summary>
        /// An auto-property, not routed through SetProperty, so replacing the list or changing its
        /// items does not pass through SetProperty. The constructor creates it, and Clear and
        /// CopyFrom only change its contents. Setting it to null makes both Clear and CopyFrom
        /// throw.
        /// </summary>
        public List<DataFehlzeitenStammFehlzeitenart.eWorkflowArt> FehlzeitenAuswaehlbar { get; set; }

        public string BezeichnungGenehmigungStufe1
        {
            get => _bezeichnungGenehmigungStufe1;
            set => SetProperty(ref _bezeichnungGenehmigungStufe1, value);
        }

        public string BemerkungAntragstellerUeberschrift
        {
            get => _bemerkungAntragstellerUeberschrift;
            set => SetProperty(ref _bemerkungAntragstellerUeberschrift, value);
        }

        public string BemerkungGenehmigung1Ueberschrift
        {
            get => _bemerkungGenehmigung1Ueberschrift;
            set => SetProperty(ref _bemerkungGenehmigung1Ueberschrift, value);
        }

        public string BemerkungGenehmigung1
        {
            get => _bemerkungGenehmigung1;
            set => SetProperty(ref _bemerkungGenehmigung1, value);
        }
        public string BemerkungGenehmigung2
        {
            get => _bemerkungGenehmigung2;
            set => SetProperty(ref _bemerkungGenehmigung2, value);
        }

        public string BemerkungVertretung
        {
            get => _bemerkungVertretung;
            set => SetProperty(ref _bemerkungVertretung, value);
        }

        public string BemerkungGenehmigung2Ueberschrift
        {
            get => _bemerkungGenehmigung2Ueberschrift;
            set => SetProperty(ref _bemerkungGenehmigung2Ueberschrift, value);
        }

        public string BemerkungVertretungUeberschrift
        {
            get => _bemerkungVertretungUeberschrift;
            set => SetProperty(ref _bemerkungVertretungUeberschrift, value);
        }



        /// <summary>
        /// Stored as a string, so a count here arrives as text and would need to be parsed before
        /// any arithmetic.
        /// </summary>
        public string AnzahlGenehmigungen
        {
            get => _anzahlGenehmigungen;
            set => SetProperty(ref _anzahlGenehmigungen, value);
        }

        public string BezeichnungGenehmigungStufe2
        {
            get => _bezeichnungGenehmigungStufe2;
            set => SetProperty(ref _bezeichnungGenehmigungStufe2, value);
        }

        /// <summary>
        /// The enum type comes from DataWorkflowFehlzeiten; Clear sets it to NichtAuswaehlbar.
        /// </summary>
        public DataWorkflowFehlzeiten.eGenehmigerAuswaehlen Genehmiger1Auswaehlen
        {
            get => _genehmiger1Auswaehlen;
            set => SetProperty(ref _genehmiger1Auswaehlen, value);
        }

        /// <summary>
        /// WertKontingent01 to 05 pair by suffix with AnspruchKontingent and BezeichnungKontingent;
        /// the class does not compare Wert against Anspruch.
        /// </summary>
        public decimal WertKontingent01
        {
            get => _wertKontingent01;
            set => SetProperty(ref _wertKontingent01, value);
        }

        public decimal WertKontingent02
        {
            get => _wertKontingent02;
            set => SetProperty(ref _wertKontingent02, value);
        }

        public decimal WertKontingent03
        {
            get => _wertKontingent03;
            set => SetProperty(ref _wertKontingent03, value);
        }

        public decimal WertKontingent04
        {
            get => _wertKontingent04;
            set => SetProperty(ref _wertKontingent04, value);
        }

        public decimal WertKontingent05
        {
            get => _wertKontingent05;
            set => SetProperty(ref _wertKontingent05, value);
        }
        /// <summary>
        /// The slot labels start at "" and are copied with the other strings, so an unused slot
        /// reads as an empty label.
        /// </summary>
        public string BezeichnungKontingent01
        {
            get => _bezeichnungKontingent01;
            set => SetProperty(ref _bezeichnungKontingent01, value);
        }

        public string BezeichnungKontingent02
        {
            get => _bezeichnungKontingent02;
            set => SetProperty(ref _bezeichnungKontingent02, value);
        }

        public string BezeichnungKontingent03
        {
            get => _bezeichnungKontingent03;
            set => SetProperty(ref _bezeichnungKontingent03, value);
        }

        public string BezeichnungKontingent04
        {
            get => _bezeichnungKontingent04;
            set => SetProperty(ref _bezeichnungKontingent04, value);
        }

        public string BezeichnungKontingent05
        {
            get => _bezeichnungKontingent05;
            set => SetProperty(ref _bezeichnungKontingent05, value);
        }

        /// <summary>
        /// The Anspruch values of the five slots are independent decimals, and nothing here limits
        /// them.
        /// </summary>
        public decimal AnspruchKontingent01
        {
            get => _anspruchKontingent01;
            set => SetProperty(ref _anspruchKontingent01, value);
        }

        public decimal AnspruchKontingent02
        {
            get => _anspruchKontingent02;
            set => SetProperty(ref _anspruchKontingent02, value);
        }

        public decimal AnspruchKontingent03
        {
            get => _anspruchKontingent03;
            set => SetProperty(ref _anspruchKontingent03, value);
        }

        public decimal AnspruchKontingent04
        {
            get => _anspruchKontingent04;
            set => SetProperty(ref _anspruchKontingent04, value);
        }

        public decimal AnspruchKontingent05
        {
            get => _anspruchKontingent05;
            set => SetProperty(ref _anspruchKontingent05, value);
        }

        /// <summary>
        /// AnspruchBildungsurlaub and SaldoBildungsurlaub are stored separately; the balance is not
        /// computed from the entitlement here.
        /// </summary>
        public decimal AnspruchBildungsurlaub
        {
            get => _anspruchBildungsurlaub;
            set => SetProperty(ref _anspruchBildungsurlaub, value);
        }

        public decimal SaldoBildungsurlaub
        {
            get => _saldoBildungsurlaub;
            set => SetProperty(ref _saldoBildungsurlaub, value);
        }

        /// <summary>
        /// These setters accept null even though Clear and CopyFrom from a cleared source only ever
        /// write "".
        /// </summary>
        public string MitarbeiterVorname 
        {  
            get => _mitarbeiterVorname; 
            set => SetProperty(ref _mitarbeiterVorname, value); 
        }

        public string MitarbeiterNachname 
        {  
            get => _mitarbeiterNachname; 
            set => SetProperty(ref _mitarbeiterNachname, value); 
        }

        /// <summary>
        /// Mitarbeiternummer and VertretungMitarbeiternummer are ints that read 0 after Clear.
        /// </summary>
        public int Mitarbeiternummer 
        {  
            get => _mitarbeiternummer; 
            set => SetProperty(ref _mitarbeiternummer, value); 
        }

        public string VertretungVorname 
        {  
            get => _vertretungVorname; 
            set => SetProperty(ref _vertretungVorname, value); 
        }

        public string VertretungNachname 
        {  
            get => _vertretungNachname; 
            set => SetProperty(ref _vertretungNachname, value); 
        }

        public int VertretungMitarbeiternummer 
        {  
            get => _vertretungMitarbeiternummer; 
            set => SetProperty(ref _vertretungMitarbeiternummer, value); 
        }

        /// <summary>
        /// The same rules as FehlzeitenAuswaehlbar apply: an auto-property with a public setter,
        /// created by the constructor, and refilled in place by Clear and CopyFrom, which throw if
        /// it has been set to null.
        /// </summary>
        public List<DataLohnMitarbeiterlisteEnterprise> AuswahlGenehmiger1 { get; set; }
    }
}
