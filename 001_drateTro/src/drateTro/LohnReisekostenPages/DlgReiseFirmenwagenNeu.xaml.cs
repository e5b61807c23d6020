/*
 * A dialog for editing one company-car leg of a trip works on its own AktReiseReise object and
 * uses the same save pattern: Save checks the required fields and sets _isSpeichern, while any
 * other close sets AktReiseReise to null. Start and destination are chosen in a modal
 * DlgReisezielAuswaehlen, and the chosen key and Kurzname are written together. The swap button
 * exchanges both pairs at once. Licence-plate suggestions come from the model, and a button inside
 * a suggestion entry removes that entry through the model. Whether start and destination are
 * required depends on the current trip.
 */
using System.Windows;
using Telerik.Windows.Controls;
using drateTro.Help;
using drateTro.LohnReisekostenModel;
using drateTro.TelerikExtensions;
using privoRo.Lohn;
using privoRo.Lohn.Reisekosten;
using drateTro.Global;
using System.Windows.Controls;

namespace drateTro.LohnReisekostenPages
{
    /// <summary>
    /// Interaction logic for DlgReiseFirmenwagenNeu.xaml
    /// </summary>
    public partial class DlgReiseFirmenwagenNeu : RadWindowReisebestandteil
    {
        /// <summary>
        /// Becomes true only after PruefePflichtfelder succeeds in OnSpeichernClick; the Closed
        /// handler uses it to keep or discard AktReiseReise.
        /// </summary>
        private bool _isSpeichern;

        public DlgReiseFirmenwagenNeu(ModelReise model, DataReisekostenReiseReise reiseReise)
        {
            _model = model;
            _isSpeichern = false;
            AktReise = _model.AktReise;
            AktReiseReise = new DataReisekostenReiseReise();
            // Edits go to a new object filled through CopyFrom rather than to the instance passed
            // in.
            AktReiseReise.CopyFrom(reiseReise);
            // The named combo boxes and EdtKennzeichen exist only after this call, so their
            // ItemsSource is assigned afterwards.
            InitializeComponent();
            DataContext = this;
            Owner = model.ParentWindow;
            CbKost.ItemsSource = _model.TableKost;
            CbKunden.ItemsSource = _model.TableKunden;
            CbProjekt.ItemsSource = _model.TableProjekte;
            EdtKennzeichen.ItemsSource = _model.TableAutosuggestKennzeichen;
            Loaded += DlgReiseFirmenwagenNeu_Loaded;
            Closed += DlgReiseFirmenwagenNeu_Closed;
        }

        public DataReisekostenReiseReise AktReiseReise { get; set; }

        private void DlgReiseFirmenwagenNeu_Loaded(object sender, RoutedEventArgs e)
        {
            CheckButtons();
            EdtAbfahrtsort.Focus();
            MyTooltipExtension.SetToolTip(EdtKennzeichen, this);
            ModelHilfeMain.InitHelp(this);
        }

        private void DlgReiseFirmenwagenNeu_Closed(object sender, WindowClosedEventArgs e)
        {
            if (!_isSpeichern)
            {
                AktReiseReise = null;
            }
        }

        private void OnStartortClick(object sender, RoutedEventArgs e)
        {
            // The current start key goes to the picker. ShowDialog blocks until the picker closes,
            // and a null Auswahl leaves both key and name unchanged.
            DlgReisezielAuswaehlen adressen = new DlgReisezielAuswaehlen(_model, AktReiseReise.FkReisekostenStammReisezielStartortLfdNr) { Owner = this };
            adressen.ShowDialog();
            if (adressen.Auswahl != null)
            {
                // Key and display name are set from the same selection so that they always
                // describe the same destination.
                AktReiseReise.FkReisekostenStammReisezielStartortLfdNr = adressen.Auswahl.ReisekostenStammReisezielLfdNr;
                AktReiseReise.Startort = adressen.Auswahl.Kurzname;
            }
        }

        private void OnZielortClick(object sender, RoutedEventArgs e)
        {
            DlgReisezielAuswaehlen adressen = new DlgReisezielAuswaehlen(_model, AktReiseReise.FkReisekostenStammReisezielZielortLfdNr) { Owner = this };
            adressen.ShowDialog();
            if (adressen.Auswahl != null)
            {
                AktReiseReise.FkReisekostenStammReisezielZielortLfdNr = adressen.Auswahl.ReisekostenStammReisezielLfdNr;
                AktReiseReise.Zielort = adressen.Auswahl.Kurzname;
            }
        }

        private void OnReplaceClick(object sender, RoutedEventArgs e)
        {
            // Keys and names are swapped as pairs; swapping only one pair would leave each name
            // attached to the other place's key.
            int temp = AktReiseReise.FkReisekostenStammReisezielZielortLfdNr;
            AktReiseReise.FkReisekostenStammReisezielZielortLfdNr = AktReiseReise.FkReisekostenStammReisezielStartortLfdNr;
            AktReiseReise.FkReisekostenStammReisezielStartortLfdNr = temp;
            string temp2 = AktReiseReise.Zielort;
            AktReiseReise.Zielort = AktReiseReise.Startort;
            AktReiseReise.Startort = temp2;

        }

        private void OnBearbeitungshinweisLoeschen(object sender, RoutedEventArgs e)
        {
            // The hint is cleared directly on the leg here, without a call to the model.
            AktReiseReise.BearbeitungshinweisKontrolle = "";
        }

        private void OnGeprueftClick(object sender, RoutedEventArgs e)
        {
            _model.OnGeprueft(AktReiseReise);
        }

        private void OnFirmenwagenDelete_Click(object sender, RoutedEventArgs e)
        {
            // The sender is a Button whose DataContext is the suggestion entry. If the sender or
            // the DataContext has another type, nothing happens.
            var item = sender as Button;
            if (item != null)
            {
                var ds = item.DataContext as DataLohnAutosuggest;
                if (ds != null)
                {
                    _model.RemoveAutosuggestKennzeichen(ds);
                }
            }
        }

        /// <summary>
        /// Maps the three company-car types to translated category labels. Any other Art value
        /// leaves NameKategorie as it was.
        /// </summary>
        private void RefreshKategorie()
        {
            switch (AktReiseReise.Art)
            {
                case DataReisekostenReiseReise.eArt.FirmenwagenDienstfahrt:
                    AktReiseReise.NameKategorie = MyGlobal.GetTranslation("GlobalLabel-FirmenwagenDienstfahrt");
                    break;
                case DataReisekostenReiseReise.eArt.FirmenwagenErsteTaetigkeitsstaette:
                    AktReiseReise.NameKategorie = MyGlobal.GetTranslation("GlobalLabel-FirmenwagenErsteTaetigkeitsstaette");
                    break;
                case DataReisekostenReiseReise.eArt.FirmenwagenFamilienheimfahrt:
                    AktReiseReise.NameKategorie = MyGlobal.GetTranslation("GlobalLabel-FirmenwagenFamilienheimfahrt");
                    break;
            }
        }

        protected override bool PruefePflichtfelder()
        {
            // Messages from an earlier check are cleared first, so only the current state is
            // reported to base.PruefePflichtfelder.
            ClearPflichtfelder();

            // Ist Reiseziel Pflichtfeld?
            if (AktReise.IsReisezielPflichtfeld)
            {
                PruefePflichtfeld("GlobalHeader-Abfahrtsort", AktReiseReise.Startort);       
            }
            if (AktReise.IsReisezielPflichtfeld)
            {
                PruefePflichtfeld("GlobalHeader-Ankunftsort", AktReiseReise.Zielort);
            }
            PruefePflichtfeld("GlobalHeader-Hinfahrt", AktReiseReise.Hinfahrt);

            return base.PruefePflichtfelder();
        }

        public override void CheckButtons()
        {
            base.CheckButtons();
        }

        /// <summary>
        /// A failed required-field check keeps the dialog open and _isSpeichern false.
        /// </summary>
        private void OnSpeichernClick(object sender, RoutedEventArgs e)
        {
            if (!PruefePflichtfelder())
                return;
            _isSpeichern = true;
            Close();
        }

        private void OnAbbrechenClick(object sender, RoutedEventArgs e)
        {
            Close();
        }
    }
}
