using System.Windows;
using System.Windows.Controls;
using Telerik.Windows.Controls.GridView;

namespace drateTro.TelerikExtensions
{
    /// <summary>
    /// Picks TrueTemplate or FalseTemplate by the bool value of the grid cell it is asked for.
    /// Values that are not bool get FalseTemplate.
    /// </summary>
    public class MyBoolTemplateSelector : DataTemplateSelector
    {
        public DataTemplate TrueTemplate { get; set; }

        public DataTemplate FalseTemplate { get; set; }

        public override DataTemplate SelectTemplate(object item, DependencyObject container)
        {
            return container is GridViewCell cell && cell.Value is bool value && value ? TrueTemplate : FalseTemplate;
        }
    }
}
