/*
 * Lets the user edit a copy of one travel receipt next to its attached document, and pushes the
 * result back to the shared travel model only when the window closes. The constructor copies the
 * incoming receipt and takes the owner window from the model, Loaded connects the document viewer,
 * and the buttons only set a flag and close. The Closed handler then decides from that flag and
 * from whether the receipt is new: update it, remove it, or leave it alone.
 */
namespace drateTro.LohnReisekostenPages
{
    using drateTro.GlobalPages;
    using drateTro.Help;
    using drateTro.LohnReisekostenModel;
    using drateTro.TelerikExtensions;
    using privoRo.Lohn;
    using privoRo.Lohn.Reisekosten;
    using System;
    using System.Windows;

    public partial class DlgReiseKreditkartenabrechnungNeu : RadWindowReisebestandteil
    {
        public DataDmsDocumentReise DmsDocumentReise { get; set; }
        public DataReisekostenReiseBeleg AktReiseBeleg { get; set; }

        /// <summary>
        /// Set only by the save button. The Closed handler reads it to tell a save apart from any
        /// other way of closing.
        /// </summary>
        private bool _isSpeichern;
        private bool _isNew;

        public DlgReiseKreditkartenabrechnungNeu(ModelReise model, DataReisekostenReiseBeleg reiseBeleg, DataDmsDocumentReise dmsDocumentReise, bool isNew)
        {
            _model = model;
            _isSpeichern = false;
            _isNew = isNew;
            AktReise = _model.AktReise;
            DmsDocumentReise = dmsDocumentReise;
            // Edits go to a new instance filled through CopyFrom rather than to the passed
            // reference.
            AktReiseBeleg = new DataReisekostenReiseBeleg();
            AktReiseBeleg.CopyFrom(reiseBeleg);
            IsEditEnabled = true;
            InitializeComponent();
            DataContext = this;
            Owner = model.ParentWindow;
            this.MyResize(800, 1000);
            this.Loaded += DlgReiseKreditkartenabrechnungNeu_Loaded;
            this.Closed += DlgReiseKreditkartenabrechnungNeu_Closed;
        }

        private void DlgReiseKreditkartenabrechnungNeu_Loaded(object sender, RoutedEventArgs e)
        {
            // Files saved from the viewer are handed to the model's OnSaveFile.
            MyViewer.MySaveFile += _model.OnSaveFile;
            MyViewer.DmsDocumentBase = DmsDocumentReise;

            ModelHilfeMain.InitHelp(this);
        }


        private void DlgReiseKreditkartenabrechnungNeu_Closed(object sender, EventArgs e)
        {
            // A new receipt closed without saving is removed from the model. An existing one
            // closed without saving is neither updated nor removed. In every case the model's
            // reference to this dialog is cleared.
            if (_isSpeichern)
            {
                _model.UpdateReiseBeleg(AktReiseBeleg, true);
            }
            else if (_isNew == true)
            {
                _model.RemoveReiseBeleg(AktReiseBeleg);
            }

            _model.ReiseKreditkartenabrechnungNeu = null;
        }

        private void OnGeprueftClick(object sender, RoutedEventArgs e)
        {
            _model.OnGeprueft(AktReiseBeleg);
        }

        private void OnSpeichernClick(object sender, RoutedEventArgs e)
        {
            // With no document in the viewer, the receipt is stored with Guid.Empty as its
            // document id.
            AktReiseBeleg.BelegId = (MyViewer?.DmsDocumentBase == null)? System.Guid.Empty : MyViewer.DmsDocumentBase.Id;
            _isSpeichern = true;
            // The model is not updated here. Close raises Closed, and that handler applies the
            // update.
            Close();
        }

        private void OnAbbrechenClick(object sender, RoutedEventArgs e)
        {
            Close();
        }
    }
}
