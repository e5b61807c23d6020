/*
 * View model for editing the settings of one evaluation field. The constructor fills the option
 * lists for the combo boxes and derives a set of visibility flags from the field's
 * EinstellungenAnzeigen flags and its chosen source (FeldAggregationHerkunft). It then subscribes
 * to the field's PropertyChanged and replays three property names through the same handler, so
 * that the dependent flags are set up the same way they are later recomputed. ResetUnusedProps
 * reads those flags and clears values whose editors are hidden, so it depends on the flags being
 * current. Formula editing goes through CommandOpenCalcEditor and the nested
 * FormelAusdruckWrapper, which converts between the bracketed expression stored on the field and a
 * display text.
 */
using drateTro.Global;
using drateTro.GlobalPages;
using drateTro.UserControls;
using privoRo.Global;
using MyGlobal = drateTro.Global.MyGlobal;
using privoRo.Lohn;
using privoRo.Lohn.Auswertungen;
using privoRo.Lohn.Auswertungen.Einstellungen;
using privoRo.Lohn.Funktionsmatrix;
using Telerik.Windows.Data;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using drateTro.LohnAuswertungenPages;
using drateTro.LohnAuswertungenPagesNeu;
using ReactiveUI.Primitives;
using ReactiveUI;

namespace drateTro.LohnAuswertungenNeu
{
    /// <summary>
    /// Edits the passed field object in place: every setting chosen here is written straight onto
    /// Feld rather than onto a copy. The IMyModelBackgroundWorker methods are implemented with
    /// empty bodies.
    /// </summary>
    public class ModelLohnAuswertungEinstellungFeldBearbeiten : ModelLohnAuswertungEinstellungFilterBase, IMyModelBackgroundWorker
    {
        private RadObservableCollection<MyLBImageButton>? _buttons;
        /// <summary>
        /// The field being edited, shared with the formula dialog opened by CommandOpenCalcEditor.
        /// </summary>
        private DataLohnAuswertungEinstellungenFeld _feld;
        private string _feldBearbeitenHeader;
        private string _feldParameter1Translation;
        private string _feldParameter2Translation;
        private RadObservableCollection<MyLohnAuswertungEinstellungenFeld> _feldEinstellungen;
        private bool _isAggregationAuswaehlenAnzeigen;
        private bool _isAggregationFilterAuswaehlenAnzeigen;
        private bool _isAggregationHerkunftAuswaehlenAnzeigen;
        private bool _isAggregationSubFilterAuswaehlenAnzeigen;
        private bool _isFeldFehlzeitenKategorieVisible;
        private bool _isFeldFormatierungVisible;
        private bool _isFeldFormelVisible;
        private bool _isFeldGruppierungVisible;
        private bool _isFeldKategorieAuswaehlenAnzeigen;
        private bool _isUmrechnungVollzeitEquivalentAnzeigen;
        private bool _isFeldGruppierungSpalteVisible;
        private bool _isFeldHerkunftLohnartVisible;
        private bool _isMatrixGruppeAuswaehlenAnzeigen;
        private bool _isStaticTextVisible;

        /// <summary>
        /// Set once in the constructor from Feld.Parameter.
        /// </summary>
        private bool _isInteger2Werte;
        private bool _isDatum1Wert;
        /// <summary>
        /// Nullable backing field; the FormelAusdruck getter replaces null with an empty wrapper on
        /// first read.
        /// </summary>
        private FormelAusdruckWrapper? _formelAusdruck;
        private RadObservableCollection<DataCombobox<MyGlobalEnums.eFeldAggregationBerechnen>> _tableAggregation;
        private RadObservableCollection<DataCombobox<MyGlobalEnums.eFeldAggregationFilter>> _tableAggregationFilter;
        private RadObservableCollection<DataCombobox<MyGlobalEnums.eFeldAggregationHerkunft>> _tableAggregationHerkunft;
        private RadObservableCollection<DataLohnAggregationKategorie> _tableAggregationKategorie;
        private RadObservableCollection<DataCombobox<MyGlobalEnums.eFeldAggregationSubFilter>> _tableAggregationSubFilter;
        private RadObservableCollection<DataLohnFehlzeitenKategorie> _tableFehlzeitenKategorie;

        public ModelLohnAuswertungEinstellungFeldBearbeiten(DataLohnAuswertungEinstellungenFeld feld, IEnumerable<DataLohnAggregationKategorie> dataLohnAggregationKategorien, IEnumerable<DataLohnFehlzeitenKategorie> lohnFehlzeitenKategorien,
            IEnumerable<DataLohnBridalorFunktionsmatrixGruppe> bridalorFunktionmatrixGruppen, List<DataLohnAuswertungEinstellungenFeld> alleFelder, List<DataLohnAuswertungEinstellungenFeld> ausgewaehlteFelder, Type typeFelder)
        {
            // Feld must be assigned first, because IsFeldCalcWertString and every flag computed
            // below read it.
            Feld = feld;
            TypeFelder = typeFelder;

            // Builds the display form of the stored formula. For example, "[A]*2" becomes "A*2"
            // when a field named A is in alleFelder.
            FormelAusdruck = new FormelAusdruckWrapper(Feld.Formel, alleFelder);

            TableAggregation = new RadObservableCollection<DataCombobox<MyGlobalEnums.eFeldAggregationBerechnen>>(MyGlobalEnums.TableAggregationBerechnen);
            // TableAggregationFilter has no setter, so it is filled through its lazily created
            // collection rather than replaced.
            TableAggregationFilter.AddRange(MyGlobalEnums.TableFeldAggregationFilter);
            TableAggregationSubFilter.AddRange(MyGlobalEnums.TableFeldAggregationSubFilter);
            TableAggregationHerkunftLohnart = new RadObservableCollection<DataCombobox<MyGlobalEnums.eFeldAggregationHerkunftLohnart>>(MyGlobalEnums.TableFeldAggregationHerkunftLohnart);
            TableBridalorFunktionMatrixGruppen = new RadObservableCollection<DataLohnBridalorFunktionsmatrixGruppe>(bridalorFunktionmatrixGruppen ?? new List<DataLohnBridalorFunktionsmatrixGruppe>());
            // String-valued calculated fields get their own list of sources; all other fields get
            // the general list.
            if (IsFeldCalcWertString())
                TableAggregationHerkunft.AddRange(MyGlobalEnums.TableFeldAggregationHerkunftString);
            else
                TableAggregationHerkunft.AddRange(MyGlobalEnums.TableFeldAggregationHerkunft);
            TableAusgewaehlteFelder = ausgewaehlteFelder;
            TableAggregationKategorie = new RadObservableCollection<DataLohnAggregationKategorie>(dataLohnAggregationKategorien);
            TableFehlzeitenKategorien = new RadObservableCollection<DataLohnFehlzeitenKategorie>(lohnFehlzeitenKategorien);

            // The formatting list is picked once, from the field's current format: date formats
            // offer only the date list, and nothing in this class rebuilds it when the format
            // changes later.
            TableFeldFormatierungen = new RadObservableCollection<DataCombobox<MyGlobalEnums.eSpalteFormatierung>>(MyGlobalEnums.IsDatumFormatierung(feld.SpalteFormatierung) ? MyGlobalEnums.TableFeldFormatierungDatum : MyGlobalEnums.TableFeldFormatierung);
            TableZeileAggregation = new RadObservableCollection<DataCombobox<MyGlobalEnums.eZeileAggregationBerechnen>>(MyGlobalEnums.TableZeileAggregationBerechnen);

            IsUmrechnungVollzeitEquivalentAnzeigen = feld.EinstellungenAnzeigen.HasFlag(DataLohnAuswertungAttributeAuswertung.eEinstellungenAnzeigen.UmrechnungVollzeitaequivalent);
            IsAggregationAuswaehlenAnzeigen = feld.EinstellungenAnzeigen.HasFlag(DataLohnAuswertungAttributeAuswertung.eEinstellungenAnzeigen.AggregationAuswaehlen);
            // The source selector is shown either because the field's flag requests it or because
            // the field is a string calculation, even without that flag.
            IsAggregationHerkunftAuswaehlenAnzeigen = feld.EinstellungenAnzeigen.HasFlag(DataLohnAuswertungAttributeAuswertung.eEinstellungenAnzeigen.AggregationHerkunftAuswaehlen) || this.IsFeldCalcWertString();
            IsAggregationFilterAuswaehlenAnzeigen = feld.EinstellungenAnzeigen.HasFlag(DataLohnAuswertungAttributeAuswertung.eEinstellungenAnzeigen.AggregationFilterAuswaehlen);
            IsFeldFormatierungVisible = feld.EinstellungenAnzeigen.HasFlag(DataLohnAuswertungAttributeAuswertung.eEinstellungenAnzeigen.EinheitAuswaehlen);
            // The formula editor also appears when the source is already Formel, even if the
            // field's flags do not request it.
            IsFeldFormelVisible = feld.EinstellungenAnzeigen.HasFlag(DataLohnAuswertungAttributeAuswertung.eEinstellungenAnzeigen.Formel)
                ||
                Feld.FeldAggregationHerkunft == MyGlobalEnums.eFeldAggregationHerkunft.Formel;
            IsFeldGruppierungVisible = feld.EinstellungenAnzeigen.HasFlag(DataLohnAuswertungAttributeAuswertung.eEinstellungenAnzeigen.Gruppierung);
            // Must run after IsAggregationHerkunftAuswaehlenAnzeigen is set above, because it
            // reads that flag.
            IsMatrixGruppeAuswaehlenAnzeigen = IsAggregationHerkunftAuswaehlenAnzeigen && Feld.FeldAggregationHerkunft == MyGlobalEnums.eFeldAggregationHerkunft.Funktionsmatrix;
            IsStaticTextVisible = feld.EinstellungenAnzeigen.HasFlag(DataLohnAuswertungAttributeAuswertung.eEinstellungenAnzeigen.Textfeld);

            IsInteger2Werte = feld.Parameter == DataLohnAuswertungAttributeAuswertung.eParameter.Integer2Werte;
            IsDatum1Wert = feld.Parameter == DataLohnAuswertungAttributeAuswertung.eParameter.Datum1Wert;

            // The translated header is used as a format string, and BezeichnungGlobal fills
            // placeholder {0}.
            FeldBearbeitenHeader = string.Format(MyGlobal.GetTranslation("GlobalHeader-FeldBearbeiten"), Feld.BezeichnungGlobal);
            // When a key is null or empty, the matching translation property keeps its default
            // value.
            if (!string.IsNullOrEmpty(feld.BezeichnungParameter1Key))
                FeldParameter1Translation = MyGlobal.GetTranslation(feld.BezeichnungParameter1Key);
            if (!string.IsNullOrEmpty(feld.BezeichnungParameter2Key))
                FeldParameter2Translation = MyGlobal.GetTranslation(feld.BezeichnungParameter2Key);

            // Later changes to the field's source, filter or row aggregation recompute the
            // dependent visibility flags.
            Feld.PropertyChanged += Feld_PropertyChanged;
            // Replays the three handled property names with a null sender so the dependent flags
            // start out consistent. The order matters: the source case can clear
            // IsAggregationFilterAuswaehlenAnzeigen, and the filter case reads that flag to derive
            // the sub-filter flag.
            Feld_PropertyChanged(null, new PropertyChangedEventArgs(nameof(Feld.FeldAggregationHerkunft)));
            Feld_PropertyChanged(null, new PropertyChangedEventArgs(nameof(Feld.FeldAggregationFilter)));
            Feld_PropertyChanged(null, new PropertyChangedEventArgs(nameof(Feld.ZeileAggregation)));

            // Opens the formula dialog with a name-sorted copy of all fields. The dialog is handed
            // the same Feld object. Only when ShowDialog returns true are the dialog's formula
            // taken over and its expression text written back to Feld.Formel.
            CommandOpenCalcEditor = ReactiveCommand.Create(() =>
            {
                var page = new DlgPageLohnAuswertungEinstellungFeldFormel(Feld, alleFelder.OrderBy(x => x.FeldName).ToList(), ausgewaehlteFelder, typeFelder);
                if (page.ShowDialog() == true)
                {
                    FormelAusdruck = page.Formel;
                    // Assigning Feld.Formel can raise PropertyChanged on the field, but the
                    // handler ignores every property name other than the three it switches on.
                    Feld.Formel = FormelAusdruck.ExpressionText;
                }
            });
        }

        /// <summary>
        /// True only when both conditions hold: the field is in the ErrechneteWerte category and
        /// its name starts with "CalcWertString".
        /// </summary>
        private bool IsFeldCalcWertString()
        {
            return Feld.Kategorie == DataLohnAuswertungAttributeAuswertung.eKategorie.ErrechneteWerte
                   && Feld.FeldName.StartsWith("CalcWertString");
        }

        /// <summary>
        /// Empty; no refresh work is done at the start of a background action.
        /// </summary>
        public void BeginRefresh(MyPageBackgroundWorker.eAction action)
        {
        }

        /// <summary>
        /// Empty; no work is done at the end of a background action.
        /// </summary>
        public void EndRefresh(MyPageBackgroundWorker.eAction action)
        {
        }

        /// <summary>
        /// Recomputes visibility flags from the field's current values. The sender is not used,
        /// which is why the constructor can call this with null.
        /// </summary>
        private void Feld_PropertyChanged(object? sender, PropertyChangedEventArgs e)
        {
            switch (e.PropertyName)
            {
                case nameof(Feld.FeldAggregationHerkunft):

                    // The aggregation category selector needs the FeldKategorieAuswaehlen flag and
                    // one of four wage-type sources. For example, a source of
                    // AggregationLohnartenSoll shows it, while AggregationFehlzeitenDatev does
                    // not.
                    IsFeldKategorieAuswaehlenAnzeigen = Feld.EinstellungenAnzeigen.HasFlag(DataLohnAuswertungAttributeAuswertung.eEinstellungenAnzeigen.FeldKategorieAuswaehlen)
                                                        && (Feld.FeldAggregationHerkunft == MyGlobalEnums.eFeldAggregationHerkunft.AggregationLohnartenIstZuordnungsmonat
                                                            || Feld.FeldAggregationHerkunft == MyGlobalEnums.eFeldAggregationHerkunft.AggregationLohnartenIstAbrechnungsmonat
                                                            || Feld.FeldAggregationHerkunft == MyGlobalEnums.eFeldAggregationHerkunft.AggregationLohnartenSoll
                                                            || Feld.FeldAggregationHerkunft == MyGlobalEnums.eFeldAggregationHerkunft.AggregationLohnartenFiktiv);
                    // Same flag as above, but limited to the two Ist sources, so the Soll and
                    // Fiktiv sources show the category selector without this one.
                    IsFeldHerkunftLohnartVisible = Feld.EinstellungenAnzeigen.HasFlag(DataLohnAuswertungAttributeAuswertung.eEinstellungenAnzeigen.FeldKategorieAuswaehlen)
                        && (Feld.FeldAggregationHerkunft == MyGlobalEnums.eFeldAggregationHerkunft.AggregationLohnartenIstZuordnungsmonat
                            || Feld.FeldAggregationHerkunft == MyGlobalEnums.eFeldAggregationHerkunft.AggregationLohnartenIstAbrechnungsmonat);
                    // Depends only on the source and not on any display flag: either of the two
                    // absence sources shows the absence category.
                    IsFeldFehlzeitenKategorieVisible = Feld.FeldAggregationHerkunft == MyGlobalEnums.eFeldAggregationHerkunft.AggregationFehlzeitenDatev
                                                       || Feld.FeldAggregationHerkunft == MyGlobalEnums.eFeldAggregationHerkunft.AggregationFehlzeitenBridalor;
                    // Visible when the source is Formel or when the field's Formel flag is set.
                    IsFeldFormelVisible = Feld.FeldAggregationHerkunft == MyGlobalEnums.eFeldAggregationHerkunft.Formel
                                          || Feld.EinstellungenAnzeigen.HasFlag(DataLohnAuswertungAttributeAuswertung.eEinstellungenAnzeigen.Formel)
                                          || (Feld.EinstellungenAnzeigen.HasFlag(DataLohnAuswertungAttributeAuswertung.eEinstellungenAnzeigen.Formel)
                                              && Feld.Kategorie == DataLohnAuswertungAttributeAuswertung.eKategorie.Sonderfunktionen);

                    // Recomputed here as well as in the constructor, so choosing Funktionsmatrix
                    // as the source shows the matrix group selector, provided the source selector
                    // itself is shown.
                    IsMatrixGruppeAuswaehlenAnzeigen = IsAggregationHerkunftAuswaehlenAnzeigen && Feld.FeldAggregationHerkunft == MyGlobalEnums.eFeldAggregationHerkunft.Funktionsmatrix;

                    // A formula source hides the aggregation, filter, sub-filter and
                    // full-time-equivalent selectors. Nothing in this handler sets them back to
                    // true when the source changes away from Formel, so they stay hidden for the
                    // lifetime of this model.
                    if (Feld.FeldAggregationHerkunft == MyGlobalEnums.eFeldAggregationHerkunft.Formel)
                    {
                        IsAggregationAuswaehlenAnzeigen = false;
                        IsAggregationFilterAuswaehlenAnzeigen = false;
                        IsAggregationSubFilterAuswaehlenAnzeigen = false;
                        IsUmrechnungVollzeitEquivalentAnzeigen = false;
                    }

                    // Reset from the field's flag alone, which gives the same value the
                    // constructor computed.
                    IsFeldFormatierungVisible = Feld.EinstellungenAnzeigen.HasFlag(DataLohnAuswertungAttributeAuswertung.eEinstellungenAnzeigen.EinheitAuswaehlen);
                    break;

                case nameof(Feld.FeldAggregationFilter):
                    // The sub-filter starts out with the filter selector's own visibility and is
                    // then cleared for the filters listed below. For example, the filter
                    // Sollstunden always hides it, while an unlisted filter shows it exactly when
                    // the filter selector is shown.
                    IsAggregationSubFilterAuswaehlenAnzeigen = IsAggregationFilterAuswaehlenAnzeigen;
                    switch (Feld.FeldAggregationFilter)
                    {
                        case MyGlobalEnums.eFeldAggregationFilter.Keiner:
                        case MyGlobalEnums.eFeldAggregationFilter.Istwerte_1:
                        case MyGlobalEnums.eFeldAggregationFilter.Termine_1:
                        case MyGlobalEnums.eFeldAggregationFilter.Saldostunden:
                        case MyGlobalEnums.eFeldAggregationFilter.SaldostundenKumuliertAktJahr:
                        case MyGlobalEnums.eFeldAggregationFilter.Sollstunden:
                            IsAggregationSubFilterAuswaehlenAnzeigen = false;
                            break;
                    }

                    break;

                case nameof(Feld.ZeileAggregation):
                    // Reset first so that only the three reference-column aggregations below show
                    // the grouping column; every other value hides it.
                    IsFeldGruppierungSpalteVisible = false;
                    switch (Feld.ZeileAggregation)
                    {
                        case MyGlobalEnums.eZeileAggregationBerechnen.ProzentSummeSpalteSummeReferenzspalte:
                        case MyGlobalEnums.eZeileAggregationBerechnen.SummeNachRefererenzSpalte8:
                        case MyGlobalEnums.eZeileAggregationBerechnen.AnzahlNachRefererenzSpalte9:
                            IsFeldGruppierungSpalteVisible = true;
                            break;
                    }

                    break;
            }
        }

        /// <summary>
        /// Clears the settings whose editors are currently hidden: the two category keys are set to
        /// 0 and the sub-filter to Keiner. For example, after the source is set to Formel the
        /// sub-filter flag is false, so FeldAggregationSubFilter becomes Keiner. The result depends
        /// on the flags being current.
        /// </summary>
        public void ResetUnusedProps()
        {
            if (!IsFeldKategorieAuswaehlenAnzeigen)
                Feld.FkDatevLohnAggregationKategorieLfdNr = 0;
            if (!IsFeldFehlzeitenKategorieVisible)
                Feld.FkDatevLohnFehlzeitenKategorieLfdNr = 0;
            if (!IsAggregationSubFilterAuswaehlenAnzeigen)
                Feld.FeldAggregationSubFilter = MyGlobalEnums.eFeldAggregationSubFilter.Keiner;
        }

        // -----------------------------------------
        // PROPERTIES
        // -----------------------------------------
        public RadObservableCollection<MyLBImageButton> Buttons => _buttons ?? (_buttons = new RadObservableCollection<MyLBImageButton>());

        /// <summary>
        /// Created empty on first read; nothing in this class adds entries to it.
        /// </summary>
        public RadObservableCollection<MyLohnAuswertungEinstellungenFeld> FeldEinstellungen => _feldEinstellungen ?? (_feldEinstellungen = new RadObservableCollection<MyLohnAuswertungEinstellungenFeld>());

        public DataLohnAuswertungEinstellungenFeld Feld
        {
            get => _feld;
            // Assigning a different field here does not move the PropertyChanged subscription,
            // which stays on the object passed to the constructor.
            set => SetProperty(ref _feld, value);
        }

        /// <summary>
        /// Passed on unchanged to the formula dialog.
        /// </summary>
        public Type TypeFelder { get;}
        public RadObservableCollection<DataCombobox<MyGlobalEnums.eFeldAggregationBerechnen>> TableAggregation
        {
            get => _tableAggregation ?? (_tableAggregation = new RadObservableCollection<DataCombobox<MyGlobalEnums.eFeldAggregationBerechnen>>());
            set => SetProperty(ref _tableAggregation, value);
        }

        /// <summary>
        /// Getter-only and lazily created; the constructor fills it with AddRange.
        /// </summary>
        public RadObservableCollection<DataCombobox<MyGlobalEnums.eFeldAggregationFilter>> TableAggregationFilter
        {
            get => _tableAggregationFilter ?? (_tableAggregationFilter = new RadObservableCollection<DataCombobox<MyGlobalEnums.eFeldAggregationFilter>>());
        }

        public RadObservableCollection<DataCombobox<MyGlobalEnums.eFeldAggregationSubFilter>> TableAggregationSubFilter
        {
            get => _tableAggregationSubFilter ?? (_tableAggregationSubFilter = new RadObservableCollection<DataCombobox<MyGlobalEnums.eFeldAggregationSubFilter>>());
        }

        /// <summary>
        /// Getter-only and lazily created; its content depends on IsFeldCalcWertString at
        /// construction time.
        /// </summary>
        public RadObservableCollection<DataCombobox<MyGlobalEnums.eFeldAggregationHerkunft>> TableAggregationHerkunft
        {
            get => _tableAggregationHerkunft ?? (_tableAggregationHerkunft = new RadObservableCollection<DataCombobox<MyGlobalEnums.eFeldAggregationHerkunft>>());
        }

        /// <summary>
        /// The currently selected fields, kept as given and also handed to the formula dialog.
        /// </summary>
        public List<DataLohnAuswertungEinstellungenFeld> TableAusgewaehlteFelder { get; }

        public RadObservableCollection<DataLohnAggregationKategorie> TableAggregationKategorie
        {
            get => _tableAggregationKategorie ?? (_tableAggregationKategorie = new RadObservableCollection<DataLohnAggregationKategorie>());
            set => SetProperty(ref _tableAggregationKategorie, value);
        }

        public RadObservableCollection<DataLohnFehlzeitenKategorie> TableFehlzeitenKategorien
        {
            get => _tableFehlzeitenKategorie ?? (_tableFehlzeitenKategorie = new RadObservableCollection<DataLohnFehlzeitenKategorie>());
            set => SetProperty(ref _tableFehlzeitenKategorie, value);
        }

        /// <summary>
        /// Assigned once in the constructor and never replaced.
        /// </summary>
        public RadObservableCollection<DataCombobox<MyGlobalEnums.eSpalteFormatierung>> TableFeldFormatierungen { get; }
        public RadObservableCollection<DataCombobox<MyGlobalEnums.eZeileAggregationBerechnen>> TableZeileAggregation { get; private set; }


        public bool IsUmrechnungVollzeitEquivalentAnzeigen
        {
            get => _isUmrechnungVollzeitEquivalentAnzeigen;
            set => SetProperty(ref _isUmrechnungVollzeitEquivalentAnzeigen, value);
        }

        public bool IsAggregationAuswaehlenAnzeigen
        {
            get => _isAggregationAuswaehlenAnzeigen;
            set => SetProperty(ref _isAggregationAuswaehlenAnzeigen, value);
        }

        public bool IsAggregationFilterAuswaehlenAnzeigen
        {
            get => _isAggregationFilterAuswaehlenAnzeigen;
            set => SetProperty(ref _isAggregationFilterAuswaehlenAnzeigen, value);
        }

        public bool IsAggregationSubFilterAuswaehlenAnzeigen
        {
            get => _isAggregationSubFilterAuswaehlenAnzeigen;
            set => SetProperty(ref _isAggregationSubFilterAuswaehlenAnzeigen, value);
        }

        public bool IsAggregationHerkunftAuswaehlenAnzeigen
        {
            get => _isAggregationHerkunftAuswaehlenAnzeigen;
            set => SetProperty(ref _isAggregationHerkunftAuswaehlenAnzeigen, value);
        }

        public bool IsFeldKategorieAuswaehlenAnzeigen
        {
            get => _isFeldKategorieAuswaehlenAnzeigen;
            set => SetProperty(ref _isFeldKategorieAuswaehlenAnzeigen, value);
        }

        public bool IsFeldFehlzeitenKategorieVisible
        {
            get => _isFeldFehlzeitenKategorieVisible;
            set => SetProperty(ref _isFeldFehlzeitenKategorieVisible, value);
        }

        public bool IsFeldFormelVisible
        {
            get => _isFeldFormelVisible;
            set => SetProperty(ref _isFeldFormelVisible, value);
        }

        public bool IsFeldFormatierungVisible
        {
            get => _isFeldFormatierungVisible;
            set => SetProperty(ref _isFeldFormatierungVisible, value);
        }

        public bool IsFeldGruppierungVisible
        {
            get => _isFeldGruppierungVisible;
            set => SetProperty(ref _isFeldGruppierungVisible, value);
        }

        public bool IsMatrixGruppeAuswaehlenAnzeigen
        {
            get => _isMatrixGruppeAuswaehlenAnzeigen;
            set => SetProperty(ref _isMatrixGruppeAuswaehlenAnzeigen, value);
        }

        public bool IsFeldGruppierungSpalteVisible
        {
            get => _isFeldGruppierungSpalteVisible;
            set => SetProperty(ref _isFeldGruppierungSpalteVisible, value);
        }

        public bool IsFeldHerkunftLohnartVisible
        {
            get => _isFeldHerkunftLohnartVisible;
            set => SetProperty(ref _isFeldHerkunftLohnartVisible, value);
        }

        public string FeldBearbeitenHeader
        {
            get => _feldBearbeitenHeader;
            set => SetProperty(ref _feldBearbeitenHeader, value);
        }

        public string FeldParameter1Translation
        {
            get => _feldParameter1Translation;
            set => SetProperty(ref _feldParameter1Translation, value);
        }

        public string FeldParameter2Translation
        {
            get => _feldParameter2Translation;
            set => SetProperty(ref _feldParameter2Translation, value);
        }

        /// <summary>
        /// Never returns null: it falls back to a new wrapper whose two texts are empty.
        /// </summary>
        public FormelAusdruckWrapper FormelAusdruck
        {
            get => _formelAusdruck ?? (_formelAusdruck = new FormelAusdruckWrapper());
            set => SetProperty(ref _formelAusdruck, value);
        }

        public bool IsStaticTextVisible
        {
            get => _isStaticTextVisible;
            set => SetProperty(ref _isStaticTextVisible, value);
        }

        public bool IsInteger2Werte
        {
            get => _isInteger2Werte;
            set => SetProperty(ref _isInteger2Werte, value);
        }

        public bool IsDatum1Wert
        {
            get => _isDatum1Wert;
            set => SetProperty(ref _isDatum1Wert, value);
        }

        public PageLohnAuswertungEinstellungFeldBearbeiten ParentPage { get; set; }
        public IEnumerable<DataLohnAggregationKategorie> TableAggregationkategorie { get; }
        public ReactiveCommand<RxVoid,RxVoid> CommandOpenCalcEditor { get; }
        public RadObservableCollection<DataCombobox<MyGlobalEnums.eFeldAggregationHerkunftLohnart>> TableAggregationHerkunftLohnart { get; }
        public RadObservableCollection<DataLohnBridalorFunktionsmatrixGruppe> TableBridalorFunktionMatrixGruppen { get; }

        /// <summary>
        /// A bindable pair of display name and property name, used as the item type of
        /// FeldEinstellungen.
        /// </summary>
        public class MyLohnAuswertungEinstellungenFeld : BindableBase
        {
            private string _displayName;

            public string DisplayName
            {
                get => _displayName;
                set => SetProperty(ref _displayName, value);
            }

            private string _propertyName;

            public string PropertyName
            {
                get => _propertyName;
                set => SetProperty(ref _propertyName, value);
            }
        }

        /// <summary>
        /// Extends the field type with a bindable alternative heading.
        /// </summary>
        public class DataLohnAuswertungEinstellungenFeldClient : DataLohnAuswertungEinstellungenFeld
        {
            public string _abwUeberschrift;

            public string AbwUeberschrift
            {
                get => _abwUeberschrift;
                set => SetProperty(ref _abwUeberschrift, value);
            }
        }

        /// <summary>
        /// Holds a formula in two forms: the expression text, with field names in square brackets,
        /// and the display text, with the brackets removed.
        /// </summary>
        public class FormelAusdruckWrapper : BindableBase
        {
            private string _anzeigeText;
            private string _expressionText;

            /// <summary>
            /// Stores the expression as given and derives the display text from it, using
            /// alleFelder to decide which bracketed names to unwrap.
            /// </summary>
            public FormelAusdruckWrapper(string expression, List<DataLohnAuswertungEinstellungenFeld> alleFelder)
            {
                ExpressionText = expression;
                AnzeigeText = ToAnzeigeText(expression, alleFelder);
            }

            /// <summary>
            /// Both texts start as empty strings rather than null.
            /// </summary>
            public FormelAusdruckWrapper()
            {
                AnzeigeText = string.Empty;
                ExpressionText = string.Empty;
            }

            /// <summary>
            /// Only bracketed occurrences of known field names lose their brackets; any other
            /// bracketed text stays as it is. The presence test is done against the original
            /// formula, while the replacements build up in a copy. For example, "[A]+[X]" with only
            /// field A known becomes "A+[X]".
            /// </summary>
            public static string ToAnzeigeText(string formel, List<DataLohnAuswertungEinstellungenFeld> alleFelder)
            {
                var anzeigeText = formel;
                foreach (var feld in alleFelder)
                    if (formel.IndexOf("[" + feld.FeldName + "]") >= 0)
                        anzeigeText = anzeigeText.Replace("[" + feld.FeldName + "]", feld.FeldName);
                return anzeigeText;
            }

            /// <summary>
            /// Returns the names of the fields whose bracketed form occurs in the formula, in
            /// alleFelder order and once each, however often they appear. For example,
            /// "[B]+[A]+[A]" with fields A and B yields A, B.
            /// </summary>
            public static List<string> GetParameter(string formel, List<DataLohnAuswertungEinstellungenFeld> alleFelder)
            {
                var parameter = new List<string>();
                foreach (var feld in alleFelder)
                    if (formel.IndexOf("[" + feld.FeldName + "]") >= 0)
                        parameter.Add(feld.FeldName);
                return parameter;
            }

            /// <summary>
            /// The reverse of ToAnzeigeText: every plain occurrence of a field name is wrapped in
            /// brackets. Matching is a plain substring search without word boundaries. For example,
            /// "A+B" with fields A and B becomes "[A]+[B]".
            /// </summary>
            public static string ToExpressionText(string formel, List<DataLohnAuswertungEinstellungenFeld> alleFelder)
            {
                var anzeigeText = formel;
                foreach (var feld in alleFelder)
                    if (formel.IndexOf(feld.FeldName) >= 0)
                        anzeigeText = anzeigeText.Replace(feld.FeldName, "[" + feld.FeldName + "]");
                return anzeigeText;
            }
      
            /// <summary>
            /// The text shown to the user; setting it does not update ExpressionText.
            /// </summary>
            public string AnzeigeText
            {
                get => _anzeigeText;
                set => SetProperty(ref _anzeigeText, value);
            }

            /// <summary>
            /// The bracketed form, which the command writes to Feld.Formel; setting it does not
            /// update AnzeigeText.
            /// </summary>
            public string ExpressionText
            {
                get => _expressionText;
                set => SetProperty(ref _expressionText, value);
            }
        }
    }
}
