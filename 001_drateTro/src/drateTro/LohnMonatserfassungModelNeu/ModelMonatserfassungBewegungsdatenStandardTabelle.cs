/*
 * Builds an editable Telerik grid of monthly movement data. It has two fixed read-only columns for
 * employee number and name, one column per configured field, and one row per employee. Init stores
 * the data object, and the grid is rebuilt only after a child-page or period refresh finishes, so
 * Init must run before such a refresh. The built rows live in MitarbeiterZeilen, which becomes the
 * grid's items source.
 */
using drateTro.GlobalPages;
using drateTro.TelerikExtensions;
using privoRo.Lohn.Monatsdaten;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using Telerik.Windows.Controls;
using Telerik.Windows.Controls.GridView;

namespace drateTro.LohnMonatserfassungModelNeu
{
    public class ModelMonatserfassungBewegungsdatenStandardTabelle : ModelMonatserfassungBewegungsdatenStandardBase
    {
        public ModelMonatserfassungBewegungsdatenStandardTabelle() : base()
        { }

        public override void Init(DataLohnMonatsdatenVorerfassungBewegungsdatenStandard lmvbs)
        {
            base.Init(lmvbs);
            LohnMonatsdatenVorerfassungBewegungsdatenStandard = lmvbs;
        }

        public override void BeginRefresh(MyPageBackgroundWorker.eAction action)
        { }

        public override void EndRefresh(MyPageBackgroundWorker.eAction action)
        {
            // Other actions leave the grid and its rows as they are.
            if (action == MyPageBackgroundWorker.eAction.RefreshChildPage || action == MyPageBackgroundWorker.eAction.RefreshZeitraum)
                CreateGrid();
        }


        private void CreateGrid()
        {
            // The rows are cleared before the null check, so they are emptied even when no grid
            // exists.
            MitarbeiterZeilen.Clear();

            if (RadGridView == null)
                return;

            RadGridView.Columns.Clear();
            RadGridView.Columns.Add(MyGridViewDataColumnExtension.CreateCultureStringRight("Mitarbeiternummer", 75, "GlobalHeader-MitarNr"));
            RadGridView.Columns.Add(MyGridViewDataColumnExtension.CreateCultureStringLeft("Mitarbeitername", 200, "GlobalHeader-Mitarbeiter"));
            // Index 0 and 1 are the two fixed columns added just above.
            RadGridView.Columns[0].IsReadOnly = true;
            RadGridView.Columns[1].IsReadOnly = true;

            foreach (var f in LohnMonatsdatenVorerfassungBewegungsdatenStandard.Spalten)
            {
                var k = new GridViewFeldColumnBewegungsdaten();
                k.Feld = f.Value;
                // A field column is locked if either the field itself or the whole access is
                // read-only.
                k.IsFeldReadOnly = f.Value.IsReadOnly || LohnMonatsdatenVorerfassungBewegungsdatenStandard.IsZugriffReadOnly;
                RadGridView.Columns.Add(k);
            }

            foreach (var f in LohnMonatsdatenVorerfassungBewegungsdatenStandard.Mitarbeiter.Values)
            {
                var h = new DataVorerfassungZeile();
                h.Mitarbeitername = f.Mitarbeitername;
                h.Mitarbeiternummer = f.Mitarbeiternummer.ToString();
                h.InternetMandantMitarbeiterLfdNr = f.FkInternetMandantMitarbeiterLfdNr;
                h.LohnMonatsdatenVorerfassungMitarbeiterLfdNr = f.LohnMonatsdatenVorerfassungMitarbeiterLfdNr;
                // The row's values follow the enumeration order of Monatswerte.
                h.Spalten = f.Monatswerte.Select(a => a.Value).ToList();
                MitarbeiterZeilen.Add(h);
            }

            RadGridView.ItemsSource = MitarbeiterZeilen;
            // Read-only access locks the whole grid on top of the per-column flags.
            RadGridView.IsReadOnly = LohnMonatsdatenVorerfassungBewegungsdatenStandard.IsZugriffReadOnly;
        }
    }
}
