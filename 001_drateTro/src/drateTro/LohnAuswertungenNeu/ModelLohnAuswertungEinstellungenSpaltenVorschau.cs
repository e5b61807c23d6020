/*
 * Backs a preview of the chosen columns for an evaluation, where the user edits the order of the
 * selected fields. Each change to the selected-field collection renumbers ReihenfolgeBenutzer to
 * match the list order. The edit command opens a dialog for one field and passes it the category
 * lists, the function-matrix groups, copies of both field lists and the field type. When the
 * dialog returns a result, its settings are copied onto the same field object, so the lists
 * holding it show the change without being rebuilt.
 */
using System.Linq;
using System.Collections.Generic;
using System.Collections.Specialized;
using drateTro.DataLohn.Auswertungen.Einstellungen;
using drateTro.GlobalPages;
using drateTro.LohnAuswertungenPagesNeu;
using privoRo.Lohn;
using privoRo.Lohn.Auswertungen.Einstellungen;
using privoRo.Lohn.Funktionsmatrix;
using Telerik.Windows.Controls;
using Telerik.Windows.Data;
using System;

namespace drateTro.LohnAuswertungenNeu
{
    public class ModelLohnAuswertungEinstellungenSpaltenVorschau : ModelLohnAuswertungEinstellungenSpaltenBase , IMyModelBackgroundWorker
    {
        private DataLohnAuswertungEinstellungenFeld _selectedFeld;
        private DelegateCommand _commandEditFeldEinstellungen;
        private RadObservableCollection<DataLohnAggregationKategorie> _lohnAggregationKategorien;
        private RadObservableCollection<DataLohnFehlzeitenKategorie> _lohnFehlzeitenKategorien;
        private RadObservableCollection<DataLohnBridalorFunktionsmatrixGruppe> _bridalorFunktionmatrixGruppen;

        public ModelLohnAuswertungEinstellungenSpaltenVorschau(IEnumerable<DataLohnAuswertungEinstellungenFeld> alleFelder, IEnumerable<DataLohnAuswertungEinstellungenFeld> ausgewaehlteFelder, Type typeFelder) : base(alleFelder, ausgewaehlteFelder)
        {
            // The handler is attached only after the list is refilled, so the ReihenfolgeBenutzer
            // values from the caller stay as they are until the first later add, remove or move.
            AusgewaehlteFelder.Clear();
            AusgewaehlteFelder.AddRange(ausgewaehlteFelder);
            AusgewaehlteFelder.CollectionChanged += AusgewaehlteFelder_CollectionChanged;
            TypeFelder = typeFelder;
        }

        private void AusgewaehlteFelder_CollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
        {
            // Numbering restarts at 1 on each change and follows the current list order; for
            // example, moving the third of three fields to the top gives it 1 and the other two 2
            // and 3.
            int reihenfolge = 1;
            foreach (DataLohnAuswertungEinstellungenFeld feld in AusgewaehlteFelder)
            {
                feld.ReihenfolgeBenutzer = reihenfolge++;
            }
        }

        private void ExecuteEditFeldEinstellungen(object obj)
        {
            // A command parameter that is not a field does nothing.
            if (obj is DataLohnAuswertungEinstellungenFeld feldAuswahl)
            {
                PageLohnAuswertungEinstellungFeldBearbeiten page = new PageLohnAuswertungEinstellungFeldBearbeiten(feldAuswahl, LohnAggregationKategorien, LohnFehlzeitenKategorien, BridalorFunktionmatrixGruppen, AlleFelder.ToList(), AusgewaehlteFelder.ToList(), TypeFelder);
                page.ShowDialog();
                // A null Result leaves the field untouched. Otherwise the settings are copied onto
                // the existing object, and its display name is rebuilt from the current category
                // lists.
                if (page.Result != null)
                {
                    feldAuswahl.IsFilterBenutzer = page.Result.IsFilterBenutzer;
                    feldAuswahl.IsUmrechnungVollzeitaequivalent = page.Result.IsUmrechnungVollzeitaequivalent;
                    feldAuswahl.FeldAggregation = page.Result.FeldAggregation;
                    feldAuswahl.FeldAggregationFilter = page.Result.FeldAggregationFilter;
                    feldAuswahl.FeldAggregationSubFilter = page.Result.FeldAggregationSubFilter;
                    feldAuswahl.FeldAggregationHerkunft = page.Result.FeldAggregationHerkunft;
                    feldAuswahl.FkDatevLohnAggregationKategorieLfdNr = page.Result.FkDatevLohnAggregationKategorieLfdNr;
                    feldAuswahl.Formel = page.Result.Formel;
                    feldAuswahl.StaticText = page.Result.StaticText;
                    feldAuswahl.UpdateEinstellungenAnzeigenName(LohnAggregationKategorien.ToList(), LohnFehlzeitenKategorien.ToList());
                }
            }
        }

        public void BeginRefresh(MyPageBackgroundWorker.eAction action)
        {
        }

        public void EndRefresh(MyPageBackgroundWorker.eAction action)
        {
        }

        #region Properties

        public DataLohnAuswertungEinstellungenFeld SelectedFeld
        {
            get => _selectedFeld;
            set => SetProperty(ref _selectedFeld, value);
        }

        public DelegateCommand CommandEditFeldEinstellungen
        {
            // The command is created on first access and then reused, so a bound button always
            // gets the same instance.
            get { return _commandEditFeldEinstellungen ?? (_commandEditFeldEinstellungen = new DelegateCommand(ExecuteEditFeldEinstellungen)); }
        }

        public RadObservableCollection<DataLohnAggregationKategorie> LohnAggregationKategorien
        {
            // The collection is created empty on first read, so the edit command can call ToList
            // on it even if nothing was ever assigned.
            get { return _lohnAggregationKategorien ?? (_lohnAggregationKategorien = new RadObservableCollection<DataLohnAggregationKategorie>()); }
            set => SetProperty(ref _lohnAggregationKategorien, value);
        }

        public RadObservableCollection<DataLohnFehlzeitenKategorie> LohnFehlzeitenKategorien
        {
            get { return _lohnFehlzeitenKategorien ?? (_lohnFehlzeitenKategorien = new RadObservableCollection<DataLohnFehlzeitenKategorie>()); }
            set => SetProperty(ref _lohnFehlzeitenKategorien, value);
        }

        public Type TypeFelder { get; }

        public RadObservableCollection<DataLohnBridalorFunktionsmatrixGruppe> BridalorFunktionmatrixGruppen
        {
            get => _bridalorFunktionmatrixGruppen;
            set => SetProperty(ref _bridalorFunktionmatrixGruppen, value);
        }

        #endregion
    }
}
