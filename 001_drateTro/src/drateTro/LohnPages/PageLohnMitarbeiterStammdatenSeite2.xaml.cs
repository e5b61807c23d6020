/*
 * Builds the second employee master-data page in code. CreateFelder lays out text boxes, combo
 * boxes and checkboxes in GridMain through a field helper, and the shared main model then becomes
 * the DataContext that the field paths start from. The helper keys each control by an
 * eFeldStammdaten value, and CheckButtons uses those keys to find the company-car fields again.
 * CheckButtons runs when the page loads and on each click of the company-car checkbox. It shows
 * the car details only while MainModel.AktMitarbeiter.IsFirmenwagen is true.
 */
using drateTro.LohnModel;
using drateTro.GlobalPages;
using privoRo.Lohn;
using privoRo.Global;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;

using static privoRo.Global.MyGlobalEnums;

namespace drateTro.LohnPages
{
    public partial class PageLohnMitarbeiterStammdatenSeite2 : Page, IMyPageLohnMitarbeiterstammdaten
    {
        /// <summary>
        /// Field helper that holds the created controls and looks them up by eFeldStammdaten key;
        /// it is null until CreateFelder runs in the constructor, so CheckButtons must not run
        /// before that.
        /// </summary>
        private ModelLohnMitarbeiterStammdatenFeld _felder;

        public PageLohnMitarbeiterStammdatenSeite2(ModelLohnMitarbeiterStammdatenMain mainModel)
        {
            MainModel = mainModel;
            // InitializeComponent must come first because CreateFelder hands the XAML-created
            // GridMain to the helper and adds panels to it; CreateFelder also reads MainModel, so
            // that assignment must precede both.
            InitializeComponent();
            CreateFelder();

            // Set after the controls exist; WPF passes the DataContext down to every control
            // inside GridMain, so paths starting at AktMitarbeiter resolve against MainModel.
            DataContext = MainModel;

            // WPF can raise Loaded again each time the page re-enters the visual tree, and each
            // time the current IsFirmenwagen value is applied anew.
            Loaded += PageLohnMitarbeiterStammdatenSeite2_Loaded;
        }

        private void PageLohnMitarbeiterStammdatenSeite2_Loaded(object sender, RoutedEventArgs e)
        {
            CheckButtons();
        }

        /// <summary>
        /// In calls with two leading numbers these are the GridMain row and column, the same
        /// placement the working-time panels get by hand through Grid.SetRow and Grid.SetColumn;
        /// column 0 holds insurance data, column 3 tax, education and working time, and column 6
        /// company car and benefits.
        /// </summary>
        private void CreateFelder()
        {
            _felder = new ModelLohnMitarbeiterStammdatenFeld(MainModel.MandantMitarbeiterLfdNr);
            _felder.GridMain = GridMain;
            // A bool copied once here, so a later change of MainModel.IsFestgeschrieben does not
            // reach the helper through this assignment.
            _felder.IsFestgeschrieben = MainModel.IsFestgeschrieben;

            // Each call pairs a label resource key, a property path below AktMitarbeiter and the
            // eFeldStammdaten key under which the helper keeps the control; combo box calls also
            // pass the MainModel table that supplies their choices.
            _felder.AddFeldString(0, 0, "GlobalLabel-Sozialversicherungsnummer", "AktMitarbeiter.Sozialversicherungsnummer", eFeldStammdaten.Sozialversicherungsnummer);

            _felder.AddFeldCombobox(1, 0, "GlobalLabel-Krankenkasse", "AktMitarbeiter.KrankenkasseBetriebsnummer", eFeldStammdaten.KrankenkasseBetriebsnummer, MainModel.TableKrankenkasse);
            _felder.AddFeldString(2, 0, "GlobalLabel-NeueKrankenkasse", "AktMitarbeiter.KrankenkasseNameAbweichend", eFeldStammdaten.KrankenkasseNameAbweichend);
            _felder.AddFeldCheckbox(3, 0, "GlobalHeader-IsKinder", "AktMitarbeiter.IsKinderVorhanden", eFeldStammdaten.IsKinderVorhanden);
            _felder.AddFeldString(8, 0, "GlobalLabel-LaenderA1", "AktMitarbeiter.LaenderA1", eFeldStammdaten.LaenderA1);
            _felder.AddFeldCheckbox(10, 0, "GlobalHeader-IsSchwerbehindert", "AktMitarbeiter.IsSchwerbehindert", eFeldStammdaten.IsSchwerbehindert);
            _felder.AddFeldCheckbox(11, 0, "GlobalHeader-IsUnstaendigBeschaeftigt", "AktMitarbeiter.IsUnstaendigeBeschaeftigung", eFeldStammdaten.IsUnstaendigeBeschaeftigung);
            _felder.AddFeldCheckbox(12, 0, "GlobalHeader-IsHauptbeschaeftigung", "AktMitarbeiter.IsHauptbeschaeftigung", eFeldStammdaten.IsHauptbeschaeftigung);
            _felder.AddFeldCombobox(13, 0, "GlobalLabel-WeiteresArbeitsverhaeltnis", "AktMitarbeiter.WeiteresArbeitsverhaeltnis", eFeldStammdaten.WeiteresArbeitsverhaeltnis, MainModel.TableWeiteresArbeitsverhaeltnis);

            _felder.AddFeldString(0, 3, "GlobalLabel-Identifikationsnummer", "AktMitarbeiter.Identifikationsnummer", eFeldStammdaten.Identifikationsnummer);
            _felder.AddFeldCombobox(1, 3, "GlobalLabel-Finanzamt", "AktMitarbeiter.Finanzamtnummer", eFeldStammdaten.Finanzamtnummer, MainModel.TableFinanzamt);
            // Steuerklasse and Kinderfreibetrag share one cell: AddFeldLabelStack places a label
            // at row 2, column 3 and returns a StackPanel, and the next two overloads put the
            // combo box and text box into it, passing 105 where the other calls pass row and
            // column.
            StackPanel SteuerklasseKinderfreibetrag = _felder.AddFeldLabelStack(2, 3, "GlobalLabel-SteuerklasseKinder", eFeldStammdaten.Steuerklasse);
            _felder.AddFeldCombobox(SteuerklasseKinderfreibetrag, "AktMitarbeiter.Steuerklasse", 105, eFeldStammdaten.Steuerklasse, MainModel.TableSteuerklasse);
            _felder.AddFeldString(SteuerklasseKinderfreibetrag, "AktMitarbeiter.Kinderfreibetrag", 105, eFeldStammdaten.Kinderfreibetrag);
            _felder.AddFeldCombobox(3, 3, "GlobalLabel-KonfessionMitarbeiter", "AktMitarbeiter.KonfessionNummerMitarbeiter", eFeldStammdaten.KonfessionNummerMitarbeiter, MainModel.TableKonfession);
            _felder.AddFeldCombobox(4, 3, "GlobalLabel-KonfessionEhegatte", "AktMitarbeiter.KonfessionNummerEhegatte", eFeldStammdaten.KonfessionNummerEhegatte, MainModel.TableKonfession);
            _felder.AddFeldString(6, 3, "GlobalLabel-Beruf", "AktMitarbeiter.Berufsbezeichnung", eFeldStammdaten.Berufsbezeichnung);
            _felder.AddFeldCombobox(7, 3, "GlobalLabel-Schulabschluss", "AktMitarbeiter.Schulabschluss", eFeldStammdaten.Schulabschluss, MainModel.TableSchulabschluss);
            _felder.AddFeldCombobox(8, 3, "GlobalLabel-Berufsausbildung", "AktMitarbeiter.HoechsteBerufsausbildung", eFeldStammdaten.HoechsteBerufsausbildung, MainModel.TableHoechsteBerufsausbildung);

            // Arbeitszeit Überschriftszeile
            StackPanel SpArbeitszeitUeberschrift = new StackPanel() { Orientation = Orientation.Horizontal };
            // Rows 10 and 11 of column 3 each hold seven day cells side by side, so they are
            // horizontal StackPanels placed, spanned over two columns and added to GridMain by
            // hand.
            Grid.SetRow(SpArbeitszeitUeberschrift, 10);
            Grid.SetColumn(SpArbeitszeitUeberschrift, 3);
            Grid.SetColumnSpan(SpArbeitszeitUeberschrift, 2);
            // All seven headers, all seven day cells and the weekly total at row 12 use the single
            // key WoechentlicheArbeitszeit rather than one key per day.
            _felder.AddFeldLabel(SpArbeitszeitUeberschrift, "GlobalHeader-Mo", 48, eFeldStammdaten.WoechentlicheArbeitszeit);
            _felder.AddFeldLabel(SpArbeitszeitUeberschrift, "GlobalHeader-Di", 48, eFeldStammdaten.WoechentlicheArbeitszeit);
            _felder.AddFeldLabel(SpArbeitszeitUeberschrift, "GlobalHeader-Mi", 48, eFeldStammdaten.WoechentlicheArbeitszeit);
            _felder.AddFeldLabel(SpArbeitszeitUeberschrift, "GlobalHeader-Do", 48, eFeldStammdaten.WoechentlicheArbeitszeit);
            _felder.AddFeldLabel(SpArbeitszeitUeberschrift, "GlobalHeader-Fr", 48, eFeldStammdaten.WoechentlicheArbeitszeit);
            _felder.AddFeldLabel(SpArbeitszeitUeberschrift, "GlobalHeader-Sa", 48, eFeldStammdaten.WoechentlicheArbeitszeit);
            _felder.AddFeldLabel(SpArbeitszeitUeberschrift, "GlobalHeader-So", 48, eFeldStammdaten.WoechentlicheArbeitszeit);
            GridMain.Children.Add(SpArbeitszeitUeberschrift);

            StackPanel SpArbeitszeit = new StackPanel() { Orientation = Orientation.Horizontal };
            Grid.SetRow(SpArbeitszeit, 11);
            Grid.SetColumn(SpArbeitszeit, 3);
            Grid.SetColumnSpan(SpArbeitszeit, 2);
            // Each weekday cell has its own AktMitarbeiter property, separate from the
            // WoechentlicheArbeitszeit total; nothing on this page computes one from the other.
            _felder.AddFeldString(SpArbeitszeit, "AktMitarbeiter.ArbeitszeitMontag", 48, eFeldStammdaten.WoechentlicheArbeitszeit);
            _felder.AddFeldString(SpArbeitszeit, "AktMitarbeiter.ArbeitszeitDienstag", 48, eFeldStammdaten.WoechentlicheArbeitszeit);
            _felder.AddFeldString(SpArbeitszeit, "AktMitarbeiter.ArbeitszeitMittwoch", 48, eFeldStammdaten.WoechentlicheArbeitszeit);
            _felder.AddFeldString(SpArbeitszeit, "AktMitarbeiter.ArbeitszeitDonnerstag", 48, eFeldStammdaten.WoechentlicheArbeitszeit);
            _felder.AddFeldString(SpArbeitszeit, "AktMitarbeiter.ArbeitszeitFreitag", 48, eFeldStammdaten.WoechentlicheArbeitszeit);
            _felder.AddFeldString(SpArbeitszeit, "AktMitarbeiter.ArbeitszeitSamstag", 48, eFeldStammdaten.WoechentlicheArbeitszeit);
            _felder.AddFeldString(SpArbeitszeit, "AktMitarbeiter.ArbeitszeitSonntag", 48, eFeldStammdaten.WoechentlicheArbeitszeit);
            GridMain.Children.Add(SpArbeitszeit);

            _felder.AddFeldString(12, 3, "GlobalLabel-WoechentlicheArbeitszeit", "AktMitarbeiter.WoechentlicheArbeitszeit", eFeldStammdaten.WoechentlicheArbeitszeit);
            _felder.AddFeldString(14, 3, "GlobalLabel-UrlaubsanspruchTageVollesJahr", "AktMitarbeiter.UrlaubsanspruchTageVollesJahr", eFeldStammdaten.UrlaubsanspruchTageVollesJahr);


            // The checkbox at row 0 of column 6 governs rows 1 to 7 below it, which CheckButtons
            // shows or hides.
            _felder.AddFeldCheckbox(0, 6, "GlobalHeader-IsFirmenwagen", "AktMitarbeiter.IsFirmenwagen", eFeldStammdaten.IsFirmenwagen);
            _felder.AddFeldString(1, 6, "GlobalLabel-PkwKennzeichen", "AktMitarbeiter.PkwKennzeichen", eFeldStammdaten.PkwKennzeichen);
            _felder.AddFeldString(2, 6, "GlobalLabel-PkwMarke", "AktMitarbeiter.PkwMarke", eFeldStammdaten.PkwMarke);
            _felder.AddFeldString(3, 6, "GlobalLabel-PkwModell", "AktMitarbeiter.PkwModell", eFeldStammdaten.PkwModell);
            _felder.AddFeldString(4, 6, "GlobalLabel-PkwIdentifizierungsnummer", "AktMitarbeiter.PkwIdentifizierungsnummer", eFeldStammdaten.PkwIdentifizierungsnummer);
            _felder.AddFeldCheckbox(5, 6, "GlobalHeader-PkwIsPrivatanteil", "AktMitarbeiter.PkwIsPrivatanteil", eFeldStammdaten.PkwIsPrivatanteil);
            _felder.AddFeldCheckbox(6, 6, "GlobalHeader-PkwIsErsteTaetigkeitsstaette", "AktMitarbeiter.PkwIsErsteTaetigkeitsstaette", eFeldStammdaten.PkwIsErsteTaetigkeitsstaette);
            _felder.AddFeldString(7, 6, "GlobalLabel-PkwEntfernungWohnungErsteTaetigkeitsstaette", "AktMitarbeiter.PkwEntfernungWohnungErsteTaetigkeitsstaette", eFeldStammdaten.PkwEntfernungWohnungErsteTaetigkeitsstaette);
            _felder.AddFeldCombobox(9, 6, "GlobalLabel-Reisekostenrichtlinie", "AktMitarbeiter.ReisekostenrichtlinieLfdNr", eFeldStammdaten.ReisekostenrichtlinieLfdNr, MainModel.TableReisekostentrichtlinie);
            _felder.AddFeldCheckbox(11, 6, "GlobalHeader-IsBetrieblicheAltersvorsorge", "AktMitarbeiter.IsBetrieblicheAltersvorsorge", eFeldStammdaten.IsBetrieblicheAltersvorsorge);
            _felder.AddFeldCheckbox(13, 6, "GlobalHeader-IsVermoegenswirksameLeistungen", "AktMitarbeiter.IsVermoegenswirksameLeistungen", eFeldStammdaten.IsVermoegenswirksameLeistungen);

            // The click handler is attached only if the helper returned a checkbox for
            // IsFirmenwagen; without one, clicks do not update the car fields, but the Loaded pass
            // still runs.
            if (_felder.GetCheckbox(eFeldStammdaten.IsFirmenwagen) != null)
            {
                _felder.GetCheckbox(eFeldStammdaten.IsFirmenwagen).Click += PageLohnMitarbeiterStammdatenSeite2_Click;
            }
        }

        /// <summary>
        /// Re-evaluates the car fields on every click, reading the flag from MainModel rather than
        /// from the sender.
        /// </summary>
        private void PageLohnMitarbeiterStammdatenSeite2_Click(object sender, RoutedEventArgs e)
        {
            CheckButtons();
        }
        private void Feld_LostKeyboardFocus(object sender, KeyboardFocusChangedEventArgs e)
        {
        }
        /// <summary>
        /// AktMitarbeiter must not be null here. Example: with IsFirmenwagen false, the seven
        /// fields from PkwKennzeichen to PkwEntfernungWohnungErsteTaetigkeitsstaette are hidden;
        /// ticking the box shows all seven, while the checkbox itself and the travel, pension and
        /// savings rows stay untouched.
        /// </summary>
        private void CheckButtons()
        {
            bool IsFirmenwagen = MainModel.AktMitarbeiter.IsFirmenwagen;

            _felder.SetVisibility(eFeldStammdaten.PkwKennzeichen, IsFirmenwagen);
            _felder.SetVisibility(eFeldStammdaten.PkwMarke, IsFirmenwagen);
            _felder.SetVisibility(eFeldStammdaten.PkwModell, IsFirmenwagen);
            _felder.SetVisibility(eFeldStammdaten.PkwIdentifizierungsnummer, IsFirmenwagen);
            _felder.SetVisibility(eFeldStammdaten.PkwIsPrivatanteil, IsFirmenwagen);
            _felder.SetVisibility(eFeldStammdaten.PkwIsErsteTaetigkeitsstaette, IsFirmenwagen);
            _felder.SetVisibility(eFeldStammdaten.PkwEntfernungWohnungErsteTaetigkeitsstaette, IsFirmenwagen);
        }

        #region IMyPageLohnMitarbeiterstammdaten

        public DlgLohnMitarbeiterStammdatenMain ParentPage { get; set; }
        public ModelLohnMitarbeiterStammdatenMain MainModel { get; set; }

        public void OnPageExit()
        {
        }

        #endregion
    }
}
