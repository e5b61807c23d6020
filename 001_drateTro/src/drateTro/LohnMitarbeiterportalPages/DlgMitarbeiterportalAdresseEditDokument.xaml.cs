/*
 * Dialog window for editing a document attached to an address record, driven by a
 * ModelMitarbeiterportalAdresseEditDokument that is bound as DataContext and gets this window as
 * its ParentPage. Once the window has loaded, the document viewer's save event is routed to the
 * model and a document the model already holds is shown. Save asks the model to insert or update
 * and then closes; Cancel first asks the model to remove a document picked in this session.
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
    /// Interaction logic for DlgMitarbeiterportalAdresseEditDokument.xaml
    /// </summary>
    public partial class DlgMitarbeiterportalAdresseEditDokument : MyRadWindowBase
    {
        #region viewmodel-properties

        public ModelMitarbeiterportalAdresseEditDokument Model { get; set; }

        #endregion viewmodel-properties

        #region constructor

        public DlgMitarbeiterportalAdresseEditDokument(ModelMitarbeiterportalAdresseEditDokument model)
        {
            Model = model;
            InitializeComponent();

            Owner = (ContentControl)Application.Current.MainWindow;

            Model.ParentPage = this;
            this.DataContext = Model;

            MyRadWindow.MyResize(this, 1600, 1000);

            Loaded += DlgMitarbeiterportalAdresseEditDokument_Loaded;

            // CbArt can only be filled after InitializeComponent has created the named controls,
            // so this assignment has to stay below that call.
            this.CbArt.ItemsSource = Model.TableArt;
        }

        private void DlgMitarbeiterportalAdresseEditDokument_Loaded(object sender, RoutedEventArgs e)
        {
            MyViewer.MySaveFile += Model.OnSaveFile;
            // A document counts as already stored only when it is non-null and has a non-empty Id;
            // otherwise the viewer starts without a preset document.
            if(Model.DmsDocumentBase != null && Model.DmsDocumentBase.Id != Guid.Empty)
            {
                MyViewer.DmsDocumentBase = Model.DmsDocumentBase;
            }
        }

        #endregion constructor

        #region events

        private void OnAbbrechenClick(object sender, RoutedEventArgs e)
        {
            // A null model document with a non-null viewer document means the dialog opened
            // without a stored document and a file was loaded here; a document the model already
            // held is not removed by this handler.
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
