/*
 * Shows the details of one electronic incapacity record in a user control that binds to its own
 * dependency properties. The constructor makes the control its own DataContext, so XAML bindings
 * read DatumVon, DatumBis, AktArbeitsunfaehigkeit, Title, FormularClient and
 * IsVerlaufButtonAnzeigen directly from it. A parent supplies these values by setting or binding
 * the properties. Clicking the Verlauf button raises VerlaufButtonClicked, which the parent
 * handles.
 */
using drateTro.GlobalPages;
using drateTro.UserControls;
using privoRo.Lohn.Fehlzeiten;
using System;
using System.Windows;
using System.Windows.Controls;

namespace drateTro.LohnPersonalaktePages
{
    /// <summary>
    /// Interaction logic for UxPersonalakteElektronischeArbeitsunfaehigkeitDetail.xaml
    /// </summary>
    public partial class UxPersonalakteElektronischeArbeitsunfaehigkeitDetail : MyBridalorUserControl
    {
        /// <summary>
        /// Both dates default to DateTime.MinValue, because DateTime cannot be null, so an unset
        /// range holds that value.
        /// </summary>
        public static readonly DependencyProperty DatumVonProperty =
        DependencyProperty.Register("DatumVon", typeof(DateTime), typeof(UxPersonalakteElektronischeArbeitsunfaehigkeitDetail), new PropertyMetadata(DateTime.MinValue));
        public static readonly DependencyProperty DatumBisProperty =
            DependencyProperty.Register("DatumBis", typeof(DateTime), typeof(UxPersonalakteElektronischeArbeitsunfaehigkeitDetail), new PropertyMetadata(DateTime.MinValue));
        /// <summary>
        /// This stays null until a record is assigned.
        /// </summary>
        public static readonly DependencyProperty AktArbeitsunfaehigkeitProperty =
        DependencyProperty.Register("AktArbeitsunfaehigkeit", typeof(DataFehlzeitenArbeitsunfaehig), typeof(UxPersonalakteElektronischeArbeitsunfaehigkeitDetail), new PropertyMetadata(null));

        /// <summary>
        /// This defaults to an empty string, not null.
        /// </summary>
        public static readonly DependencyProperty TitleProperty =
        DependencyProperty.Register("Title", typeof(string), typeof(UxPersonalakteElektronischeArbeitsunfaehigkeitDetail), new PropertyMetadata(string.Empty));

        public static readonly DependencyProperty FormularClientProperty =
        DependencyProperty.Register("FormularClient", typeof(DataFehlzeitenArbeitsunfaehigFormularClient), typeof(UxPersonalakteElektronischeArbeitsunfaehigkeitDetail), new PropertyMetadata(null));

        /// <summary>
        /// This starts as false until a parent sets it.
        /// </summary>
        public static readonly DependencyProperty IsVerlaufButtonAnzeigenProperty =
            DependencyProperty.Register("IsVerlaufButtonAnzeigen", typeof(bool), typeof(UxPersonalakteElektronischeArbeitsunfaehigkeitDetail), new PropertyMetadata(false));
        public UxPersonalakteElektronischeArbeitsunfaehigkeitDetail()
        {
            InitializeComponent();

            // With the control as its own DataContext, a DataContext inherited from the parent no
            // longer reaches its bindings, so parents must pass data through the properties.
            DataContext = this;
            
        }

        public DataFehlzeitenArbeitsunfaehigFormularClient FormularClient
        {
            // These wrappers only forward to GetValue and SetValue. WPF bindings bypass them, so
            // logic placed here would not run when a binding changes the value.
            get { return (DataFehlzeitenArbeitsunfaehigFormularClient)GetValue(FormularClientProperty); }
            set { SetValue(FormularClientProperty, value); }
        }

        public DateTime DatumVon 
        {
            get { return (DateTime)GetValue(DatumVonProperty); }
            set { SetValue(DatumVonProperty, value); }
        }

        public DateTime DatumBis
        {
            get { return (DateTime)GetValue(DatumBisProperty); }
            set { SetValue(DatumBisProperty, value); }
        }
        public DataFehlzeitenArbeitsunfaehig AktArbeitsunfaehigkeit
        {
            get { return (DataFehlzeitenArbeitsunfaehig)GetValue(AktArbeitsunfaehigkeitProperty); }
            set { SetValue(AktArbeitsunfaehigkeitProperty, value); }
        }

        public string Title
        {
            get { return (string)GetValue(TitleProperty); }
            set { SetValue(TitleProperty, value); }
        }

        private void BtnVerlauf_Click(object sender, RoutedEventArgs e)
        {
            // The event is raised with EventArgs.Empty, and only if a handler is attached.
            VerlaufButtonClicked?.Invoke(this, EventArgs.Empty);
        }

        public bool IsVerlaufButtonAnzeigen
        {
            get { return (bool)GetValue(IsVerlaufButtonAnzeigenProperty); }
            set { SetValue(IsVerlaufButtonAnzeigenProperty, value); }
        }

        public event EventHandler VerlaufButtonClicked;
    }
}
