/*
 * Ties a grid-and-PDF workflow view to its
 * ModelWorkflowMitarbeiterportalDokumentPosteingangZurKenntnis model. Each handler reads the model
 * from DataContext and skips other types. A context change sets ParentPage, and a grid
 * double-click runs the save command. Date pickers show only month and year, and the PDF control
 * is passed once to CommandLoadPdfControl.
 */
using drateTro.GlobalPages;
using drateTro.LohnAufgabenModel;
using drateTro.UserControls;
using Microsoft.AspNetCore.SignalR.Client;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using Telerik.Windows.Controls;
using Telerik.Windows.Controls.GridView;

namespace drateTro.LohnAufgabenPages
{
    /// <summary>
    /// Interaction logic for UXWorkflowMitarbeiterportalDokumentPosteingangZurKenntnis.xaml
    /// </summary>
    public partial class UXWorkflowMitarbeiterportalDokumentPosteingangZurKenntnis : MyBridalorUserControl
    {
        public UXWorkflowMitarbeiterportalDokumentPosteingangZurKenntnis()
        {
            InitializeComponent();

            this.DataContextChanged += UXWorkflowMitarbeiterportalDokumentPosteingangZurKenntnis_DataContextChanged;
        }

        private void UXWorkflowMitarbeiterportalDokumentPosteingangZurKenntnis_DataContextChanged(object sender, DependencyPropertyChangedEventArgs e)
        {
            if (DataContext is ModelWorkflowMitarbeiterportalDokumentPosteingangZurKenntnis model)
            {
                model.ParentPage = this;
            }
        }

        private void RadGridView_MouseDoubleClick(object sender, MouseButtonEventArgs e)
        {
            // A double-click anywhere in the grid runs the save command with a null parameter. If
            // the command is null or the DataContext is another type, nothing happens.
            if (DataContext is ModelWorkflowMitarbeiterportalDokumentPosteingangZurKenntnis model)
            {
                model?.CommandSave?.Execute(null);
            }
        }

        private void RadDateTimePicker_Loaded(object sender, RoutedEventArgs e)
        {
            RadDateTimePicker p = (sender as RadDateTimePicker);
            if (p != null)
            {
                p.Culture = drateTro.Global.MyGlobal.CloneCultureInfo;
                // The pattern is set on the culture that was just assigned. The picker's short
                // date then shows the full month name and a four-digit year, with no day.
                p.Culture.DateTimeFormat.ShortDatePattern = "MMMM yyyy";
            }
        }

        /// <summary>
        /// Hands the PDF control to the model once, so the model handles the control's open and
        /// save actions.
        /// </summary>
        private void PdfControl_Loaded(object sender, RoutedEventArgs e)
        {
            ModelWorkflowMitarbeiterportalDokumentPosteingangZurKenntnis model = DataContext as ModelWorkflowMitarbeiterportalDokumentPosteingangZurKenntnis;
            zendedor.Controls.MyPdfControl pdfControl = sender as zendedor.Controls.MyPdfControl;
            if (model != null && pdfControl != null)
            {
                // The handler detaches before the command runs, so later Loaded events skip the
                // handover. If the model or control is missing, it stays attached so a later load
                // can retry.
                pdfControl.Loaded -= PdfControl_Loaded;
                ((System.Windows.Input.ICommand)model.CommandLoadPdfControl).Execute(pdfControl);
            }
        }
    }
}
