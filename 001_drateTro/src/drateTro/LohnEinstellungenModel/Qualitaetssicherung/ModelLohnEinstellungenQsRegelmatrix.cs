/*
 * Builds a rule matrix grid whose columns are created at runtime. BeginRefresh fetches the
 * client's rule matrix into _result, and EndRefresh, which must follow it, rebuilds the grid on
 * Parent: first an employee-number column and an employee-name column, then one column per rule,
 * and finally it loads the rows. A nested style selector shows the name cell in bold for rows
 * whose employee number is 0.
 */
using drateTro.Global;
using drateTro.GlobalPages;
using drateTro.LohnEinstellungenPages.Qualitaetssicherung;
using drateTro.TelerikExtensions;
using drateTro.WebApi;
using privoRo.Global;
using privoRo.Lohn;
using privoRo.Lohn.Qualitaetssicherung;
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using Telerik.Windows.Controls;
using Telerik.Windows.Controls.GridView;
using Telerik.Windows.Data;

namespace drateTro.LohnEinstellungenModel.Qualitaetssicherung
{
    public class ModelLohnEinstellungenQsRegelmatrix : BindableBase
    {
        /// <summary>
        /// Rules that define the dynamic columns, in the order the server returns them; cleared in
        /// BeginRefresh and filled in EndRefresh.
        /// </summary>
        public RadObservableCollection<DataQsStammRegelShort> TableRegeln;
        /// <summary>
        /// Hand-over from BeginRefresh to EndRefresh; it is reset to null first, so another action
        /// never sees an earlier result.
        /// </summary>
        private LohnResult _result;

        public RadObservableCollection<DataQsMandantStammRegelmatrixZeile.DataQsMandantRegelmatrixZeile> TableZeilen;

        private class MitarbeiterCellStyleSelector : StyleSelector
        {
            public override Style SelectStyle(object item, DependencyObject container)
            {
                DataQsMandantStammRegelmatrixZeile.DataQsMandantRegelmatrixZeile zeile = item as DataQsMandantStammRegelmatrixZeile.DataQsMandantRegelmatrixZeile;

                // Only rows with employee number 0 get the bold style; other rows, and items of
                // any other type, fall back to the default selection.
                if (zeile != null && zeile.Mitarbeiternummer == 0)
                {
                    Style style = new Style(typeof(GridViewCell));
                    GridViewCell cell = container as GridViewCell;
                    if (cell != null)
                    {
                        // Basing the new style on the resource found from the cell keeps its look
                        // and adds only bold; without that resource the style carries just the
                        // font weight.
                        Style autoStyle = cell.TryFindResource("GridViewCellStyle") as Style;
                        if (autoStyle != null)
                        {
                            style.BasedOn = autoStyle;
                        }
                    }
                    style.Setters.Add(new Setter(System.Windows.Controls.Control.FontWeightProperty, FontWeights.Bold));
                    return style;
                }

                return base.SelectStyle(item, container);
            }
        }

        public ModelLohnEinstellungenQsRegelmatrix()
        {
            TableRegeln = new RadObservableCollection<DataQsStammRegelShort>();
            TableZeilen = new RadObservableCollection<DataQsMandantStammRegelmatrixZeile.DataQsMandantRegelmatrixZeile>();
        }

        public void BeginRefresh(MyPageBackgroundWorker.eAction action)
        {
            _result = null;

            if (action == MyPageBackgroundWorker.eAction.RefreshChildPage)
            {
                TableRegeln.Clear();
                LohnRequest req = new LohnRequest();
                _result = WebApiLohn.Execute(LohnRequestXamarin.eCommand.SelectAllQsMandantStammRegelmatrix, req);
            }
        }

        public void EndRefresh(MyPageBackgroundWorker.eAction action)
        {
            if (action == MyPageBackgroundWorker.eAction.RefreshChildPage)
            {
                int zaehler = 1;
                Dictionary<int, int> dictSpalten = new Dictionary<int, int>();
               
                // All columns are dropped and rebuilt on each refresh because the rule columns
                // depend on the fetched data.
                Parent.GridRegelmatrix.Columns.Clear();
                GridViewDataColumn ColMitarbeitername = MyGridViewDataColumnExtension.CreateCultureStringLeft("Mitarbeitername", 300, "GlobalHeader-Mitarbeitername");
                ColMitarbeitername.CellStyleSelector = new MitarbeiterCellStyleSelector();


                GridViewDataColumn ColMitarbeiternummer = MyGridViewDataColumnExtension.CreateCultureInt("Mitarbeiternummer", 60, "GlobalHeader-Mitarbeiternummer");
 

                // Number is added before name, so the rule columns start at the third grid
                // position.
                Parent.GridRegelmatrix.Columns.Add(ColMitarbeiternummer);
                Parent.GridRegelmatrix.Columns.Add(ColMitarbeitername);

                // Without a result from BeginRefresh only the employee columns remain.
                if (_result?.QsMandantStammRegelmatrixZeile?.Spalten != null)
                    TableRegeln.AddRange(_result.QsMandantStammRegelmatrixZeile.Spalten);
                foreach (var reg in TableRegeln)
                {
                    // Maps each rule's 1-based position to its rule number, so rules 7 and 12 give
                    // {1:7, 2:12}; the counter keeps the keys unique even if rule numbers repeat.
                    dictSpalten.Add(zaehler++, reg.QsStammRegelLfdNr);
                }


                zaehler = 1;
                foreach (var reg in TableRegeln)
                {
                    // Column n binds to Gueltigkeit plus n as two digits, so the third rule binds
                    // to Gueltigkeit03; every rule column shares the same position-to-rule
                    // dictionary.
                    GridViewDataRuleColumn regelspalte = MyGridViewDataColumnExtension.CreateDataRuleColumn("Gueltigkeit" + zaehler.ToString("00"), 36, reg.Ueberschrift, reg.Bezeichnung);
                    regelspalte.OffsetSpalte = 1;
                    regelspalte.DictSpalten = dictSpalten;

                    Parent.GridRegelmatrix.Columns.Add(regelspalte);
                    zaehler++;
                }
                
                TableZeilen.Replace(_result?.QsMandantStammRegelmatrixZeile?.Zeilen);

            }
        }

        public void OnPageExit()
        {

        }

        public PageLohnEinstellungenQsRegelmatrix Parent { get; set; }


    }
}
