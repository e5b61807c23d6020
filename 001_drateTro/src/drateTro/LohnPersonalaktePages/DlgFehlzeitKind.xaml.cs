/*
 * A modal dialog for editing one absence record of an employee's child. The constructor fills the
 * two bound properties, AktFehlzeit and AktKind, with new instances populated through CopyFrom
 * from the passed absence and the model's current child, so the controls never bind to the
 * caller's objects. Saving hands the dialog's AktFehlzeit to the model's SaveFehlzeit and closes.
 * Cancelling only closes, and the edited instance is dropped.
 */
namespace drateTro.LohnPersonalaktePages
{
    using drateTro.GlobalPages;
    using drateTro.LohnPersonalakteModel;
    using drateTro.WebApi;
    using privoRo.Global;
    using privoRo.Lohn;
    using GdPicture14;
    using System.Windows;
    using System.Windows.Controls;

    /// <summary>
    /// Interaction logic for DlgFehlzeitKind.xaml
    /// </summary>
    public partial class DlgFehlzeitKind : MyRadWindowBase
    {
        private ModelPersonalakteEditChild _model;

        public DlgFehlzeitKind(ModelPersonalakteEditChild model, DataLohnMandantMitarbeiterStammKindFehlzeit fehlzeitKind)
        {
            _model = model;
            AktFehlzeit = new DataLohnMandantMitarbeiterStammKindFehlzeit();
            AktKind = new DataLohnMandantMitarbeiterStammKind();
            AktFehlzeit.CopyFrom(fehlzeitKind);
            AktKind.CopyFrom(model.AktKind);
            InitializeComponent();
            // The dialog is its own DataContext, so XAML bindings resolve against AktKind and
            // AktFehlzeit. Both are set before InitializeComponent, so they are non-null when the
            // bindings first read them.
            this.DataContext = this;

            // The absence-type choices come straight from the model's table, so the combo box
            // reflects whatever that collection holds when the dialog opens.
            CbFehlzeit.ItemsSource = model.TableFehlzeitenarten;
        }

        private void OnSpeichernClick(object sender, RoutedEventArgs e)
        {
            // The model receives the dialog's instance, not the fehlzeitKind passed to the
            // constructor.
            _model.SaveFehlzeit(AktFehlzeit);
            this.Close();
        }

        private void OnAbbrechenClick(object sender, RoutedEventArgs e)
        {
            this.Close();
        }

        public DataLohnMandantMitarbeiterStammKind AktKind { get; set; }

        public DataLohnMandantMitarbeiterStammKindFehlzeit AktFehlzeit { get; set; }

    }
}
