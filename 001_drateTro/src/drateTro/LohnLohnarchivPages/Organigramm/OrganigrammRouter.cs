/*
 * Routes organisation-chart connections for the Telerik diagram by wrapping the built-in
 * OrgTreeRouter and forwarding its layout settings to it. Tip-over trees are handed to that router
 * unchanged, and every other layout gets right-angled routes computed here. A connection attached
 * to the side of its target gets one corner. Any other connection gets two corners on a
 * distribution line halfway between the source and the nearest target edge among the source's
 * visible, non-side-attached connections, so siblings share one line that does not cross a tile.
 */
using System;

namespace drateTro.LohnLohnarchivPages.Organigramm
{
    public class OrganigrammRouter : Telerik.Windows.Diagrams.Core.IRouter
    {
        /// <summary>
        /// Holds the layout settings and routes tip-over trees; the two properties below only pass
        /// through to it.
        /// </summary>
        private readonly Telerik.Windows.Diagrams.Core.OrgTreeRouter _standard = new Telerik.Windows.Diagrams.Core.OrgTreeRouter();

        public Telerik.Windows.Diagrams.Core.TreeLayoutType TreeLayoutType
        {
            get { return _standard.TreeLayoutType; }
            set { _standard.TreeLayoutType = value; }
        }

        public double ConnectionOuterSpacing
        {
            get { return _standard.ConnectionOuterSpacing; }
            set { _standard.ConnectionOuterSpacing = value; }
        }

        public System.Collections.Generic.IList<System.Windows.Point> GetRoutePoints(Telerik.Windows.Diagrams.Core.IConnection connection, bool isConnectionManipulated)
        {
            if (TreeLayoutType == Telerik.Windows.Diagrams.Core.TreeLayoutType.TipOverTree)
            {
                return _standard.GetRoutePoints(connection, isConnectionManipulated);
            }

            // TreeLeft and TreeRight run sideways; all other layouts count as vertical.
            var istSenkrecht = IstSenkrecht(TreeLayoutType);
            var start = connection.StartPoint;
            var ziel = connection.EndPoint;

            // In a vertical layout, the single corner at (start.X, ziel.Y) drops straight down
            // from the source and then turns sideways into the target.
            if (IstSeitlichAngebunden(connection, istSenkrecht))
            {
                // Angebundene Stabsstelle rechtwinklig an die Seite hängen.
                return istSenkrecht
                    ? new System.Collections.Generic.List<System.Windows.Point>
                    {
                        new System.Windows.Point(start.X, ziel.Y),
                    }
                    : new System.Collections.Generic.List<System.Windows.Point>
                    {
                        new System.Windows.Point(ziel.X, start.Y),
                    };
            }

            // Example in a vertical layout: start.Y 100 and end.Y 300, with no closer sibling
            // edge, give both corners at Y 200.
            var verteilerKante = ErmittleVerteilerkante(connection, istSenkrecht);
            return istSenkrecht
                ? new System.Collections.Generic.List<System.Windows.Point>
                {
                    new System.Windows.Point(start.X, verteilerKante),
                    new System.Windows.Point(ziel.X, verteilerKante),
                }
                : new System.Collections.Generic.List<System.Windows.Point>
                {
                    new System.Windows.Point(verteilerKante, start.Y),
                    new System.Windows.Point(verteilerKante, ziel.Y),
                };
        }

        private static double ErmittleVerteilerkante(Telerik.Windows.Diagrams.Core.IConnection connection, bool istSenkrecht)
        {
            // start and schnitt are coordinates along the layout's main axis, and schnitt begins
            // at this connection's end point.
            var start = istSenkrecht ? connection.StartPoint.Y : connection.StartPoint.X;
            var schnitt = istSenkrecht ? connection.EndPoint.Y : connection.EndPoint.X;

            // Verteilerkante so verschieben, dass sie über keine andere Kachel läuft.
            var quelle = connection.Source;
            if (quelle != null)
            {
                foreach (var aktLink in quelle.OutgoingLinks)
                {
                    if (IstAusgeblendet(aktLink) || IstSeitlichAngebunden(aktLink, istSenkrecht))
                    {
                        continue;
                    }
                    var aktKante = ErmittleZielkante(aktLink, start, istSenkrecht);
                    // Each eligible sibling, including this connection's own target, can pull
                    // schnitt closer to the source. Example: start 100, end 300 and a sibling tile
                    // whose near edge is at 200 give a line at (100+200)/2 = 150.
                    if (aktKante.HasValue && Math.Abs(aktKante.Value - start) < Math.Abs(schnitt - start))
                    {
                        schnitt = aktKante.Value;
                    }
                }
            }

            return (start + schnitt) / 2d;
        }

        // Randkante des Zieles zur Quelle gesehen (oben oder unten bzw. links oder rechts).
        private static double? ErmittleZielkante(Telerik.Windows.Diagrams.Core.IConnection link, double start, bool istSenkrecht)
        {
            // Targets that are not a RadDiagramShape give null and are ignored by the caller.
            // Example: a tile at Y 200 with height 80, seen from 100, returns its top edge, 200.
            if (!(link.Target is Telerik.Windows.Controls.RadDiagramShape aktZiel))
            {
                return null;
            }

            var min = istSenkrecht ? aktZiel.Position.Y : aktZiel.Position.X;
            var max = min + (istSenkrecht ? aktZiel.ActualHeight : aktZiel.ActualWidth);
            return Math.Abs(min - start) <= Math.Abs(max - start)
                ? min
                : max;
        }

        // Anbindung an die Seite des Elements.
        private static bool IstSeitlichAngebunden(Telerik.Windows.Diagrams.Core.IConnection connection, bool istSenkrecht)
        {
            var position = connection.TargetConnectorPosition;
            // TargetConnectorPosition is compared as text. A connection that enters a side across
            // the layout axis counts as side-attached.
            return istSenkrecht ? position == "Left" || position == "Right" : position == "Top" || position == "Bottom";
        }

        // Ausgeblendete Verbindungen zählen nicht.
        private static bool IstAusgeblendet(Telerik.Windows.Diagrams.Core.IConnection connection)
        {
            // Connections that are not UIElements are never treated as hidden.
            return connection is System.Windows.UIElement element && element.Visibility != System.Windows.Visibility.Visible;
        }

        private static bool IstSenkrecht(Telerik.Windows.Diagrams.Core.TreeLayoutType layoutType)
        {
            return layoutType != Telerik.Windows.Diagrams.Core.TreeLayoutType.TreeLeft
                && layoutType != Telerik.Windows.Diagrams.Core.TreeLayoutType.TreeRight;
        }
    }
}
