/*
 * Edits one monthly wage-type correction on a working copy in EditKorrektur, with the window as
 * its own DataContext. The employee and wage-type pickers write the chosen values into the copy
 * and raise notices for the composed labels. Saving inserts or updates through the model. Only a
 * successful update writes the copy back into the caller's object before the model refreshes it,
 * and the window closes only when the model call succeeds.
 */
using drateTro.GlobalPages;
using drateTro.LohnAuswertungenPages;
using drateTro.LohnEinstellungenModel.Planung;
using drateTro.UserControls;
using privoRo.Lohn;
using privoRo.Lohn.Gehaltsplanung;
using System;
using System.Collections.Generic;
using System.Windows;

namespace drateTro.LohnEinstellungenPages.Planung
{
    public partial class DlgGehaltsplanungMonatLohnartKorrekturEdit : MyRadWindowBase
    {
        private ModelLohnEinstellungenGehaltsplanungMonatLohnartKorrektur _model;
        /// <summary>
        /// This is the caller's object. It is overwritten only after a successful update, and never
        /// for a new correction.
        /// </summary>
        private DataBridalorGehaltsplanungMonatLohnartKorrektur _originalKorrektur;
        private bool _isNew;

        public DataBridalorGehaltsplanungMonatLohnartKorrektur EditKorrektur { get; set; }

        /// <summary>
        /// Recomputed on each read and trimmed only at the ends. For example, an empty number, Name
        /// and Vorname give "-", and an empty Vorname drops the trailing space.
        /// </summary>
        public string MitarbeiterBezeichnung
        {
            get
            {
                return $"{EditKorrektur.Mitarbeiternummer} - {EditKorrektur.Name} {EditKorrektur.Vorname}".Trim();
            }
        }

        public string LohnartBezeichnung
        {
            get
            {
                return $"{EditKorrektur.Lohnartnummer} - {EditKorrektur.Lohnartbezeichnung}".Trim();
            }
        }

        public DlgGehaltsplanungMonatLohnartKorrekturEdit(ModelLohnEinstellungenGehaltsplanungMonatLohnartKorrektur model, DataBridalorGehaltsplanungMonatLohnartKorrektur korrektur, bool isNew)
        {
            _model = model;
            _isNew = isNew;
            _originalKorrektur = korrektur;
            // Edits land on this separate object, so cancel or a failed save leaves the caller's
            // correction as it was.
            EditKorrektur = new DataBridalorGehaltsplanungMonatLohnartKorrektur();
            EditKorrektur.CopyFrom(korrektur);
            IsReadWrite = _model.IsReadWrite;

            InitializeComponent();
            DataContext = this;
        }

        public override void CheckButtons()
        {
        }

        /// <summary>
        /// Copies the chosen employee's number, names and key into the copy. The label is notified
        /// because it is composed on read.
        /// </summary>
        private void OnMitarbeiterAuswaehlenClick(object sender, RoutedEventArgs e)
        {
            DlgMitarbeiterAuswaehlen dlg = new DlgMitarbeiterAuswaehlen(new List<DataLohnMitarbeiterlisteEnterprise>(_model.TableMitarbeiter));
            dlg.ShowDialog();
            if (dlg.Auswahl != null)
            {
                EditKorrektur.Mitarbeiternummer = dlg.Auswahl.Mitarbeiternummer;
                EditKorrektur.Name = dlg.Auswahl.Familienname;
                EditKorrektur.Vorname = dlg.Auswahl.Vorname;
                EditKorrektur.FkInternetMandantLohnMitarbeiterLfdNr = dlg.Auswahl.InternetMandantLohnMitarbeiterLfdNr;
                OnPropertyChanged(nameof(EditKorrektur));
                OnPropertyChanged(nameof(MitarbeiterBezeichnung));
            }
        }

        private void OnLohnartAuswaehlenClick(object sender, RoutedEventArgs e)
        {
            // The current wage-type number is passed to the picker as the preselection.
            DlgLohnartAuswaehlenNeu dlg = new DlgLohnartAuswaehlenNeu(_model.TableLohnarten, EditKorrektur.Lohnartnummer);
            dlg.ShowDialog();
            if (dlg.Auswahl != null)
            {
                EditKorrektur.Lohnartnummer = dlg.Auswahl.Nummer;
                EditKorrektur.Lohnartbezeichnung = dlg.Auswahl.BezeichnungDeutsch;
                OnPropertyChanged(nameof(EditKorrektur));
                OnPropertyChanged(nameof(LohnartBezeichnung));
            }
        }

        private void OnSpeichernClick(object sender, RoutedEventArgs e)
        {
            if (_isNew)
            {
                if (_model.InsertKorrektur(EditKorrektur))
                {
                    Close();
                }
            }
            else
            {
                // On false the window stays open with the edits kept. On success the copy goes
                // back into the caller's object before the refresh.
                if (_model.UpdateKorrektur(EditKorrektur))
                {
                    _originalKorrektur.CopyFrom(EditKorrektur);
                    _model.RefreshKorrekturFromServer(_originalKorrektur);
                    Close();
                }
            }
        }

        private void OnAbbrechenClick(object sender, RoutedEventArgs e)
        {
            Close();
        }
    }
}
