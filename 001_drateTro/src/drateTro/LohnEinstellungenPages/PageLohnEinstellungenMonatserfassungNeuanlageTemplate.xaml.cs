/*
 * Code-behind for a settings page whose form edits the current template of a model that holds
 * several templates. The constructor builds the model first, links it back to the page through
 * Parent and makes it the DataContext. It then gives every combo box its item list, taken either
 * from the model's tables or from static tables on the template data class. The button handlers
 * only call the model: one saves the shown template and then lets the user switch templates
 * through a modal dialog, and two start selections of an activity key and a health insurer. The
 * refresh and exit hooks of the page base class pass straight through to the model.
 */
using drateTro.Global;
using drateTro.GlobalPages;
using drateTro.LohnEinstellungenModel.Monatserfassung;
using drateTro.LohnEinstellungenPages.Monatserfassung;
using privoRo.Lohn.Monatsdaten;
using System.Windows;

namespace drateTro.LohnEinstellungenPages
{
    public partial class PageLohnEinstellungenMonatserfassungNeuanlageTemplate : MyPageEinstellungen
    {
        /// <summary>
        /// Created once in the constructor and used for the page's whole lifetime; every handler
        /// and hook below works on this one instance.
        /// </summary>
        private ModelLohnEinstellungenMonatserfassungNeuanlageTemplate _model;

        public PageLohnEinstellungenMonatserfassungNeuanlageTemplate()
        {
            // The model exists before InitializeComponent, so its tables are ready when the combo
            // boxes below receive their item lists.
            _model = new ModelLohnEinstellungenMonatserfassungNeuanlageTemplate();
            InitializeComponent();
            _model.Parent = this;
            DataContext = _model;

            //...nachträglich auffüllen (ist beim Binden schwierig)
            CbWorkflow.ItemsSource = _model.TableWorkflowOnboarding;
            CbProfilOnboarding.ItemsSource = _model.TableProfile;
            // The 23 prefill combo boxes share one static list of prefill kinds, so each prefill
            // slot offers the same choices.
            CbVorbelegung01.ItemsSource = DataLohnMonatsdatenVorerfassungMitarbeiterNeuanlageTemplate.TableArtVorbelegung;
            CbVorbelegung02.ItemsSource = DataLohnMonatsdatenVorerfassungMitarbeiterNeuanlageTemplate.TableArtVorbelegung;
            CbVorbelegung03.ItemsSource = DataLohnMonatsdatenVorerfassungMitarbeiterNeuanlageTemplate.TableArtVorbelegung;
            CbVorbelegung04.ItemsSource = DataLohnMonatsdatenVorerfassungMitarbeiterNeuanlageTemplate.TableArtVorbelegung;
            CbVorbelegung05.ItemsSource = DataLohnMonatsdatenVorerfassungMitarbeiterNeuanlageTemplate.TableArtVorbelegung;
            CbVorbelegung06.ItemsSource = DataLohnMonatsdatenVorerfassungMitarbeiterNeuanlageTemplate.TableArtVorbelegung;
            CbVorbelegung07.ItemsSource = DataLohnMonatsdatenVorerfassungMitarbeiterNeuanlageTemplate.TableArtVorbelegung;
            CbVorbelegung08.ItemsSource = DataLohnMonatsdatenVorerfassungMitarbeiterNeuanlageTemplate.TableArtVorbelegung;
            CbVorbelegung09.ItemsSource = DataLohnMonatsdatenVorerfassungMitarbeiterNeuanlageTemplate.TableArtVorbelegung;
            CbVorbelegung10.ItemsSource = DataLohnMonatsdatenVorerfassungMitarbeiterNeuanlageTemplate.TableArtVorbelegung;
            CbVorbelegung11.ItemsSource = DataLohnMonatsdatenVorerfassungMitarbeiterNeuanlageTemplate.TableArtVorbelegung;
            CbVorbelegung12.ItemsSource = DataLohnMonatsdatenVorerfassungMitarbeiterNeuanlageTemplate.TableArtVorbelegung;
            CbVorbelegung13.ItemsSource = DataLohnMonatsdatenVorerfassungMitarbeiterNeuanlageTemplate.TableArtVorbelegung;
            CbVorbelegung14.ItemsSource = DataLohnMonatsdatenVorerfassungMitarbeiterNeuanlageTemplate.TableArtVorbelegung;
            CbVorbelegung15.ItemsSource = DataLohnMonatsdatenVorerfassungMitarbeiterNeuanlageTemplate.TableArtVorbelegung;
            CbVorbelegung16.ItemsSource = DataLohnMonatsdatenVorerfassungMitarbeiterNeuanlageTemplate.TableArtVorbelegung;
            CbVorbelegung17.ItemsSource = DataLohnMonatsdatenVorerfassungMitarbeiterNeuanlageTemplate.TableArtVorbelegung;
            CbVorbelegung18.ItemsSource = DataLohnMonatsdatenVorerfassungMitarbeiterNeuanlageTemplate.TableArtVorbelegung;
            CbVorbelegung19.ItemsSource = DataLohnMonatsdatenVorerfassungMitarbeiterNeuanlageTemplate.TableArtVorbelegung;
            CbVorbelegung20.ItemsSource = DataLohnMonatsdatenVorerfassungMitarbeiterNeuanlageTemplate.TableArtVorbelegung;
            CbVorbelegung21.ItemsSource = DataLohnMonatsdatenVorerfassungMitarbeiterNeuanlageTemplate.TableArtVorbelegung;
            CbVorbelegung22.ItemsSource = DataLohnMonatsdatenVorerfassungMitarbeiterNeuanlageTemplate.TableArtVorbelegung;
            CbVorbelegung23.ItemsSource = DataLohnMonatsdatenVorerfassungMitarbeiterNeuanlageTemplate.TableArtVorbelegung;
            CbPersonengruppenschluessel.ItemsSource = _model.TablePersonengruppenschluessel;
            CbArbeitnehmertyp.ItemsSource = _model.TableArbeitnehmertyp;
            CbVertragsform.ItemsSource = _model.TableVertragsform;
            CbKostenstelle.ItemsSource = _model.TableKostenstellen;
            CbArbeitnehmerueberlassung.ItemsSource = _model.TableArbeitnehmerueberlassung;
            CbAbteilungsnummer.ItemsSource = _model.TableAbteilungsnummer;
            CbMitarbeitergruppennummer.ItemsSource = _model.TableMitarbeitergruppennummer;
            CbStandardentlohnung.ItemsSource = _model.TableStandardentlohnung;
            // The three access-right boxes draw from the same role table, so each of them offers
            // every role.
            CbZugriffsrecht01.ItemsSource = _model.TableRollen;
            CbZugriffsrecht02.ItemsSource = _model.TableRollen;
            CbZugriffsrecht03.ItemsSource = _model.TableRollen;
            CbZahlungsform.ItemsSource = _model.TableZahlungsform;
            CbHoechsterSchulabschluss.ItemsSource = _model.TableHoechsterSchulabschluss;
            CbHoechsterAusbildungsabschluss.ItemsSource = _model.TableHoechsterAusbildungsabschluss;
            CbBetriebsstaetten.ItemsSource = _model.TableBetriebsstaetten;
            // The bank-account kind comes from a static table rather than from the model, like the
            // prefill boxes above.
            CbArtBankverbindung.ItemsSource = DataLohnMonatsdatenVorerfassungMitarbeiterNeuanlageTemplate.TableArtBankverbindung;
        }

        /// <summary>
        /// Saves the template now shown, then opens the template choice dialog on the same model
        /// and switches to whatever the user picked there.
        /// </summary>
        private void OnVorlageNeuanlageClick(object sender, RoutedEventArgs e)
        {
            // Saving happens before the dialog opens, so the edits to the shown template are
            // stored whatever the user does next, including closing the dialog without a choice.
            _model.SaveTemplate(_model.AktTemplate);

            DlgMitarbeiterNeuanlageAuswaehlen dlg = new DlgMitarbeiterNeuanlageAuswaehlen(_model);
            // With the main window as owner, the modal dialog belongs to it and ShowDialog blocks
            // until the dialog closes.
            dlg.Owner = Application.Current.MainWindow;
            dlg.ShowDialog();
            // A null choice leaves the current template selected and unchanged apart from the save
            // above.
            if (dlg.Auswahl != null)
            {
                _model.SelectTemplate(dlg.Auswahl);
            }
        }

        private void OnAusgeuebteTaetigkeitClick(object sender, RoutedEventArgs e)
        {
            _model.SelectTaetigkeitsschluessel();
        }

        private void OnKrankenkasseClick(object sender, RoutedEventArgs e)
        {
            _model.SelectKrankenkasse();
        }

        #region IMyPageTab
        /// <summary>
        /// The background worker's refresh steps are passed on to the model with the same action
        /// value, so data loading stays in the model.
        /// </summary>
        public override void BeginRefresh(MyPageBackgroundWorker.eAction action)
        {
            _model.BeginRefresh(action);
        }

        public override void EndRefresh(MyPageBackgroundWorker.eAction action)
        {
            _model.EndRefresh(action);
        }

        public override void OnPageExit()
        {
            _model.OnPageExit();
        }
        #endregion
    }
}
