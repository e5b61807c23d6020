/*
 * Model for a dialog that picks Mandanten: it keeps a selected and an unselected list and moves
 * single items between them, with IsReadWrite starting as false.
 */
using drateTro.Global;
using drateTro.GlobalPages;
using drateTro.LohnLohnarchivModel;
using privoRo.Global;
using privoRo.Lohn;
using ReactiveUI;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using Telerik.Windows.Controls;
using Telerik.Windows.Controls.GridView;
using Telerik.Windows.Data;

namespace drateTro.LohnLohnarchivModel
{
    public class ModelLohnarchivDlgMandantAuswaehlen : BindableBase
    {
        private Boolean isReadWrite;

        public RadObservableCollection<DataLohnMandant> TableMandantenSelected;
        public RadObservableCollection<DataLohnMandant> TableMandantenUnselected;

        /// <summary>
        /// Copies the selected list. The unselected list holds every Mandant not in it, compared
        /// with the default equality of DataLohnMandant, and Except also drops duplicates. The
        /// caller's collections are left unchanged.
        /// </summary>
        public ModelLohnarchivDlgMandantAuswaehlen(RadObservableCollection<DataLohnMandant> tableMandantenAlle, RadObservableCollection<DataLohnMandant> tableMandantenSelected)
        {
            TableMandantenSelected = new RadObservableCollection<DataLohnMandant>(tableMandantenSelected);
            TableMandantenUnselected = new RadObservableCollection<DataLohnMandant>(tableMandantenAlle.Except(tableMandantenSelected));
            IsReadWrite = false;
        }

        public Boolean IsReadWrite
        {
            get => isReadWrite;
            set => SetProperty(ref isReadWrite, value);
        }

        /// <summary>
        /// Moves one item to the end of the unselected list; AddItem does the reverse.
        /// </summary>
        public void RemoveItem(DataLohnMandant item)
        {
            TableMandantenSelected.Remove(item);
            TableMandantenUnselected.Add(item);
        }

        public void AddItem(DataLohnMandant item)
        {
            TableMandantenUnselected.Remove(item);
            TableMandantenSelected.Add(item);
        }
    }
}
