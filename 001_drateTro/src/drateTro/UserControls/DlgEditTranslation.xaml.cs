/*
 * Shows a modal editor for the text of one BindableBaseBezeichnung, with the window as DataContext
 * so its XAML binds to AktBindableBase. The save and cancel buttons are looked up only once the
 * window has loaded, and are then wired to handlers that set DialogResult and close. Neither
 * handler copies or restores the edited values, so the caller decides by DialogResult what to
 * keep.
 */
using drateTro.GlobalPages;
using drateTro.BridalorControls;
using privoRo.Global;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;

namespace drateTro.UserControls
{
    /// <summary>
    /// Interaction logic for DlgEditTranslation.xaml
    /// </summary>
    public partial class DlgEditTranslation : MyRadWindowBase
    {
        private BindableBaseBezeichnung _aktBindableBase;
        public BindableBaseBezeichnung AktBindableBase
        {
            get
            {
                return _aktBindableBase;
            }
            set
            {
                SetProperty(ref _aktBindableBase, value);
            }
        }

        private Button _saveButton;
        private Button _cancelButton;

        public DlgEditTranslation(BindableBaseBezeichnung bindableBaseBezeichnung)
        {
            InitializeComponent();
            Owner = Application.Current.MainWindow;
            this.DataContext = this;
            TelerikExtensions.WindowBaseShadowEx.SetIsShadow(this, true);
            AktBindableBase = bindableBaseBezeichnung;

            // Attach event handlers after the control is loaded and FindName works
            this.Loaded += DlgEditTranslation_Loaded;
        }

        private void DlgEditTranslation_Loaded(object sender, RoutedEventArgs e)
        {
            // The save button is searched for in the rendered visual tree, while the cancel button
            // is taken from the window's own control template; a button that is not found gets no
            // handler.
            _saveButton = FindVisualChildByName<Button>(this, "SaveButton");
            _cancelButton = GetTemplateChild("CancelButton") as Button;

            if (_saveButton != null)
            {
                _saveButton.Click += BtnSave_Click;
            }
            if (_cancelButton != null)
            {
                _cancelButton.Click += BtnCancel_Click;
            }
        }

        /// <summary>
        /// Depth-first search that checks each child before descending into it and returns the
        /// first element of type T with the given Name, or null if the subtree holds none.
        /// </summary>
        private T FindVisualChildByName<T>(DependencyObject parent, string name) where T : FrameworkElement
        {
            for (int i = 0; i < VisualTreeHelper.GetChildrenCount(parent); i++)
            {
                var child = VisualTreeHelper.GetChild(parent, i);
                if (child is T element && element.Name == name)
                    return element;

                var result = FindVisualChildByName<T>(child, name);
                if (result != null) return result;
            }
            return null;
        }

        private void BtnCancel_Click(object sender, RoutedEventArgs e)
        {
            DialogResult = false;
            this.Close();
        }

        private void BtnSave_Click(object sender, RoutedEventArgs e)
        {
            DialogResult = true;
            this.Close();
        }
    }
}
