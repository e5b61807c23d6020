/*
 * Holds the two field lists behind a column-settings view for a payroll evaluation: every
 * available field, and the fields picked for output. Both collections start empty and are filled
 * from the constructor arguments. LoadAlleFelder later refills the available fields in place, so
 * anything bound to the same collection sees the change. GetAusgewaehlteFelder reads the selection
 * from the IsAusgewaehlt flags on the available fields, not from the second list.
 */
using privoRo.Global;
using privoRo.Lohn;
using privoRo.Lohn.Auswertungen.Einstellungen;
using System.Collections.Generic;
using System.Linq;
using Telerik.Windows.Data;

namespace drateTro.LohnAuswertungenNeu
{
    public class ModelLohnAuswertungEinstellungenSpaltenBase : BindableBase
    {
        private RadObservableCollection<DataLohnAuswertungEinstellungenFeld> _alleFelder;
        private RadObservableCollection<DataLohnAuswertungEinstellungenFeld> _ausgewaehlteFelder;

        protected ModelLohnAuswertungEinstellungenSpaltenBase(IEnumerable<DataLohnAuswertungEinstellungenFeld> alleFelder, IEnumerable<DataLohnAuswertungEinstellungenFeld> ausgewaehlteFelder)
        {
            AlleFelder = new RadObservableCollection<DataLohnAuswertungEinstellungenFeld>();
            AusgewaehlteFelder = new RadObservableCollection<DataLohnAuswertungEinstellungenFeld>();
            AlleFelder.AddRange(alleFelder);
            AusgewaehlteFelder.AddRange(ausgewaehlteFelder);
        }

        internal void LoadAlleFelder(IEnumerable<DataLohnAuswertungEinstellungenFeld> felder)
        {
            AlleFelder.Clear();
            AlleFelder.AddRange(felder);
        }

        public IEnumerable<DataLohnAuswertungEinstellungenFeld> GetAusgewaehlteFelder()
        {
            // Where is deferred, and building the array runs it once, so the returned array is a
            // snapshot that later flag changes do not alter.
            IEnumerable<DataLohnAuswertungEinstellungenFeld> felder = AlleFelder.Where(a => a.IsAusgewaehlt);
            return felder as DataLohnAuswertungEinstellungenFeld[] ?? felder.ToArray();
        }

        public RadObservableCollection<DataLohnAuswertungEinstellungenFeld> AlleFelder
        {
            get => _alleFelder;
            set => SetProperty(ref _alleFelder, value);
        }

        public RadObservableCollection<DataLohnAuswertungEinstellungenFeld> AusgewaehlteFelder
        {
            get => _ausgewaehlteFelder;
            set => SetProperty(ref _ausgewaehlteFelder, value);
        }
    }
}
