/*
 * Column-selection view model that keeps the selected list and each field's IsAusgewaehlt flag in
 * step. It does this by flipping the flag of every item added to or removed from that list. It
 * also sets whether all groups start expanded. Its background-worker methods do nothing.
 */
using drateTro.Global;
using drateTro.GlobalPages;
using drateTro.Session;
using privoRo.Lohn.Auswertungen.Einstellungen;
using System.Collections.Specialized;
using System.Linq;
using Telerik.Windows.Data;

namespace drateTro.LohnAuswertungenNeu
{
    public class ModelLohnAuswertungEinstellungenSpaltenAuswahl : ModelLohnAuswertungEinstellungenSpaltenBase, IMyModelBackgroundWorker
    {
        private bool _isExpandAllGroups;

        #region Konstruktor

        public ModelLohnAuswertungEinstellungenSpaltenAuswahl(RadObservableCollection<DataLohnAuswertungEinstellungenFeld> alleFelder, RadObservableCollection<DataLohnAuswertungEinstellungenFeld> ausgewaehlteFelder) : base(alleFelder, ausgewaehlteFelder)
        {
            AusgewaehlteFelder.CollectionChanged += AusgewaehlteFelderOnCollectionChanged;
            // Computed once here; later list changes do not update it unless ToggleExpandGroups is
            // called again.
            ToggleExpandGroups();
        }

        public void ToggleExpandGroups()
        {
            // An empty list gives false.
            IsExpandAllGroups = AusgewaehlteFelder.Any(a => a.IsAusgewaehlt);
        }

        /// <summary>
        /// Flags are flipped, not set. An item added while already flagged ends up unflagged, and a
        /// replace or move event that lists the same item as both new and old flips it twice,
        /// leaving it as it was. A Reset event carries no items, so no flags change.
        /// </summary>
        private void AusgewaehlteFelderOnCollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
        {
            if (e?.NewItems?.Count > 0) foreach (DataLohnAuswertungEinstellungenFeld f in e.NewItems) f.IsAusgewaehlt = !f.IsAusgewaehlt;
            if (e?.OldItems?.Count > 0) foreach (DataLohnAuswertungEinstellungenFeld f in e.OldItems) f.IsAusgewaehlt = !f.IsAusgewaehlt;
        }

        #endregion

        #region Properties (Base)

        public bool IsExpandAllGroups
        {
            get => _isExpandAllGroups;
            set => SetProperty(ref _isExpandAllGroups, value);
        }

        #endregion

        #region MyPageBackgroundWorker

        public void BeginRefresh(MyPageBackgroundWorker.eAction action)
        {

        }

        public void EndRefresh(MyPageBackgroundWorker.eAction action)
        {

        }

        #endregion
    }
}
