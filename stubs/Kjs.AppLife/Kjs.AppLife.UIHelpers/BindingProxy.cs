// Stand-in for Kjs.AppLife.UIHelpers: a resource that carries a bound value to places outside the visual tree.
using System.Windows;

namespace Kjs.AppLife.UIHelpers.Adorners
{
    public class BindingProxy : Freezable
    {
        public static readonly DependencyProperty DataProperty =
            DependencyProperty.Register(nameof(Data), typeof(object), typeof(BindingProxy), new UIPropertyMetadata(null));

        public object Data
        {
            get => GetValue(DataProperty);
            set => SetValue(DataProperty, value);
        }

        protected override Freezable CreateInstanceCore() => new BindingProxy();
    }
}
