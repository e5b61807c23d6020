/*
 * Manages the recipient list for a compliance document. Each employee record is wrapped in a
 * ComplianceMitarbeiterEmpfaenger with a selection flag, and SelectedCount mirrors how many are
 * flagged. The two-argument SetMitarbeiter loads both the current recipients and a wider
 * enterprise list. The add command offers only enterprise entries not yet present, converts the
 * picked one into a compliance record and adds it already selected. Every selection change made by
 * this class's commands and loaders ends in RefreshSelectedCount.
 */
using drateTro.UserControls;
using privoRo.Lohn;
using ReactiveUI;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Data;
using Telerik.Windows.Controls;
using Telerik.Windows.Data;

namespace drateTro.LohnLohnarchivModel
{
    public class ModelComplianceDokumentStep2 : ModelLohnarchivBase
    {
        /// <summary>
        /// Candidate pool for CommandAddMitarbeiter. It stays empty until the two-argument
        /// SetMitarbeiter fills it, so the add dialog shows no rows before that.
        /// </summary>
        private List<DataLohnMitarbeiterlisteEnterprise> _tableMitarbeiter = new();

        private RadObservableCollection<ComplianceMitarbeiterEmpfaenger> _alleMitarbeiter;
        public RadObservableCollection<ComplianceMitarbeiterEmpfaenger> AlleMitarbeiter
        {
            get => _alleMitarbeiter;
            set => SetProperty(ref _alleMitarbeiter, value);
        }

        private int _selectedCount;
        public int SelectedCount
        {
            get => _selectedCount;
            set => SetProperty(ref _selectedCount, value);
        }

        /// <summary>
        /// Filtered anew on each enumeration, and yields nothing when AlleMitarbeiter is null.
        /// </summary>
        public IEnumerable<ComplianceMitarbeiterEmpfaenger> SelectedMitarbeiter
            => AlleMitarbeiter?.Where(m => m.IsSelected) ?? Enumerable.Empty<ComplianceMitarbeiterEmpfaenger>();

        private string _searchText;
        public string SearchText
        {
            get => _searchText;
            set => SetProperty(ref _searchText, value);
        }

        public ReactiveCommand<object, ReactiveUI.Primitives.RxVoid> CommandAlleAuswaehlen { get; }
        public ReactiveCommand<object, ReactiveUI.Primitives.RxVoid> CommandAuswahlAufheben { get; }

        public ModelComplianceDokumentStep2()
        {
            AlleMitarbeiter = new RadObservableCollection<ComplianceMitarbeiterEmpfaenger>();

            CommandAlleAuswaehlen = ReactiveCommand.Create<object, ReactiveUI.Primitives.RxVoid>(o =>
            {
                // Sets the flags one by one, then counts once at the end.
                foreach (var m in AlleMitarbeiter) m.IsSelected = true;
                RefreshSelectedCount();
                return ReactiveUI.Primitives.RxVoid.Default;
            });

            CommandAuswahlAufheben = ReactiveCommand.Create<object, ReactiveUI.Primitives.RxVoid>(o =>
            {
                foreach (var m in AlleMitarbeiter) m.IsSelected = false;
                RefreshSelectedCount();
                return ReactiveUI.Primitives.RxVoid.Default;
            });

            // Matching uses only InternetMandantLohnMitarbeiterLfdNr, so an enterprise entry is
            // hidden once any recipient with the same number exists.
            CommandAddMitarbeiter = ReactiveCommand.Create<object, ReactiveUI.Primitives.RxVoid>(o =>
            {
                // Mitarbeiter aus der Enterprise-Liste, die noch NICHT in AlleMitarbeiter vorhanden sind
                var kandidaten = _tableMitarbeiter
                    .Where(m => !AlleMitarbeiter.Any(e =>
                        e.InternetMandantLohnMitarbeiterLfdNr == m.InternetMandantLohnMitarbeiterLfdNr))
                    .ToList();

                // Auswahl-Dialog für Mitarbeiter
                var columns = new[]
                {
                    new GridViewDataColumn { Header = "Nr.", DataMemberBinding = new System.Windows.Data.Binding("Mitarbeiternummer") },
                    new GridViewDataColumn { Header = "Familienname", DataMemberBinding = new System.Windows.Data.Binding("Familienname") },
                    new GridViewDataColumn { Header = "Vorname", DataMemberBinding = new System.Windows.Data.Binding("Vorname") },
                    new GridViewDataColumn { Header = "Betrieb", DataMemberBinding = new System.Windows.Data.Binding("BezeichnungBetrieb") }
                };
                string[] filter = { "Familienname", "Vorname", "BezeichnungBetrieb" };

                var dlg = new DlgRealGenericAuswahl<DataLohnMitarbeiterlisteEnterprise>(
                    null, kandidaten, columns, filter, 900, 800);

                // The dialog is modal. A null SelectedItem means nothing was picked, and the list
                // stays unchanged.
                dlg.ShowDialog();
                if (dlg.SelectedItem != null)
                {
                    // Mitarbeiter nicht doppelt in AlleMitarbeiter? Dann nur IsSelected setzen
                    var bereits = AlleMitarbeiter.FirstOrDefault(m =>
                        m.InternetMandantLohnMitarbeiterLfdNr == dlg.SelectedItem.InternetMandantLohnMitarbeiterLfdNr);

                    // An existing recipient with the picked number is re-selected instead of being
                    // added twice.
                    if (bereits != null)
                    {
                        bereits.IsSelected = true;
                    }
                    else
                    {
                        // Only the LfdNr, the employee number and the names are copied. The
                        // enterprise entry's BezeichnungBetrieb is not carried over.
                        var dataklein = new DataLohnMitarbeiterlisteCompliance {
                            InternetMandantLohnMitarbeiterLfdNr = dlg.SelectedItem.InternetMandantLohnMitarbeiterLfdNr,
                            Mitarbeiternummer = dlg.SelectedItem.Mitarbeiternummer,
                            Vorname = dlg.SelectedItem.Vorname,
                            Familienname = dlg.SelectedItem.Familienname,
                        };
                        // New rows get the same OnMitarbeiterSelectionChanged callback as rows
                        // created in SetMitarbeiter.
                        AlleMitarbeiter.Add(new ComplianceMitarbeiterEmpfaenger(dataklein,
                            OnMitarbeiterSelectionChanged)
                        {
                            IsSelected = true
                        });
                    }
                    RefreshSelectedCount();
                }


                return ReactiveUI.Primitives.RxVoid.Default;
            });
        }

        public void SetMitarbeiter(IEnumerable<DataLohnMitarbeiterlisteCompliance> liste)
        {
            // Replaces the whole collection instance rather than clearing it, so bindings see a
            // new AlleMitarbeiter, and the count is then recomputed.
            AlleMitarbeiter = new RadObservableCollection<ComplianceMitarbeiterEmpfaenger>(
                liste.Select(m => new ComplianceMitarbeiterEmpfaenger(m, OnMitarbeiterSelectionChanged)));
            RefreshSelectedCount();
        }

        /// <summary>
        /// Passed to every recipient as its callback. It also raises SelectedMitarbeiter, because
        /// that property has no setter to notify for it.
        /// </summary>
        private void OnMitarbeiterSelectionChanged()
        {
            RefreshSelectedCount();
            OnPropertyChanged(nameof(SelectedMitarbeiter));
        }

        /// <summary>
        /// Gives zero when AlleMitarbeiter is null.
        /// </summary>
        private void RefreshSelectedCount()
            => SelectedCount = AlleMitarbeiter?.Count(m => m.IsSelected) ?? 0;

        public void SetMitarbeiter(
            IEnumerable<DataLohnMitarbeiterlisteCompliance> liste,
            IEnumerable<DataLohnMitarbeiterlisteEnterprise> enterpriseListe)
        {
            // Liste für Mitarbeiter-Auswahl wieder verfügbar machen
            _tableMitarbeiter = enterpriseListe.ToList();

            SetMitarbeiter(liste);
        }

        /// <summary>
        /// Assigned in the constructor, which a get-only auto-property allows.
        /// </summary>
        public ReactiveCommand<object, ReactiveUI.Primitives.RxVoid> CommandAddMitarbeiter { get; }
    }
}
