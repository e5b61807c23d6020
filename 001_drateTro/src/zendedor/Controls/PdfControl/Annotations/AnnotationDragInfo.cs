/*
 * Holds the state of one annotation's drag: the annotation, whether it is the anchor, and the
 * bounds, points and snapshot captured before moving. Tracking starts suspended, and OnDragStart
 * throws unless it is still suspended and the annotation has grips, so a second call without
 * SuspendTracking throws. On success it zeroes the counter, opens a new change dictionary and
 * registers itself on the grips.
 */
using System;
using System.Collections.Generic;
using System.Reflection;
using System.Windows;

namespace zendedor.Controls.PdfControl.Annotations
{
    public class AnnotationDragInfo
    {
        private Dictionary<PropertyInfo, object> _changes;
        /// <summary>
        /// Starts at 1, so a new instance counts as suspended; SuspendTracking and ResumeTracking
        /// nest by counting up and down, and only zero means tracking.
        /// </summary>
        private int _suspended = 1;

        public AnnotationDragInfo(MyAnnotation annotation, bool isAnchor)
        {
            this.Annotation = annotation;
            this.IsAnchor = isAnchor;
        }

        public MyAnnotation Annotation { get; }

        public bool IsAnchor { get; }

        public Rect OriginalBounds { get; set; }

        public string Snapshot { get; set; }

        public Point ResizeStartPos { get; set; }

        public Point OriginalP1 { get; set; }
        public Point OriginalP2 { get; set; }

        public bool CanStartDrag => Annotation?.Grips != null;

        public void OnDragStart()
        {
            if (_suspended == 0)
                throw new InvalidOperationException("AnnotationDragInfo.OnDragStart: _suspended == 0");

            if (!CanStartDrag)
                throw new InvalidOperationException("AnnotationDragInfo.OnDragStart: !CanStartDrag");

            _suspended = 0;
            _changes = new Dictionary<PropertyInfo, object>();
            Annotation.Grips.AnnotationDragInfo = this;
            OriginalBounds = Annotation.ScaledBounds;
        }

        public void SuspendTracking()
        {
            ++_suspended;
        }

        public void ResumeTracking()
        {
            --_suspended;
        }

        public void UpdateStartPos()
        {
        }
    }
}
