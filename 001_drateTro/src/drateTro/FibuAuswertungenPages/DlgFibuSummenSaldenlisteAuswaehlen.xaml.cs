/*
 * Lets the user pick rows of a Summen-Salden list by moving them between an unselected and a
 * selected grid, and holds a from and to month. All given rows start unselected, and both dates
 * start at the given period. Picking a row in either grid moves it to the other collection, and
 * export is enabled only while at least one row is selected. Cancel empties the selected
 * collection before closing, while export closes with the selection and dates left as they are.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using drateTro.Global;
using drateTro.GlobalPages;
using privoRo.DatevReweData;
using Telerik.Windows.Data;

namespace drateTro.FibuAuswertungenPages
{
    public partial class DlgFibuSummenSaldenlisteAuswaehlen : MyRadWindowBase
    {
        #region Konstruktoren

        public DlgFibuSummenSaldenlisteAuswaehlen(List<DataSusaZeile> susaZeilen, DateTime periode)
        {
            // Both collections exist before InitializeComponent and before DataContext is set, so
            // the bound view finds them ready.
            TableFilterSelected = new RadObservableCollection<DataSusaZeile>();
            TableFilterUnselected = new RadObservableCollection<DataSusaZeile>();

            TableFilterUnselected.AddRange(susaZeilen);

            InitializeComponent();
            DataContext = this;
            // The pattern is changed on the culture assigned to each picker, so its display shows
            // the full month name and the four-digit year.
            DateVon.Culture = MyGlobal.CloneCultureInfo;
            DateVon.Culture.DateTimeFormat.ShortDatePattern = "MMMM yyyy";
            DateBis.Culture = MyGlobal.CloneCultureInfo;
            DateBis.Culture.DateTimeFormat.ShortDatePattern = "MMMM yyyy";
            // Starting both ends at the same period gives a range of one month.
            DatumVon = periode;
            DatumBis = periode;

            GridSelected.ItemsSource = TableFilterSelected;
            GridUnselected.ItemsSource = TableFilterUnselected;
        }

        #endregion

        #region EventHandler

        private void OnSelectKonto_Click(object sender, SelectionChangedEventArgs e)
        {
            // Each picked row leaves the unselected collection and joins the selected one; null
            // entries are skipped.
            foreach (DataSusaZeile data in e.AddedItems)
            {
                if (data != null)
                {
                    TableFilterSelected.Add(data);
                    TableFilterUnselected.Remove(data);
                }
            }

            // Recomputed after every move, so the button follows the count, e.g. moving the last
            // selected row back disables it.
            BtnExport.IsEnabled = TableFilterSelected.Count > 0;
        }

        private void OnUnSelectKonto_Click(object sender, SelectionChangedEventArgs e)
        {
            // The reverse move: rows picked in the selected grid return to the unselected
            // collection.
            foreach (DataSusaZeile data in e.AddedItems)
            {
                if (data != null)
                {
                    TableFilterSelected.Remove(data);
                    TableFilterUnselected.Add(data);
                }
            }

            BtnExport.IsEnabled = TableFilterSelected.Count > 0;
        }

        private void OnAbbrechen_Click(object sender, RoutedEventArgs e)
        {
            // Clearing here leaves cancel with no selected rows, unlike export, which closes with
            // the selection kept.
            TableFilterSelected.Clear();
            Close();
        }

        private void OnExport_Click(object sender, RoutedEventArgs e)
        {
            Close();
        }

        #endregion

        #region Eigenschaften

        /// <summary>
        /// The dates go through the inherited SetProperty, as the collections below do, so bound
        /// controls see changes.
        /// </summary>
        public DateTime DatumVon
        {
            get { return _datumVon; }
            set
            {
                SetProperty(ref _datumVon, value);
            }
        }

        public DateTime DatumBis
        {
            get { return _datumBis; }
            set
            {
                SetProperty(ref _datumBis, value);
            }
        }

        public RadObservableCollection<DataSusaZeile> TableFilterSelected
        {
            get { return _tableFilterSelected; }
            set
            {
                SetProperty(ref _tableFilterSelected, value);
            }
        }

        public RadObservableCollection<DataSusaZeile> TableFilterUnselected
        {
            get { return _tableFilterUnselected; }
            set
            {
                SetProperty(ref _tableFilterUnselected, value);
            }
        }

        #endregion

        #region private Felder

        private DateTime _datumVon;
        private DateTime _datumBis;
        private RadObservableCollection<DataSusaZeile> _tableFilterSelected;
        private RadObservableCollection<DataSusaZeile> _tableFilterUnselected;

        #endregion
    }
}
