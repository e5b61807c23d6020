/*
 * Opens a dialog that builds its own ModelPersonalakteAufgabeErstellen from a title and an
 * eArtFreieAufgabe, with null as the third argument, and publishes it through Model for the
 * caller. AddDocument lets the caller attach a document before or after showing the dialog, and
 * cancelling reports DialogResult false.
 */
using drateTro.GlobalPages;
using drateTro.LohnPersonalakteModel;
using drateTro.TelerikExtensions;
using privoRo.Global;
using privoRo.Lohn;
using Telerik.Windows.Controls;
using static privoRo.Lohn.Workflow.DataBridalorFreieAufgabe;

namespace drateTro.LohnPersonalaktePages
{
    /// <summary>
    /// Interaktionslogik für DlgPersonalakteAufgabeErstellen.xaml
    /// </summary>
    public partial class DlgPersonalakteAufgabeErstellen : MyRadWindowBase
    {
        public DlgPersonalakteAufgabeErstellen(string dialogTitle, eArtFreieAufgabe artAufgabe)
        {
            InitializeComponent();
            WindowBaseShadowEx.SetIsShadow(this, true);

            // Unlike the other dialogs, InitializeComponent runs here before the model exists, and
            // DataContext is assigned only afterwards.
            Model = new ModelPersonalakteAufgabeErstellen(dialogTitle, artAufgabe, null);
            Model.ParentPage = this;

            DataContext = Model;
        }

        private void BtnCancel_Click(object sender, System.Windows.RoutedEventArgs e)
        {
            DialogResult = false;
            Close();
        }

        public void AddDocument(DataDmsDocumentLohn document)
        {
            Model.SetDocument(document);
        }

        public ModelPersonalakteAufgabeErstellen Model { get; }
    }
}
