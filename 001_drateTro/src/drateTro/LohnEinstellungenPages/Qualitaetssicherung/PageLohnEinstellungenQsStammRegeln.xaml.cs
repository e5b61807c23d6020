/*
 * Code-behind for a WPF settings page that edits quality-assurance master rules (Qs Stamm Regeln).
 * The constructor creates a ModelLohnEinstellungenQsStammRegeln, makes it the DataContext, and the
 * page's refresh and exit overrides pass straight through to it. Event handlers change the model's
 * collections: deviations, data-quality entries, absence entries and DATEV report group
 * assignments. Deviation changes are written back with SaveAktRegel, and the deviation dialogs get
 * ValidateAbweichungUniqueness as a callback that checks against the model's deviation table.
 * Several handlers make a grid redraw an edited row by removing the same object and inserting it
 * again at its old index.
 */
using drateTro.GlobalPages;
using drateTro.LohnEinstellungenModel.Qualitaetssicherung;
using drateTro.TelerikExtensions;
using privoRo.Lohn.Fehlzeiten;
using privoRo.Lohn.Qualitaetssicherung;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using Telerik.Windows.Controls;
using Telerik.Windows.Controls.GridView;
using Telerik.Windows.Data;

namespace drateTro.LohnEinstellungenPages.Qualitaetssicherung
{
    /// <summary>
    /// Interaction logic for PageLohnEinstellungenQsStammRegeln.xaml
    /// </summary>
    public partial class PageLohnEinstellungenQsStammRegeln : GlobalPages.MyPageEinstellungen
    {
        /// <summary>
        /// Neue Fehlzeiten
        /// </summary>
        public RadObservableCollection<DataQsStammRegelFehlzeiten> TableFehlzeitenNeu { get; private set; }

        /// <summary>
        /// Liste der Ausfallschlüssel
        /// </summary>
        public List<DataFehlzeitenStammAusfallschluessel> TableFehlzeitenAusfallschluessel { get; private set; }


        /// <summary>
        /// The single model instance behind this page. Some handlers use this field, others cast
        /// DataContext, and both point to the same object unless DataContext is reassigned
        /// elsewhere.
        /// </summary>
        ModelLohnEinstellungenQsStammRegeln _model;



        /// <summary>
        /// Konstruktor
        /// </summary>
        public PageLohnEinstellungenQsStammRegeln()
        {
            // The model is built before the XAML controls exist, and it only gets its Parent
            // reference once InitializeComponent has created them.
            _model = new ModelLohnEinstellungenQsStammRegeln();
            InitializeComponent();
            _model.Parent = this;

            DataContext = _model;
            // The rule-type combo box is filled from the static list
            // DataQsStammRegel.TableArtRegel in code, not through the DataContext binding.
            CbRegelart.ItemsSource = DataQsStammRegel.TableArtRegel;

        }

        private void OnAuswahlClick(object sender, RoutedEventArgs e)
        {
            // The current rule is saved before DlgStammRegelEdit opens on the same model. After
            // the dialog closes, a details refresh is requested through ParentPage so the page
            // shows what the dialog changed.
            _model.SaveAktRegel();
            new DlgStammRegelEdit(_model).ShowDialog();
            ParentPage.RefreshData(MyPageBackgroundWorker.eAction.RefreshDetails);
        }

        private void OnAlleClick(object sender, RoutedEventArgs e)
        {
            // Only sets all twelve month checkboxes to checked. No handler in this file clears
            // them.
            CbIsMonat01.IsChecked = true;
            CbIsMonat02.IsChecked = true;
            CbIsMonat03.IsChecked = true;
            CbIsMonat04.IsChecked = true;
            CbIsMonat05.IsChecked = true;
            CbIsMonat06.IsChecked = true;
            CbIsMonat07.IsChecked = true;
            CbIsMonat08.IsChecked = true;
            CbIsMonat09.IsChecked = true;
            CbIsMonat10.IsChecked = true;
            CbIsMonat11.IsChecked = true;
            CbIsMonat12.IsChecked = true;
        }

        private void CbRegelart_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
        }

        /// <summary>
        /// Aktualisierung starten
        /// </summary>
        public override void BeginRefresh(MyPageBackgroundWorker.eAction action)
        {
            // The page keeps no refresh state of its own. Background-worker actions are handed to
            // the model unchanged, and the same applies to EndRefresh and OnPageExit below.
            _model.BeginRefresh(action);
        }

        /// <summary>
        /// Aktualisierung beenden
        /// </summary>
        public override void EndRefresh(MyPageBackgroundWorker.eAction action)
        {
            _model.EndRefresh(action);
        }

        /// <summary>
        /// Page wird verlassen
        /// </summary>
        public override void OnPageExit()
        {
            _model.OnPageExit();
        }

        private void NewAbweichungClick(object sender, RoutedEventArgs e)
        {
            // Opens the dialog in create mode (true) on an empty deviation, with the model's
            // wage-type and field lookup tables, the read-only flag and the uniqueness check. The
            // table changes and the rule is saved only if the dialog ends with IsOk, so cancelling
            // leaves both untouched.
            var dlg = new DlgEditAbweichung(new DataQsStammRegelAbweichungen(), true, _model.TableLohnarten, _model.TableLohnMonatsdatenVorefassungFeld, _model.IsReadOnly, ValidateAbweichungUniqueness);
            dlg.ShowDialog();
            if (dlg.IsOk)
            {
                _model.TableAbweichungen.Add(dlg.Abweichung);
                _model.SaveAktRegel();
            }
        }

        private void RemoveAbweichungClick(object sender, SelectionChangedEventArgs e)
        {
            // Deletion is triggered by a selection change. Only the first newly selected row is
            // considered, and it is removed only after the user confirms.
            if (e.AddedItems.Count > 0)
            {
                var item = e.AddedItems[0] as DataQsStammRegelAbweichungen;
                if (item != null && MyRadWindow.Confirm("GlobalHeader-DatensatzLoeschen", false))
                {
                    _model.TableAbweichungen.Remove(item);
                    _model.SaveAktRegel();
                }
            }
        }

        private void EditAbweichung(object sender, RowEventArgs e)
        {
            var radGrid = sender as RadGridView;
            if (radGrid != null)
            {
                // Reaches the bound deviation through the row's RadRowItem. Rows of any other type
                // are ignored.
                var abweichung = (e.Row as RadRowItem)?.Item as DataQsStammRegelAbweichungen;
                if (abweichung != null)
                {
                    var dlg = new DlgEditAbweichung(abweichung, false, _model.TableLohnarten, _model.TableLohnMonatsdatenVorefassungFeld, _model.IsReadOnly, ValidateAbweichungUniqueness);
                    dlg.ShowDialog();
                    // Dialog values are copied into the existing object only when the user
                    // confirms and the page is not read-only. SaveAktRegel on the next line runs
                    // in every case, cancel included.
                    if (dlg.IsOk && _model.IsReadOnly == false)
                        abweichung.CopyFrom(dlg.Abweichung);
                    _model.SaveAktRegel();
                }
            }
        }

        private bool ValidateAbweichungUniqueness(DataQsStammRegelAbweichungen.eBasisAbweichung basisAbweichung, int nummer, DataQsStammRegelAbweichungen excludeAbweichung)
        {
            // excludeAbweichung keeps the entry being edited from clashing with itself. Everything
            // else in the table counts. Example: the table holds Gesamtbrutto and Lohnart 5.
            // Checking Lohnart with number 5 gives false, Lohnart 6 gives true, and Gesamtbrutto
            // gives false unless the excluded entry is that Gesamtbrutto row.
            var relevantAbweichungen = _model.TableAbweichungen.Where(a => a != excludeAbweichung);

            // Prüfe eindeutige Typen (nicht nach Nummer, nur nach Typ)
            if (IsUniqueTypeRequired(basisAbweichung))
            {
                return !relevantAbweichungen.Any(a => a.BasisAbweichung == basisAbweichung);
            }
            // Prüfe Typ + Nummer Kombinationen
            else if (IsNummerUniqueRequired(basisAbweichung) && nummer > 0)
            {
                return !relevantAbweichungen.Any(a => a.BasisAbweichung == basisAbweichung && a.Nummer == nummer);
            }

            return true;
        }

        /// <summary>
        /// These four deviation bases may appear at most once per rule, whatever their number.
        /// </summary>
        private bool IsUniqueTypeRequired(DataQsStammRegelAbweichungen.eBasisAbweichung basisAbweichung)
        {
            return basisAbweichung == DataQsStammRegelAbweichungen.eBasisAbweichung.Auszahlungsbetrag ||
                   basisAbweichung == DataQsStammRegelAbweichungen.eBasisAbweichung.Gesamtbrutto ||
                   basisAbweichung == DataQsStammRegelAbweichungen.eBasisAbweichung.Nettobetrag ||
                   basisAbweichung == DataQsStammRegelAbweichungen.eBasisAbweichung.Reisekosten;
        }

        /// <summary>
        /// Lohnart and Durchschnitt may repeat, but each (type, number) pair may appear only once.
        /// </summary>
        private bool IsNummerUniqueRequired(DataQsStammRegelAbweichungen.eBasisAbweichung basisAbweichung)
        {
            return basisAbweichung == DataQsStammRegelAbweichungen.eBasisAbweichung.Lohnart ||
                   basisAbweichung == DataQsStammRegelAbweichungen.eBasisAbweichung.Durchschnitt;
        }


        private void UnselectDatevMeldungsgruppeZuordnen_Click(object sender, SelectionChangedEventArgs e)
        {
            // Selecting a group in this grid hands the first newly selected item to the model,
            // which unassigns it. The select handler below does the same in the other direction.
            if (e.AddedItems.Count > 0)
            {
                var item = e.AddedItems[0] as DataQsStammDatevMeldungsgruppe;
                if (item != null)
                {
                    _model.UnselectDatevMeldungsgruppe(item);
                }
            }
        }

        private void SelectDatevMeldungsgruppeZuordnen_Click(object sender, SelectionChangedEventArgs e)
        {
            if (e.AddedItems.Count > 0)
            {
                var item = e.AddedItems[0] as DataQsStammDatevMeldungsgruppe;
                if (item != null)
                {
                    _model.SelectDatevMeldungsgruppe(item);
                }
            }
        }

        private void NewDatenQualitaetClick(object sender, RoutedEventArgs e)
        {

            // Reaches the model through DataContext, which the constructor set to _model. Nothing
            // happens if DataContext is no longer that model type.
            var model = this.DataContext as ModelLohnEinstellungenQsStammRegeln;
            if (model != null)
            {
                model.NewDatenQualitaet();
            }
        }

        /// <summary>
        /// Is alle Persongenschlüssel
        /// </summary>
        private void OnIsAlleChanged(object sender, RoutedEventArgs e)
        {
            // The checkbox's DataContext is its data-quality row. Its "all" flag is copied to the
            // six individual Pgs flags, so checking it sets all six and unchecking it clears all
            // six.
            var cb = sender as CheckBox;
            if (cb != null)
            {
                var item = cb.DataContext as DataQsStammRegelDatenqualität;
                if (item != null)
                {
                    item.IsPgs101 = item.IsAllePersongenschlussel;
                    item.IsPgs102 = item.IsAllePersongenschlussel;
                    item.IsPgs109 = item.IsAllePersongenschlussel;
                    item.IsPgs110 = item.IsAllePersongenschlussel;
                    item.IsPgs119 = item.IsAllePersongenschlussel;
                    item.IsPgs120 = item.IsAllePersongenschlussel;

                }
            }


        }

        private void RemoveDatenQualitaetClick(object sender, SelectionChangedEventArgs e)
        {
            if (e.AddedItems.Count > 0)
            {
                // Unlike deviations and absences, this removal asks for no confirmation and does
                // not call SaveAktRegel here.
                var item = e.AddedItems[0] as DataQsStammRegelDatenqualität;
                if (item != null)
                {
                    _model?.RemoveDatenQualitaet(item);
                }
            }
        }


        private void OnFeldAuswahlChanged(object sender, SelectionChangedEventArgs e)
        {
            var combo = sender as RadComboBox;
            if (combo != null)
            {
                var item = combo.DataContext as DataQsStammRegelDatenqualität;
                if (item != null)
                {
                    // All three field properties take the same FeldBezeichnung. The button path
                    // below instead uses BezeichnungGlobal and FeldName.
                    var feld = combo.SelectedItem as privoRo.Lohn.Monatsdaten.DataLohnMonatsdatenVorefassungFeld;
                    if (feld != null)
                    {
                        item.FeldPropertyName = feld.FeldBezeichnung;
                        item.FeldName = feld.FeldBezeichnung;
                        item.FeldTooltip = feld.FeldBezeichnung;
                    }
                }
            }
        }

        private void NewFehlzeitClick(object sender, RoutedEventArgs e)
        {
            var model = this.DataContext as ModelLohnEinstellungenQsStammRegeln;
            if (model != null)
            {
                // A new absence row starts with key 0, empty key and description strings, and
                // every hint period set to Ignorieren. It is only added to TableFehlzeitenNeu, and
                // this handler does not save.
                var item = new DataQsStammRegelFehlzeiten
                {
                    FkFehlzeitenStammFehlzeitenartLfdNr = 0,
                    AusfallschluesselBridalor = string.Empty,
                    AusfallschluesselDatev = string.Empty,
                    BezeichnungBridalor = string.Empty,
                    HinweisZukunft = DataQsStammRegelBesonderheiten.eArtHinweis.Ignorieren,
                    HinweisAktuell = DataQsStammRegelBesonderheiten.eArtHinweis.Ignorieren,
                    HinweisVormonat = DataQsStammRegelBesonderheiten.eArtHinweis.Ignorieren,
                    HinweisVergangenheit = DataQsStammRegelBesonderheiten.eArtHinweis.Ignorieren
                };
                model.TableFehlzeitenNeu.Add(item);
            }
        }

        private void RemoveFehlzeitClick(object sender, SelectionChangedEventArgs e)
        {
            var model = this.DataContext as ModelLohnEinstellungenQsStammRegeln;
            if (model != null && e.AddedItems.Count > 0)
            {
                var item = e.AddedItems[0] as DataQsStammRegelFehlzeiten;
                if (item != null)
                {
                    // The row is removed only after confirmation. Only the first newly selected
                    // item is looked at.
                    if(MyRadWindow.Confirm("GlobalHeader-DatensatzLoeschen", false))
                    {
                        model.TableFehlzeitenNeu.Remove(item);
                    }


                }
            }
        }

        private void OnFehlzeitAuswahlChanged(object sender, SelectionChangedEventArgs e)
        {
            var combo = sender as RadComboBox;
            if (combo != null)
            {
                var item = combo.DataContext as DataQsStammRegelFehlzeiten;
                if (item != null)
                {
                    var auswahl = combo.SelectedItem as privoRo.Lohn.Fehlzeiten.DataFehlzeitenStammAusfallschluessel;
                    if (auswahl != null)
                    {
                        // Copies the absence-type number, internal and external key and
                        // description from the chosen Ausfallschluessel into the row.
                        item.FkFehlzeitenStammFehlzeitenartLfdNr = auswahl.FkFehlzeitenStammFehlzeitenartLfdNr;
                        item.AusfallschluesselBridalor = auswahl.Schluessel;
                        item.AusfallschluesselDatev = auswahl.SchluesselExtern;
                        item.BezeichnungBridalor = auswahl.BezeichnungGlobal;
                        // Force binding refresh by triggering collection refresh
                        var model = this.DataContext as ModelLohnEinstellungenQsStammRegeln;
                        if (model != null)
                        {
                            // An index of -1 means the row is not in the collection, and then no
                            // refresh is done.
                            var idx = model.TableFehlzeitenNeu.IndexOf(item);
                            if (idx >= 0)
                            {
                                // Removing and reinserting the same object at the same index makes
                                // the collection raise change notifications, so the grid redraws
                                // the row with the copied values.
                                model.TableFehlzeitenNeu.RemoveAt(idx);
                                model.TableFehlzeitenNeu.Insert(idx, item);
                            }
                        }
                    }
                }
            }
        }

        private void OnFeldAuswahlButtonClick(object sender, RoutedEventArgs e)
        {
            var button = sender as RadButton;
            if (button != null)
            {
                var item = button.DataContext as DataQsStammRegelDatenqualität;
                if (item != null)
                {
                    // Prüfen ob Felder verfügbar sind
                    if (_model.TableLohnAuswertungEinstellungenFeld == null || _model.TableLohnAuswertungEinstellungenFeld.Count == 0)
                    {
                        MyRadWindow.Alert("GlobalHeader-MsgQsKeineFelderVerfuegbar", false);
                        return;
                    }

                    // The dialog gets a List copy of the field table. A selection is applied only
                    // when ShowDialog returns true and Auswahl is not null.
                    var dlg = new DlgFeldAuswaehlen(_model.TableLohnAuswertungEinstellungenFeld.ToList());
                    if (dlg.ShowDialog() == true && dlg.Auswahl != null)
                    {
                        // The property name and tooltip come from BezeichnungGlobal, while
                        // FeldName comes from the selection's own FeldName.
                        item.FeldPropertyName = dlg.Auswahl.BezeichnungGlobal;
                        item.FeldName = dlg.Auswahl.FeldName;
                        item.FeldTooltip = dlg.Auswahl.BezeichnungGlobal;
                        // Force binding refresh
                        var idx = _model.TableDatenqualitaet.IndexOf(item);
                        if (idx >= 0)
                        {
                            _model.TableDatenqualitaet.RemoveAt(idx);
                            _model.TableDatenqualitaet.Insert(idx, item);
                        }
                    }
                }
            }
        }
    }
}
