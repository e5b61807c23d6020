/*
 * Fills a Telerik observable graph source with organisation-chart elements and links, either as a
 * tree of employee nodes or as unconnected group nodes. Both build methods start with Leeren, so
 * each build replaces the previous content. The tree build walks each root downward through
 * ErmittleAnzeigeKinder, adding only nodes in the spotlight and a link from superior to
 * subordinate. SichtbarkeitUmschalten later hides or shows a built subtree by setting Visibility
 * on its elements and their incoming links, rather than removing them.
 */
using System.Linq;

namespace drateTro.LohnLohnarchivPages.Organigramm
{
    public class OrganigrammGraphSource : Telerik.Windows.Controls.Diagrams.Extensions.ViewModels.ObservableGraphSourceBase<OrganigrammDiagrammElement, OrganigrammLink>
    {
        /// <summary>
        /// Removes all links before all items. Both loops run over ToList snapshots because each
        /// Remove call changes the collection being enumerated.
        /// </summary>
        public void Leeren()
        {
            foreach (var aktLink in InternalLinks.ToList())
            {
                RemoveLink(aktLink);
            }

            foreach (var aktItem in InternalItems.ToList())
            {
                RemoveItem(aktItem);
            }
        }


        // Teilbaum ab den gegebenen Wurzeln aufbauen.
        public void Aufbauen(System.Collections.Generic.IEnumerable<OrganigrammKnotenViewModel> wurzeln)
        {
            Leeren();

            if (wurzeln == null)
            {
                return;
            }

            foreach (var aktWurzel in wurzeln)
            {
                FuegeKnotenHinzu(aktWurzel, null);
            }
        }


        // Knoten ohne eingehende Verbindung (echte Wurzeln) liefern.
        public System.Collections.Generic.IEnumerable<OrganigrammDiagrammElement> ErmittleWurzeln()
        {
            // Returns the items that are the Target of no link, so after AufbauenGruppen, which
            // adds no links, every item qualifies. The result is evaluated lazily and checks each
            // item against every link.
            return InternalItems.Where(aktItem => InternalLinks.All(aktLink => aktLink.Target != aktItem));
        }


        // Aufbau als Gruppenknoten.
        public void AufbauenGruppen(System.Collections.Generic.IEnumerable<OrganigrammGruppeViewModel> gruppen)
        {
            Leeren();

            if (gruppen == null)
            {
                return;
            }

            foreach (var aktGruppe in gruppen)
            {
                AddNode(aktGruppe);
            }
        }


        // Visibility eines Teilbaums umschalten.
        // Das eigene Element bleibt sichtbar.
        public void SichtbarkeitUmschalten(OrganigrammKnotenViewModel knoten, bool isSichtbar)
        {
            if (knoten == null)
            {
                return;
            }

            var sichtbarkeit = isSichtbar
                ? System.Windows.Visibility.Visible
                : System.Windows.Visibility.Collapsed;

            // The display children are collected here so the link loop below can pick out the
            // links that end at them.
            var kinder = new System.Collections.Generic.HashSet<OrganigrammDiagrammElement>(knoten.ErmittleAnzeigeKinder());

            // Elemente am Ausgang auf die neue Sichtbarkeit setzen.
            foreach (var aktKind in knoten.ErmittleAnzeigeKinder())
            {
                if (!aktKind.IsImSpotlight)
                {
                    continue;
                }
                aktKind.Visibility = sichtbarkeit;
                aktKind.IsSelected = false;

                // When showing, only expanded children pass the new state down, so the descendants
                // of a collapsed child stay hidden. When hiding, the whole subtree is hidden
                // whatever IsExpanded says.
                if (aktKind.IsExpanded || !isSichtbar)
                {
                    SichtbarkeitUmschalten(aktKind, isSichtbar);
                }
            }

            foreach (var aktLink in InternalLinks.Where(a => kinder.Contains(a.Target)).ToList())
            {
                aktLink.Visibility = sichtbarkeit;
                aktLink.IsSelected = false;
            }
        }


        private void FuegeKnotenHinzu(OrganigrammKnotenViewModel knoten, OrganigrammKnotenViewModel vorgesetzter)
        {
            // A node outside the spotlight is skipped together with its whole subtree, since the
            // recursion below is never reached.
            if (!knoten.IsImSpotlight)
            {
                return;
            }
            AddNode(knoten);

            if (vorgesetzter != null)
            {
                AddLink(new OrganigrammLink(vorgesetzter, knoten));
            }

            foreach (var aktKind in knoten.ErmittleAnzeigeKinder())
            {
                FuegeKnotenHinzu(aktKind, knoten);
            }
        }
    }
}
