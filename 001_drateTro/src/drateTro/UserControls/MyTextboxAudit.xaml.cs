/*
 * Shows a value together with audit flags that tell who changed it. Whenever NeuerWert changes,
 * the control reads the ModelAenderungsElement in its DataContext. It compares the old, requested
 * and new values as strings and sets IsDurchMitarbeiterModifiziert and IsDurchHRModifiziert from
 * them. It then writes IsUebernehmen back onto that model, so the model ends up marked when either
 * flag is set.
 */
using drateTro.Global;
using drateTro.LohnAufgabenModel;
using System.Windows;
using System.Windows.Controls;
using Telerik.Windows.Controls;

namespace drateTro.UserControls
{
    /// <summary>
    /// Interaction logic for MyTextboxAudit.xaml
    /// </summary>
    public partial class MyTextboxAudit : UserControl
    {
        public bool IsDurchMitarbeiterModifiziert { get { return (bool)GetValue(IsDurchMitarbeiterModifiziertProperty); } set { SetValue(IsDurchMitarbeiterModifiziertProperty, value); } }
        public bool IsDurchHRModifiziert { get { return (bool)GetValue(IsDurchHRModifiziertProperty); } set { SetValue(IsDurchHRModifiziertProperty, value); } }
        public object NeuerWert { get { return GetValue(NeuerWertProperty); } set { SetValue(NeuerWertProperty, value); } }

        /// <summary>
        /// The constructor seeds this with a fresh instance. It is replaced by the DataContext
        /// model on each NeuerWert change.
        /// </summary>
        private ModelAenderungsElement Model { get { return (ModelAenderungsElement)GetValue(ModelProperty); } set { SetValue(ModelProperty, value); } }

        static readonly DependencyProperty NeuerWertProperty =
            DependencyProperty.Register("NeuerWert", typeof(object), typeof(MyTextboxAudit), new PropertyMetadata(new PropertyChangedCallback(OnNeuerWertChanged)));

        static readonly DependencyProperty IsDurchMitarbeiterModifiziertProperty =
            DependencyProperty.Register("IsDurchMitarbeiterModifiziert", typeof(bool), typeof(MyTextboxAudit));

        static readonly DependencyProperty IsDurchHRModifiziertProperty =
            DependencyProperty.Register("IsDurchHRModifiziert", typeof(bool), typeof(MyTextboxAudit));

        static readonly DependencyProperty ModelProperty =
        DependencyProperty.Register("Model", typeof(ModelAenderungsElement), typeof(MyTextboxAudit));

        public MyTextboxAudit()
        {
            InitializeComponent();
            this.Model = new ModelAenderungsElement();
        }

     

        /// <summary>
        /// Does nothing unless the DataContext is a ModelAenderungsElement. In that case the flags
        /// and the model keep their previous state.
        /// </summary>
        private static void OnNeuerWertChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            MyTextboxAudit txt = (MyTextboxAudit)d;

            if (txt.DataContext is ModelAenderungsElement)
            {
                ModelAenderungsElement model = txt.DataContext as ModelAenderungsElement;
                txt.Model = model;
                object val = e.NewValue;
                // Null old and requested values count as empty, so null and "" compare equal in
                // both change checks below.
                string alterWert = (model.AlterWert == null ? string.Empty : model.AlterWert);
                string angefragterWert = (model.AngefragterWert == null ? string.Empty : model.AngefragterWert);
                // The new value is turned into text by the model, so every comparison below is
                // done on strings.
                string neuerWert = model.GetDisplayName(val);

                // Example: AlterWert null and AngefragterWert "5" compare "" with "5", so the
                // employee flag becomes true.
                txt.IsDurchMitarbeiterModifiziert = !alterWert.Equals(angefragterWert);
                // Example: new display "6" against requested "5" gives true. A null display value
                // makes the comparison null, which is not false, so the flag becomes false.
                txt.IsDurchHRModifiziert = neuerWert?.Equals(angefragterWert) == false;
                txt.NeuerWert = val;

                // The change is marked for adoption when either the employee or the HR side
                // changed the value.
                model.IsUebernehmen = txt.IsDurchMitarbeiterModifiziert || txt.IsDurchHRModifiziert;
            }
        }

    }
}
