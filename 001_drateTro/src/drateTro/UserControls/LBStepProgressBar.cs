/*
 * Keeps a step progress bar's last visible step marked, so that hiding or showing a step can
 * restyle whichever step now ends the bar. Each step item watches its own IsVisible property. When
 * that property changes, the item looks up its logical parent and, if the parent is an
 * LBStepProgressBar, asks it to recompute the marker. The bar then scans all its items and sets
 * IsLastItem on exactly the last visible one. No other step keeps the flag.
 */
using System.Linq;
using System.Windows;
using System.Windows.Markup;
using System.Windows.Controls.Primitives;
using System.Windows.Controls;


namespace drateTro.UserControls
{
    /// <summary>
    /// As a Selector, the bar holds LBStepProgressBarItem steps in Items. Items of any other type
    /// are ignored by the last-item logic.
    /// </summary>
    public class LBStepProgressBar : Selector
    {

        #region Constructor

        public LBStepProgressBar()
        {
        }
        #endregion

        #region Methods to update view              
        /// <summary>
        /// Called by a step after its IsVisible changed. It recomputes IsLastItem over every step,
        /// not just the one that changed, because hiding the last step moves the marker to an
        /// earlier one.
        /// </summary>
        internal void OnIsVisibleChanged()
        {
            // Example: with steps A, B and C where C is hidden, lastVisible is B. If no step is
            // visible, this is null and every step's IsLastItem becomes false.
            var lastVisible = this.Items.OfType<LBStepProgressBarItem>().LastOrDefault(i => i.IsVisible);

            foreach (var i in this.Items.OfType<LBStepProgressBarItem>())
            {
                // Reference comparison, so exactly one item is true, or none. Running this again
                // with unchanged visibility produces the same flags.
                i.IsLastItem = i == lastVisible;
            }
        }
        #endregion

    }


    /// <summary>
    /// Lets a step's inner XAML content be assigned to the Content property without naming it.
    /// </summary>
    [ContentProperty("Content")]
    public class LBStepProgressBarItem : FrameworkContentElement
    {

        #region Propeties

        public static readonly DependencyProperty ContentProperty =
            DependencyProperty.Register("Content", typeof(object), typeof(LBStepProgressBarItem), new PropertyMetadata(0));

        /// <summary>
        /// Bindings to ShapeContent default to two-way, so a bound source receives values the
        /// control writes back.
        /// </summary>
        public static readonly DependencyProperty ShapeContentProperty =
            DependencyProperty.Register("ShapeContent", typeof(string), typeof(LBStepProgressBarItem), new FrameworkPropertyMetadata
            {
                BindsTwoWayByDefault = true
            });

        public static readonly DependencyProperty HeaderProperty =
            DependencyProperty.Register("Header", typeof(string), typeof(LBStepProgressBarItem));

        /// <summary>
        /// Steps start visible. This custom property belongs to the step and drives the last-item
        /// logic.
        /// </summary>
        public static readonly DependencyProperty IsVisibleProperty =
               DependencyProperty.Register("IsVisible", typeof(bool), typeof(LBStepProgressBarItem), new PropertyMetadata(true));

        /// <summary>
        /// Set only by the parent bar's recompute. It is false until the first IsVisible change
        /// reaches the bar.
        /// </summary>
        public static readonly DependencyProperty IsLastItemProperty =
             DependencyProperty.Register("IsLastItem", typeof(bool), typeof(LBStepProgressBarItem), new PropertyMetadata(false));

        public string ShapeContent
        {
            get { return  (string) GetValue(ShapeContentProperty); }
            set { SetValue(ShapeContentProperty, value); }
        }

        public string Header
        {
            get { return (string)GetValue(HeaderProperty); }
            set { SetValue(HeaderProperty, value); }
        }

        public bool IsVisible
        {
            get { return (bool)GetValue(IsVisibleProperty); }
            set { SetValue(IsVisibleProperty, value); }
        }

        public bool IsLastItem
        {
            get { return (bool)GetValue(IsLastItemProperty); }
            set { SetValue(IsLastItemProperty, value); }
        }

        public object Content
        {
            get { return GetValue(ContentProperty); }
            set { SetValue(ContentProperty, value); }
        }
        #endregion

        #region Methods to update view
        /// <summary>
        /// Only IsVisible changes trigger the recompute. If the step has no LBStepProgressBar as
        /// its logical parent, the change does nothing.
        /// </summary>
        protected override void OnPropertyChanged(DependencyPropertyChangedEventArgs e)
        {
            base.OnPropertyChanged(e);

            if (e.Property == IsVisibleProperty)
            {
                (LogicalTreeHelper.GetParent(this) as LBStepProgressBar)?.OnIsVisibleChanged();
            }
        }
        #endregion
    }
}
