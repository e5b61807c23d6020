/*
 * Edits one planning-model variable on a working copy in EditVariable, which the window exposes as
 * its own DataContext. The constructor fills the combobox lists, attaches the three
 * SelectionChanged handlers and runs UpdateVisibility once. UpdateVisibility works out which input
 * sections are shown from Datenherkunft, Zeitraum and UebersichtSummenzeileArt, and it runs again
 * on every change of those comboboxes. The picker buttons open sub-dialogs over the model's
 * tables, write the chosen key into the copy and raise change notices for the derived display
 * names. Saving inserts or updates through the model, and the window closes only when that call
 * returns true.
 */
using drateTro.GlobalPages;
using drateTro.LohnAuswertungenPages;
using drateTro.LohnEinstellungenModel.Planung;
using drateTro.LohnEinstellungenPages.Integrationen;
using privoRo.Global;
using privoRo.Lohn;
using privoRo.Lohn.Auswertungen.Einstellungen;
using privoRo.Lohn.Gehaltsplanung;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;

namespace drateTro.LohnEinstellungenPages.Planung
{
    public partial class DlgGehaltsplanungModellVariableEdit : MyRadWindowBase
    {
        /// <summary>
        /// Supplies IsReadWrite, the lookup tables behind the display names and pickers, AktStamm
        /// for the external-field captions, and the insert, update and refresh calls used by save.
        /// </summary>
        private ModelLohnEinstellungenGehaltsplanungModelle _model;
        /// <summary>
        /// The caller's object. Cancel and failed saves leave it as it was. A new variable is never
        /// written back into it. A successful update copies the edits into it.
        /// </summary>
        private DataBridalorGehaltsplanungStammVariable _originalVariable;
        /// <summary>
        /// Chooses InsertVariable or UpdateVariable in OnSpeichernClick.
        /// </summary>
        private bool _isNew;

        public DataBridalorGehaltsplanungStammVariable EditVariable { get; set; }

        /// <summary>
        /// These visibility flags all start Collapsed and are recomputed only in UpdateVisibility.
        /// They are plain auto-properties, so bindings see new values only through the
        /// OnPropertyChanged calls made there.
        /// </summary>
        public Visibility IsZeitraumVisible { get; set; } = Visibility.Collapsed;
        public Visibility IsReferenzmonatVisible { get; set; } = Visibility.Collapsed;
        public Visibility IsBruttoUngekuerztVisible { get; set; } = Visibility.Collapsed;
        public Visibility IsAggregationKategorieVisible { get; set; } = Visibility.Collapsed;
        public Visibility IsFehlzeitenKategorieVisible { get; set; } = Visibility.Collapsed;
        public Visibility IsPropertyNameMitarbeiterlisteVisible { get; set; } = Visibility.Collapsed;
        public Visibility IsFeldExternAusgabeVisible { get; set; } = Visibility.Collapsed;
        public Visibility IsFeldExternEingabeVisible { get; set; } = Visibility.Collapsed;
        public Visibility IsSonderfunktionVisible { get; set; } = Visibility.Collapsed;
        public Visibility IsFormelVisible { get; set; } = Visibility.Collapsed;
        public Visibility IsUebersichtSummenzeileFormelVisible { get; set; } = Visibility.Collapsed;

        /// <summary>
        /// Recomputed on every read by matching FeldName against the model's field table. It
        /// returns an empty string when no field matches or the match has no BezeichnungGlobal, so
        /// a newly picked field shows up only after a change notice for this property.
        /// </summary>
        public string PropertyNameMitarbeiterlisteBezeichnung
        {
            get
            {
                DataLohnAuswertungEinstellungenFeld feld = _model.TableFelderMitarbeiterliste.FirstOrDefault(a => a.FeldName == EditVariable.PropertyNameMitarbeiterliste);
                return feld?.BezeichnungGlobal ?? "";
            }
        }

        /// <summary>
        /// Matches the stored category key against the model's aggregation table, and returns an
        /// empty string for no match or a null label.
        /// </summary>
        public string AggregationKategorieBezeichnung
        {
            get
            {
                DataLohnAggregationKategorie kategorie = _model.TableLohnAggregationKategorie.FirstOrDefault(a => a.DatevLohnAggregationKategorieLfdNr == EditVariable.FkDatevLohnAggregationKategorieLfdNr);
                return kategorie?.BezeichnungGlobal ?? "";
            }
        }

        /// <summary>
        /// Matches the stored absence-category key against the model's table, and returns an empty
        /// string for no match or a null label.
        /// </summary>
        public string FehlzeitenKategorieBezeichnung
        {
            get
            {
                DataLohnFehlzeitenKategorie kategorie = _model.TableLohnFehlzeitenKategorie.FirstOrDefault(a => a.DatevLohnFehlzeitenKategorieLfdNr == EditVariable.FkDatevLohnFehlzeitenKategorieLfdNr);
                return kategorie?.BezeichnungGlobal ?? "";
            }
        }

        /// <summary>
        /// Most of these lists are shared static tables of the variable type. Only the two
        /// external-field lists are built per dialog by CreateTableFeldExtern.
        /// </summary>
        public List<DataCombobox<DataBridalorGehaltsplanungStammVariable.eDatenherkunft>> TableDatenherkunft { get; set; }
        public List<DataCombobox<DataBridalorGehaltsplanungStammVariable.eZeitraum>> TableZeitraum { get; set; }
        public List<DataCombobox<DataBridalorGehaltsplanungStammVariable.eReferenzmonat>> TableReferenzmonat { get; set; }
        public List<DataCombobox<DataBridalorGehaltsplanungStammVariable.eArtFehlzeitwert>> TableArtFehlzeitwert { get; set; }
        public List<DataCombobox<DataBridalorGehaltsplanungStammVariable.eFeldExtern>> TableFeldExternAusgabe { get; set; }
        public List<DataCombobox<DataBridalorGehaltsplanungStammVariable.eFeldExtern>> TableFeldExternEingabe { get; set; }
        public List<DataCombobox<DataBridalorGehaltsplanungStammVariable.eFormatierungWert>> TableFormatierungWert { get; set; }
        public List<DataCombobox<DataBridalorGehaltsplanungStammVariable.eAusrichtung>> TableAusrichtung { get; set; }
        public List<DataCombobox<DataBridalorGehaltsplanungStammVariable.eSonderfunktion>> TableSonderfunktion { get; set; }
        public List<DataCombobox<DataBridalorGehaltsplanungStammVariable.eUebersichtSummenzeileArt>> TableUebersichtSummenzeileArt { get; set; }

        /// <summary>
        /// The copy and the lists are set up before InitializeComponent and DataContext, because
        /// these properties raise no change notice of their own.
        /// </summary>
        public DlgGehaltsplanungModellVariableEdit(ModelLohnEinstellungenGehaltsplanungModelle model, DataBridalorGehaltsplanungStammVariable variable, bool isNew)
        {
            _model = model;
            _isNew = isNew;
            _originalVariable = variable;
            // Edits go to this separate object, so the caller's variable stays untouched until a
            // successful update.
            EditVariable = new DataBridalorGehaltsplanungStammVariable();
            EditVariable.CopyFrom(variable);
            // CheckButtons is empty here, so this model flag is the only read/write setting the
            // dialog applies.
            IsReadWrite = _model.IsReadWrite;

            TableDatenherkunft = DataBridalorGehaltsplanungStammVariable.TableDatenherkunft;
            TableZeitraum = DataBridalorGehaltsplanungStammVariable.TableZeitraum;
            TableReferenzmonat = DataBridalorGehaltsplanungStammVariable.TableReferenzmonat;
            TableArtFehlzeitwert = DataBridalorGehaltsplanungStammVariable.TableArtFehlzeitwert;
            TableFeldExternAusgabe = CreateTableFeldExtern("WertAusgabe");
            TableFeldExternEingabe = CreateTableFeldExtern("WertEingabe");
            TableFormatierungWert = DataBridalorGehaltsplanungStammVariable.TableFormatierungWert;
            TableAusrichtung = DataBridalorGehaltsplanungStammVariable.TableAusrichtung;
            TableSonderfunktion = DataBridalorGehaltsplanungStammVariable.TableSonderfunktion;
            TableUebersichtSummenzeileArt = DataBridalorGehaltsplanungStammVariable.TableUebersichtSummenzeileArt;

            InitializeComponent();
            DataContext = this;

            // The handlers are attached after InitializeComponent because the named comboboxes
            // exist only from then on.
            CmbDatenherkunft.SelectionChanged += CmbDatenherkunft_SelectionChanged;
            CmbZeitraum.SelectionChanged += CmbZeitraum_SelectionChanged;
            CmbUebersichtSummenzeileArt.SelectionChanged += CmbUebersichtSummenzeileArt_SelectionChanged;

            // This first pass makes the shown sections match the copied values before the user
            // changes anything.
            UpdateVisibility();
        }

        /// <summary>
        /// The override is empty, so button states are not adjusted by this dialog.
        /// </summary>
        public override void CheckButtons()
        {
        }

        /// <summary>
        /// Builds a combobox list that starts with an Unbekannt entry labelled through the key
        /// "Combobox-Unbekannt". It then adds every other eFeldExtern member whose name begins with
        /// praefix, in Enum.GetValues order (ascending underlying value), each labelled by
        /// AktStamm.GetBeschriftungFeldExtern. With "WertAusgabe", a member named WertEingabe… is
        /// left out. If no member matches, the list holds only Unbekannt.
        /// </summary>
        private List<DataCombobox<DataBridalorGehaltsplanungStammVariable.eFeldExtern>> CreateTableFeldExtern(string praefix)
        {
            List<DataCombobox<DataBridalorGehaltsplanungStammVariable.eFeldExtern>> list = new List<DataCombobox<DataBridalorGehaltsplanungStammVariable.eFeldExtern>>();
            list.Add(new DataCombobox<DataBridalorGehaltsplanungStammVariable.eFeldExtern> { Wert = DataBridalorGehaltsplanungStammVariable.eFeldExtern.Unbekannt, BezeichnungKey = "Combobox-Unbekannt" });
            foreach (DataBridalorGehaltsplanungStammVariable.eFeldExtern feld in Enum.GetValues(typeof(DataBridalorGehaltsplanungStammVariable.eFeldExtern)))
            {
                // Unbekannt is skipped here because it was already added as the first entry.
                if (feld != DataBridalorGehaltsplanungStammVariable.eFeldExtern.Unbekannt && feld.ToString().StartsWith(praefix))
                {
                    DataCombobox<DataBridalorGehaltsplanungStammVariable.eFeldExtern> eintrag = new DataCombobox<DataBridalorGehaltsplanungStammVariable.eFeldExtern> { Wert = feld };
                    eintrag.BezeichnungGlobal = _model.AktStamm.GetBeschriftungFeldExtern(feld);
                    list.Add(eintrag);
                }
            }
            return list;
        }

        /// <summary>
        /// This handler and the two below only re-run UpdateVisibility, since each of these
        /// comboboxes feeds a value the visibility rules read.
        /// </summary>
        private void CmbDatenherkunft_SelectionChanged(object sender, System.Windows.Controls.SelectionChangedEventArgs e)
        {
            UpdateVisibility();
        }

        private void CmbZeitraum_SelectionChanged(object sender, System.Windows.Controls.SelectionChangedEventArgs e)
        {
            UpdateVisibility();
        }

        private void CmbUebersichtSummenzeileArt_SelectionChanged(object sender, System.Windows.Controls.SelectionChangedEventArgs e)
        {
            UpdateVisibility();
        }

        /// <summary>
        /// Reads the current values from EditVariable and sets every flag on each call, so a
        /// section hidden earlier is hidden again if its condition no longer holds.
        /// </summary>
        private void UpdateVisibility()
        {
            DataBridalorGehaltsplanungStammVariable.eDatenherkunft datenherkunft = EditVariable.Datenherkunft;
            DataBridalorGehaltsplanungStammVariable.eZeitraum zeitraum = EditVariable.Zeitraum;

            // The period selection applies only to the two aggregation sources and to
            // Sonderfunktion.
            bool zeitraumRelevant = (datenherkunft == DataBridalorGehaltsplanungStammVariable.eDatenherkunft.AggregationLohnarten
                || datenherkunft == DataBridalorGehaltsplanungStammVariable.eDatenherkunft.AggregationFehlzeiten
                || datenherkunft == DataBridalorGehaltsplanungStammVariable.eDatenherkunft.Sonderfunktion);

            IsZeitraumVisible = zeitraumRelevant ? Visibility.Visible : Visibility.Collapsed;

            // The reference month needs both a relevant period and one of the five fiscal-year
            // month periods. For example, AggregationFehlzeiten with MonatWirtschaftsjahrMinus2
            // shows both Zeitraum and Referenzmonat. Formel with the same stored Zeitraum shows
            // neither, because zeitraumRelevant is false.
            bool referenzmonatRelevant = zeitraumRelevant && (zeitraum == DataBridalorGehaltsplanungStammVariable.eZeitraum.MonatWirtschaftsjahr
                || zeitraum == DataBridalorGehaltsplanungStammVariable.eZeitraum.MonatWirtschaftsjahrMinus1
                || zeitraum == DataBridalorGehaltsplanungStammVariable.eZeitraum.MonatWirtschaftsjahrMinus2
                || zeitraum == DataBridalorGehaltsplanungStammVariable.eZeitraum.MonatWirtschaftsjahrMinus3
                || zeitraum == DataBridalorGehaltsplanungStammVariable.eZeitraum.MonatWirtschaftsjahrMinus4);

            IsReferenzmonatVisible = referenzmonatRelevant ? Visibility.Visible : Visibility.Collapsed;

            // From here each section depends on a single Datenherkunft. AggregationLohnarten is
            // the source that shows two sections, BruttoUngekuerzt and the aggregation category.
            IsBruttoUngekuerztVisible = (datenherkunft == DataBridalorGehaltsplanungStammVariable.eDatenherkunft.AggregationLohnarten) ? Visibility.Visible : Visibility.Collapsed;
            IsAggregationKategorieVisible = (datenherkunft == DataBridalorGehaltsplanungStammVariable.eDatenherkunft.AggregationLohnarten) ? Visibility.Visible : Visibility.Collapsed;
            IsFehlzeitenKategorieVisible = (datenherkunft == DataBridalorGehaltsplanungStammVariable.eDatenherkunft.AggregationFehlzeiten) ? Visibility.Visible : Visibility.Collapsed;
            IsPropertyNameMitarbeiterlisteVisible = (datenherkunft == DataBridalorGehaltsplanungStammVariable.eDatenherkunft.MitarbeiterlisteBridalor) ? Visibility.Visible : Visibility.Collapsed;
            IsFeldExternAusgabeVisible = (datenherkunft == DataBridalorGehaltsplanungStammVariable.eDatenherkunft.ExternesFeldAusgabe) ? Visibility.Visible : Visibility.Collapsed;
            IsFeldExternEingabeVisible = (datenherkunft == DataBridalorGehaltsplanungStammVariable.eDatenherkunft.ExternesFeldEingabe) ? Visibility.Visible : Visibility.Collapsed;
            IsSonderfunktionVisible = (datenherkunft == DataBridalorGehaltsplanungStammVariable.eDatenherkunft.Sonderfunktion) ? Visibility.Visible : Visibility.Collapsed;
            IsFormelVisible = (datenherkunft == DataBridalorGehaltsplanungStammVariable.eDatenherkunft.Formel) ? Visibility.Visible : Visibility.Collapsed;

            // This flag depends only on the summary-row kind and not on Datenherkunft.
            IsUebersichtSummenzeileFormelVisible = (EditVariable.UebersichtSummenzeileArt == DataBridalorGehaltsplanungStammVariable.eUebersichtSummenzeileArt.Formel) ? Visibility.Visible : Visibility.Collapsed;

            // Without these notices the bound controls would keep their old visibility, because
            // the flags are auto-properties.
            OnPropertyChanged(nameof(IsZeitraumVisible));
            OnPropertyChanged(nameof(IsReferenzmonatVisible));
            OnPropertyChanged(nameof(IsBruttoUngekuerztVisible));
            OnPropertyChanged(nameof(IsAggregationKategorieVisible));
            OnPropertyChanged(nameof(IsFehlzeitenKategorieVisible));
            OnPropertyChanged(nameof(IsPropertyNameMitarbeiterlisteVisible));
            OnPropertyChanged(nameof(IsFeldExternAusgabeVisible));
            OnPropertyChanged(nameof(IsFeldExternEingabeVisible));
            OnPropertyChanged(nameof(IsSonderfunktionVisible));
            OnPropertyChanged(nameof(IsFormelVisible));
            OnPropertyChanged(nameof(IsUebersichtSummenzeileFormelVisible));
        }

        /// <summary>
        /// Passes the picker a new RadObservableCollection over the model's field table. A null
        /// Auswahl leaves the variable unchanged. After a pick, the derived label is notified
        /// because it is only computed on read.
        /// </summary>
        private void OnFeldAuswaehlenClick(object sender, RoutedEventArgs e)
        {
            DlgFeldBridalorAuswaehlen dlg = new DlgFeldBridalorAuswaehlen(new Telerik.Windows.Data.RadObservableCollection<DataLohnAuswertungEinstellungenFeld>(_model.TableFelderMitarbeiterliste));
            dlg.ShowDialog();
            if (dlg.Auswahl != null)
            {
                EditVariable.PropertyNameMitarbeiterliste = dlg.Auswahl.FeldName;
                OnPropertyChanged(nameof(EditVariable));
                OnPropertyChanged(nameof(PropertyNameMitarbeiterlisteBezeichnung));
            }
        }

        /// <summary>
        /// Preselects the category that matches the current key, or null when none matches. Only a
        /// non-null result changes the variable.
        /// </summary>
        private void OnLohnkategorieAuswaehlenClick(object sender, RoutedEventArgs e)
        {
            DataLohnAggregationKategorie vorgabe = _model.TableLohnAggregationKategorie.FirstOrDefault(a => a.DatevLohnAggregationKategorieLfdNr == EditVariable.FkDatevLohnAggregationKategorieLfdNr);
            DlgLohnAggregationKategorieAuswaehlen dlg = new DlgLohnAggregationKategorieAuswaehlen(_model.TableLohnAggregationKategorie, vorgabe);
            dlg.ShowDialog();
            DataLohnAggregationKategorie auswahl = dlg.Auswahl;
            if (auswahl != null)
            {
                EditVariable.FkDatevLohnAggregationKategorieLfdNr = auswahl.DatevLohnAggregationKategorieLfdNr;
                OnPropertyChanged(nameof(EditVariable));
                OnPropertyChanged(nameof(AggregationKategorieBezeichnung));
            }
        }

        private void OnFehlzeitenkategorieAuswaehlenClick(object sender, RoutedEventArgs e)
        {
            DataLohnFehlzeitenKategorie vorgabe = _model.TableLohnFehlzeitenKategorie.FirstOrDefault(a => a.DatevLohnFehlzeitenKategorieLfdNr == EditVariable.FkDatevLohnFehlzeitenKategorieLfdNr);
            DlgLohnFehlzeitenAuswaehlen dlg = new DlgLohnFehlzeitenAuswaehlen(_model.TableLohnFehlzeitenKategorie, vorgabe);
            dlg.ShowDialog();
            // The `as` cast treats a result of any other type the same as no choice.
            DataLohnFehlzeitenKategorie auswahl = dlg.Auswahl as DataLohnFehlzeitenKategorie;
            if (auswahl != null)
            {
                EditVariable.FkDatevLohnFehlzeitenKategorieLfdNr = auswahl.DatevLohnFehlzeitenKategorieLfdNr;
                OnPropertyChanged(nameof(EditVariable));
                OnPropertyChanged(nameof(FehlzeitenKategorieBezeichnung));
            }
        }

        /// <summary>
        /// The window stays open whenever the model call returns false, so the user can correct the
        /// input and save again.
        /// </summary>
        private void OnSpeichernClick(object sender, RoutedEventArgs e)
        {
            if (_isNew)
            {
                // New variables are handed to the model as the edited copy, and the caller's
                // object is not touched.
                if (_model.InsertVariable(EditVariable))
                {
                    Close();
                }
            }
            else
            {
                if (_model.UpdateVariable(EditVariable))
                {
                    // The edits are copied back first so that the refresh call receives the
                    // caller's object with its new values.
                    _originalVariable.CopyFrom(EditVariable);
                    _model.RefreshVariablenFromServer(_originalVariable);
                    Close();
                }
            }
        }

        /// <summary>
        /// Closing without saving discards the copy and leaves the caller's variable unchanged.
        /// </summary>
        private void OnAbbrechenClick(object sender, RoutedEventArgs e)
        {
            Close();
        }
    }
}
