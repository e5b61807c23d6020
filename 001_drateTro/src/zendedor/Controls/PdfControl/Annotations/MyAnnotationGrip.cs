/*
 * Describes one handle of an annotation: its position, its size, the action a drag on it performs,
 * its name and the rectangle grip it stands for. Only the longest constructor can set IsZone and
 * IsRotationIndependent; the others leave both false. Visibility defaults to true in every
 * constructor and can be changed later, with SetVisible reporting whether it actually changed.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using zendedor.Controls.Internal;


namespace zendedor.Controls.PdfControl.Annotations
{
    /// <summary>
    /// represents a handle of the <see cref="MyAnnotation"/>
    /// </summary>
    public class MyAnnotationGrip
    {
        /// <summary>
        /// Static and shared by all grips; until something assigns it, it is a 0x0 Size.
        /// </summary>
        public static Size DefaultSize;

        public MyAnnotationGrip()
        {
            this.IsVisible = true;
        }

        public MyAnnotationGrip(Point position,
            Size size,
            eMyAnnotationGripAction action,
            string name,
            eMyRectangleGrip rectangleGrip,
            bool visible = true)
        {
            this.Position = position;
            this.Size = size;
            this.Action = action;
            this.Name = name;
            this.RectangleGrip = rectangleGrip;
            this.IsVisible = visible;
        }

        public MyAnnotationGrip(Point position,
            Size size,
            eMyAnnotationGripAction action,
            string name,
            eMyRectangleGrip rectangleGrip,
            bool isZone,
            bool isRotationIndependent,
            bool visible = true)
        {
            this.Position = position;
            this.Size = size;
            this.Action = action;
            this.Name = name;
            this.RectangleGrip = rectangleGrip;
            this.IsZone = isZone;
            this.IsRotationIndependent = isRotationIndependent;
            this.IsVisible = visible;
        }


        public bool IsVisible { get; set; }

        public bool IsRotationIndependent { get; }

        public bool IsZone { get; }

        public eMyRectangleGrip RectangleGrip { get; set; }

        public Point Position { get; set; }

        public eMyAnnotationGripAction Action { get; set; }

        public string Name { get; set; }

        public Size Size { get; set; }

        /// <summary>
        /// Internal, so only code in this assembly reads or sets the computed bounds.
        /// </summary>
        internal Rect CalculatedBounds { get; set; }

        /// <summary>
        /// Changes the visibility of the grip
        /// </summary>
        /// <param name="visible"></param>
        /// <returns></returns>
        public bool SetVisible(bool visible)
        {
            // Returns true only when the visibility actually changed, so callers can tell whether
            // anything happened.
            if (visible == this.IsVisible)
                return false;

            this.IsVisible = visible;
            return true;
        }
    }
}
