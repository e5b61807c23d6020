/*
 * Flags the last visible step of a step list. The Selector recomputes the flags whenever its items
 * collection changes. Each BridalorStepProgressBarItem reports changes of its own IsVisible to the
 * bar it sits under. Both paths run the same recompute, so IsLastItem is only written by the bar,
 * never by the items themselves.
 */
using System.Collections.Specialized;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Markup;

namespace drateTro.BridalorControls
{
    /// <summary>
    /// Selector of BridalorStepProgressBarItem entries. It keeps IsLastItem true on the last visible
    /// step only, so that step can be styled differently.
    /// </summary>
    public class BridalorStepProgressBar : Selector
    {
        public BridalorStepProgressBar()
        {
        }

        protected override void OnItemsChanged(NotifyCollectionChangedEventArgs e)
        {
            base.OnItemsChanged(e);
            // Runs after the base update, so Items already holds the added or removed entries when
            // the flags are recomputed.
            OnIsVisibleChanged();
        }

        /// <summary>
        /// Called when the items change or an item's IsVisible changed. Items of other types are
        /// ignored, and with no visible item all flags become false.
        /// </summary>
        internal void OnIsVisibleChanged()
        {
            // Example: steps A and B visible and C hidden. B is the last visible step, so B gets
            // true and A and C get false.
            var lastVisibleProgressBarItem = this.Items.OfType<BridalorStepProgressBarItem>().LastOrDefault(i => i.IsVisible);
            foreach (var item in this.Items.OfType<BridalorStepProgressBarItem>())
            {
                item.IsLastItem = item == lastVisibleProgressBarItem;
            }
        }
    }

    /// <summary>
    /// ContentProperty lets a child element written inside the item's XAML tag become its Content.
    /// </summary>
    [ContentProperty("Content")]
    public class BridalorStepProgressBarItem : FrameworkContentElement
    {
        public static readonly DependencyProperty ContentProperty = DependencyProperty.Register(
            nameof(Content),
            typeof(object),
            typeof(BridalorStepProgressBarItem));

        /// <summary>
        /// Two-way by default, so a binding on ShapeContent also writes back when the template
        /// edits it.
        /// </summary>
        public static readonly DependencyProperty ShapeContentProperty = DependencyProperty.Register(
            nameof(ShapeContent),
            typeof(string),
            typeof(BridalorStepProgressBarItem),
            new FrameworkPropertyMetadata {BindsTwoWayByDefault = true});

        public static readonly DependencyProperty HeaderProperty = DependencyProperty.Register(
            nameof(Header),
            typeof(string),
            typeof(BridalorStepProgressBarItem));

        /// <summary>
        /// This is the item's own property, not UIElement.IsVisible, and it defaults to true. Only
        /// changes to it trigger the last-item recompute.
        /// </summary>
        public static readonly DependencyProperty IsVisibleProperty = DependencyProperty.Register(
            nameof(IsVisible),
            typeof(bool),
            typeof(BridalorStepProgressBarItem),
            new PropertyMetadata(true));

        /// <summary>
        /// Set by the owning bar's recompute. A value set directly is overwritten on the next item
        /// or visibility change.
        /// </summary>
        public static readonly DependencyProperty IsLastItemProperty = DependencyProperty.Register(
            nameof(IsLastItem),
            typeof(bool),
            typeof(BridalorStepProgressBarItem),
            new PropertyMetadata(false));

        public BridalorStepProgressBarItem()
        {
        }

        public string ShapeContent
        {
            get => (string)GetValue(ShapeContentProperty);
            set => SetValue(ShapeContentProperty, value);
        }

        public string Header
        {
            get => (string)GetValue(HeaderProperty);
            set => SetValue(HeaderProperty, value);
        }

        public bool IsVisible
        {
            get => (bool)GetValue(IsVisibleProperty);
            set => SetValue(IsVisibleProperty, value);
        }

        public bool IsLastItem
        {
            get => (bool)GetValue(IsLastItemProperty);
            set => SetValue(IsLastItemProperty, value);
        }

        public object Content
        {
            get => GetValue(ContentProperty);
            set => SetValue(ContentProperty, value);
        }

        protected override void OnPropertyChanged(DependencyPropertyChangedEventArgs e)
        {
            base.OnPropertyChanged(e);
            // The parent is found through the logical tree. An item whose logical parent is not a
            // BridalorStepProgressBar changes visibility without any flag being recomputed.
            if (e.Property == IsVisibleProperty)
            {
                (LogicalTreeHelper.GetParent(this) as BridalorStepProgressBar)?.OnIsVisibleChanged();
            }
        }
    }
}
