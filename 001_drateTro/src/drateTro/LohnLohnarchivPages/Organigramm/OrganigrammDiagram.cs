/*
 * Extends the Telerik RadDiagram so that a drag over the chart records the pointer position, and
 * callers can then ask which shape and which node view model lie under it. The control is also its
 * own auto-scroll service, scrolling when the pointer nears an edge. The DragOver handler stores
 * the position relative to the template's ItemsHost canvas. Both lookup methods read that stored
 * point, so they reflect the last DragOver event only. The canvas is found in OnApplyTemplate;
 * until then the visual-tree lookup returns null.
 */
using System;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using Telerik.Windows.Controls;
using Telerik.Windows.Diagrams.Core;
using Telerik.Windows.DragDrop;

namespace drateTro.LohnLohnarchivPages.Organigramm
{
    /// <summary>
    /// Diagramm für das Organigramm mit Drag-and-Drop-Unterstützung, Auto-Scroll
    /// und Ermittlung des Knotens unter der aktuellen Ziehposition.
    /// </summary>
    public class OrganigrammDiagram : RadDiagram, IScrollingServiceCore
    {
        /// <summary>
        /// Used as uniform padding on all four sides, so auto-scroll starts when the pointer is
        /// within 100 units of any edge.
        /// </summary>
        private const double AutoScrollRand = 100d;
        /// <summary>
        /// Distance per scroll step, used both by the scrolling behavior settings and by
        /// ScrollHorizontal/ScrollVertical.
        /// </summary>
        private const double AutoScrollSchritt = 50d;
        /// <summary>
        /// Stays null until the template is applied, or if the template has no Canvas named
        /// ItemsHost.
        /// </summary>
        private Canvas _itemsHost;
        private Point _aktuelleZiehposition;

        public OrganigrammDiagram()
        {
            InitialisiereAutoScroll();
            // Passing true also delivers DragOver events already marked handled by child elements,
            // so the position keeps updating over shapes.
            DragDropManager.AddDragOverHandler(this, OnElementDragOver, true);
        }

        private void InitialisiereAutoScroll()
        {
            ScrollingSettingsBehavior.SetIsEnabled(this, true);
            ScrollingSettingsBehavior.SetScrollAreaPadding(this, new Thickness(AutoScrollRand));
            ScrollingSettingsBehavior.SetScrollStep(this, AutoScrollSchritt);
            // One step every 30 ms; with 50-unit steps that is up to about 1667 units per second
            // while the pointer stays in the edge band.
            ScrollingSettingsBehavior.SetScrollStepTime(this, TimeSpan.FromSeconds(0.03));
        }

        public override void OnApplyTemplate()
        {
            base.OnApplyTemplate();
            // The as-cast leaves the field null rather than throwing if the part is absent or not
            // a Canvas.
            _itemsHost = GetTemplateChild("ItemsHost") as Canvas;
        }

        /// <summary>
        /// Ermittelt das oberste Shape unter der aktuellen Ziehposition.
        /// </summary>
        public RadDiagramShape GetShapeUnderDragPosition()
        {
            // Without a service locator there is no hit-test service to ask, so the result is
            // null.
            if (ServiceLocator == null)
                return null;

            var hitTestService = ServiceLocator.GetService<IHitTestService>();

            // Takes only the first of the top shapes at the stored point; a hit that is not a
            // RadDiagramShape becomes null.
            return hitTestService
                .GetTopShapesUnderPoint(_aktuelleZiehposition)
                .FirstOrDefault() as RadDiagramShape;
        }

        /// <summary>
        /// Ermittelt den Knoten unter der aktuellen Ziehposition. Bevorzugt wird der
        /// per Hit-Test im visuellen Baum getroffene Knoten, sonst der DataContext
        /// des getroffenen Shapes.
        /// </summary>
        public OrganigrammKnotenViewModel GetKnotenUnderDragPosition()
        {
            var shape = GetShapeUnderDragPosition();

            // The visual-tree walk runs only when the diagram reports a shape at the point.
            if (shape == null)
                return null;

            // The visual-tree result wins; the shape's own DataContext is used only when no
            // element on the hit path carries a node view model.
            return ErmittleKnotenAusTreffer()
                   ?? shape.DataContext as OrganigrammKnotenViewModel;
        }

        private OrganigrammKnotenViewModel ErmittleKnotenAusTreffer()
        {
            if (_itemsHost == null)
                return null;

            var trefferpunkt = _aktuelleZiehposition;
            var trefferergebnis = VisualTreeHelper.HitTest(_itemsHost, trefferpunkt);
            DependencyObject visual = trefferergebnis?.VisualHit;

            // Walks upward from the deepest visual hit to the first FrameworkElement whose
            // DataContext is a node view model. For example, a TextBlock inside a node template
            // that inherits the node's DataContext ends the walk at once.
            while (visual != null)
            {
                if (visual is FrameworkElement element
                    && element.DataContext is OrganigrammKnotenViewModel knoten)
                {
                    return knoten;
                }

                visual = VisualTreeHelper.GetParent(visual);
            }

            return null;
        }

        private void OnElementDragOver(object sender, Telerik.Windows.DragDrop.DragEventArgs e)
        {
            // Stored relative to the items host, the same coordinate space the hit tests above
            // use.
            _aktuelleZiehposition = e.GetPosition(_itemsHost);
        }

        #region IScrollingServiceCore

        public void ScrollHorizontal(double offsetX)
        {
            // The magnitude is ignored: an offset of exactly 0 scrolls by +50, and any other
            // value, positive or negative, scrolls by -50.
            Scroll(offsetX == 0 ? AutoScrollSchritt : -AutoScrollSchritt, 0);
        }

        public void ScrollVertical(double offsetY)
        {
            Scroll(0, offsetY == 0 ? AutoScrollSchritt : -AutoScrollSchritt);
        }

        /// <summary>
        /// Identity mapping: drop-target and viewport coordinates are treated as the same.
        /// </summary>
        public Point TransformFromDropTargetToViewPort(Point positionInDropTarget)
        {
            return positionInDropTarget;
        }

        /// <summary>
        /// Extent equals viewport and both offsets are fixed at 0, so the scrolling behavior sees
        /// an area the size of the control and moves content only through Scroll.
        /// </summary>
        public double ExtentHeight => ActualHeight;
        public double ExtentWidth => ActualWidth;
        public double HorizontalOffset => 0;
        public double VerticalOffset => 0;
        public double ViewportHeight => ActualHeight;
        public double ViewportWidth => ActualWidth;

        #endregion
    }
}
