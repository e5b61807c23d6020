/*
 * Edits the model's current org chart in place, so layout, spacing and zoom changes show on the
 * parent page while the dialog is still open. A copy of the org chart is taken in the constructor.
 * Closing without saving copies it back and, if the display was changed, refreshes the parent page
 * again. Saving writes the non-empty legend rows back (unless read-only), compares the tracked
 * settings against the copy, and persists only when something differs. The legend is always edited
 * as ten numbered rows.
 */
using drateTro.GlobalPages;
using drateTro.LohnLohnarchivModel;
using privoRo.Global;
using privoRo.Lohn.Auswertungen.Organigramm;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using Telerik.Windows.Controls;

namespace drateTro.LohnLohnarchivPages
{
    public partial class DlgLohnarchivOrganigrammEinstellungen : MyRadWindowBase
    {
        private readonly ModelLohnarchivOrganigramm _model;
        /// <summary>
        /// Copy of the org chart as it was when the dialog opened. It is restored on cancel and is
        /// the baseline for change detection on save.
        /// </summary>
        private readonly DataBridalorOrganigramm _sicherung;
        /// <summary>
        /// Set only by the save button; it tells the Closed handler to keep the edits instead of
        /// restoring the copy.
        /// </summary>
        private bool _istGespeichert;
        /// <summary>
        /// Set by the layout, spacing and zoom handlers, which push their changes to the parent
        /// page at once. The Closed handler uses it to refresh the page after restoring.
        /// </summary>
        private bool _istAnzeigeGeaendert;

        public DlgLohnarchivOrganigrammEinstellungen(ModelLohnarchivOrganigramm model)
        {
            _model = model;
            _sicherung = new DataBridalorOrganigramm();
            // Must run before any handler touches model.AktOrganigramm, otherwise the copy would
            // already contain edits.
            _sicherung.CopyFrom(model.AktOrganigramm);
            TableAttribut = DataBridalorOrganigramm.TableAttribut;
            TableFarbePalette = new List<privoRo.Lohn.DataBridalorFarbePalette>();
            // The blank entry comes first and gives the color column a no-color choice ahead of
            // the model's palette.
            TableFarbePalette.Add(new privoRo.Lohn.DataBridalorFarbePalette());
            TableFarbePalette.AddRange(model.TableFarbePalette);
            TableSymbol = ErzeugeSymbolliste();
            TableLegende = new ObservableCollection<DataBridalorOrganigrammLegende>();
            // Always builds ten rows numbered 1 to 10, filling each from the saved entry with that
            // number if one exists. For example, saved entries 2 and 5 give ten rows where only
            // rows 2 and 5 carry data. A null Legende gives ten empty rows. With duplicate
            // numbers, the first match wins.
            for (int nummer = 1; nummer <= 10; nummer++)
            {
                DataBridalorOrganigrammLegende bestehend = model.AktOrganigramm.Legende?.FirstOrDefault(a => a.Nummer == nummer);
                DataBridalorOrganigrammLegende daten = new DataBridalorOrganigrammLegende();
                if (bestehend != null)
                    daten.CopyFrom(bestehend);
                // Set after CopyFrom so every row, including blank ones, carries its position
                // number.
                daten.Nummer = nummer;
                TableLegende.Add(daten);
            }

            InitializeComponent();

            DataContext = model;
            // These named columns exist only after InitializeComponent, so the lists built above
            // are attached here.
            SpalteFarbe.ItemsSource = TableFarbePalette;
            SpalteSymbol.ItemsSource = TableSymbol;
            // Runs before the window is loaded, so the IsLoaded guard in OnZoomChanged keeps this
            // initial value from counting as a user change.
            SliderZoom.Value = (double)model.AktOrganigramm.ZoomFaktor;
            // Selects the radio button before the Checked handlers are attached below, so the
            // initial selection triggers no re-layout and does not set the display-changed flag.
            SetzeLayoutAuswahl();
            foreach (RadRadioButton rb in PanelLayout.Children.OfType<RadRadioButton>())
            {
                rb.Checked += OnLayoutChecked;
                rb.IsEnabled = true;
            }
            // Save, cancel and the window's own close button all end in OnDialogClosed.
            Closed += OnDialogClosed;
        }

        public List<privoRo.Global.DataCombobox<DataBridalorOrganigramm.eAttribut>> TableAttribut { get; }
        public List<privoRo.Lohn.DataBridalorFarbePalette> TableFarbePalette { get; }
        public List<DataCombobox<string>> TableSymbol { get; }
        public ObservableCollection<DataBridalorOrganigrammLegende> TableLegende { get; }

        private static List<privoRo.Global.DataCombobox<string>> ErzeugeSymbolliste()
        {
            return new List<privoRo.Global.DataCombobox<string>>
            {
                ErzeugeSymbol("", ""),
                ErzeugeSymbol(BridalorControls.BridalorIconType.Circle, "Circle"),
                ErzeugeSymbol(BridalorControls.BridalorIconType.Square, "Square"),
                ErzeugeSymbol(BridalorControls.BridalorIconType.Triangle, "Triangle"),
                ErzeugeSymbol(BridalorControls.BridalorIconType.Diamond, "Diamond"),
                ErzeugeSymbol(BridalorControls.BridalorIconType.Star, "Star"),
                ErzeugeSymbol(BridalorControls.BridalorIconType.Hexagon, "Hexagon"),
                ErzeugeSymbol(BridalorControls.BridalorIconType.Flag, "Flag"),
                ErzeugeSymbol(BridalorControls.BridalorIconType.CircleUser, "CircleUser"),
                ErzeugeSymbol(BridalorControls.BridalorIconType.Crown, "Crown"),
                ErzeugeSymbol(BridalorControls.BridalorIconType.Users, "Users")
            };
        }

        private static DataCombobox<string> ErzeugeSymbol(string wert, string bezeichnung)
        {
            return new privoRo.Global.DataCombobox<string>
            {
                Wert = wert,
                BezeichnungDeutsch = bezeichnung,
                BezeichnungEnglisch = bezeichnung,
                BezeichnungNiederlaendisch = bezeichnung,
                BezeichnungFranzoesisch = bezeichnung,
                BezeichnungItalienisch = bezeichnung,
                BezeichnungPolnisch = bezeichnung,
                BezeichnungTuerkisch = bezeichnung,
                BezeichnungRumaenisch = bezeichnung,
                BezeichnungBulgarisch = bezeichnung,
                BezeichnungSpanisch = bezeichnung,
                BezeichnungPortugiesisch = bezeichnung,
                BezeichnungUkrainisch = bezeichnung,
                BezeichnungSchwedisch = bezeichnung,
                BezeichnungFinnisch = bezeichnung,
                BezeichnungKatalanisch = bezeichnung,
                BezeichnungKroatisch = bezeichnung,
                BezeichnungTschechisch = bezeichnung,
                BezeichnungDaenisch = bezeichnung,
                BezeichnungUngarisch = bezeichnung,
                BezeichnungNorwegisch = bezeichnung
            };
        }

        /// <summary>
        /// Checks the radio button whose Tag equals the enum name of the current layout and
        /// unchecks all others.
        /// </summary>
        private void SetzeLayoutAuswahl()
        {
            foreach (RadRadioButton rb in PanelLayout.Children.OfType<RadRadioButton>())
                rb.IsChecked = (string)rb.Tag == _model.AktOrganigramm.LayoutArt.ToString();
        }

        /// <summary>
        /// A blank or missing Tag is ignored. Any other Tag must be an eLayout name, or Enum.Parse
        /// throws. The new layout is applied to the parent page immediately.
        /// </summary>
        private void OnLayoutChecked(object sender, RoutedEventArgs e)
        {
            string tag = (sender as RadRadioButton)?.Tag as string;
            if (string.IsNullOrWhiteSpace(tag))
                return;
            _model.AktOrganigramm.LayoutArt = (DataBridalorOrganigramm.eLayout)Enum.Parse(typeof(DataBridalorOrganigramm.eLayout), tag);
            _istAnzeigeGeaendert = true;
            _model.ParentPage?.UebernehmeEinstellungen();
            _model.ParentPage?.AnordnungAusfuehren(false);
        }

        /// <summary>
        /// Reads both sliders on every change, so moving either one stores both distances.
        /// Math.Round uses banker's rounding, so 12.5 becomes 12 and 13.5 becomes 14.
        /// </summary>
        private void OnAbstandChanged(object sender, RoutedPropertyChangedEventArgs<double> e)
        {
            if (!IsLoaded)
                return;
            _model.AktOrganigramm.AbstandHorizontal = (int)Math.Round(SliderHorizontal.Value);
            _model.AktOrganigramm.AbstandVertikal = (int)Math.Round(SliderVertikal.Value);
            _istAnzeigeGeaendert = true;
            _model.ParentPage?.UebernehmeEinstellungen();
            _model.ParentPage?.AnordnungAusfuehren(false);
        }

        /// <summary>
        /// Unlike the spacing handler, zoom only re-runs the arrangement and does not call
        /// UebernehmeEinstellungen.
        /// </summary>
        private void OnZoomChanged(object sender, RoutedPropertyChangedEventArgs<double> e)
        {
            if (!IsLoaded)
                return;
            _model.AktOrganigramm.ZoomFaktor = (decimal)SliderZoom.Value;
            _istAnzeigeGeaendert = true;
            _model.ParentPage?.AnordnungAusfuehren(false);
        }

        private void OnSpeichernClick(object sender, RoutedEventArgs e)
        {
            // Commits a legend cell still in edit mode so its value is in TableLegende before it
            // is read.
            GridLegende.CommitEdit();
            if (!_model.IsReadOnly)
                _model.AktOrganigramm.Legende = TableLegende.Where(a => !string.IsNullOrWhiteSpace(a.Bezeichnung)).ToList();

            // Set before Close so the Closed handler does not restore the copy.
            _istGespeichert = true;
            // When nothing differs from the copy, nothing is persisted and the dialog just closes.
            if (IstGeaendert())
            {
                _model.ParentPage?.UebernehmeEinstellungen();
                _model.EinstellungenSpeichern(true);
            }
            Close();
        }

        private void OnAbbrechenClick(object sender, RoutedEventArgs e)
        {
            Close();
        }

        private void OnDialogClosed(object sender, Telerik.Windows.Controls.WindowClosedEventArgs e)
        {
            if (_istGespeichert)
                return;
            // Reached on cancel and on the window close button, undoing all live edits.
            _model.AktOrganigramm.CopyFrom(_sicherung);
            // Refreshes only if a live preview changed the page; otherwise the page already
            // matches the restored state.
            if (_istAnzeigeGeaendert)
            {
                _model.ParentPage?.UebernehmeEinstellungen();
                _model.ParentPage?.AnordnungAusfuehren(false);
            }
        }

        /// <summary>
        /// Compares field by field against the copy and returns at the first difference. Only the
        /// fields listed here, plus the legend, can trigger a save.
        /// </summary>
        private bool IstGeaendert()
        {
            DataBridalorOrganigramm aktuell = _model.AktOrganigramm;
            if (aktuell.LayoutArt != _sicherung.LayoutArt)
                return true;
            if (aktuell.AbstandHorizontal != _sicherung.AbstandHorizontal)
                return true;
            if (aktuell.AbstandVertikal != _sicherung.AbstandVertikal)
                return true;
            if (aktuell.ZoomFaktor != _sicherung.ZoomFaktor)
                return true;
            if (aktuell.Attribut1 != _sicherung.Attribut1)
                return true;
            if (aktuell.Attribut2 != _sicherung.Attribut2)
                return true;
            if (aktuell.Attribut3 != _sicherung.Attribut3)
                return true;
            if (aktuell.Attribut4 != _sicherung.Attribut4)
                return true;
            if (aktuell.IsNameAnzeigen != _sicherung.IsNameAnzeigen)
                return true;
            if (aktuell.IsMitarbeiterfotoAnzeigen != _sicherung.IsMitarbeiterfotoAnzeigen)
                return true;
            if (aktuell.IsAnsichtAbteilungen != _sicherung.IsAnsichtAbteilungen)
                return true;
            if (aktuell.IsAnsichtStandorte != _sicherung.IsAnsichtStandorte)
                return true;
            if (aktuell.IsAnsichtKostenstellen != _sicherung.IsAnsichtKostenstellen)
                return true;
            if (aktuell.IsMitarbeiterlisteAnzeigen != _sicherung.IsMitarbeiterlisteAnzeigen)
                return true;
            if (aktuell.IsLegende != _sicherung.IsLegende)
                return true;
            return IstLegendeGeaendert(aktuell.Legende, _sicherung.Legende);
        }

        /// <summary>
        /// A null list counts as empty. Entries are compared by position, so the same entries in a
        /// different order count as a change. For example, numbers [1,3] against [1,3] are equal,
        /// while [1] against [1,3] differ by count.
        /// </summary>
        private static bool IstLegendeGeaendert(List<DataBridalorOrganigrammLegende> aktuell, List<DataBridalorOrganigrammLegende> vorher)
        {
            List<DataBridalorOrganigrammLegende> aktuelleListe = aktuell ?? new List<DataBridalorOrganigrammLegende>();
            List<DataBridalorOrganigrammLegende> vorherListe = vorher ?? new List<DataBridalorOrganigrammLegende>();
            if (aktuelleListe.Count != vorherListe.Count)
                return true;
            for (int i = 0; i < aktuelleListe.Count; i++)
            {
                DataBridalorOrganigrammLegende akt = aktuelleListe[i];
                DataBridalorOrganigrammLegende alt = vorherListe[i];
                if (akt.Nummer != alt.Nummer)
                    return true;
                if (akt.Bezeichnung != alt.Bezeichnung)
                    return true;
                if (akt.FkBridalorFarbePaletteLfdNr != alt.FkBridalorFarbePaletteLfdNr)
                    return true;
                if (akt.IconKey != alt.IconKey)
                    return true;
            }
            return false;
        }
    }
}
