/*
 * Backs a dialog for editing one employee record from the monthly pre-entry data. Go adds three
 * tabs to the parent dialog's tab control. It copies the passed record into AktMitarbeiter and
 * refills every lookup list from the selection data. OnSelectPage builds a fresh page for the
 * chosen tab and places it in the tab's content. Update sends AktMitarbeiter and the two numbers
 * read from Parent to the web API. Parent must be assigned before Go, OnSelectPage's page hand-off
 * or any Parent-derived property is used, because each of these dereferences it.
 */
using drateTro.LohnPages;
using privoRo.Lohn;
using System.Collections.Generic;
using System.Windows;
using Telerik.Windows.Data;
using privoRo.Global;
using drateTro.GlobalPages;
using Telerik.Windows.Controls;
using System.Windows.Controls;
using drateTro.Global;
using MyGlobal = drateTro.Global.MyGlobal;
using drateTro.WebApi;
using static privoRo.Lohn.DataLohnMonatsdatenVorerfassungMitarbeiterStammdaten;

namespace drateTro.LohnModel
{
    /// <summary>
    /// Holds the state shared by the dialog and its tab pages: the record being edited, the lookup
    /// lists bound to comboboxes, the currently shown page and the owning dialog.
    /// </summary>
    public class ModelLohnMitarbeiterStammdatenMain : BindableBase
    {
        #region Enumeration declarations
        /// <summary>
        /// Values stored in each tab's Tag by Go and read back in OnSelectPage. Go only ever tags
        /// tabs with Stammdaten1, Stammdaten2 or IndividuelleDaten, and the switch has cases for
        /// just these three.
        /// </summary>
        public enum eTabPage
        {
            Unbekannt,
            Stammdaten1,
            Stammdaten2,
            IndividuelleDaten
        }
        #endregion

        #region Instance variables
        /// <summary>
        /// Lookup lists for combobox items, keyed by int, string or an enum depending on the list.
        /// Each is created once in the constructor and refilled in place by Go, so anything bound
        /// to a list keeps the same collection instance.
        /// </summary>
        private RadObservableCollection<DataCombobox<int>> _tableWohnland;
        private RadObservableCollection<DataCombobox<int>> _tableNationalitaet;
        private RadObservableCollection<DataCombobox<int>> _tableBefristung;
        private RadObservableCollection<DataCombobox<int>> _tableFamilienstand;
        private RadObservableCollection<DataCombobox<int>> _tableGeschlecht;
        private RadObservableCollection<DataCombobox<string>> _tableAbteilung;
        private RadObservableCollection<DataCombobox<string>> _tableFinanzamt;
        private RadObservableCollection<DataCombobox<int>> _tableGruppe1;
        private RadObservableCollection<DataCombobox<int>> _tableGruppe2;
        private RadObservableCollection<DataCombobox<int>> _tableGruppe3;
        private RadObservableCollection<DataCombobox<string>> _tableKostenstelle;
        private RadObservableCollection<DataCombobox<DataLohnMandantMitarbeiterStamm.eMitarbeitergruppeHgb>> _tableJahresabschlussAnhang;
        private RadObservableCollection<DataCombobox<int>> _tableVerdienststrukturerhebung;
        private RadObservableCollection<DataCombobox<int>> _tableSteuerklasse;
        private RadObservableCollection<DataCombobox<int>> _tableHoechsteBerufsausbildung;
        private RadObservableCollection<DataCombobox<int>> _tableKonfession;
        private RadObservableCollection<DataCombobox<int>> _tableKrankenkasse;
        private RadObservableCollection<DataCombobox<int>> _tableSchulabschluss;
        private RadObservableCollection<DataCombobox<int>> _tableGefahrentarif;
        private RadObservableCollection<DataCombobox<eWeiteresArbeitsverhaeltnis>> _tableWeiteresArbeitsverhaeltnis;
        private RadObservableCollection<DataCombobox<int>> _tableZugriffsrechtegruppen;
        private RadObservableCollection<DataCombobox<int>> _tableReisekostentrichtlinie;
        private RadObservableCollection<DataCombobox<eZahlungsart>> _tableZahlungsart;

        /// <summary>
        /// Record being edited. Go fills it and Update sends it.
        /// </summary>
        private DataLohnMonatsdatenVorerfassungMitarbeiterStammdaten _aktMitarbeiter;
        /// <summary>
        /// Page currently shown in a tab. It is replaced on every tab selection.
        /// </summary>
        private IMyPageLohnMitarbeiterstammdaten _aktPage;
        /// <summary>
        /// Owning dialog. It supplies the tab control and the values behind IsFestgeschrieben,
        /// MandantMitarbeiterLfdNr and LohnMonatsdatenVorerfassungMainLfdNr.
        /// </summary>
        private DlgLohnMitarbeiterStammdatenMain _parent;
        #endregion

        #region Constructors & Destructors
        /// <summary>
        /// Creates empty lookup lists and an empty record, so bindings read empty data rather than
        /// null before Go runs. Parent is not set here and must be assigned by the caller.
        /// </summary>
        public ModelLohnMitarbeiterStammdatenMain()
        {
            // No page is active yet, so the first OnSelectPage call skips OnPageExit.
            AktPage = null;

            // Gives Go a target object for CopyFrom.
            AktMitarbeiter = new DataLohnMonatsdatenVorerfassungMitarbeiterStammdaten();

            TableAbteilung = new RadObservableCollection<DataCombobox<string>>();
            TableBefristung = new RadObservableCollection<DataCombobox<int>>();
            TableFamilienstand = new RadObservableCollection<DataCombobox<int>>();
            TableFinanzamt = new RadObservableCollection<DataCombobox<string>>();
            TableGefahrentarif = new RadObservableCollection<DataCombobox<int>>();
            TableGeschlecht = new RadObservableCollection<DataCombobox<int>>();
            TableGruppe1 = new RadObservableCollection<DataCombobox<int>>();
            TableGruppe2 = new RadObservableCollection<DataCombobox<int>>();
            TableGruppe3 = new RadObservableCollection<DataCombobox<int>>();
            TableHoechsteBerufsausbildung = new RadObservableCollection<DataCombobox<int>>();
            TableKonfession = new RadObservableCollection<DataCombobox<int>>();
            TableKostenstelle = new RadObservableCollection<DataCombobox<string>>();
            TableKrankenkasse = new RadObservableCollection<DataCombobox<int>>();
            TableNationalitaet = new RadObservableCollection<DataCombobox<int>>();
            TableReisekostentrichtlinie = new RadObservableCollection<DataCombobox<int>>();
            TableSchulabschluss = new RadObservableCollection<DataCombobox<int>>();
            TableSteuerklasse = new RadObservableCollection<DataCombobox<int>>();
            TableWeiteresArbeitsverhaeltnis = new RadObservableCollection<DataCombobox<eWeiteresArbeitsverhaeltnis>>();
            TableWohnland = new RadObservableCollection<DataCombobox<int>>();
            TableZahlungsart = new RadObservableCollection<DataCombobox<eZahlungsart>>();
            TableZugriffsrechtegruppen = new RadObservableCollection<DataCombobox<int>>();
            TableJahresabschlussAnhang = new RadObservableCollection<DataCombobox<DataLohnMandantMitarbeiterStamm.eMitarbeitergruppeHgb>>();
            TableVerdienststrukturerhebung = new RadObservableCollection<DataCombobox<int>>();
        }
        #endregion

        #region Instance methods
        /// <summary>
        /// Adds three translated tabs to Parent.TabMain and fills the model from the two arguments.
        /// Parent must already be set, or CreateTab fails on Parent.TabMain. Each call adds another
        /// three tabs without removing earlier ones. Either argument may be null: a null record
        /// leaves AktMitarbeiter as it was, and a null selection leaves every lookup list empty.
        /// </summary>
        public void Go(DataLohnMitarbeiterstammdatenAuswahl lohnMitarbeiterstammdatenAuswahl, DataLohnMonatsdatenVorerfassungMitarbeiterStammdaten lohnMonatsdatenVorerfassungMitarbeiterStammdaten)
        {
            // Tab headers come from translation keys. The eTabPage value stored as each tab's Tag
            // is what OnSelectPage later switches on.
            CreateTab(@"GlobalHeader-Seite1", eTabPage.Stammdaten1);
            CreateTab(@"GlobalHeader-Seite2", eTabPage.Stammdaten2);
            CreateTab(@"GlobalHeader-Individuell", eTabPage.IndividuelleDaten);

            if (lohnMonatsdatenVorerfassungMitarbeiterStammdaten != null)
            {
                // Fills the existing AktMitarbeiter through CopyFrom instead of assigning a new
                // object. The AktMitarbeiter setter therefore does not run here, and no property
                // change is raised for it.
                AktMitarbeiter.CopyFrom(lohnMonatsdatenVorerfassungMitarbeiterStammdaten);
            }

            // Every list is cleared before refilling, so calling Go again replaces the entries
            // instead of appending to the previous ones.
            TableAbteilung.Clear();
            TableBefristung.Clear();
            TableFamilienstand.Clear();
            TableFinanzamt.Clear();
            TableGefahrentarif.Clear();
            TableGeschlecht.Clear();
            TableGruppe1.Clear();
            TableGruppe2.Clear();
            TableGruppe3.Clear();
            TableHoechsteBerufsausbildung.Clear();
            TableJahresabschlussAnhang.Clear();
            TableKonfession.Clear();
            TableKostenstelle.Clear();
            TableKrankenkasse.Clear();
            TableNationalitaet.Clear();
            TableReisekostentrichtlinie.Clear();
            TableSchulabschluss.Clear();
            TableSteuerklasse.Clear();
            TableVerdienststrukturerhebung.Clear();
            TableWeiteresArbeitsverhaeltnis.Clear();
            TableWohnland.Clear();
            TableZahlungsart.Clear();
            TableZugriffsrechtegruppen.Clear();
            // Only a non-null selection adds entries. Otherwise the lists stay empty after the
            // clears above.
            if (lohnMitarbeiterstammdatenAuswahl != null)
            {
                DataLohnMitarbeiterstammdatenAuswahl data = lohnMitarbeiterstammdatenAuswahl;

                TableAbteilung.AddRange(data.TableAbteilung);
                TableBefristung.AddRange(data.TableBefristung);
                TableFamilienstand.AddRange(data.TableFamilienstand);
                TableFinanzamt.AddRange(data.TableFinanzamt);
                TableGefahrentarif.AddRange(data.TableGefahrentarif);
                TableGeschlecht.AddRange(data.TableGeschlecht);
                TableGruppe1.AddRange(data.TableGruppe1);
                TableGruppe2.AddRange(data.TableGruppe2);
                TableGruppe3.AddRange(data.TableGruppe3);
                TableHoechsteBerufsausbildung.AddRange(data.TableHoechsteBerufsausbildung);
                TableJahresabschlussAnhang.AddRange(data.TableJahresabschlussAnhang);
                TableKonfession.AddRange(data.TableKonfession);
                TableKostenstelle.AddRange(data.TableKostenstelle);
                TableKrankenkasse.AddRange(data.TableKrankenkasse);
                TableNationalitaet.AddRange(data.TableNationalitaet);
                // The source is spelled TableReisekostenrichtlinie while the target here is
                // TableReisekostentrichtlinie, so a text search for one name will not find the
                // other.
                TableReisekostentrichtlinie.AddRange(data.TableReisekostenrichtlinie);
                TableSchulabschluss.AddRange(data.TableSchulabschluss);
                TableSteuerklasse.AddRange(data.TableSteuerklasse);
                TableVerdienststrukturerhebung.AddRange(data.TableVerdienststrukturerhebung);
                TableWeiteresArbeitsverhaeltnis.AddRange(data.TableWeiteresArbeitsverhaeltnis);
                TableWohnland.AddRange(data.TableWohnland);
                TableZahlungsart.AddRange(data.TableZahlungsart);
                TableZugriffsrechtegruppen.AddRange(data.TableZugriffsrechtegruppen);
            }
        }

        /// <summary>
        /// Called with a tab's Tag and the tab item itself. Any tag that is not an eTabPage is
        /// ignored and leaves the tab unchanged.
        /// </summary>
        public void OnSelectPage(object tag, RadTabItem tabItem)
        {
            if (tag is eTabPage)
            {
                eTabPage page = (eTabPage)tag;
                Frame frame;

                // The outgoing page gets its OnPageExit call before AktPage is replaced. On the
                // first selection AktPage is null, so this step is skipped.
                if (AktPage != null)
                {
                    AktPage.OnPageExit();
                }

                switch (page)
                {
                    // A new page instance is created on every selection and receives this model.
                    // Values that must survive switching tabs therefore have to live in the model,
                    // not in the page.
                    case eTabPage.Stammdaten1:
                        AktPage = new LohnPages.PageLohnMitarbeiterStammdatenSeite1(this);
                        break;
                    case eTabPage.Stammdaten2:
                        AktPage = new LohnPages.PageLohnMitarbeiterStammdatenSeite2(this);
                        break;
                    case eTabPage.IndividuelleDaten:
                        AktPage = new LohnPages.PageLohnMitarbeiterStammdatenIndividuell(this);
                        break;
                }

                // A new Frame wraps the page and replaces whatever content the tab held before.
                // The Thickness leaves 10 units of space above the page.
                frame = new Frame();
                frame.Content = AktPage;
                frame.Margin = new Thickness(0, 10, 0, 0);
                tabItem.Content = frame;

                // The dialog is handed to the page after it has been placed in the tab. AktPage is
                // read again here, so the page receives Parent as it is at this moment.
                if (AktPage != null)
                {
                    AktPage.ParentPage = Parent;
                }
            }
        }

        /// <summary>
        /// Creates one tab item, stores the page value in Tag for OnSelectPage, and appends the
        /// item to Parent.TabMain. The item is also returned to the caller.
        /// </summary>
        private RadTabItem CreateTab(string keyContent, eTabPage page)
        {
            RadTabItem ret;

            ret = new RadTabItem();
            ret.Header = MyGlobal.GetTranslation(keyContent);
            ret.Tag = page;
            Parent.TabMain.Items.Add(ret);

            return ret;
        }

        /// <summary>
        /// Builds a LohnRequest from the two numbers read through Parent and the current
        /// AktMitarbeiter. It then passes the request to WebApiLohn.Execute with the
        /// MonatsdatenUpdateMitarbeiterstammdaten command. Parent must be set, since both numbers
        /// are read from it.
        /// </summary>
        public void Update()
        {
            LohnRequest request = new LohnRequest();

            request.InternetMandantMitarbeiterLfdNr = MandantMitarbeiterLfdNr;
            request.LohnMonatsdatenVorerfassungMainLfdNr = LohnMonatsdatenVorerfassungMainLfdNr;
            request.LohnMonatsdatenVorerfassungMitarbeiterStammdaten = AktMitarbeiter;

            WebApiLohn.Execute(LohnRequestXamarin.eCommand.MonatsdatenUpdateMitarbeiterstammdaten, request);
        }
        #endregion

        #region Properties
        /// <summary>
        /// Reads Parent.IsFestgeschrieben each time. This property has no backing field; its change
        /// notification is raised only from the Parent setter.
        /// </summary>
        public bool IsFestgeschrieben
        {
            get
            {
                return Parent.IsFestgeschrieben;
            }
        }

        /// <summary>
        /// Read from Parent on every access. It is sent as InternetMandantMitarbeiterLfdNr in
        /// Update.
        /// </summary>
        public int MandantMitarbeiterLfdNr
        {
            get
            {
                return Parent.MandantMitarbeiterLfdNr;
            }
        }

        /// <summary>
        /// Read from Parent on every access. It is sent in Update along with AktMitarbeiter.
        /// </summary>
        public int LohnMonatsdatenVorerfassungMainLfdNr
        {
            get
            {
                return Parent.LohnMonatsdatenVorerfassungMainLfdNr;
            }
        }

        /// <summary>
        /// Like every list property below, the setter goes through SetProperty, which notifies
        /// bindings of the change. Go itself never calls these setters; it only clears and refills
        /// the existing collections.
        /// </summary>
        public RadObservableCollection<DataCombobox<int>> TableWohnland
        {
            get
            {
                return _tableWohnland;
            }
            set
            {
                SetProperty(ref _tableWohnland, value);
            }
        }

        public RadObservableCollection<DataCombobox<int>> TableNationalitaet
        {
            get
            {
                return _tableNationalitaet;
            }
            set
            {
                SetProperty(ref _tableNationalitaet, value);
            }
        }

        public RadObservableCollection<DataCombobox<int>> TableBefristung
        {
            get
            {
                return _tableBefristung;
            }
            set
            {
                SetProperty(ref _tableBefristung, value);
            }
        }

        public RadObservableCollection<DataCombobox<int>> TableFamilienstand
        {
            get
            {
                return _tableFamilienstand;
            }
            set
            {
                SetProperty(ref _tableFamilienstand, value);
            }
        }

        public RadObservableCollection<DataCombobox<int>> TableGeschlecht
        {
            get
            {
                return _tableGeschlecht;
            }
            set
            {
                SetProperty(ref _tableGeschlecht, value);
            }
        }

        public RadObservableCollection<DataCombobox<string>> TableAbteilung
        {
            get
            {
                return _tableAbteilung;
            }
            set
            {
                SetProperty(ref _tableAbteilung, value);
            }
        }
        public RadObservableCollection<DataCombobox<string>> TableFinanzamt
        {
            get
            {
                return _tableFinanzamt;
            }
            set
            {
                SetProperty(ref _tableFinanzamt, value);
            }
        }
        public RadObservableCollection<DataCombobox<int>> TableGruppe1
        {
            get
            {
                return _tableGruppe1;
            }
            set
            {
                SetProperty(ref _tableGruppe1, value);
            }
        }
        public RadObservableCollection<DataCombobox<int>> TableGruppe2
        {
            get
            {
                return _tableGruppe2;
            }
            set
            {
                SetProperty(ref _tableGruppe2, value);
            }
        }
        public RadObservableCollection<DataCombobox<int>> TableGruppe3
        {
            get
            {
                return _tableGruppe3;
            }
            set
            {
                SetProperty(ref _tableGruppe3, value);
            }
        }
        public RadObservableCollection<DataCombobox<string>> TableKostenstelle
        {
            get
            {
                return _tableKostenstelle;
            }
            set
            {
                SetProperty(ref _tableKostenstelle, value);
            }
        }

        /// <summary>
        /// Unlike most lists, this one's item key is an enum from DataLohnMandantMitarbeiterStamm
        /// instead of an int or string.
        /// </summary>
        public RadObservableCollection<DataCombobox<DataLohnMandantMitarbeiterStamm.eMitarbeitergruppeHgb>> TableJahresabschlussAnhang
        {
            get
            {
                return _tableJahresabschlussAnhang;
            }
            set
            {
                SetProperty(ref _tableJahresabschlussAnhang, value);
            }
        }

        public RadObservableCollection<DataCombobox<int>> TableVerdienststrukturerhebung
        {
            get
            {
                return _tableVerdienststrukturerhebung;
            }
            set
            {
                SetProperty(ref _tableVerdienststrukturerhebung, value);
            }
        }

        public RadObservableCollection<DataCombobox<int>> TableSteuerklasse
        {
            get
            {
                return _tableSteuerklasse;
            }
            set
            {
                SetProperty(ref _tableSteuerklasse, value);
            }
        }
        public RadObservableCollection<DataCombobox<int>> TableHoechsteBerufsausbildung
        {
            get
            {
                return _tableHoechsteBerufsausbildung;
            }
            set
            {
                SetProperty(ref _tableHoechsteBerufsausbildung, value);
            }
        }
        public RadObservableCollection<DataCombobox<int>> TableKonfession
        {
            get
            {
                return _tableKonfession;
            }
            set
            {
                SetProperty(ref _tableKonfession, value);
            }
        }
        public RadObservableCollection<DataCombobox<int>> TableKrankenkasse
        {
            get
            {
                return _tableKrankenkasse;
            }
            set
            {
                SetProperty(ref _tableKrankenkasse, value);
            }
        }
        public RadObservableCollection<DataCombobox<int>> TableSchulabschluss
        {
            get
            {
                return _tableSchulabschluss;
            }
            set
            {
                SetProperty(ref _tableSchulabschluss, value);
            }
        }
        public RadObservableCollection<DataCombobox<int>> TableGefahrentarif
        {
            get
            {
                return _tableGefahrentarif;
            }
            set
            {
                SetProperty(ref _tableGefahrentarif, value);
            }
        }

        /// <summary>
        /// Keyed by an enum reached through the static using of
        /// DataLohnMonatsdatenVorerfassungMitarbeiterStammdaten, like TableZahlungsart.
        /// </summary>
        public RadObservableCollection<DataCombobox<eWeiteresArbeitsverhaeltnis>> TableWeiteresArbeitsverhaeltnis
        {
            get
            {
                return _tableWeiteresArbeitsverhaeltnis;
            }
            set
            {
                SetProperty(ref _tableWeiteresArbeitsverhaeltnis, value);
            }
        }

        public RadObservableCollection<DataCombobox<int>> TableZugriffsrechtegruppen
        {
            get
            {
                return _tableZugriffsrechtegruppen;
            }
            set
            {
                SetProperty(ref _tableZugriffsrechtegruppen, value);
            }
        }
        public RadObservableCollection<DataCombobox<int>> TableReisekostentrichtlinie
        {
            get
            {
                return _tableReisekostentrichtlinie;
            }
            set
            {
                SetProperty(ref _tableReisekostentrichtlinie, value);
            }
        }
        public RadObservableCollection<DataCombobox<eZahlungsart>> TableZahlungsart
        {
            get
            {
                return _tableZahlungsart;
            }
            set
            {
                SetProperty(ref _tableZahlungsart, value);
            }
        }

        /// <summary>
        /// Replacing the whole record through this setter raises a change notification. Go's
        /// CopyFrom path does not.
        /// </summary>
        public DataLohnMonatsdatenVorerfassungMitarbeiterStammdaten AktMitarbeiter
        {
            get
            {
                return _aktMitarbeiter;
            }
            set
            {
                SetProperty(ref _aktMitarbeiter, value);
            }
        }

        /// <summary>
        /// Set by the constructor and by OnSelectPage. OnSelectPage calls OnPageExit on the old
        /// value before replacing it.
        /// </summary>
        public IMyPageLohnMitarbeiterstammdaten AktPage
        {
            get
            {
                return _aktPage;
            }
            set
            {
                SetProperty(ref _aktPage, value);
            }
        }
        /// <summary>
        /// The owning dialog.
        /// </summary>
        public DlgLohnMitarbeiterStammdatenMain Parent
        {
            get
            {
                return _parent;
            }
            set
            {
                // SetProperty's result is true only when the value changed. In that case the three
                // properties derived from Parent are announced too, because their getters read
                // through Parent and have no backing field of their own.
                if (SetProperty(ref _parent, value))
                {
                    OnPropertyChanged(@"IsFestgeschrieben");
                    OnPropertyChanged(@"MandantMitarbeiterLfdNr");
                    OnPropertyChanged(@"LohnMonatsdatenVorerfassungMainLfdNr");
                }
            }
        }
        #endregion
    }
}
