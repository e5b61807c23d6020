/*
 * Builds the payroll evaluations menu for the active mandant from evaluation settings fetched
 * through the payroll web API. MandantChanged runs ClearChildren and loads the main-menu rights
 * into _zugriffsrechte. CreateLohnAuswertungen then fetches every evaluation setting, decides per
 * setting whether it may be shown, and creates a menu item with title and page type for each
 * permitted one. Permission comes either from a fixed rights key checked through _zugriffsrechte
 * or from whether one of the setting's roles is held in one of three role modules of the mandant.
 * The top item is hidden when no entry survives, and the returned list is empty on every path.
 */
using drateTro.FibuPages;
using drateTro.LohnAuswertungenPages;
using drateTro.LohnAuswertungenPagesNeu;
using drateTro.LohnFibu;
using drateTro.LohnMitarbeiterportalPages;
using drateTro.LohnMonatserfassungPagesNeu;
using drateTro.LohnMonatserfassungBetaPages;
using drateTro.LohnPages;
using drateTro.LohnPersonalaktePages;
using drateTro.LohnPlanungPages;
using drateTro.LohnReisekostenPages;
using drateTro.ProofOfConcept;
using privoRo.Lohn;
using privoRo.Session;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;

namespace drateTro.Session
{
    public class ModelMenuLohnAuswertungen : ModelMenuBase
    {
        public ModelMenuLohnAuswertungen(DataMenuItem topItem) : base(topItem)
        {
        }

        public override List<DataMenuItem> MandantChanged()
        {
            // ClearChildren runs on every call, including the early return when no mandant is
            // active.
            ClearChildren();

            List<DataMenuItem> katalogeAnzuzeigen = new List<DataMenuItem>();

            var aktMandant = MySession.AktMandant;

            if (aktMandant == null)
            {
                return katalogeAnzuzeigen;
            }

            var request = new privoRo.Lohn.LohnRequest();
            var result = drateTro.WebApi.WebApiLohn.Execute(privoRo.Lohn.LohnRequestXamarin.eCommand.SelectZugriffsrechteHauptmenu, request);

            // Init must run before CreateLohnAuswertungen, because the FibuAbstimmung,
            // Lohnabweichung and Urlaubsrueckstellung cases read _zugriffsrechte.IsAccess.
            _zugriffsrechte.Init(result);

            var neu = this.CreateLohnAuswertungen(aktMandant);


            _topItem.Children.AddRange(neu);

            base.MandantChanged();

            // Collapsed when every setting failed its check or none were returned, and Visible as
            // soon as one item was added.
            _topItem.MenuItemVisibility = neu.Count > 0 ? Visibility.Visible : Visibility.Collapsed;
            return katalogeAnzuzeigen;
        }


        private List<DataMenuItem> CreateLohnAuswertungen(privoRo.Session.SessionDataMandant aktMandant)
        {
            List<DataMenuItem> listPages = new List<DataMenuItem>();
            DataLohnAuswertungEinstellungen einstellungen = new DataLohnAuswertungEinstellungen();

            privoRo.Lohn.LohnRequest requestEinstellungen = new privoRo.Lohn.LohnRequest();
            // A null settings list from the web API is replaced by an empty one, so the loop runs
            // zero times and the top item ends up collapsed.
            var litEinstellungen = drateTro.WebApi.WebApiLohn.Execute(privoRo.Lohn.LohnRequestXamarin.eCommand.SelectAllLohnAuswertungenEinstellungen, requestEinstellungen).LohnAuswertungEinstellungen ?? new List<DataLohnAuswertungEinstellungen>();
            // Items are appended in BezeichnungGlobal order, which becomes the menu order, and
            // because OrderBy is stable, equal titles keep the order the server returned.
            foreach (var item in litEinstellungen.OrderBy(m=>m.BezeichnungGlobal))
            {
                // isOk starts false and only a matching switch case can set it, so an Auswertung
                // value without a case is never added.
                bool isOk = false;
                var okFibuAuswertungAdmin = false;
                var okOhneGehalt = false;
                var okMitGehalt = false;
                //////////////////////////////////
                // Zugriffsrecht Rollenmodell
                if (aktMandant.Module.ContainsKey(privoRo.Global.MyGlobal.eModul.FibuAuswertungenAdmin))
                {
                    // A flag becomes true when at least one role of the setting appears among the
                    // mandant's roles for that module, and a module missing from aktMandant.Module
                    // leaves its flag false. Example: ZugriffRollen {R1, R2} with module roles
                    // {R2} gives true, while module roles {R3} give false.
                    var modul = aktMandant.Module[privoRo.Global.MyGlobal.eModul.FibuAuswertungenAdmin];
                    foreach (var rolle in item.ZugriffRollen)
                    {
                        if (modul.Rollen.Contains(rolle))
                        {
                            okFibuAuswertungAdmin = true;
                        }
                    }
                }

                if (aktMandant.Module.ContainsKey(privoRo.Global.MyGlobal.eModul.LohnAuswertungenOhneGehalt))
                {
                    var modul = aktMandant.Module[privoRo.Global.MyGlobal.eModul.LohnAuswertungenOhneGehalt];
                    foreach (var rolle in item.ZugriffRollen)
                    {
                        if (modul.Rollen.Contains(rolle))
                        {
                            okOhneGehalt = true;
                        }
                    }
                }

                // Only this module and FibuAuswertungenAdmin unlock the evaluations whose cases
                // below leave out okOhneGehalt.
                if (aktMandant.Module.ContainsKey(privoRo.Global.MyGlobal.eModul.LohnAuswertungenMitGehalt))
                {
                    var modul = aktMandant.Module[privoRo.Global.MyGlobal.eModul.LohnAuswertungenMitGehalt];
                    foreach (var rolle in item.ZugriffRollen)
                    {
                        if (modul.Rollen.Contains(rolle))
                        {
                            okMitGehalt = true;
                        }
                    }
                }


                ///////////////////////////////////////////////////
                /// jetzt die Seiten erzuegen, Die Rechte werden automatisch der Hierarchie folgend abgefragt!
                ///

                DataMenuItem menuItem = new DataMenuItem();
                // The full settings record is stored on the menu item together with the title and
                // page type taken from it.
                menuItem.LohnAuswertungEinstellungen = item;

                menuItem.Title = item.BezeichnungGlobal;

                switch (item.Auswertung)
                {
                    case DataLohnAuswertungEinstellungen.eAuswertung.FibuAbstimmung:
                        menuItem.PageType = typeof(PageLohnAuswertungenFibuAbstimmung);
                        // Three cases ignore the role flags and use a fixed rights key from
                        // _zugriffsrechte instead, while all other cases depend only on the role
                        // flags.
                        isOk = _zugriffsrechte.IsAccess("Lohn#Auswertungen#FibuAbstimmung");
                        break;
                    case DataLohnAuswertungEinstellungen.eAuswertung.GrafikAlter:
                        menuItem.PageType = typeof(PageLohnAuswertungenGrafikAlter);
                        // A match in any one of the three role modules is enough for this
                        // evaluation and for every other case that uses the same three-way OR.
                        isOk = okFibuAuswertungAdmin | okOhneGehalt | okMitGehalt;
                        break;
                    case DataLohnAuswertungEinstellungen.eAuswertung.GrafikBetriebszugehoerigkeit:
                        menuItem.PageType = typeof(PageLohnAuswertungenGrafikBetriebszugehoerigkeit);
                        isOk = okFibuAuswertungAdmin | okOhneGehalt | okMitGehalt;
                        break;
                    case DataLohnAuswertungEinstellungen.eAuswertung.GrafikLohnentwicklung:
                        menuItem.PageType = typeof(PageLohnAuswertungenGrafikLohnentwicklung);
                        // Lohnentwicklung, GrafikLohnentwicklung and LohnExport require
                        // FibuAuswertungenAdmin or LohnAuswertungenMitGehalt. Example: a user
                        // whose only matching role is in LohnAuswertungenOhneGehalt sees
                        // Mitarbeiterliste but not these three.
                        isOk = okFibuAuswertungAdmin | okMitGehalt;
                        break;
                    case DataLohnAuswertungEinstellungen.eAuswertung.Lohnabweichung:
                        menuItem.PageType = typeof(PageLohnAuswertungenLohnabweichung);
                        isOk = _zugriffsrechte.IsAccess("Lohn#Auswertungen#Lohnabweichung");
                        break;
                    case DataLohnAuswertungEinstellungen.eAuswertung.Lohnentwicklung:
                        menuItem.PageType = typeof(PageLohnAuswertungenLohnentwicklung);
                        isOk = okFibuAuswertungAdmin | okMitGehalt;
                        break;
                    case DataLohnAuswertungEinstellungen.eAuswertung.Krankheitstage:
                        menuItem.PageType = typeof(PageLohnAuswertungenKrankheitstage);
                        isOk = okFibuAuswertungAdmin | okOhneGehalt | okMitGehalt;
                        break;
                    case DataLohnAuswertungEinstellungen.eAuswertung.MitarbeiterFehlzeiten:
                        menuItem.PageType = typeof(PageLohnAuswertungenMitarbeiterFehlzeiten);
                        isOk = okFibuAuswertungAdmin | okOhneGehalt | okMitGehalt;
                        break;
                    case DataLohnAuswertungEinstellungen.eAuswertung.Mitarbeiterliste:
                        menuItem.PageType = typeof(PageLohnAuswertungenMitarbeiterliste);
                        isOk = okFibuAuswertungAdmin | okOhneGehalt | okMitGehalt;
                        break;
                    case DataLohnAuswertungEinstellungen.eAuswertung.LohnExport:
                        menuItem.PageType = typeof(PageLohnAuswertungenLohnExport);
                        isOk = okFibuAuswertungAdmin | okMitGehalt;
                        break;
                    case DataLohnAuswertungEinstellungen.eAuswertung.Urlaubsrueckstellung:
                        menuItem.PageType = typeof(PageLohnAuswertungenUrlaubsrueckstellung);
                        isOk = _zugriffsrechte.IsAccess("Lohn#Auswertungen#Urlaubsrückstellung");
                        break;
                    case DataLohnAuswertungEinstellungen.eAuswertung.Urlaubsliste:
                        menuItem.PageType = typeof(PageLohnAuswertungenUrlaubstage);
                        isOk = okFibuAuswertungAdmin | okOhneGehalt | okMitGehalt;
                        break;
                    default:
                        break;
                }


                // Items that fail their check are dropped here, so _topItem receives only
                // permitted evaluations.
                if (isOk)
                {
                    listPages.Add(menuItem);
                }
            }
            return listPages;
        }
    }
}
