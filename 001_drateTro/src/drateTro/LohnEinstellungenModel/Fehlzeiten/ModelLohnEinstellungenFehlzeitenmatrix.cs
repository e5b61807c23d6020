/*
 * Builds the absence-key matrix grid: one request returns the matrix columns (absence keys) and
 * rows (employees). EndRefresh rebuilds the columns of Parent.GridRegelmatrix: employee number and
 * name first, then one rule column per key, before the rows are replaced. Parent must be set
 * before EndRefresh runs.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using Telerik.Windows.Controls;
using Telerik.Windows.Controls.GridView;
using drateTro.GlobalPages;
using drateTro.Global;
using drateTro.TelerikExtensions;
using drateTro.LohnEinstellungenPages.Fehlzeiten;
using drateTro.WebApi;
using privoRo.Lohn;
using privoRo.Lohn.Fehlzeiten;

namespace drateTro.LohnEinstellungenModel.Fehlzeiten
{
    public class ModelLohnEinstellungenFehlzeitenmatrix : privoRo.Global.BindableBase
    {
        // Tabellen der Ansicht
        public Telerik.Windows.Data.RadObservableCollection<DataFehlzeitenStammAusfallschluesselShort> TableRegeln;

        /// <summary>
        /// Set only by a child-page refresh and read by the EndRefresh that follows it.
        /// </summary>
        private LohnResult _result = null;

        public Telerik.Windows.Data.RadObservableCollection<DataFehlzeitenStammAusfallschluesselmatrixZeile.DataFehlzeitenAusfallschluesselmatrixZeile> TableZeilen;

        public ModelLohnEinstellungenFehlzeitenmatrix() : base()
        {
            TableRegeln = new Telerik.Windows.Data.RadObservableCollection<DataFehlzeitenStammAusfallschluesselShort>();
            TableZeilen = new Telerik.Windows.Data.RadObservableCollection<DataFehlzeitenStammAusfallschluesselmatrixZeile.DataFehlzeitenAusfallschluesselmatrixZeile>();
        }

        public void BeginRefresh(MyPageBackgroundWorker.eAction action)
        {
            _result = null;
            // ChildPageabschnitte
            if (action == MyPageBackgroundWorker.eAction.RefreshChildPage)
            {
                TableRegeln.Clear();

                LohnRequest request = new LohnRequest();
                _result = WebApiLohn.Execute(LohnRequestXamarin.eCommand.SelectAllFehlzeitenStammAusfallschluesselmatrix, request);
            }
        }

        public void EndRefresh(MyPageBackgroundWorker.eAction action)
        {
            // ChildPageabschnitte
            if (action == MyPageBackgroundWorker.eAction.RefreshChildPage)
            {
                // Maps the 1-based position of each rule column to its absence-key serial number;
                // keys 7 and 12 give {1:7, 2:12}. Every rule column receives this same dictionary
                // instance.
                int no = 1;
                Dictionary<int, int> dictSpaltenAusfallschluessel = new Dictionary<int, int>();

                // Clearing first keeps a repeated refresh from adding the columns twice. The
                // number column is added before the name column, so the number appears first.
                Parent.GridRegelmatrix.Columns.Clear();
                GridViewDataColumn colMitarbeiter = MyGridViewDataColumnExtension.CreateCultureStringLeft("Mitarbeitername", 300, "GlobalHeader-Mitarbeitername");
                colMitarbeiter.CellStyleSelector = new MitarbeiterCellStyleSelector();
                Parent.GridRegelmatrix.Columns.Add(MyGridViewDataColumnExtension.CreateCultureInt("Mitarbeiternummer", 60, "GlobalHeader-Mitarbeiternummer"));
                Parent.GridRegelmatrix.Columns.Add(colMitarbeiter);

                TableRegeln.Replace(_result?.FehlzeitenStammAusfallschluesselmatrixZeile?.Spalten);

                foreach (DataFehlzeitenStammAusfallschluesselShort item in TableRegeln)
                {
                    // Keys are consecutive positions, so Add cannot meet a duplicate even when two
                    // entries share a serial number.
                    dictSpaltenAusfallschluessel.Add(no++, item.FehlzeitenStammAusfallschluesselLfdNr);
                }

                // Reset so that the column names count from 1 again, matching the dictionary keys.
                no = 1;
                foreach (DataFehlzeitenStammAusfallschluesselShort item in TableRegeln)
                {
                    // Binding names are numbered with two digits: the first key gives
                    // "Gueltigkeit01", the tenth "Gueltigkeit10". A count above 99 gives three
                    // digits.
                    GridViewDataRuleColumn col = MyGridViewDataColumnExtension.CreateDataRuleColumn("Gueltigkeit" + no.ToString("00"), 36, item.Ueberschrift, item.Bezeichnung);
                    col.OffsetSpalte = 1;
                    col.DictSpalten = dictSpaltenAusfallschluessel;
                    Parent.GridRegelmatrix.Columns.Add(col);
                    no++;
                }

                // Rows are replaced only after all columns exist, so the grid binds them against
                // the complete column set.
                TableZeilen.Replace(_result?.FehlzeitenStammAusfallschluesselmatrixZeile?.Zeilen);

            }
        }

        public void OnPageExit()
        {
        }

        /// <summary>
        /// Shows the name of rows whose employee number is 0 in bold. The style is based on the
        /// "GridViewCellStyle" resource when the cell can find it. All other rows get the default
        /// style.
        /// </summary>
        private class MitarbeiterCellStyleSelector : StyleSelector
        {
            public override Style SelectStyle(object item, DependencyObject container)
            {
                DataFehlzeitenStammAusfallschluesselmatrixZeile.DataFehlzeitenAusfallschluesselmatrixZeile row = item as DataFehlzeitenStammAusfallschluesselmatrixZeile.DataFehlzeitenAusfallschluesselmatrixZeile;
                if (row != null && row.Mitarbeiternummer == 0)
                {
                    // A new Style is built on each call, because its base style depends on the
                    // resource lookup from this particular cell.
                    Style resultStyle = new Style(typeof(GridViewCell));
                    if (container is GridViewCell cell)
                    {
                        if (cell.TryFindResource("GridViewCellStyle") is Style baseStyle)
                        {
                            resultStyle.BasedOn = baseStyle;
                        }
                    }
                    resultStyle.Setters.Add(new Setter(System.Windows.Controls.Control.FontWeightProperty, FontWeights.Bold));
                    return resultStyle;
                }
                return base.SelectStyle(item, container);
            }
        }

        public PageLohnEinstellungenAusfallschluesselmatrix Parent { get; set; }
    }

}
