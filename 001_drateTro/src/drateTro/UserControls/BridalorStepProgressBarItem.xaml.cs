using System.Windows;

namespace drateTro.UserControls
{
    /// <summary>
    /// The BridalorStepProgressBarItem is intended to work like a TabControl/TabItem, 
    /// but with specialized visuals. This item inherits from FrameworkContentElement, just to allow
    /// us to represent a logical (not visual) child of a specialized TabControl.</summary>
    [System.Windows.Markup.ContentProperty("Content")]
    public class BridalorStepProgressBarItem : FrameworkContentElement
    {
        #region Constructor

        /// <summary>
        /// Initializes a new instance of the BridalorStepProgressBarItem class.
        /// </summary>
        public BridalorStepProgressBarItem()
        {
        }

        #endregion Constructor

        #region Public Properties

        #region ShapeContent

        /// <summary>
        ///     A description of the child shape content of a BridalorStepProgressBarItem
        /// </summary>
        public static readonly DependencyProperty ShapeContentProperty =
            DependencyProperty.Register(nameof(ShapeContent), typeof(string), typeof(BridalorStepProgressBarItem),
                new FrameworkPropertyMetadata
                {
                    BindsTwoWayByDefault = true,
                });

        /// <summary>
        ///     A description of the child shape content of a BridalorStepProgressBarItem
        /// </summary>
        public string ShapeContent
        {
            // ShapeContent binds two-way by default, so a binding on it without an explicit Mode
            // writes changes back to its source.
            get => (string)GetValue(ShapeContentProperty);
            set => SetValue(ShapeContentProperty, value);
        }

        #endregion ShapeContent

        #region Header

        /// <summary>
        /// Header - The header for the tab item.
        /// </summary>
        public static readonly DependencyProperty HeaderProperty = DependencyProperty.Register(nameof(Header),
            typeof(string), typeof(BridalorStepProgressBarItem));

        /// <summary>
        /// Gets or sets the header of the item.
        /// </summary>
        public string Header
        {
            // Header has no default, so an unset header is null.
            get => (string)GetValue(HeaderProperty);
            set => SetValue(HeaderProperty, value);
        }

        #endregion Header

        #region Visibility Property

        /// <summary>
        /// IsVisible - Indicates if the BridalorStepProgressBarItem is visible on the BridalorStepProgressBar
        /// </summary>
        public static readonly DependencyProperty IsVisibleProperty =
            DependencyProperty.Register("IsVisible", typeof(bool), typeof(BridalorStepProgressBarItem),
                new PropertyMetadata(true));

        /// <summary>
        /// Gets or sets the Visibility of the control.
        /// </summary>
        public bool IsVisible
        {
            // IsVisible defaults to true. Changing it notifies the parent step bar only when the
            // logical parent is an LBStepProgressBar; otherwise the change stays local.
            get => (bool)GetValue(IsVisibleProperty);
            set => SetValue(IsVisibleProperty, value);
        }

        #endregion Visibility Property

        #region IsLastItem Property

        /// <summary>
        /// IsLastItem - Indicates if the BridalorStepProgressBarItem is the last item
        /// </summary>
        public static readonly DependencyProperty IsLastItemProperty =
            DependencyProperty.Register("IsLastItem", typeof(bool), typeof(BridalorStepProgressBarItem),
                new PropertyMetadata(false));

        /// <summary>
        /// Gets or sets whether this is the last item.
        /// </summary>
        public bool IsLastItem
        {
            // IsLastItem defaults to false and is never set here, so the owner has to mark the
            // final item itself.
            get => (bool)GetValue(IsLastItemProperty);
            set => SetValue(IsLastItemProperty, value);
        }

        #endregion IsLastItem Property

        #region Content

        /// <summary>
        /// The default is the boxed integer 0, not null, so an item with no content set still
        /// reports a non-null Content value.
        /// </summary>
        public static readonly DependencyProperty ContentProperty =
            DependencyProperty.Register("Content", typeof(object), typeof(BridalorStepProgressBarItem),
                new PropertyMetadata(0));

        /// <summary>
        /// The content of this BridalorStepProgressBarItem
        /// </summary>
        public object Content
        {
            get => GetValue(ContentProperty);
            set => SetValue(ContentProperty, value);
        }

        #endregion Content

        #endregion //Public Properties

        #region Protected Methods

        /// <summary>
        /// Executes after a change of an dependency property value has been orgnized through dependency preoperty system.
        /// </summary>
        /// <param name="e">Provides the value and name of the changed dependency property.</param>
        protected override void OnPropertyChanged(DependencyPropertyChangedEventArgs e)
        {
            // The base call runs first so inherited property handling, such as logical tree and
            // resource updates, completes before the parent is notified.
            base.OnPropertyChanged(e);

            // The IsVisible dependency property of the BridalorStepProgressBarItem. Note that it is necessary to evaluate specificly the IsVisibleProperty in order to process a visibility change.
            if (e.Property == IsVisibleProperty)
            {
                (System.Windows.LogicalTreeHelper.GetParent(this) as LBStepProgressBar)?.OnIsVisibleChanged();
            }
        }

        #endregion Protected Methods
    }
}
