/*
 * A custom Telerik grid column whose cells are a horizontal row of labels bound to properties of
 * the row's item: LohnauswertungstypGesamt, Postart, Bemerkung, optionally MitarbeiterGesamt, and
 * Versionsnummer. Each label's visibility follows a matching Is...Visible property through
 * MyVisibilityCollapsedFormatter, so the item decides which parts appear. IsMitarbeiterView is
 * read each time a cell is built, and when true it keeps the MitarbeiterGesamt label out of that
 * cell altogether.
 */
using drateTro.Formatter;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using System.Windows.Media;
using Telerik.Windows.Controls.GridView;

namespace drateTro.TelerikExtensions
{
    public class MyGridViewLohnDocumentColumn : Telerik.Windows.Controls.GridViewColumn
    {
        /// <summary>
        /// Set in the view of one employee, where the cells leave out the employee label; off by default.
        /// </summary>
        public static readonly DependencyProperty IsMitarbeiterViewProperty =
            DependencyProperty.Register("IsMitarbeiterView", typeof(bool), typeof(MyGridViewLohnDocumentColumn), new PropertyMetadata(false));

        public bool IsMitarbeiterView
        {
            get { return (bool)GetValue(IsMitarbeiterViewProperty); }
            set { SetValue(IsMitarbeiterViewProperty, value); }
        }

        /// <summary>
        /// Bindings use the cell's DataContext, so a recycled cell shows the item it now holds.
        /// </summary>
        public override FrameworkElement CreateCellElement(GridViewCell cell, object dataItem)
        {
            // Labels are added side by side in the fixed order built below.
            StackPanel panel = new StackPanel();
            panel.Orientation = Orientation.Horizontal;
            
            // Lohnauswertungstyp
            Binding bindingLohnauswertungstypGesamt = new Binding("LohnauswertungstypGesamt");
            // Visibility comes from the item's IsLohnauswertungstypVisible through
            // MyVisibilityCollapsedFormatter; each label below follows the same pattern with its
            // own flag and its own converter instance.
            Binding bindingLohnauswertungstypGesamtEnable = new Binding("IsLohnauswertungstypVisible");
            bindingLohnauswertungstypGesamtEnable.Converter = new MyVisibilityCollapsedFormatter();
            Label lblLohnauswertungstypGesamt = new Label();
            // Only this first label and the version label set a foreground; the others keep the
            // inherited one.
            lblLohnauswertungstypGesamt.Foreground = Brushes.Blue;
            lblLohnauswertungstypGesamt.SetBinding(ContentControl.ContentProperty, bindingLohnauswertungstypGesamt);
            lblLohnauswertungstypGesamt.SetBinding(UIElement.VisibilityProperty, bindingLohnauswertungstypGesamtEnable);
            panel.Children.Add(lblLohnauswertungstypGesamt);

            // Postart
            Binding bindingPostart = new Binding("Postart");
            Binding bindingPostartEnable = new Binding("IsPostartVisible");
            bindingPostartEnable.Converter = new MyVisibilityCollapsedFormatter();
            Label lblPostart = new Label();
            lblPostart.SetBinding(ContentControl.ContentProperty, bindingPostart);
            lblPostart.SetBinding(UIElement.VisibilityProperty, bindingPostartEnable);
            panel.Children.Add(lblPostart);

            // Bemerkung
            Binding bindingBemerkung = new Binding("Bemerkung");
            Binding bindingBemerkungEnable = new Binding("IsBemerkungVisible");
            bindingBemerkungEnable.Converter = new MyVisibilityCollapsedFormatter();
            Label lblBemerkung = new Label();
            lblBemerkung.SetBinding(ContentControl.ContentProperty, bindingBemerkung);
            lblBemerkung.SetBinding(UIElement.VisibilityProperty, bindingBemerkungEnable);
            panel.Children.Add(lblBemerkung);

            // Mitarbeiter
            if (!IsMitarbeiterView)
            {
                // Checked only at cell creation, so changing IsMitarbeiterView affects cells built
                // afterwards. When the property is true, this label is never created, whatever
                // IsMitarbeiterVisible says.
                Binding bindingMitarbeiterGesamt = new Binding("MitarbeiterGesamt");
                Binding bindingMitarbeiterGesamtEnable = new Binding("IsMitarbeiterVisible");
                bindingMitarbeiterGesamtEnable.Converter = new MyVisibilityCollapsedFormatter();
                Label lblMitarbeiterGesamt = new Label();
                lblMitarbeiterGesamt.SetBinding(ContentControl.ContentProperty, bindingMitarbeiterGesamt);
                lblMitarbeiterGesamt.SetBinding(UIElement.VisibilityProperty, bindingMitarbeiterGesamtEnable);
                panel.Children.Add(lblMitarbeiterGesamt);
            }

            // Versionsnummer
            Binding bindingVersionsnummer = new Binding("Versionsnummer");
            Binding bindingVersionsnummerEnable = new Binding("IsVersionsnummerVisible");
            bindingVersionsnummerEnable.Converter = new MyVisibilityCollapsedFormatter();
            Label lblVersionsnummer = new Label();
            // Gray text sets the version number apart from the other labels.
            lblVersionsnummer.Foreground = Brushes.Gray;
            lblVersionsnummer.SetBinding(ContentControl.ContentProperty, bindingVersionsnummer);
            lblVersionsnummer.SetBinding(UIElement.VisibilityProperty, bindingVersionsnummerEnable);
            panel.Children.Add(lblVersionsnummer);

            // Return Stack
            return panel;
        }
    }
}
