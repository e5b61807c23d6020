/*
 * Tells a content control's template when its content is taller than the control itself, through
 * the IsContentTooLong dependency property. The flag is recomputed when the template is applied,
 * when the control's own size changes, when its content changes, and when the template's first
 * ContentPresenter changes size. The presenter's SizeChanged subscription is moved to the new
 * presenter each time the template is applied.
 */
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using Telerik.Windows.Controls;

namespace drateTro.UserControls
{
    public class WidgetContentControl : ContentControl
    {
        public bool IsContentTooLong { get { return (bool) GetValue(IsContentTooLongProperty); } set { SetValue(IsContentTooLongProperty, value); } }

      
        /// <summary>
        /// Holds the presenter whose SizeChanged handler is attached, so that handler can be
        /// removed again on re-templating.
        /// </summary>
        private ContentPresenter _contentPresenter;
        public static readonly DependencyProperty IsContentTooLongProperty =
              DependencyProperty.Register("IsContentTooLong", typeof(bool), typeof(WidgetContentControl), new PropertyMetadata(false));
     
        public override void OnApplyTemplate()
        {
            base.OnApplyTemplate();

            // Detaching first keeps a replaced template's presenter from still triggering updates.
            if (_contentPresenter != null)
            {
                _contentPresenter.SizeChanged -= Fe_SizeChanged;
            }
            // ChildrenOfType searches the visual descendants. The first ContentPresenter found is
            // taken as the content host.
            _contentPresenter = this.ChildrenOfType<ContentPresenter>().FirstOrDefault();

            if (_contentPresenter != null)
            {
                _contentPresenter.SizeChanged += Fe_SizeChanged;
            }

            UpdatePropIsContentTooLong();
        }

        protected override void OnRenderSizeChanged(SizeChangedInfo sizeInfo)
        {
            base.OnRenderSizeChanged(sizeInfo);

            UpdatePropIsContentTooLong();
        }

        private FrameworkElement GetContent()
        {
            // The order of preference is the Content itself if it is an element, then the
            // presenter's first element descendant, then the presenter itself.
            return (Content as FrameworkElement) ?? _contentPresenter?.ChildrenOfType<FrameworkElement>().FirstOrDefault() ?? _contentPresenter;
        }

        protected override void OnContentChanged(object oldContent, object newContent)
        {
            base.OnContentChanged(oldContent, newContent);

            UpdatePropIsContentTooLong();
        }

        private void Fe_SizeChanged(object sender, SizeChangedEventArgs e)
        {
            UpdatePropIsContentTooLong();

        }

        private void UpdatePropIsContentTooLong()
        {
            FrameworkElement fe = GetContent();

            // With nothing measurable, the flag keeps its previous value.
            if (fe == null)
            {
                return;
            }

            // Example: content 120 high with top and bottom margins of 5 gives 130, which exceeds
            // a control height of 125, so the flag becomes true.
            SetValue(IsContentTooLongProperty, fe.ActualHeight + fe.Margin.Top+ fe.Margin.Bottom> this.ActualHeight);
        }
    }
}
