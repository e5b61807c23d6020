/*
 * Dialog for editing a document that belongs to a bank-account record, bound to a
 * ModelMitarbeiterportalBankverbindungEditDokument whose TableArt fills the type combo box. Once
 * the window has loaded, the viewer's save event goes to the model, a stored document is shown,
 * and the model's CheckButtons sets the initial button state. Save calls InsertUpdate and closes;
 * Cancel removes a document chosen in this session before closing.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using Telerik.Windows.Controls;
using Telerik.Windows.Controls.GridView;
using drateTro.Global;
using drateTro.GlobalPages;
using drateTro.LohnMitarbeiterportalModel;
using drateTro.TelerikExtensions;

namespace drateTro.LohnMitarbeiterportalPages
{
    /// <summary>
    /// Interaction logic for DlgMitarbeiterportalBankverbindungEditDokument.xaml
    /// </summary>
    public partial class DlgMitarbeiterportalBankverbindungEditDokument : MyRadWindowBase
    {
        #region viewmodel-properties

        public ModelMitarbeiterportalBankverbindungEditDokument Model { get; set; }

        #endregion viewmodel-properties

        #region constructor

        public DlgMitarbeiterportalBankverbindungEditDokument(ModelMitarbeiterportalBankverbindungEditDokument model)
        {
            Model = model;
            InitializeComponent();

            Owner = (ContentControl)Application.Current.MainWindow;

            Model.ParentPage = this;
            this.DataContext = Model;

            MyRadWindow.MyResize(this, 1600, 1000);

            Loaded += DlgMitarbeiterportalBankverbindungEditDokument_Loaded;

            this.CbArt.ItemsSource = Model.TableArt;
        }

        private void DlgMitarbeiterportalBankverbindungEditDokument_Loaded(object sender, RoutedEventArgs e)
        {
            MyViewer.MySaveFile += Model.OnSaveFile;

            // Non-null with a non-empty Id marks a document that already exists, and only then is
            // it handed to the viewer.
            if (Model.DmsDocumentBase != null && Model.DmsDocumentBase.Id != Guid.Empty)
            {
                MyViewer.DmsDocumentBase = Model.DmsDocumentBase;
            }

            // Called after the viewer may have received a document, so the first button state
            // takes that document into account.
            Model.CheckButtons();
        }

        #endregion constructor

        #region events

        private void OnAbbrechenClick(object sender, RoutedEventArgs e)
        {
            // Only a document loaded into the viewer while the model had none is removed; an
            // existing model document stays untouched on cancel.
            if(Model.DmsDocumentBase == null && MyViewer.DmsDocumentBase != null)
            {
                // nur falls schon ein Dokument ausgesucht wurde
                Model.RemoveDocument();
            }
            
            Close();
        }

        private void OnSpeichernClick(object sender, RoutedEventArgs e)
        {
            Model.InsertUpdate();

            Close();
        }

        #endregion events
    }
}
