/*
 * A dialog shows one employee's form, taken from the model's EditMitarbeiterContent, in a
 * spreadsheet control and saves the edited workbook back as xlsx bytes. A single
 * XlsxFormatProvider is both the control's only registered format and the converter used for
 * import and export. The calling page prepares the content with BeginMitarbeiterExcel before
 * opening the dialog. IsGespeichert tells the caller whether a save succeeded.
 */
using drateTro.Global;
using drateTro.GlobalPages;
using drateTro.LohnPlanungModel;
using drateTro.TelerikExtensions;
using System;
using System.Windows;
using System.Windows.Controls;
using Telerik.Windows.Documents.Spreadsheet.FormatProviders.OpenXml.Xlsx;

namespace drateTro.LohnPlanungPages
{
    public partial class DlgGehaltsplanungMitarbeiter : MyRadWindowBase
    {
        private readonly ModelLohnGehaltsplanung _model;
        private readonly XlsxFormatProvider _formatProvider = new();

        public DlgGehaltsplanungMitarbeiter(ModelLohnGehaltsplanung model)
        {
            _model = model;
            InitializeComponent();
            DataContext = _model;
            // Clears any default providers so that xlsx is the only format the control offers.
            Spreadsheet.FormatProviders.Clear();
            Spreadsheet.FormatProviders.Add(_formatProvider);
            LadeMappe();
            CheckButtons();
        }

        public override void CheckButtons()
        {
            base.CheckButtons();
            BtnSpeichern.IsEnabled = _model.IsMitarbeiterSchreibzugriff;
        }

        private void LadeMappe()
        {
            // With null or empty content, the control keeps its default empty workbook.
            if(_model.EditMitarbeiterContent == null || _model.EditMitarbeiterContent.Length < 1)
            {
                return;
            }
            try
            {
                Spreadsheet.Workbook = _formatProvider.Import(_model.EditMitarbeiterContent);
            }
            catch (Exception ex)
            {
                // Import errors are reported, not rethrown, and the dialog stays open with
                // whatever workbook the control holds.
                DlgException.Fehler(MyGlobal.GetTranslation("GlobalMessage-GehaltsplanungFormularFehler"), ex);
            }
        }

        private void OnSpeichernClick(object sender, RoutedEventArgs e)
        {
            // Repeats the button's enable condition, so a save cannot happen without write access.
            if(!_model.IsMitarbeiterSchreibzugriff)
            {
                return;
            }
            byte[] content;
            try
            {
                // If export fails, nothing is saved and the dialog stays open.
                content = _formatProvider.Export(Spreadsheet.Workbook);
            }
            catch (Exception ex)
            {
                DlgException.Fehler(MyGlobal.GetTranslation("GlobalMessage-GehaltsplanungFormularFehler"), ex);
                return;
            }
            if (!_model.SaveMitarbeiterExcel(content))
            {
                MyRadWindow.Alert("GlobalMessage-FehlerGehaltsplanungSpeichern");
                return;
            }
            // Set only after a successful store; the page uses it to decide whether to reload the
            // details.
            IsGespeichert = true;
            Close();
        }

        private void OnAbbrechenClick(object sender, RoutedEventArgs e)
        {
            Close();
        }

        public bool IsGespeichert { get; private set; }
    }
}
