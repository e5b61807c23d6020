/*
 * Creates a ticket for the pre-entry container whose number is passed to the constructor, with
 * ModelTicketMonatserfassungAnlegen as binding source. The ticket-type combo is filled from the
 * model, and three option combos are filled from the static tables of the certificate form type.
 * The model is initialised on Loaded, and each change of ticket type re-runs CheckButtons. The
 * create button stays disabled while the model's ticket type is Unbekannt. The file buttons share
 * one handler and the category buttons share another, and each button's Tag string tells the model
 * which slot to fill. On create the model builds the ticket. On cancel AktTicketShort is set to
 * null, so a caller reading AktTicket after the dialog closes gets null for a cancelled dialog.
 */
using Microsoft.Win32;
using System.Windows;
using System.Windows.Controls;
using drateTro.Global;
using drateTro.GlobalPages;
using drateTro.LohnMonatserfassungPages;
using drateTro.LohnPersonalaktePages;
using drateTro.LohnTicketModel;
using privoRo.Lohn.Dokumente;
using privoRo.Lohn.Monatsdaten;
using privoRo.Lohn.Tickets;
using Telerik.Windows.Controls;

namespace drateTro.LohnTicketPages
{
    public partial class DlgTicketMonatserfassungAnlegen : MyRadWindowBase
    {
        private ModelTicketMonatserfassungAnlegen _model;

        public DlgTicketMonatserfassungAnlegen(int lohnMonatsdatenVorerfassungContainerLfdNr)
        {
            _model = new ModelTicketMonatserfassungAnlegen(lohnMonatsdatenVorerfassungContainerLfdNr);

            InitializeComponent();

            DataContext = _model;

            // The combo's source comes from the model instead of a binding and is set right after
            // InitializeComponent.
            CbTicketArt.ItemsSource = _model.TableTicketStamm;

            CbArtKuendigung.ItemsSource = DataBridalorTicketFormArbeitsbescheinigung.TableArtKuendigung;
            CbBeendigungDurch.ItemsSource = DataBridalorTicketFormArbeitsbescheinigung.TableBeendigungDurch;
            CbKuendigungsschutzklage.ItemsSource = DataBridalorTicketFormArbeitsbescheinigung.TableKuendigungsschutzklage;

            Loaded += DlgTicketAufgabenMonatserfassungAnlegen_Loaded;
        }

        private void DlgTicketAufgabenMonatserfassungAnlegen_Loaded(object sender, RoutedEventArgs e)
        {
            _model.Init();
        }

        private void CbTicketArt_SelectionChanged(object sender, System.Windows.Controls.SelectionChangedEventArgs e)
        {
            CheckButtons();
        }

        private void PbDateiAuswahl_Click(object sender, RoutedEventArgs e)
        {
            OpenFileDialog ofd = new OpenFileDialog();
            ofd.CheckFileExists = true;
            ofd.CheckPathExists = true;
            ofd.Multiselect = false;
            ofd.DefaultExt = "pdf";
            // The translated text must use OpenFileDialog's filter syntax of description and
            // pattern pairs separated by bars, or setting Filter throws an ArgumentException.
            ofd.Filter = MyGlobal.GetTranslation("GlobalHeader-PdfFormular");
            ofd.Title = MyGlobal.GetTranslation("GlobalHeader-DateiAuswaehlen");
            ofd.InitialDirectory = System.Environment.GetFolderPath(System.Environment.SpecialFolder.Personal);
            bool? b = ofd.ShowDialog();
            // ShowDialog returns a nullable bool, and only true means a file was chosen; false or
            // null leaves the model unchanged.
            if (b == true)
            {
                string file = ofd.FileName;
                // The file is checked again here, just before it is handed to the model.
                if (System.IO.File.Exists(file))
                {
                    Button? b1 = sender as Button;

                    if (b1 != null)
                    {
                        // If Tag is not a string, the model receives null as the slot key.
                        _model.LiesDatei(file, b1.Tag as string);
                    }
                }
            }
        }

        private void PbKategorieAuswahl_Click(object sender, RoutedEventArgs e)
        {
            DlgDokumenttypAuswahl dlg = new DlgDokumenttypAuswahl(_model.TableDokumenttypen);
            dlg.ShowDialog();

            // The category dialog is shown before the sender is checked, and a null Auswahl means
            // nothing was picked, so no type is set.
            Button? b = sender as Button;

            if (b != null)
            {
                if (dlg.Auswahl != null)
                {
                    _model.SelectDokumenttyp(dlg.Auswahl, b.Tag as string);
                }
            }
        }

        public override void CheckButtons()
        {
            base.CheckButtons();

            // The type comes from the model, so this check depends on the combo's selection
            // already having reached the model.
            BtnErstellen.IsEnabled = _model.ArtTicket != DataBridalorTicket.eArtTicket.Unbekannt;
        }

        private void OnAnlegenClick(object sender, RoutedEventArgs e)
        {
            _model.CreateTicket();

            Close();
        }

        private void OnAbbrechenClick(object sender, RoutedEventArgs e)
        {
            // Clearing the ticket tells the caller through AktTicket that no ticket was created.
            _model.AktTicketShort = null;
            Close();
        }

        public DataLohnMonatsdatenVorerfassungTicketShort? AktTicket => _model.AktTicketShort;
    }
}
