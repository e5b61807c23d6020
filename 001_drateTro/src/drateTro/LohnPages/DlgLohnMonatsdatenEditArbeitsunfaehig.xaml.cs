/*
 * Edits an incapacity record through a window bound to ModelLohnMonatsdatenEditArbeitsunfaehig.
 * The model provides the absence-type and employee lists, the attached document and the save and
 * delete logic. The constructor gives the model a back-reference to this window and sizes it. On
 * Loaded, the viewer's save event is connected to the model, any existing document is shown,
 * tooltips and focus are set, and the model updates the buttons. Cancel calls the model's
 * DeleteDocument and save calls InsertUpdate, and each then closes the window.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using Telerik.Windows.Controls;

using privoRo.Ablage;
using privoRo.Lohn;
using drateTro.GlobalPages;
using drateTro.LohnModel;
using drateTro.TelerikExtensions;
using drateTro.Session;
using drateTro.WebApi;
using drateTro.Global;

namespace drateTro.LohnPages
{
    public partial class DlgLohnMonatsdatenEditArbeitsunfaehig : MyRadWindowBase
    {
        public ModelLohnMonatsdatenEditArbeitsunfaehig Model { get; set; }

        public DlgLohnMonatsdatenEditArbeitsunfaehig(ModelLohnMonatsdatenEditArbeitsunfaehig model)
        {
            Model = model;

            InitializeComponent();
            
            this.Owner = Application.Current.MainWindow;

            // Gives the model a reference back to this window.
            Model.ParentPage = this;

            this.DataContext = Model;

            this.CbFehlzeitenart.ItemsSource = Model.TableFehlzeitenart;
            this.CbMitarbeiter.ItemsSource = Model.TableMitarbeiter;

            this.MyResize(1600, 1000);

            this.Loaded += DlgPersonalakteEditDocument_Loaded;
        }
        private void DlgPersonalakteEditDocument_Loaded(object sender, RoutedEventArgs e)
        {
            // The subscription happens in Loaded, so the viewer reaches Model.OnSaveFile only once
            // the window has loaded.
            this.MyViewer.MySaveFile += Model.OnSaveFile;

            //if Edit
            if (Model.DmsDocumentBase != null && Model.DmsDocumentBase.Id != Guid.Empty)
            {
                // The viewer receives only a document with a non-empty Id, which marks an edit.
                // For a new entry, it is left as it is.
                this.MyViewer.DmsDocumentBase = Model.DmsDocumentBase;
            }

            this.EdtBemerkung.SetToolTip(this, MyGlobal.HelpCategory.LohnMonatsdaten);

            this.EdtDatumVon.SetToolTip(this, MyGlobal.HelpCategory.LohnMonatsdaten);
            this.EdtDatumBis.SetToolTip(this, MyGlobal.HelpCategory.LohnMonatsdaten);
            this.CbFehlzeitenart.SetToolTip(this, MyGlobal.HelpCategory.LohnMonatsdaten);
            this.CbMitarbeiter.SetToolTip(this, MyGlobal.HelpCategory.LohnMonatsdaten);
            
            EdtDatumVon.Focus();

            // Runs last, after the document and focus are set, so the button state reflects the
            // loaded window.
            Model.CheckButtons();
        }
       
        #region event handlers

        private void OnAbbrechenClick(object sender, RoutedEventArgs e)
        {
            // Cancelling goes through DeleteDocument first; the window closes only after that call
            // returns.
            Model.DeleteDocument();

            this.Close();
        }

        private void OnSpeichernClick(object sender, RoutedEventArgs e)
        {
            Model.InsertUpdate();

            this.Close();
        }

      
        #endregion
    }
}
