/*
 * Provides an edit dialog window with an alert bar and four footer buttons: save, save as copy,
 * cancel, and discard running instances. The constructor creates and configures the buttons. It
 * registers them in DynamicButtons in the order cancel, discard, save, save-as. It leaves only
 * cancel visible. Each button click raises a matching bubbling routed event on the window. Hosts
 * subscribe through the Save, SaveAs, Cancel and Verwerfen events and decide what each action
 * does. The buttons and the alert bar are created lazily on first access of their properties and
 * reused after that.
 */
using drateTro.GlobalPages;
using Telerik.Windows.Controls;
using Telerik.Windows.Data;
using drateTro.LohnAufgabenModel;
using System.Windows;
using Telerik.Windows.Controls.GridView;
using drateTro.Global;
using System.Windows.Controls;
using static System.Windows.UIElement;

namespace drateTro.UserControls
{
    public class MyEditTemplateWindow : MyRadWindowBase
    {
        /// <summary>
        /// The events bubble, so a handler on the window or on any of its ancestors receives each
        /// button's action.
        /// </summary>
        public static readonly RoutedEvent SaveEvent =
    EventManager.RegisterRoutedEvent("Save", RoutingStrategy.Bubble, typeof(RoutedEventHandler),
    typeof(MyEditTemplateWindow));
        public static readonly RoutedEvent SaveAsEvent =
EventManager.RegisterRoutedEvent("SaveAs", RoutingStrategy.Bubble, typeof(RoutedEventHandler),
typeof(MyEditTemplateWindow));
        public static readonly RoutedEvent CancelEvent =
EventManager.RegisterRoutedEvent("Cancel", RoutingStrategy.Bubble, typeof(RoutedEventHandler),
typeof(MyEditTemplateWindow));

        public static readonly RoutedEvent VerwerfenEvent =
EventManager.RegisterRoutedEvent("Verwerfen", RoutingStrategy.Bubble, typeof(RoutedEventHandler),
typeof(MyEditTemplateWindow));

        /// <summary>
        /// Backing fields for the lazily created properties below. They stay null until the
        /// matching property is read.
        /// </summary>
        private LBAlertBar _alertBar;
        private MyLBImageButton _buttonSave;
        private MyLBImageButton _buttonSaveAs;
        private MyLBImageButton _buttonCancel;
        private MyLBImageButton _buttonVerwerfen;
        private RadObservableCollection<MyLBImageButton> _dynamicButtons;

        /// <summary>
        /// The look of the window, with the alert bar and the footer buttons, is its default style
        /// in Themes/Generic.xaml.
        /// </summary>
        static MyEditTemplateWindow()
        {
            DefaultStyleKeyProperty.OverrideMetadata(typeof(MyEditTemplateWindow), new FrameworkPropertyMetadata(typeof(MyEditTemplateWindow)));
        }

        /// <summary>
        /// Constructor
        /// </summary>
        public MyEditTemplateWindow()
        {
            // Reading ButtonSave here creates the button. The constructor is therefore the first
            // place each button instance comes into being.
            this.ButtonSave.Click += BtnSave_Click;
            // Hidden, unlike Collapsed, keeps the button's layout space. Callers that need save
            // must set it to Visible themselves.
            this.ButtonSave.Visibility= System.Windows.Visibility.Hidden;
            this.ButtonSave.Content = MyGlobal.GetTranslation("GlobalHeader-Speichern");
            // FindResource throws when the key cannot be found, so the MyLBButtonDefault style
            // must be reachable at construction time.
            this.ButtonSave.Style= this.FindResource("MyLBButtonDefault") as System.Windows.Style;
            this.ButtonSaveAs.Click += BtnSaveAs_Click;
            this.ButtonSaveAs.Visibility = System.Windows.Visibility.Hidden;
            this.ButtonSaveAs.Content = MyGlobal.GetTranslation("GlobalHeader-KopieSpeichern");
            // A NaN width makes the button size to its longer translated caption instead of a
            // fixed width.
            this.ButtonSaveAs.Width = double.NaN;
            this.ButtonSaveAs.Style = this.FindResource("MyLBButtonDefault") as System.Windows.Style;
            this.ButtonCancel.Click += BtnCancel_Click;
            this.ButtonCancel.Content = MyGlobal.GetTranslation("GlobalHeader-Abbrechen");
            this.ButtonCancel.Style = this.FindResource("MyLBButtonDefault") as System.Windows.Style;
            this.ButtonVerwerfen.Visibility = System.Windows.Visibility.Hidden;
            this.ButtonVerwerfen.Click += BtnVerwerfen_Click;
            this.ButtonVerwerfen.Content = "Laufende Instanzen löschen";

            this.ButtonVerwerfen.Style = this.FindResource("MyLBButtonDefault") as System.Windows.Style;
            this.ButtonVerwerfen.Width = double.NaN;
            // The insertion order here is the order of the buttons in DynamicButtons: cancel,
            // discard, save, save-as.
            DynamicButtons.Add(this.ButtonCancel);
            DynamicButtons.Add(this.ButtonVerwerfen);
            DynamicButtons.Add(this.ButtonSave);
            DynamicButtons.Add(this.ButtonSaveAs);
            // Zeroing the right margin leaves the other margin sides of save-as and save as they
            // were.
            this.ButtonSaveAs.Margin = new System.Windows.Thickness(this.ButtonSaveAs.Margin.Left, this.ButtonSaveAs.Margin.Top, 0, this.ButtonSaveAs.Margin.Bottom);
            this.ButtonSave.Margin = new System.Windows.Thickness(this.ButtonSave.Margin.Left, this.ButtonSave.Margin.Top, 0, this.ButtonSave.Margin.Bottom);

        }

        private void BtnVerwerfen_Click(object sender, RoutedEventArgs e)
        {
            // The window, not the button, is the event source, so handlers see the dialog as the
            // sender of every action.
            this.RaiseEvent(new RoutedEventArgs(VerwerfenEvent));
      
        }

        private void BtnSaveAs_Click(object sender, RoutedEventArgs e)
        {
            this.RaiseEvent(new RoutedEventArgs(SaveAsEvent));
        }

        /// <summary>
        /// INFO-Meldung
        /// </summary>
        public void ShowInfo(string message)
        {
            // The message is passed to the alert bar's warning alert with the argument 0.
            AlertBar.SetWarningAlert(message, 0);
        }

        /// <summary>
        /// The custom event accessors store handlers in the routed event system. Adding a handler
        /// here is the same as calling AddHandler with SaveEvent.
        /// </summary>
        public event RoutedEventHandler Save
        {
            add { AddHandler(SaveEvent, value); }
            remove { RemoveHandler(SaveEvent, value); }
        }

        public event RoutedEventHandler SaveAs
        {
            add { AddHandler(SaveAsEvent, value); }
            remove { RemoveHandler(SaveAsEvent, value); }
        }

        public event RoutedEventHandler Cancel
        {
            add { AddHandler(CancelEvent, value); }
            remove { RemoveHandler(CancelEvent, value); }
        }
        public event RoutedEventHandler Verwerfen
        {
            add { AddHandler(VerwerfenEvent, value); }
            remove { RemoveHandler(VerwerfenEvent, value); }
        }

        /// <summary>
        /// Each getter creates its instance once and returns the same object on every later read.
        /// </summary>
        public MyLBImageButton ButtonSave { get { return _buttonSave ?? (_buttonSave = new MyLBImageButton()); } }
        public MyLBImageButton ButtonCancel { get { return _buttonCancel ?? (_buttonCancel = new MyLBImageButton()); } }
        public MyLBImageButton ButtonVerwerfen { get { return _buttonVerwerfen ?? (_buttonVerwerfen = new MyLBImageButton()); } }
        public MyLBImageButton ButtonSaveAs { get { return _buttonSaveAs ?? (_buttonSaveAs = new MyLBImageButton()); } }

        public RadObservableCollection<MyLBImageButton> DynamicButtons { get { return _dynamicButtons ?? (_dynamicButtons = new RadObservableCollection<MyLBImageButton>()); } }

        public LBAlertBar AlertBar { get { return _alertBar ?? (_alertBar = new LBAlertBar()); } }

        private void BtnCancel_Click(object sender, RoutedEventArgs e)
        {

            this.RaiseEvent(new RoutedEventArgs(CancelEvent));

        }

        private void BtnSave_Click(object sender, RoutedEventArgs e)
        {
            this.RaiseEvent(new RoutedEventArgs(SaveEvent));
        }

        private void ButtonCancel_Click(object sender, RoutedEventArgs e)
        {
            Close();
        }

    }
}
