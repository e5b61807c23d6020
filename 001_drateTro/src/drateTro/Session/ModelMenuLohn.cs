/*
 * Builds the payroll main menu under a top menu item whenever the active mandant changes.
 * MandantChanged runs ClearChildren, loads the main-menu access rights from the payroll web API
 * into _zugriffsrechte, asks CreateLohnStammdaten for the page entries, attaches them to _topItem
 * and hides the top item when none were produced. The rights must be loaded before
 * CreateLohnStammdaten runs, because its Beta evaluation entry is gated by
 * _zugriffsrechte.IsAccess. The returned list stays empty on every path, and the built menu is
 * carried by _topItem.Children instead.
 */
using drateTro.FibuPages;
using drateTro.LohnAuswertungenPages;
using drateTro.LohnAuswertungenPagesNeu;
using drateTro.LohnBetriebspruefungPages;
using drateTro.LohnFibu;
using drateTro.LohnLohnarchivPages;
using drateTro.LohnMitarbeiterportalPages;
using drateTro.LohnMonatserfassungBetaPages;
using drateTro.LohnMonatserfassungPagesNeu;
using drateTro.LohnPages;
using drateTro.LohnPersonalaktePages;
using drateTro.LohnPlanungPages;
using drateTro.LohnReisekostenPages;
using drateTro.ProofOfConcept;
using System.Collections.Generic;
using System.Windows;
using static System.Windows.Forms.VisualStyles.VisualStyleElement.Window;

namespace drateTro.Session
{
    public class ModelMenuLohn : ModelMenuBase
    {
        public ModelMenuLohn(DataMenuItem topItem) : base(topItem)
        {
        }

        public override List<DataMenuItem> MandantChanged()
        {
            // ClearChildren runs before the mandant check, so it runs on every call, including the
            // early return when no mandant is active.
            ClearChildren();

            List<DataMenuItem> katalogeAnzuzeigen = new List<DataMenuItem>();

            var aktMandant = MySession.AktMandant;

            if (aktMandant == null)
            {
                return katalogeAnzuzeigen;
            }

            var request = new privoRo.Lohn.LohnRequest();
            // The request goes out with no fields set here, so the command alone selects what is
            // fetched, and the result is the only source for _zugriffsrechte in this class.
            var result = drateTro.WebApi.WebApiLohn.Execute(privoRo.Lohn.LohnRequestXamarin.eCommand.SelectZugriffsrechteHauptmenu, request);

            _zugriffsrechte.Init(result);

            var neu = this.CreateLohnStammdaten(aktMandant);


            _topItem.Children.AddRange(neu);

            base.MandantChanged();

            // The top entry depends only on the count of new pages: neu.Count == 0 gives
            // Collapsed, and one or more pages give Visible.
            _topItem.MenuItemVisibility = neu.Count > 0 ? Visibility.Visible : Visibility.Collapsed;
            return katalogeAnzuzeigen;
        }


        private List<DataMenuItem> CreateLohnStammdaten(privoRo.Session.SessionDataMandant aktMandant)
        {
            var lfdNr = MySession.ZugriffLoginLfdNr;

            List<DataMenuItem> listPages = new List<DataMenuItem>();
            ///////////////////////////////////////////////////
            /// jetzt die Seiten erzuegen, Die Rechte werden automatisch der Hierarchie folgend abgefragt!
            ///
            AddPage(listPages, aktMandant, DataMenuItem.eBereich.Lohn, typeof(PageLohnMitarbeiterportalDashboard), "Hauptmenü#Mitarbeiterportal"); // Mit Absicht erst ganz oe5

            AddPage(listPages, aktMandant, DataMenuItem.eBereich.Lohn, typeof(drateTro.LohnLohnarchivPages.PageLohnLohnarchivMain), "Hauptmenü#Lohnarchiv"); // Mit Absicht erst ganz oe5

            AddPage(listPages, aktMandant, DataMenuItem.eBereich.Lohn, typeof(PageLohnBetriebspruefungMain), "Hauptmenü#Betriebspruefung"); // Mit Absicht erst ganz oe5


            AddPage(listPages, aktMandant, DataMenuItem.eBereich.Lohn, typeof(PageLohnPersonalakteMain), "Hauptmenü#Personalakte"); // Mit Absicht erst ganz oe5
            // Keys are '#'-separated paths, and the Beta and Monatserfassung2026 entries below
            // extend this Monatserfassung key by one more segment.
            AddPage(listPages, aktMandant, DataMenuItem.eBereich.Lohn, typeof(LohnPages.PageLohnMonatsdatenVorerfassungMain), "Hauptmenü#Monatserfassung");
            AddPage(listPages, aktMandant, DataMenuItem.eBereich.Lohn, typeof(LohnMonatserfassungBetaPages.PageLohnMonatserfassungBetaMain), "Hauptmenü#Monatserfassung#Beta");
            AddPage(listPages, aktMandant, DataMenuItem.eBereich.Lohn, typeof(LohnMonatserfassungPagesNeu.PageLohnMonatserfassungNeu), "Hauptmenü#Monatserfassung#Monatserfassung2026");

            AddPage(listPages, aktMandant, DataMenuItem.eBereich.Lohn, typeof(PageLohnFibuMain), "Hauptmenü#Finanzbuchhaltung");

            AddPage(listPages, aktMandant, DataMenuItem.eBereich.Lohn, typeof(PageLohnGehaltsplanung), "Hauptmenü#Planung#Gehaltsplanung");
            // This entry passes no rights key, so it goes through the AddPage overload without
            // one.
            AddPage(listPages, aktMandant, DataMenuItem.eBereich.Lohn, typeof(PageLohnMonatsdatenKurzarbeit));
            AddPage(listPages, aktMandant, DataMenuItem.eBereich.Lohn, typeof(LohnReisekostenPages.PageLohnReisekostenDashboard), "Hauptmenü#Reisekosten");


            AddPage(listPages, aktMandant, DataMenuItem.eBereich.Lohn, typeof(LohnPersonalaktePages.PageLohnPersonalakteUebernahme), "Hauptmenü#UebernahmePersonalakte");
            AddPage(listPages, aktMandant, DataMenuItem.eBereich.Lohn, typeof(ProofOfConcept.PageLohnFibuTest), "Hauptmenü#FibuInfor");

            // Unlike the other entries, this one is wrapped in an explicit IsAccess check on the
            // same key it passes to AddPage, so it depends on Init having filled _zugriffsrechte
            // in MandantChanged.
            if (_zugriffsrechte.IsAccess("Hauptmenü#Lohnauswertungen#Beta"))
            {
                AddPage(listPages, aktMandant, DataMenuItem.eBereich.Lohn, typeof(PageLohnAuswertungEinstellungMain), "Hauptmenü#Lohnauswertungen#Beta");
            }

            foreach (var item in listPages)
            {
                DataMenuItem parent = new DataMenuItem();
                parent.HeaderReference = item.HeaderReference;
                parent.ParentMenuItem = _topItem;
            }

            // List order is the order of the AddPage calls, and MandantChanged appends the list to
            // _topItem.Children unchanged, so reordering the calls reorders the menu.
            return listPages;
        }
    }
}
