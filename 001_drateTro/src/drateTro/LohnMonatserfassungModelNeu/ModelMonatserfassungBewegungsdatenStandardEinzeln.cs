/*
 * Single-employee variant of the movement-data model. It lists employees in a read-only grid and
 * shows the monthly values of the selected employee for editing. It loads nothing itself: the
 * parent model passes in the data through Init and then calls EndRefresh, which rebuilds the grid.
 * A TextBox losing focus sends the single edited value to the web API.
 */
using drateTro.GlobalPages;
using drateTro.TelerikExtensions;
using drateTro.WebApi;
using privoRo.Lohn;
using static privoRo.Lohn.Monatsdaten.DataLohnMonatsdatenVorerfassungBewegungsdatenStandard;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using Telerik.Windows.Controls;
using Telerik.Windows.Controls.GridView;
using Telerik.Windows.Data;
using privoRo.Lohn.Monatsdaten;

namespace drateTro.LohnMonatserfassungModelNeu
{
    public class ModelMonatserfassungBewegungsdatenStandardEinzeln : ModelMonatserfassungBewegungsdatenStandardBase
    {
        

        public ModelMonatserfassungBewegungsdatenStandardEinzeln() : base()
        {
            VorerfassungsWerte = new RadObservableCollection<DataLohnMonatsdatenVorerfassungWert>();
        }

        /// <summary>
        /// Takes over the parent's data object by reference, so this view and the parent share one
        /// instance.
        /// </summary>
        public override void Init(DataLohnMonatsdatenVorerfassungBewegungsdatenStandard lmvbs)
        {
            base.Init(lmvbs);
            LohnMonatsdatenVorerfassungBewegungsdatenStandard = lmvbs;
        }

        /// <summary>
        /// Deliberately empty; all loading happens in the parent model's BeginRefresh.
        /// </summary>
        public override void BeginRefresh(MyPageBackgroundWorker.eAction action)
        {
            
        }

        public override void EndRefresh(MyPageBackgroundWorker.eAction action)
        {
            this.CreateGridEinzeln();
        }

        /// <summary>
        /// Collects the monthly values of every employee whose key matches the selected row. With
        /// no selection, the nullable comparison never matches, so the list only ends up cleared.
        /// </summary>
        private void UpdateVorerfassungFormular()
        {
            VorerfassungsWerte.Clear();
            if (LohnMonatsdatenVorerfassungBewegungsdatenStandard.Mitarbeiter.Values.Any(a => a.FkInternetMandantMitarbeiterLfdNr == SelectedVorerfassungZeile?.InternetMandantMitarbeiterLfdNr))
            {
                foreach (var item in LohnMonatsdatenVorerfassungBewegungsdatenStandard.Mitarbeiter.Values)
                {
                    if (item.FkInternetMandantMitarbeiterLfdNr == SelectedVorerfassungZeile?.InternetMandantMitarbeiterLfdNr)
                    {
                        foreach (var wert in item.Monatswerte)
                        {
                            VorerfassungsWerte.Add(wert.Value);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Needs RadGridView, which the parent assigns in EndRefresh; without it nothing is
        /// rebuilt. Only the two fixed columns are created, and the Spalten of each row stay empty.
        /// </summary>
        public void CreateGridEinzeln()
        {
            if (this.RadGridView == null)
            {
                return;
            }

            MitarbeiterZeilen.Clear();
            this.RadGridView.Columns.Clear();
            this.RadGridView.Columns.Add(MyGridViewDataColumnExtension.CreateCultureStringRight("Mitarbeiternummer", 75, "GlobalHeader-MitarNr"));
            this.RadGridView.Columns.Add(MyGridViewDataColumnExtension.CreateCultureStringLeft("Mitarbeitername", 200, "GlobalHeader-Mitarbeiter"));

            // Indexes 0 and 1 are the two columns added just above, because the columns were
            // cleared first.
            this.RadGridView.Columns[0].IsReadOnly = true;
            this.RadGridView.Columns[1].IsReadOnly = true;

            foreach (var mit in LohnMonatsdatenVorerfassungBewegungsdatenStandard.Mitarbeiter.Values)
            {
                ModelMonatserfassungBewegungsdatenStandardBase.DataVorerfassungZeile a = new();
                a.Mitarbeitername = mit.Mitarbeitername;
                a.Mitarbeiternummer = $"{mit.Mitarbeiternummer}";
                a.InternetMandantMitarbeiterLfdNr = mit.FkInternetMandantMitarbeiterLfdNr;

                MitarbeiterZeilen.Add(a);
            }

            // Rebinds to this instance's own rows, which replaces the parent collection that Clear
            // had bound.
            this.RadGridView.ItemsSource = MitarbeiterZeilen;
        }

        ModelMonatserfassungBewegungsdatenStandardBase.DataVorerfassungZeile? _selectedVorerfassungZeile;
        /// <summary>
        /// Rebuilds the value list on every assignment, including when the same row is assigned
        /// again.
        /// </summary>
        public ModelMonatserfassungBewegungsdatenStandardBase.DataVorerfassungZeile? SelectedVorerfassungZeile { get { return _selectedVorerfassungZeile; } set { SetProperty(ref _selectedVorerfassungZeile, value); UpdateVorerfassungFormular(); } }

        RadObservableCollection<DataLohnMonatsdatenVorerfassungWert> _vorerfassungsWerte;
        public RadObservableCollection<DataLohnMonatsdatenVorerfassungWert> VorerfassungsWerte { get { return _vorerfassungsWerte; } set { SetProperty(ref _vorerfassungsWerte, value); } }

        DelegateCommand _commandLostKeyboardFocus;
        public DelegateCommand CommandLostKeyboardFocus { get { if (_commandLostKeyboardFocus == null) { _commandLostKeyboardFocus = new DelegateCommand(ExecuteLostKeyboardFocus); } return _commandLostKeyboardFocus; } }
        /// <summary>
        /// The command parameter must be the TextBox whose Tag holds the value item; any other
        /// parameter and any read-only item are ignored.
        /// </summary>
        private void ExecuteLostKeyboardFocus(object obj)
        {
            if (obj is not TextBox sender)
            {
                return;
            }

            if (sender.Tag is not DataLohnMonatsdatenVorerfassungWert item)
            {
                return;
            }

            if (item.IsReadOnly == true)
            {
                return;
            }

            // Writes the TextBox text into the bound item first, so the request sends the edited
            // value.
            sender.GetBindingExpression(TextBox.TextProperty).UpdateSource();
            LohnRequest r = new();
            r.LohnMonatsdatenVorerfassungWert = item;
            WebApiLohn.Execute(LohnRequestXamarin.eCommand.UpdateMonatsdatenVorerfassungMappeBewegungsdatenWert, r);
        }

        
    }
}
