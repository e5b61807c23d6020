/*
 * Grid column whose cells show three labels side by side, bound to the row's TextBlau, TextSchwarz
 * and TextGrau properties. Only the first label's color can be set, through TextBlauForeground,
 * which defaults to blue; the other two are fixed at black and gray.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using System.Windows.Media;
using Telerik.Windows.Controls.GridView;

namespace drateTro.TelerikExtensions
{
    public class MyGridLohnDocumentColumn : Telerik.Windows.Controls.GridViewColumn
    {

        /// <summary>
        /// Builds a new panel for each cell. Every binding uses dataItem as its explicit Source, so
        /// it does not depend on the cell's DataContext.
        /// </summary>
        public override FrameworkElement CreateCellElement(GridViewCell cell, object dataItem)
        {
            var panel = new StackPanel() { Orientation = Orientation.Horizontal };

            Binding bindingBlau = new Binding("TextBlau") { Source = dataItem };
            // The brush is copied once when the cell is created, so a later change of
            // TextBlauForeground does not recolor existing cells.
            Label labelBlau = new Label() { Foreground = this.TextBlauForeground };
            labelBlau.SetBinding(Label.ContentProperty, bindingBlau);
            panel.Children.Add(labelBlau);

            Binding bindingSchwarz = new Binding("TextSchwarz") { Source = dataItem };
            Label labelSchwarz = new Label() { Foreground = System.Windows.Media.Brushes.Black };
            labelSchwarz.SetBinding(Label.ContentProperty, bindingSchwarz);
            panel.Children.Add(labelSchwarz);

            Binding bindingGrau = new Binding("TextGrau") { Source = dataItem };
            Label labelGrau = new Label() { Foreground = System.Windows.Media.Brushes.Gray };
            labelGrau.SetBinding(Label.ContentProperty, bindingGrau);
            panel.Children.Add(labelGrau);

            return panel;
        }

        public Brush TextBlauForeground
        {
            get { return (Brush)GetValue(TextBlauForegroundProperty); }
            set { SetValue(TextBlauForegroundProperty, value); }
        }

        /// <summary>
        /// A dependency property, so the color can be set or bound from XAML; Brushes.Blue applies
        /// when nothing is set.
        /// </summary>
        public static readonly DependencyProperty TextBlauForegroundProperty = DependencyProperty.Register("TextBlauForeground", typeof(Brush), typeof(MyGridLohnDocumentColumn), new PropertyMetadata(Brushes.Blue));
    }
}
