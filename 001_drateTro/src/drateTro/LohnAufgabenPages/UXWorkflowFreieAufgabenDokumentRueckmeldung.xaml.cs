/*
 * Code-behind that links XAML controls to a ModelWorkflowFreieAufgabeDokumentRueckmeldung
 * DataContext. A DataContextChanged handler sets the model's ParentPage to this control, date
 * pickers get a month-and-year short date format, and the PDF control is passed to the model's
 * load command once both exist.
 */
using Telerik.Windows.Controls;

using drateTro.LohnAufgabenModel;
using System.Windows;
using System.Windows.Controls;
using drateTro.GlobalPages;
using drateTro.UserControls;
using drateTro.Global;
using Newtonsoft.Json.Linq;

namespace drateTro.LohnAufgabenPages
{
    /// <summary>
    /// Interaktionslogik für UXWorkflowFreieAufgabenDokumentRueckmeldung.xaml
    /// </summary>
    public partial class UXWorkflowFreieAufgabenDokumentRueckmeldung : MyBridalorUserControl
    {

        public UXWorkflowFreieAufgabenDokumentRueckmeldung()
        {
            InitializeComponent();
        }

        private void UXWorkflowFreieAufgabenDokumentRueckmeldung_DataContextChanged(object sender, DependencyPropertyChangedEventArgs e)
        {
            if(this.DataContext is ModelWorkflowFreieAufgabeDokumentRueckmeldung m)
            {
                m.ParentPage = this;
            }
        }

        private void RadDateTimePicker_Loaded(object sender, RoutedEventArgs e)
        {
            if ((sender as RadDateTimePicker) is RadDateTimePicker r)
            {
                r.Culture = MyGlobal.CloneCultureInfo;
                // The pattern is changed on the Culture object after it is assigned to the picker,
                // so its short date shows the full month name and a four-digit year, with no day.
                r.Culture.DateTimeFormat.ShortDatePattern = "MMMM yyyy";
            }
        }

        /// <summary>
        /// Hands the PDF control to the model once, so the model handles the control's open and
        /// save actions.
        /// </summary>
        private void PdfControl_Loaded(object sender, RoutedEventArgs e)
        {
            ModelWorkflowFreieAufgabeDokumentRueckmeldung model = DataContext as ModelWorkflowFreieAufgabeDokumentRueckmeldung;
            zendedor.Controls.MyPdfControl pdfControl = sender as zendedor.Controls.MyPdfControl;
            if (model != null && pdfControl != null)
            {
                // Unsubscribing first stops a later Loaded event, such as after the control is
                // reattached, from passing the control to the command again. If the model or
                // control is null, the handler stays subscribed and retries on the next Loaded.
                pdfControl.Loaded -= PdfControl_Loaded;
                ((System.Windows.Input.ICommand)model.CommandLoadPdfControl).Execute(pdfControl);
            }
        }
    }
}
