/*
 * Lays out and runs an organisation chart on a Telerik RadDiagram. The shapes and connections come
 * from the page model, and the page adds an optional employee list and a legend. After the model
 * raises OrganigrammGeladen, AnordnungAusfuehren arranges the chart: in person mode it runs the
 * SDK tree layout and then three corrections (extra vertical spacing for side staff, level
 * alignment on the inner card edge, staff placement between superior and subordinates); in any
 * other mode it uses a fixed grid. It then sets the zoom and wires the tile buttons. The context
 * menu, tile buttons and drag and drop turn user actions into model calls, and the page itself
 * only keeps the node under the context menu and the item being dragged. Export and print render
 * the export panel into a bitmap, with the employee list hidden while rendering.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media;
using System.Windows.Media.Imaging;
using Microsoft.Win32;
using Telerik.Windows;
using Telerik.Windows.Controls;
using Telerik.Windows.Controls.Diagrams;
using Telerik.Windows.Controls.Diagrams.Extensions.ViewModels;
using Telerik.Windows.Diagrams.Core;
using Telerik.Windows.DragDrop;
using Telerik.Windows.DragDrop.Behaviors;
using privoRo.Lohn.Auswertungen.Auswertungen;
using privoRo.Lohn.Auswertungen.Organigramm;
using drateTro.LohnLohnarchivModel;
using drateTro.LohnLohnarchivPages.Organigramm;
using drateTro.TelerikExtensions;

namespace drateTro.LohnLohnarchivPages
{
    public partial class PageLohnLohnarchivOrganigramm : MyLohnarchivBasePage
    {
        // Kontextknoten beim Rechtsklick
        private OrganigrammKnotenViewModel _kontextKnoten;
        // gezogener Mitarbeiter beim Drag and Drop
        private DataLohnAuswertungFelderMitarbeiterliste _gezogenerMitarbeiter;
        // gezogener Knoten beim Umhaengen per Drag and Drop
        private OrganigrammKnotenViewModel _gezogenerKnoten;
        // Format fuer die Drag and Drop-Daten
        private const string ZiehformatOrganigramm = "OrganigrammZiehgegenstand";

        // Zoombereich laut Vorgabe (0,5 bis 5)
        private const double ZoomMinimum = 0.5d;
        /// <summary>
        /// Both limits are used as doubles and, through new decimal, as bounds for the decimal zoom
        /// factor stored in AktOrganigramm.
        /// </summary>
        private const double ZoomMaximum = 5d;

        /// <summary>
        /// Every action on this page ends in a call on this model, which is also the DataContext of
        /// the page.
        /// </summary>
        private readonly ModelLohnarchivOrganigramm _model;

        // Anordnungseinstellungen
        private readonly TreeLayoutSettings _treeLayoutSettings;
        // Verbindungswegfindung fuer Verbindungen zwischen nicht verwandten Elementen
        private readonly OrganigrammRouter _router;

        /// <summary>
        /// Named elements such as Diagram, ListeMitarbeiter and the panels exist only after
        /// InitializeComponent, so the router, the model events and the drag handlers are attached
        /// after it.
        /// </summary>
        public PageLohnLohnarchivOrganigramm(PageLohnLohnarchivMain mainPage, ModelLohnarchivMain modelLohnarchivMain)
            : base(mainPage, modelLohnarchivMain)
        {
            _model = new ModelLohnarchivOrganigramm();
            // The same model instance goes to both base-class members and to DataContext, so the
            // base page and the bindings work on one object.
            _backgroundModel = _model;
            Model = _model;

            InitializeComponent();

            _model.ParentPage = this;
            // Set after InitializeComponent so the XAML bindings resolve against this model.
            DataContext = _model;

            _treeLayoutSettings = new TreeLayoutSettings();
            // The router's layout type is set later, in UebernehmeEinstellungen, before each
            // arrange.
            _router = new OrganigrammRouter();
            // etwas Abstand zwischen Anfangs- und Endpunkt der Verbindungswege
            _router.ConnectionOuterSpacing = 10d;
            Diagram.RoutingService.Router = _router;
            // With routing on, connections are drawn by OrganigrammRouter instead of as straight
            // lines.
            Diagram.RouteConnections = true;

            // These two model events are the only way the model triggers an arrange: loading leads
            // to a full arrange, and a request leads to an arrange without fitting.
            _model.OrganigrammGeladen += OnOrganigrammGeladen;
            _model.AnordnungAngefordert += OnAnordnungAngefordert;

            // Drag and Drop einrichten: aus der Mitarbeiterliste in das Organigramm ziehen
            DragDropManager.AddDragInitializeHandler(ListeMitarbeiter, OnDragInitialize, true);
            // Each registration passes true for handledEventsToo, so the handler still runs when
            // the list or the diagram has already marked the event as handled.
            DragDropManager.AddGiveFeedbackHandler(ListeMitarbeiter, OnGiveFeedback, true);
            DragDropManager.AddDragDropCompletedHandler(ListeMitarbeiter, OnDragDropCompleted, true);

            // Kachelknoten per Drag and Drop umhaengen
            DragDropManager.AddDragInitializeHandler(Diagram, OnDragInitialize, true);
            // The diagram is both a drag source (moving nodes) and the only drop target; rows from
            // the employee list are dropped here too, because only the diagram has DragOver and
            // Drop handlers.
            DragDropManager.AddGiveFeedbackHandler(Diagram, OnGiveFeedback, true);
            DragDropManager.AddDragOverHandler(Diagram, OnDragOver, true);
            DragDropManager.AddDropHandler(Diagram, OnDrop, true);
            DragDropManager.AddDragDropCompletedHandler(Diagram, OnDragDropCompleted, true);

            // die Anzeigeelemente der Navigationsleiste werden fuer die Organigramm-Seite
            // ausgeblendet, die eigenen Knoepfe uebernehmen die jeweiligen Aktionen
            this.Loaded += PageLohnLohnarchivOrganigramm_Loaded;
        }

        // <summary>
        // Die Anzeigeelemente der Navigationsleiste (Drucken, Speichern, Filtern, ...) verbergen,
        // weil sie auf dieser Seite keine Wirkung haben
        // </summary>
        private void PageLohnLohnarchivOrganigramm_Loaded(object sender, RoutedEventArgs e)
        {
            // Runs on every Loaded event, so these toolbar buttons are hidden again each time the
            // page is shown; nothing on this page makes them visible again.
            MainPage.ToolbarItems.BtnPrint.Visibility = Visibility.Collapsed;
            MainPage.ToolbarItems.BtnPrintGear.Visibility = Visibility.Collapsed;
            MainPage.ToolbarItems.BtnSavePdf.Visibility = Visibility.Collapsed;
            MainPage.ToolbarItems.BtnSave.Visibility = Visibility.Collapsed;
            MainPage.ToolbarItems.BtnClipboardCopy.Visibility = Visibility.Collapsed;
            MainPage.ToolbarItems.BtnListLabel.Visibility = Visibility.Collapsed;
            MainPage.ToolbarItems.BtnFilter.Visibility = Visibility.Collapsed;
            MainPage.ToolbarItems.BtnImportExcel.Visibility = Visibility.Collapsed;
            MainPage.ToolbarItems.BtnExportExcel.Visibility = Visibility.Collapsed;
            MainPage.ToolbarItems.BtnCalc.Visibility = Visibility.Collapsed;
            MainPage.ToolbarItems.BtnRefresh.Visibility = Visibility.Collapsed;
            MainPage.ToolbarItems.BtnSort.Visibility = Visibility.Collapsed;
        }

        // <summary>
        // Nach dem Laden werden die Einstellungen uebernommen und das Organigramm angeordnet
        // </summary>
        private void OnOrganigrammGeladen(object sender, EventArgs e)
        {
            // Settings come first, because AnordnungAusfuehren reads separations and direction
            // from _treeLayoutSettings.
            UebernehmeEinstellungen();
            AktualisierePanels();
            // Fitting is asked for only on a fresh load; after a rebuild caused by a change the
            // argument is false, so the stored zoom is applied again instead of AutoFit.
            AnordnungAusfuehren(!_model.IstNeuaufbauNachAenderung);
        }
        
        // <summary>
        // Angeforderte Neuanordnung ohne Einpassen
        // </summary>
        private void OnAnordnungAngefordert(object sender, EventArgs e)
        {
            // With false the view is never auto-fitted; the stored zoom is set again, clamped to
            // 0.5 to 5.
            AnordnungAusfuehren(false);
        }

        // <summary>
        // Anordnungseinstellungen aus Modell und Einstellungen entnehmen
        // </summary>
        public void UebernehmeEinstellungen()
        {
            // This VerticalSeparation is only the base value; in person mode AnordnungAusfuehren
            // replaces it before every layout.
            _treeLayoutSettings.HorizontalSeparation = (double)_model.AktOrganigramm.AbstandHorizontal;
            _treeLayoutSettings.VerticalSeparation = (double)_model.AktOrganigramm.AbstandVertikal;
            _treeLayoutSettings.TreeLayoutType = ErmittleLayoutType();
            // The router gets the same direction as the layout, so connection routing follows the
            // layout direction.
            _router.TreeLayoutType = _treeLayoutSettings.TreeLayoutType;
            //Animation würde bei jedem Zoom und Scroll einmal animiert. Es geht nur darum, im Tree die Anordnung richtig zu machen.
            _treeLayoutSettings.AnimateTransitions = false;
        }

        // <summary>
        // Einstellungsdialog speichert in das Modell - Einstellungen und Panels uebernehmen
        // </summary>
        public void EinstellungenAnwenden()
        {
            // Unlike OnOrganigrammGeladen this does not arrange; new spacing and direction take
            // effect on the next AnordnungAusfuehren.
            UebernehmeEinstellungen();
            AktualisierePanels();
        }

        // <summary>
        // Neuanordnung ausfuehren und einpassen, falls kein Zoom hinterlegt ist
        // </summary>
        public void AnordnungAusfuehren(bool isEinpassen)
        {
            // Person mode uses the tree layout with its corrections; every other mode gets the
            // fixed grid from OrdneKachelnAn.
            if (_model.AktModus == ModelLohnarchivOrganigramm.eModus.Personen)
            {
                // vorhandene Kachelmasse ermitteln
                Diagram.UpdateLayout();

                // Roots are rebuilt on every call, so shapes from an earlier layout never stay in
                // the root list.
                _treeLayoutSettings.Roots.Clear();
                // The model returns root data objects, not shapes; the set lets each shape be
                // matched through its DataContext with a fast lookup.
                HashSet<object> wurzelsatz = new HashSet<object>(_model.GraphSource.ErmittleWurzeln());

                // Only RadDiagramShape instances are checked; shapes of other types never become
                // roots.
                foreach (RadDiagramShape knotenform in
                         Diagram.Shapes.OfType<RadDiagramShape>())
                {
                    if (wurzelsatz.Contains(knotenform.DataContext))
                    {
                        _treeLayoutSettings.Roots.Add(knotenform);
                    }
                }

                // bei seitlichen Stabsstellen kommt die Stabsstellen-Kachelhoehe zum vertikalen Abstand dazu, sonst überschneiden sie sich
                _treeLayoutSettings.VerticalSeparation = ErmittleVertikalAbstand(
                    Diagram, _treeLayoutSettings.TreeLayoutType, _model.AktOrganigramm.AbstandVertikal);
                // ErmittleVertikalAbstand starts from the stored AbstandVertikal, not from the
                // previous VerticalSeparation, so repeated layouts never add the staff tile height
                // twice. The staff alignment runs last, so its positions are not moved again by
                // the level alignment.
                Diagram.Layout(LayoutType.Tree, _treeLayoutSettings);

                // Ebenenausrichtung: der Tree-Layout bezieht in seinem Abstand nur je
                // eine Knotenkante ein, weichen Kachelhoehen innerhalb einer Ebene
                // voneinander ab, stehen die Unterknoten ungleichmaessig
                // versetzt. Deshalb jede Ebene so ausrichten, dass dort alle
                // Bezugskanten auf einer Linie liegen.
                EbenenAusrichten(Diagram, _treeLayoutSettings.TreeLayoutType);

                // Stabsstellen an beiden Hierarchierichtungen ausrichten: der SDK-Layout
                // stapelt alle Unterknoten mit dem eingestellten Abstand vom Vorgesetzten,
                // deshalb eigenes Raster pro Vorgesetzten
                StabsstellenAusrichten(Diagram, _treeLayoutSettings.TreeLayoutType);
            }
            else
            {
                // Grid mode uses neither the tree settings nor the roots nor the staff
                // corrections.
                OrdneKachelnAn();
            }

            // Three outcomes. If fitting is asked for and no valid zoom is stored, the diagram
            // uses AutoFit. If fitting is asked for and a zoom is stored, that zoom is applied and
            // the view scrolls to the first element. Without fitting, the clamped stored zoom is
            // applied and the view position is left alone. Example: a stored 1.0 counts as not
            // stored, so a fresh load fits the whole chart.
            if (isEinpassen && !IstZoomHinterlegt())
            {
                Diagram.AutoFit();
            }
            else
            {
                Diagram.Zoom = BegrenzeZoom();
                if (isEinpassen)
                {
                    ZeigeInhaltAnfang();
                }
            }

            // Runs after every arrange, so buttons on tiles created since the last call get their
            // click handlers.
            VerdrahteKartenknoepfe();
        }

        // <summary>
        // In einer Ebene sollen alle Bezugskanten (innere Kartenkante) auf einer
        // Horizontalen liegen. Kachelhoehen weichen voneinander ab, weshalb die Knoten
        // einer Ebene entsprechend verschoben werden. Fuer die seitlichen Anordnungen
        // (links/rechts) entfaellt die Ausrichtung.
        // </summary>
        private static void EbenenAusrichten(RadDiagram diagram, Telerik.Windows.Diagrams.Core.TreeLayoutType layoutType)
        {
            // The side layouts place levels in columns, where a shared horizontal line does not
            // apply; TipOverTree falls through and is aligned like TreeDown.
            if (layoutType == Telerik.Windows.Diagrams.Core.TreeLayoutType.TreeRight ||
                layoutType == Telerik.Windows.Diagrams.Core.TreeLayoutType.TreeLeft)
            {
                return;
            }

            // In TreeUp parents sit below their children, so a level is grouped by its bottom edge
            // and aligned to the topmost card edge; in the other layouts it is grouped by its top
            // edge and aligned to the lowest card edge.
            bool isNachUnten = layoutType == Telerik.Windows.Diagrams.Core.TreeLayoutType.TreeUp;

            // Layout aktualisieren, damit Positionen und Masse stimmen
            diagram.UpdateLayout();

            // Keys are the rounded level edges, so shapes of one level must round to the same
            // double to share a list.
            Dictionary<double, List<RadDiagramShape>> ebenen = new Dictionary<double, List<RadDiagramShape>>();

            foreach (RadDiagramShape knotenform in
                     diagram.Shapes.OfType<RadDiagramShape>())
            {
                // Hidden shapes are neither grouped nor moved.
                if (knotenform.Visibility != Visibility.Visible)
                {
                    continue;
                }

                // Positionen auf eine Stelle runden, sonst zerfallen Ebenen mit je
                // nach Kachelhoehe verschobenen Zeichenpositionen
                double ebenenKante = Math.Round(isNachUnten
                    ? knotenform.Position.Y + knotenform.ActualHeight
                    : knotenform.Position.Y, 1);

                // Example: top edges 120.04 and 119.96 both round to 120.0 and form one level;
                // without rounding they would be two one-shape levels and stay unaligned.
                if (!ebenen.TryGetValue(ebenenKante, out List<RadDiagramShape> ebene))
                {
                    ebene = new List<RadDiagramShape>();
                    ebenen.Add(ebenenKante, ebene);
                }

                ebene.Add(knotenform);
            }

            // Each level is aligned on its own, so the order of the dictionary values does not
            // matter.
            foreach (List<RadDiagramShape> ebene in ebenen.Values)
            {
                // A single shape has nothing to align against.
                if (ebene.Count < 2)
                {
                    continue;
                }

                // Bezug ist die innere Kartenkante der Kachel
                Dictionary<RadDiagramShape, double> bezugskanten = ebene.ToDictionary(
                    a => a,
                    a => a.Position.Y + ErmittleKartenversatz(a));

                // gemeinsame Linie: bei Tree von unten der kleinste, sonst der groesste Bezugswert
                double zielkante = isNachUnten
                    ? bezugskanten.Values.Min()
                    : bezugskanten.Values.Max();

                // Example for TreeDown: two shapes at Y 200 with card offsets 10 and 30 give
                // reference edges 210 and 230; the target is 230, so the first shape moves down by
                // 20 and the second stays.
                foreach (RadDiagramShape knotenform in ebene)
                {
                    double versatz = zielkante - bezugskanten[knotenform];

                    // Differences below 0.01 come from rounding and leave the position untouched.
                    if (Math.Abs(versatz) < 0.01d)
                    {
                        continue;
                    }

                    // Only Y changes, so the horizontal placement from the tree layout is kept.
                    knotenform.Position = new Point(
                        knotenform.Position.X, knotenform.Position.Y + versatz);
                }
            }
        }

        // <summary>
        // Abstand zwischen Knotenform-Oberkante und innerer Kartenkante
        // </summary>
        private static double ErmittleKartenversatz(RadDiagramShape knotenform)
        {
            // The card panel is looked up by name among the shape's descendants; a shape without a
            // StackPanel named PanelKarten gets offset 0, so its top edge becomes the reference.
            StackPanel panelKarten = knotenform.ChildrenOfType<StackPanel>()
                .FirstOrDefault(a => a.Name == "PanelKarten");

            if (panelKarten == null)
            {
                return 0d;
            }

            // Maps the panel's origin into shape coordinates, giving the vertical distance from
            // the shape's top to the card; for example, a header 24 high above the card gives 24.
            return panelKarten.TransformToAncestor(knotenform).Transform(new Point(0d, 0d)).Y;
        }

        // <summary>
        // In den Tree-Anordnungen von oben bzw. von unten wirken seitliche Stabsstellen
        // als Kindknoten in der Layoutmathematik. Bei vorhandenen seitlichen Stabsstellen
        // wird deshalb zum gewuenschten Abstand die hoechste Stabsstellen-Kachelhoehe addiert.
        // </summary>
        private static double ErmittleVertikalAbstand(RadDiagram diagram,
            Telerik.Windows.Diagrams.Core.TreeLayoutType layoutType, double abstand)
        {
            // Only TreeDown and TreeUp get the extra height; side layouts and TipOverTree get the
            // plain spacing.
            if (layoutType != Telerik.Windows.Diagrams.Core.TreeLayoutType.TreeDown &&
                layoutType != Telerik.Windows.Diagrams.Core.TreeLayoutType.TreeUp)
            {
                return abstand;
            }

            // Stays 0 when there is no visible side staff, and then the plain spacing is returned.
            double hoechste = 0d;

            foreach (RadDiagramShape knotenform in
                     diagram.Shapes.OfType<RadDiagramShape>())
            {
                if (knotenform.Visibility != Visibility.Visible)
                {
                    continue;
                }

                OrganigrammKnotenViewModel knoten = knotenform.DataContext as OrganigrammKnotenViewModel;

                if (knoten != null && knoten.IstStabsstelleSeitlich)
                {
                    // Only the tallest visible side staff tile counts. Example: spacing 40 and
                    // staff tiles 60 and 80 high give 120.
                    hoechste = Math.Max(hoechste, knotenform.ActualHeight);
                }
            }

            if (hoechste <= 0d)
            {
                return abstand;
            }

            return hoechste + abstand;
        }

        // <summary>
        // Seitliche Stabsstellen stehen zwischen dem Vorgesetzten und seinen uebrigen
        // Unterknoten. Der SDK-Layout stapelt sie aber mit dem eingestellten Abstand
        // vom Vorgesetzten, deshalb eigenes Raster pro Vorgesetzten.
        // </summary>
        private static void StabsstellenAusrichten(RadDiagram diagram,
            Telerik.Windows.Diagrams.Core.TreeLayoutType layoutType)
        {
            // TreeUp puts parents at the bottom; only TreeUp and TreeDown are handled, and every
            // other layout returns at once.
            bool isNachUnten = layoutType == Telerik.Windows.Diagrams.Core.TreeLayoutType.TreeUp;

            if (!isNachUnten && layoutType != Telerik.Windows.Diagrams.Core.TreeLayoutType.TreeDown)
            {
                return;
            }

            // Layout aktualisieren, damit Positionen und Masse stimmen
            diagram.UpdateLayout();

            // In TreeDown a connection leaves the superior at Bottom and enters the child at Top;
            // TreeUp swaps both.
            string strahlVonKachelAnfang = isNachUnten ? "Top" : "Bottom";
            string strahlVonKachelEnde = isNachUnten ? "Bottom" : "Top";

            // Works through each superior in turn, using the visible connections grouped by source
            // shape.
            foreach (KeyValuePair<RadDiagramShape, List<RadDiagramConnection>> satz in
                     ErmittleVerbindungenJeVorgesetztem(diagram))
            {
                List<RadDiagramConnection> stabsstellenverbindungen = new List<RadDiagramConnection>();
                // NaN means that no regular child has been seen yet.
                double zielkante = double.NaN;

                foreach (RadDiagramConnection verbindung in satz.Value)
                {
                    // This cast holds, because ErmittleVerbindungenJeVorgesetztem keeps only
                    // connections whose target is a RadDiagramShape.
                    RadDiagramShape stabsstelle = (RadDiagramShape)verbindung.Target;
                    OrganigrammKnotenViewModel stabsstellenknoten = stabsstelle.DataContext as OrganigrammKnotenViewModel;

                    // Side staff get their connector positions in the second loop, once their
                    // final position is known.
                    if (stabsstellenknoten != null && stabsstellenknoten.IstStabsstelleSeitlich)
                    {
                        // Anschluss wird seitlich beim Vorgesetzten errechnet
                        stabsstellenverbindungen.Add(verbindung);
                        continue;
                    }

                    // Anschlüsse nach der Leserichtung setzen
                    verbindung.SourceConnectorPosition = strahlVonKachelAnfang;
                    verbindung.TargetConnectorPosition = strahlVonKachelEnde;

                    // dem Vorgesetzten naechstliegende Kante der uebrigen Unterknoten
                    double kante = isNachUnten
                        ? stabsstelle.Position.Y + stabsstelle.ActualHeight
                        : stabsstelle.Position.Y;

                    // Keeps the child edge closest to the superior: the smallest top edge in
                    // TreeDown, the largest bottom edge in TreeUp. Example for TreeDown: child
                    // tops 230 and 250 give 230.
                    if (!double.IsNaN(zielkante) && (isNachUnten ? kante <= zielkante : kante >= zielkante))
                    {
                        continue;
                    }

                    zielkante = kante;
                }

                // A superior with only side staff has no child edge, so its staff stay where the
                // SDK layout put them.
                if (stabsstellenverbindungen.Count < 1 || double.IsNaN(zielkante))
                {
                    // ohne Stabsstellen oder ohne uebrige Unterknoten gibt es nichts auszurichten
                    continue;
                }

                // Example for TreeDown: a superior at Y 0 and 60 high, with children starting at
                // 230, gives a midline of (60 + 230) / 2 = 145; a staff tile 40 high is then moved
                // to Y 125 so its centre lies on that line.
                RadDiagramShape vorgesetzter = satz.Key;

                // Mittellinie zwischen dem Vorgesetzten und der Kante der uebrigen Unterknoten
                double mittellinie = ((isNachUnten ? vorgesetzter.Position.Y : vorgesetzter.Position.Y
                    + vorgesetzter.ActualHeight) + zielkante) / 2d;

                // The superior's horizontal centre decides which side each staff tile is on.
                double vorgesetztenMitte = vorgesetzter.Position.X + vorgesetzter.ActualWidth / 2d;

                foreach (RadDiagramConnection verbindung in stabsstellenverbindungen)
                {
                    RadDiagramShape stabsstelle = (RadDiagramShape)verbindung.Target;

                    // Only Y is changed; the horizontal position from the SDK layout is kept and
                    // decides the side.
                    stabsstelle.Position = new Point(stabsstelle.Position.X,
                        mittellinie - stabsstelle.ActualHeight / 2d);

                    // je nach Seite zeigt der Strahl zum Vorgesetzten
                    verbindung.SourceConnectorPosition = strahlVonKachelAnfang;
                    // A staff tile whose left edge is at or right of the superior's centre is
                    // entered at its Left connector, otherwise at its Right connector, so the line
                    // arrives from the superior's side.
                    verbindung.TargetConnectorPosition = stabsstelle.Position.X >= vorgesetztenMitte
                        ? "Left"
                        : "Right";
                }
            }
        }

        // <summary>
        // Alle sichtbaren Verbindungen nach ihrem Vorgesetzten (Anfang) gruppieren
        // </summary>
        private static Dictionary<RadDiagramShape, List<RadDiagramConnection>>
            ErmittleVerbindungenJeVorgesetztem(RadDiagram diagram)
        {
            // Keys are source shapes; each list keeps the connections in the order of
            // Diagram.Connections.
            Dictionary<RadDiagramShape, List<RadDiagramConnection>> ergebnis =
                new Dictionary<RadDiagramShape, List<RadDiagramConnection>>();

            // nur sichtbare Verbindungen zwischen sichtbaren Knoten
            foreach (RadDiagramConnection verbindung in
                     diagram.Connections.OfType<RadDiagramConnection>())
            {
                if (verbindung.Visibility != Visibility.Visible)
                {
                    continue;
                }

                RadDiagramShape vorgesetzter = verbindung.Source as RadDiagramShape;
                RadDiagramShape empfaenger = verbindung.Target as RadDiagramShape;

                // Connections with an end that is not a shape, or with a hidden end, are left out,
                // so hidden shapes take no part in the staff alignment.
                if (vorgesetzter == null || empfaenger == null ||
                    vorgesetzter.Visibility != Visibility.
                    Visible || empfaenger.Visibility != Visibility.Visible)
                {
                    continue;
                }

                if (!ergebnis.TryGetValue(vorgesetzter, out List<RadDiagramConnection> verbindungen))
                {
                    verbindungen = new List<RadDiagramConnection>();
                    ergebnis.Add(vorgesetzter, verbindungen);
                }

                verbindungen.Add(verbindung);
            }

            // Superiors without visible outgoing connections have no entry.
            return ergebnis;
        }

        // <summary>
        // Gespeicherte Zoomvorgabe prüfen: gilt als hinterlegt, wenn sie im Bereich liegt und von 1 abweicht
        // </summary>
        private const decimal ZoomVorgabe = 1.0m;

        /// <summary>
        /// A stored zoom counts only inside 0.5 to 5 and when it is not 1. Example: 2.5 counts; 1.0
        /// and 7 do not, and then a fitting arrange uses AutoFit.
        /// </summary>
        private bool IstZoomHinterlegt()
        {
            decimal zoom = _model.AktOrganigramm.ZoomFaktor;

            return zoom >= new decimal(ZoomMinimum) && zoom <= new decimal(ZoomMaximum) && zoom != ZoomVorgabe;
        }

        // <summary>
        // Bei hinterlegtem Zoom das erste Element ins Bild holen
        // </summary>
        private void ZeigeInhaltAnfang()
        {
            // Takes the first shape whose DataContext is an OrganigrammDiagrammElement, in the
            // order of Diagram.Shapes, not by position on screen.
            OrganigrammDiagrammElement element = Diagram.Shapes
                .OfType<RadDiagramShape>()
                .Select(a => a.DataContext as OrganigrammDiagrammElement)
                .FirstOrDefault(a => a != null);

            // With no such element the view stays as it is.
            if (element == null)
            {
                return;
            }

            Diagram.BringIntoView(element, Diagram.Zoom, true);
        }

        // <summary>
        // Zoom auf den Bereich 0,5 bis 5 begrenzen
        // </summary>
        private double BegrenzeZoom()
        {
            // Clamps the stored value: 0.2 becomes 0.5 and 7 becomes 5.
            decimal zoom = _model.AktOrganigramm.ZoomFaktor;
            if (zoom < new decimal(ZoomMinimum))
            {
                zoom = new decimal(ZoomMinimum);
            }
            else if (zoom > new decimal(ZoomMaximum))
            {
                zoom = new decimal(ZoomMaximum);
            }
            // Writes back only when clamping changed the value, so screen and settings then agree,
            // and an in-range value leaves the settings untouched.
            if (zoom != _model.AktOrganigramm.ZoomFaktor)
            {
                _model.AktOrganigramm.ZoomFaktor = zoom;
            }
            return (double)zoom;
        }

        // <summary>
        // Kacheln in einem Gitter anordnen
        // </summary>
        private void OrdneKachelnAn()
        {
            // Kacheln des Diagramms werden in einem Gitter angeordnet
            const int spalten = 6;
            // The running index counts only RadDiagramShape instances; other shapes neither get a
            // cell nor move the index on.
            int lfd = 0;
            foreach (IShape form in Diagram.Shapes)
            {
                RadDiagramShape knotenform = form as RadDiagramShape;
                if (knotenform == null)
                {
                    continue;
                }
                // Six cells per row, each 246 wide and 132 high. Example: index 7 gives column 1,
                // row 1 and position (246, 132).
                int spalte = lfd % spalten;
                int zeile = lfd / spalten;
                knotenform.Position = new Point(spalte * 246d, zeile * 132d);
                lfd++;
            }
        }

        // <summary>
        // Anordnungsrichtung aus dem Modell in Layouttypen wandeln
        // </summary>
        private Telerik.Windows.Diagrams.Core.TreeLayoutType ErmittleLayoutType()
        {
            // Any value not listed falls back to TreeDown.
            switch (_model.AktOrganigramm.LayoutArt)
            {
                case DataBridalorOrganigramm.eLayout.TreeBottomUp:
                    return Telerik.Windows.Diagrams.Core.TreeLayoutType.TreeUp;
                case DataBridalorOrganigramm.eLayout.TreeLeftRight:
                    return Telerik.Windows.Diagrams.Core.TreeLayoutType.TreeLeft;
                case DataBridalorOrganigramm.eLayout.TreeRightLeft:
                    return Telerik.Windows.Diagrams.Core.TreeLayoutType.TreeRight;
                case DataBridalorOrganigramm.eLayout.Organizational:
                    return Telerik.Windows.Diagrams.Core.TreeLayoutType.TipOverTree;
                default:
                    return Telerik.Windows.Diagrams.Core.TreeLayoutType.TreeDown;
            }
        }

        // <summary>
        // Mitarbeiterliste und Legende an den Modus anpassen
        // </summary>
        private void AktualisierePanels()
        {
            // The employee list needs write access, the setting switched on and person mode; if
            // any of these is missing it is collapsed.
            PanelMitarbeiterliste.Visibility = _model.IsSchreiben &&
                _model.AktOrganigramm.IsMitarbeiterlisteAnzeigen &&
                _model.AktModus == ModelLohnarchivOrganigramm.eModus.Personen
                ? Visibility.Visible
                : Visibility.Collapsed;

            // When the legend is hidden its source is cleared too, so no items stay bound.
            PanelLegende.ItemsSource = _model.AktOrganigramm.IsLegende ? _model.AktOrganigramm.Legende : null;
            PanelLegende.Visibility = _model.AktOrganigramm.IsLegende
                ? Visibility.Visible
                : Visibility.Collapsed;
        }

        // <summary>
        // Modus gewechselt
        // </summary>
        private void OnModusChanged(object sender, System.Windows.Controls.SelectionChangedEventArgs e)
        {
            // Selection changes can fire while the page is still being built; before Loaded the
            // model is not refreshed.
            if (!IsLoaded)
            {
                return;
            }
            _model.AnzeigeAktualisieren();
            AktualisierePanels();
        }

        // <summary>
        // Mitarbeiterliste ein- oder ausblenden
        // </summary>
        private void OnMitarbeiterlisteClick(object sender, System.Windows.RoutedEventArgs e)
        {
            // Toggles the setting, updates the panel at once and then saves the settings.
            _model.AktOrganigramm.IsMitarbeiterlisteAnzeigen =
                !_model.AktOrganigramm.IsMitarbeiterlisteAnzeigen;
            AktualisierePanels();
            _model.EinstellungenSpeichern(true);
        }

        // <summary>
        // Spotlight-Begrenzung aufheben
        // </summary>
        private void OnSpotlightAusClick(object sender, System.Windows.RoutedEventArgs e)
        {
            _model.SpotlightAufheben();
        }

        // <summary>
        // Einstellungen öffnen
        // </summary>
        public void EinstellungenOeffnen()
        {
            // Opens a modal dialog, owned by the main window, that receives the model itself.
            DlgLohnarchivOrganigrammEinstellungen dlg = new DlgLohnarchivOrganigrammEinstellungen(_model);
            dlg.Owner = Application.Current.MainWindow;
            dlg.ShowDialog();
        }

        private void OnEinstellungenClick(object sender, System.Windows.RoutedEventArgs e)
        {
            EinstellungenOeffnen();
        }

        // <summary>
        // Organigramm als PNG-Datei speichern
        // </summary>
        private void OnExportClick(object sender, System.Windows.RoutedEventArgs e)
        {
            // Factor 1 renders one pixel per device-independent unit at 96 DPI.
            ExportiereBild(new PngBitmapEncoder(), "png");
        }

        private void OnExportBmpClick(object sender, System.Windows.RoutedEventArgs e)
        {
            ExportiereBild(new BmpBitmapEncoder(), "bmp");
        }

        private void ExportiereBild(BitmapEncoder encoder, string endung)
        {
            SaveFileDialog dlg = new SaveFileDialog();

            // Example for "png": filter "PNG (*.png)|*.png" and a suggested name of the translated
            // title plus ".png".
            dlg.Filter = endung.ToUpperInvariant() + " (*." + endung + ")|*." + endung;
            dlg.FileName = OrganigrammTitel() + "." + endung;
            dlg.FilterIndex = 0;
            dlg.CreatePrompt = false;
            // No overwrite prompt; File.Create below replaces an existing file.
            dlg.OverwritePrompt = false;
            dlg.CheckPathExists = true;
            dlg.DefaultExt = endung;
            // The dialog starts in the user's documents folder.
            dlg.InitialDirectory = Environment.GetFolderPath(Environment.SpecialFolder.Personal);

            // Cancel or close returns without rendering anything.
            if (!dlg.ShowDialog().GetValueOrDefault())
            {
                return;
            }

            try
            {
                RenderTargetBitmap bild = ErzeugeBildOhneMitarbeiterliste(1d);

                // A panel without size gives no image, and the method returns without a message.
                if (bild == null)
                {
                    return;
                }

                // The encoder gets exactly one frame, the rendered panel.
                encoder.Frames.Add(BitmapFrame.Create(bild));

                using (FileStream datei = File.Create(dlg.FileName))
                {
                    encoder.Save(datei);
                }

                // The confirmation appears only after the file stream has been closed.
                MyRadWindow.AlertAsync("GlobalMessage-DatenGespeichert", false, null);
            }
            catch (Exception fehler)
            {
                // Any failure while rendering or writing shows the error dialog with a translated
                // text.
                GlobalPages.DlgException.Fehler(Global.MyGlobal.GetTranslation(
                    "GlobalMessage-FehlerDatenSpeichern"), fehler);
            }
        }

        // <summary>
        // Organigramm drucken
        // </summary>
        private void OnDruckenClick(object sender, System.Windows.RoutedEventArgs e)
        {
            PrintDialog dlg = new PrintDialog();

            if (!dlg.ShowDialog().GetValueOrDefault())
            {
                return;
            }

            try
            {
                // Factor 2 doubles both the pixel count and the DPI, so the bitmap keeps the
                // panel's size in device-independent units at twice the resolution.
                RenderTargetBitmap bild = ErzeugeBildOhneMitarbeiterliste(2d);

                if (bild == null)
                {
                    return;
                }

                // 20 units of margin on each side are kept free, hence 40 less per dimension.
                double flaeche = dlg.PrintableAreaWidth - 40d;
                double hoehe = dlg.PrintableAreaHeight - 40d;
                // Example: a printable area of 816 × 1056 and an image of 1552 × 800 give min(776
                // / 1552, 1016 / 800) = 0.5, so the chart is drawn at half size.
                double skalierung = Math.Min(flaeche / bild.Width, hoehe / bild.Height);

                // A non-positive or NaN factor falls back to 1, and so does a factor above 1, so
                // small charts are printed at their natural size and never enlarged.
                if (!(skalierung > 0) || skalierung > 1d)
                {
                    skalierung = 1d;
                }

                DrawingVisual blattinhalt = new DrawingVisual();
                using (DrawingContext zeichnung = blattinhalt.RenderOpen())
                {
                    // Drawn at 20/20, inside the margin kept free above.
                    zeichnung.DrawImage(bild, new Rect(20d, 20d, bild.Width * skalierung, bild.Height * skalierung));
                }

                // The title is used as the print job description.
                dlg.PrintVisual(blattinhalt, OrganigrammTitel());
            }
            catch (Exception fehler)
            {
                GlobalPages.DlgException.Fehler(
                    Global.MyGlobal.GetTranslation("GlobalHeader-OrganigrammDrucken"), fehler);
            }
        }

        // <summary>
        // Bild des Exportbereichs ohne die Mitarbeiterliste erzeugen.
        // Die Mitarbeiterliste liegt neben dem Diagramm im gleichen Inhaltsbereich,
        // deshalb wird sie fuer die Dauer des Renderns ausgeblendet.
        // </summary>
        private RenderTargetBitmap ErzeugeBildOhneMitarbeiterliste(double faktor)
        {
            // Remembers the list's visibility; the finally block restores it on every exit,
            // including the null return and exceptions.
            Visibility stand = PanelMitarbeiterliste.Visibility;
            try
            {
                PanelMitarbeiterliste.Visibility = Visibility.Collapsed;
                // Re-measures, so PanelExport's ActualWidth and ActualHeight reflect the layout
                // without the list.
                PanelExport.UpdateLayout();

                double breite = PanelExport.ActualWidth;
                double hoehe = PanelExport.ActualHeight;

                if (breite < 1d || hoehe < 1d)
                {
                    // A panel smaller than one unit in either direction gives null, and the
                    // callers then stop quietly.
                    return null;
                }

                // nur den Bereich des Exportpanels abbilden, ausgehend von seinem Ursprung
                Vector ursprung = VisualTreeHelper.GetOffset(PanelExport);
                // An absolute Viewbox placed at the panel's offset limits the brush to the panel's
                // own area.
                VisualBrush pinsel = new VisualBrush(PanelExport)
                {
                    ViewboxUnits = BrushMappingMode.Absolute,
                    Viewbox = new Rect(ursprung.X, ursprung.Y, breite, hoehe)
                };

                DrawingVisual inhalt = new DrawingVisual();
                using (DrawingContext zeichnung = inhalt.RenderOpen())
                {
                    // The brush fills a rectangle of the panel's size at the origin, so the bitmap
                    // starts at the panel's top-left corner.
                    zeichnung.DrawRectangle(pinsel, null, new Rect(0d, 0d, breite, hoehe));
                }

                // Example: an 800.6 × 400 panel at factor 2 gives 1601 × 800 pixels at 192 DPI,
                // since the cast cuts off fractions.
                RenderTargetBitmap bild = new RenderTargetBitmap((int)(breite * faktor), (int)(hoehe * faktor), 96 * faktor, 96 * faktor, PixelFormats.Pbgra32);
                bild.Render(inhalt);

                return bild;
            }
            finally
            {
                PanelMitarbeiterliste.Visibility = stand;
            }
        }

        private static string OrganigrammTitel()
        {
            string titel = Global.MyGlobal.GetTranslation("GlobalHeader-Organigramm");

            // Without a translation a fixed title is used, so the file name and the print job
            // never get an empty title.
            return string.IsNullOrEmpty(titel) ? "Organigramm" : titel;
        }

        // <summary>
        // Kontextmenü pro Knoten aufbauen
        // </summary>
        private void OnKontextmenuOpened(object sender, System.Windows.RoutedEventArgs e)
        {
            // Every item is hidden first and then shown by state, so nothing stays visible from
            // the previous opening.
            MenuSpotlight.Visibility = Visibility.Collapsed;
            MenuSpotlightAus.Visibility = Visibility.Collapsed;
            MenuEinklappen.Visibility = Visibility.Collapsed;
            MenuInsBild.Visibility = Visibility.Collapsed;
            MenuUnterknoten.Visibility = Visibility.Collapsed;
            MenuDuplizieren.Visibility = Visibility.Collapsed;
            MenuEntfernen.Visibility = Visibility.Collapsed;

            // Stored for the menu item handlers, which run after this method.
            _kontextKnoten = ErmittleKnotenAusMenue(sender);

            // In any mode other than person mode the menu closes at once.
            if (_model.AktModus != ModelLohnarchivOrganigramm.eModus.Personen)
            {
                MenuKnoten.IsOpen = false;
                return;
            }

            if (_kontextKnoten != null)
            {
                MenuSpotlight.Visibility = Visibility.Visible;
                MenuInsBild.Visibility = Visibility.Visible;

                // Collapsing is offered only for nodes with visible children.
                if (_kontextKnoten.HatSichtbareKinder)
                {
                    MenuEinklappen.Visibility = Visibility.Visible;
                }

                // Editing items need write access; duplicating is further limited to non-virtual
                // nodes.
                if (_model.IsSchreiben)
                {
                    MenuUnterknoten.Visibility = Visibility.Visible;
                    MenuEntfernen.Visibility = Visibility.Visible;

                    if (!_kontextKnoten.IstVirtuell)
                    {
                        MenuDuplizieren.Visibility = Visibility.Visible;
                    }
                }
            }

            // Removing the spotlight is offered whenever one is set, even when no node was hit.
            if (_model.HatSpotlight)
            {
                MenuSpotlightAus.Visibility = Visibility.Visible;
            }

            // Only the four items that need no write access are checked; the editing items appear
            // only together with MenuSpotlight, so the menu closes exactly when no node was hit
            // and no spotlight is set.
            if (MenuSpotlight.Visibility != Visibility.Visible
                && MenuSpotlightAus.Visibility != Visibility.Visible
                && MenuEinklappen.Visibility != Visibility.Visible
                && MenuInsBild.Visibility != Visibility.Visible)
            {
                MenuKnoten.IsOpen = false;
            }
        }

        /// <summary>
        /// These handlers use _kontextKnoten as it was found when the menu opened.
        /// </summary>
        private void OnMenuSpotlightClick(object sender, RadRoutedEventArgs e)
        {
            if (_kontextKnoten == null)
            {
                return;
            }
            _model.SpotlightSetzen(_kontextKnoten);
        }

        private void OnMenuSpotlightAusClick(object sender, RadRoutedEventArgs e)
        {
            _model.SpotlightAufheben();
        }

        private void OnMenuEinklappenClick(object sender, RadRoutedEventArgs e)
        {
            _model.EinklappenUmschalten(_kontextKnoten);
        }

        private void OnMenuInsBildClick(object sender, RadRoutedEventArgs e)
        {
            KnotenInsBildHolen(_kontextKnoten);
        }

        private void OnMenuUnterknotenClick(object sender, RadRoutedEventArgs e)
        {
            if (_kontextKnoten == null)
            {
                return;
            }
            _model.KnotenAnlegen(_kontextKnoten);
        }

        private void OnMenuDuplizierenClick(object sender, RadRoutedEventArgs e)
        {
            if (_kontextKnoten == null)
            {
                return;
            }
            _model.KnotenDuplizieren(_kontextKnoten);
        }

        private void OnMenuEntfernenClick(object sender, RadRoutedEventArgs e)
        {
            if (_kontextKnoten == null)
            {
                return;
            }
            _model.KnotenEntfernen(_kontextKnoten);
        }

        // <summary>
        // Knoten darstellen: seinen Rahmenknoten auswählen und ins Bild holen
        // </summary>
        public void KnotenInsBildHolen(OrganigrammKnotenViewModel knoten)
        {
            if (knoten == null)
            {
                return;
            }
            // bisherige Auswahl aufheben
            foreach (OrganigrammKnotenViewModel eintrag in _model.AlleKnoten)
            {
                // Clears the selection on every node, so afterwards only one stays selected.
                eintrag.IsSelected = false;
            }
            // The node's Rahmenknoten, not the node itself, is selected and brought into view at
            // the current zoom.
            OrganigrammKnotenViewModel rahmen = knoten.Rahmenknoten;
            rahmen.IsSelected = true;
            Diagram.BringIntoView(rahmen, Diagram.Zoom, true);
        }

        // <summary>
        // Zum Knoten im Klickpfad des Menüs zurückgehen
        // </summary>
        private OrganigrammKnotenViewModel ErmittleKnotenAusMenue(object sender)
        {
            // Returns null when the sender is not a RadContextMenu or no clicked element is known.
            RadContextMenu menu = sender as RadContextMenu;
            FrameworkElement quelle = menu?.GetClickedElement<FrameworkElement>();

            // Walks up the visual tree from the clicked element until an element carries a node
            // view model, so a click on any inner part of a tile still finds its node.
            while (quelle != null)
            {
                OrganigrammKnotenViewModel knoten = quelle.DataContext as OrganigrammKnotenViewModel;
                if (knoten != null)
                {
                    return knoten;
                }

                // The walk ends at the first parent that is not a FrameworkElement.
                quelle = VisualTreeHelper.GetParent(quelle) as FrameworkElement;
            }

            return null;
        }

        // <summary>
        // Zahnrad auf einer Mitarbeiterkachel öffnet den Einstellungsdialog des Knotens
        // </summary>
        private void OnZahnradClick(object sender, System.Windows.RoutedEventArgs e)
        {
            // The button's Tag carries the node; any other Tag gives null, and KnotenBearbeiten
            // then does nothing.
            OrganigrammKnotenViewModel knoten = (sender as RadButton)?.Tag as OrganigrammKnotenViewModel;
            KnotenBearbeiten(knoten);
        }

        public void KnotenBearbeiten(OrganigrammKnotenViewModel knoten)
        {
            // The edit dialog is not opened in the read-only state.
            if (knoten == null || _model.IsReadOnly)
            {
                return;
            }

            DlgLohnarchivOrganigrammKnotenEdit dlg =
                new DlgLohnarchivOrganigrammKnotenEdit(_model, knoten);
            dlg.Owner = Application.Current.MainWindow;
            // ShowDialog blocks until the dialog is closed.
            dlg.ShowDialog();
        }

        // <summary>
        // Einklappen-Pfeil auf dem Knoten
        // </summary>
        private void OnEinklappenClick(object sender, System.Windows.RoutedEventArgs e)
        {
            OrganigrammKnotenViewModel knoten = (sender as RadButton)?.Tag as OrganigrammKnotenViewModel;
            _model.EinklappenUmschalten(knoten);
        }

        // <summary>
        // Knöpfe auf den Kacheln des Diagramms verdrahten
        // </summary>
        private void VerdrahteKartenknoepfe()
        {
            // UpdateLayout first, so the tile templates are applied and their buttons exist in the
            // visual tree.
            Diagram.UpdateLayout();
            foreach (IShape form in Diagram.Shapes)
            {
                RadDiagramShape knotenform = form as RadDiagramShape;
                if (knotenform == null)
                {
                    continue;
                }

                foreach (RadButton knopf in knotenform.ChildrenOfType<RadButton>())
                {
                    switch (knopf.Name)
                    {
                        // Removing before adding keeps exactly one subscription, although this
                        // runs after every arrange.
                        case "BtnZahnrad":
                            knopf.Click -= OnZahnradClick;
                            knopf.Click += OnZahnradClick;
                            break;
                        case "BtnEinklappen":
                            knopf.Click -= OnEinklappenClick;
                            knopf.Click += OnEinklappenClick;
                            break;
                        case "BtnGruppeOeffnen":
                            knopf.Click -= OnGruppeOeffnenClick;
                            knopf.Click += OnGruppeOeffnenClick;
                            break;
                    }
                }
            }
        }

        // <summary>
        // Gruppen-Pfeil: Gruppe im Modus Personen anzeigen
        // </summary>
        private void OnGruppeOeffnenClick(object sender, System.Windows.RoutedEventArgs e)
        {
            OrganigrammGruppeViewModel gruppe = (sender as RadButton)?.Tag as OrganigrammGruppeViewModel;
            if (gruppe == null)
            {
                return;
            }
            // Spotlight first, then the mode switch, then one refresh that shows the group in
            // person mode.
            _model.SpotlightAufGruppe(gruppe);
            _model.AktModus = ModelLohnarchivOrganigramm.eModus.Personen;
            _model.AnzeigeAktualisieren();
            AktualisierePanels();
        }

        // <summary>
        // Mitarbeiterzeile aus der Mitarbeiterliste oder Knoten aus dem Diagramm ziehen
        // </summary>
        private void OnDragInitialize(object sender, DragInitializeEventArgs args)
        {
            // Both drag fields are cleared at every start, so a leftover from an aborted drag
            // never reaches OnDrop.
            _gezogenerMitarbeiter = null;
            _gezogenerKnoten = null;
            // No drag in the read-only state or outside person mode.
            if (_model.IsReadOnly || _model.AktModus != ModelLohnarchivOrganigramm.eModus.Personen)
            {
                return;
            }

            FrameworkElement quelle = args.OriginalSource as FrameworkElement;
            // Drags that start on a tile button are ignored, so the button's click still works.
            if (IstAufKnopf(quelle))
            {
                return;
            }

            // The same handler serves both the list and the diagram; the data context decides what
            // is being dragged.
            object datenkontext = quelle?.DataContext;

            DataLohnAuswertungFelderMitarbeiterliste mitarbeiter =
                datenkontext as DataLohnAuswertungFelderMitarbeiterliste;
            if (mitarbeiter != null)
            {
                _gezogenerMitarbeiter = mitarbeiter;
                args.DragVisual = ErzeugeZiehvorschau(ErzeugeMitarbeitername(mitarbeiter));
            }
            else
            {
                OrganigrammKnotenViewModel knoten = datenkontext as OrganigrammKnotenViewModel;
                if (knoten != null)
                {
                    _gezogenerKnoten = knoten;
                    args.DragVisual = ErzeugeZiehvorschau(knoten.Anzeigename);
                }
                else
                {
                    // Anything else starts no drag, and args.Data stays unset.
                    return;
                }
            }

            // The payload carries the dragged object under ZiehformatOrganigramm, while OnDrop
            // reads the fields instead.
            IDragPayload payload = DragDropPayloadManager.GeneratePayload(null);
            payload.SetData(ZiehformatOrganigramm, datenkontext);
            args.Data = payload;
            // All effects are allowed here; OnDragOver narrows them to Move or None.
            args.AllowedEffects = DragDropEffects.All;
            // The preview is offset by the grab point, so it stays under the pointer where it was
            // picked up.
            args.DragVisualOffset = new Point(args.RelativeStartPoint.X, args.RelativeStartPoint.Y);
            args.Handled = true;
        }

        // <summary>
        // Von Knöpfen der Kachel, die eine eigene Klickaktion haben, wird kein Ziehen gestartet
        // </summary>
        private static bool IstAufKnopf(FrameworkElement quelle)
        {
            // Also true for elements inside a button, such as its icon.
            return quelle != null && (quelle is RadButton || quelle.ParentOfType<RadButton>() != null);
        }

        private static string ErzeugeMitarbeitername(DataLohnAuswertungFelderMitarbeiterliste mitarbeiter)
        {
            // Null names count as empty, and whitespace is trimmed before the check.
            string familienname = (mitarbeiter.VmsFamilienname ?? "").Trim();
            string vorname = (mitarbeiter.VmsVorname ?? "").Trim();

            if (string.IsNullOrEmpty(vorname)) //wichtig, andernfalls könnte auch ein Komma gesetzt werden
            {
                return familienname;
            }

            // Examples: family name "A" and first name "B" give "A, B"; only "B" gives "B"; only
            // "A" gives "A"; both empty give an empty string.
            return string.IsNullOrEmpty(familienname) ? vorname : familienname + ", " + vorname;
        }

        // <summary>
        // Vorschau beim Ziehen erzeugen
        // </summary>
        private FrameworkElement ErzeugeZiehvorschau(string text)
        {
            Border box = new Border();
            // TryFindResource returns null for a missing brush, which leaves the box without fill
            // or border colour.
            box.Background = TryFindResource("Brush.Brand.FillWeak") as System.Windows.Media.Brush;
            box.BorderBrush = TryFindResource("Brush.Brand.StrokeWeak") as System.Windows.Media.Brush;
            box.BorderThickness = new Thickness(1);
            box.CornerRadius = new CornerRadius(4);
            box.Padding = new Thickness(8d, 4d, 8d, 4d);
            box.Child = new TextBlock { Text = text, FontSize = 12d };

            return box;
        }

        private void OnGiveFeedback(object sender, Telerik.Windows.DragDrop.GiveFeedbackEventArgs e)
        {
            // einheitlichen Zeigercursor verwenden, statt der Signalzeichen
            e.SetCursor(System.Windows.Input.Cursors.Arrow);
            // Marked as handled, so the arrow cursor stays for the whole drag.
            e.Handled = true;
        }

        private void OnDragOver(object sender, Telerik.Windows.DragDrop.DragEventArgs e)
        {
            // Only drags started by OnDragInitialize on this page are accepted.
            if (_gezogenerMitarbeiter == null && _gezogenerKnoten == null)
            {
                e.Effects = DragDropEffects.None;
                e.Handled = true;
                return;
            }

            // Any position on the diagram accepts the drop; the target node is looked up only in
            // OnDrop.
            e.Effects = DragDropEffects.Move;
            e.Handled = true;
        }

        private void OnDrop(object sender, Telerik.Windows.DragDrop.DragEventArgs e)
        {
            if (_gezogenerMitarbeiter == null && _gezogenerKnoten == null)
            {
                return;
            }

            // Checked again on drop; the fields are cleared here as well, so nothing is left
            // behind.
            if (_model.IsReadOnly || _model.AktModus != ModelLohnarchivOrganigramm.eModus.Personen)
            {
                _gezogenerMitarbeiter = null;
                _gezogenerKnoten = null;
                return;
            }

            OrganigrammKnotenViewModel ziel = Diagram.GetKnotenUnderDragPosition();

            if (_gezogenerMitarbeiter != null)
            {
                // An employee dropped on a node that is neither a person nor virtual is assigned
                // to it; in every other case, including a null target, MitarbeiterAnlegen is
                // called with that target.
                if (ziel != null && !ziel.IsPerson && !ziel.IstVirtuell)
                {
                    _model.MitarbeiterZuordnen(ziel, _gezogenerMitarbeiter);
                }
                else
                {
                    _model.MitarbeiterAnlegen(ziel, _gezogenerMitarbeiter);
                }
            }
            else if (_gezogenerKnoten != null && ziel != _gezogenerKnoten)
            {
                // Dropping a node onto itself does nothing; a null target is passed to
                // KnotenUmhaengen unchanged.
                _model.KnotenUmhaengen(_gezogenerKnoten, ziel);
            }

            // Cleared after every handled drop.
            _gezogenerMitarbeiter = null;
            _gezogenerKnoten = null;
            e.Handled = true;
        }

        private void OnDragDropCompleted(object sender, DragDropCompletedEventArgs e)
        {
            // Runs on the source after each drag, including cancelled drags and drops outside the
            // diagram, so no stale drag state remains.
            _gezogenerMitarbeiter = null;
            _gezogenerKnoten = null;
        }

        // <summary>
        // Sicherstellung, dass Modell und Seite wieder frei sind
        // </summary>
        public void ZustandRaeumen()
        {
            // Drops every reference the page holds and re-evaluates panel visibility from the
            // model.
            _kontextKnoten = null;
            _gezogenerMitarbeiter = null;
            _gezogenerKnoten = null;
            AktualisierePanels();
        }
    }
}
