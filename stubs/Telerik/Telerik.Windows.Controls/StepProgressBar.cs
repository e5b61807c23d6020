// Stand-in for Telerik UI for WPF: the step progress bar, a row of steps of which one is selected.
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Input;
using Telerik.Windows.Controls.StepProgressBar;

namespace Telerik.Windows.Controls
{
    /// <summary>
    /// Shows its items as steps in one row. A clicked step becomes the selected one unless a
    /// StepClicked handler cancels it; every change of the selected step raises SelectionChanged.
    /// </summary>
    public partial class RadStepProgressBar : ItemsControl
    {
        public static readonly DependencyProperty SelectedIndexProperty = DependencyProperty.Register(
            nameof(SelectedIndex), typeof(int), typeof(RadStepProgressBar),
            new FrameworkPropertyMetadata(-1, FrameworkPropertyMetadataOptions.BindsTwoWayByDefault, OnSelectedIndexChanged));

        public RadStepProgressBar()
        {
            var panel = new FrameworkElementFactory(typeof(UniformGrid));
            panel.SetValue(UniformGrid.RowsProperty, 1);
            ItemsPanel = new ItemsPanelTemplate(panel);
        }

        public int SelectedIndex
        {
            get { return (int)GetValue(SelectedIndexProperty); }
            set { SetValue(SelectedIndexProperty, value); }
        }

        public event EventHandler<StepClickedEventArgs> StepClicked;

        public event EventHandler<StepSelectionChangedEventArgs> SelectionChanged;

        protected override DependencyObject GetContainerForItemOverride()
        {
            return new RadStepProgressBarItem();
        }

        protected override bool IsItemItsOwnContainerOverride(object item)
        {
            return item is RadStepProgressBarItem;
        }

        protected override void PrepareContainerForItemOverride(DependencyObject element, object item)
        {
            base.PrepareContainerForItemOverride(element, item);
            ((RadStepProgressBarItem)element).IsSelected = ItemContainerGenerator.IndexFromContainer(element) == SelectedIndex;
        }

        internal void OnStepClicked(RadStepProgressBarItem container)
        {
            var args = new StepClickedEventArgs(ItemContainerGenerator.ItemFromContainer(container));
            StepClicked?.Invoke(this, args);
            if (!args.CancelSelection)
            {
                SelectedIndex = ItemContainerGenerator.IndexFromContainer(container);
            }
        }

        private object ItemAt(int index)
        {
            return index >= 0 && index < Items.Count ? Items[index] : null;
        }

        private static void OnSelectedIndexChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            var bar = (RadStepProgressBar)d;
            for (int i = 0; i < bar.Items.Count; i++)
            {
                if (bar.ItemContainerGenerator.ContainerFromIndex(i) is RadStepProgressBarItem container)
                {
                    container.IsSelected = i == (int)e.NewValue;
                }
            }
            bar.SelectionChanged?.Invoke(bar, new StepSelectionChangedEventArgs(bar.ItemAt((int)e.OldValue), bar.ItemAt((int)e.NewValue)));
        }
    }

    /// <summary>One step of a RadStepProgressBar.</summary>
    public partial class RadStepProgressBarItem : ContentControl
    {
        public static readonly DependencyProperty IsSelectedProperty = DependencyProperty.Register(
            nameof(IsSelected), typeof(bool), typeof(RadStepProgressBarItem), new PropertyMetadata(false));

        public bool IsSelected
        {
            get { return (bool)GetValue(IsSelectedProperty); }
            set { SetValue(IsSelectedProperty, value); }
        }

        protected override void OnMouseLeftButtonUp(MouseButtonEventArgs e)
        {
            base.OnMouseLeftButtonUp(e);
            (ItemsControl.ItemsControlFromItemContainer(this) as RadStepProgressBar)?.OnStepClicked(this);
        }
    }
}
