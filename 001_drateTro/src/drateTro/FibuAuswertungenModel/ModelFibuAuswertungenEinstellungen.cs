using System.Linq;
using drateTro.Global;
using drateTro.Session;
using privoRo.Fibu;
using privoRo.Global;
using Telerik.Windows.Data;

namespace drateTro.FibuAuswertungenModel
{
    /// <summary>
    /// Model of DlgFibuAuswertungenEinstellungen: splits the client's roles and DATEV Rewe areas
    /// into selected and not selected by the report settings, moves entries between the lists and
    /// keeps ZugriffRollen and Bereiche of the settings in step; Speichern saves, Reload undoes.
    /// </summary>
    public class ModelFibuAuswertungenEinstellungen : BindableBase
    {
        private readonly ModelStammdaten<DataFibuAuswertungEinstellungen> _modelEinstellungen = new ModelStammdaten<DataFibuAuswertungEinstellungen>(null);
        private DataFibuAuswertungEinstellungen _einstellungen;

        public RadObservableCollection<DataCombobox<int>> TableZugriffSelected { get; } = new RadObservableCollection<DataCombobox<int>>();
        public RadObservableCollection<DataCombobox<int>> TableZugriffNotSelected { get; } = new RadObservableCollection<DataCombobox<int>>();
        public RadObservableCollection<DataCombobox<int>> TableBereichSelected { get; } = new RadObservableCollection<DataCombobox<int>>();
        public RadObservableCollection<DataCombobox<int>> TableBereichNotSelected { get; } = new RadObservableCollection<DataCombobox<int>>();

        /// <summary>
        /// Einstellungen must be set before Init; the roles and areas are read from its client.
        /// </summary>
        public void Init()
        {
            TableZugriffSelected.Clear();
            TableZugriffNotSelected.Clear();
            TableBereichSelected.Clear();
            TableBereichNotSelected.Clear();

            var mandant = MySession.GetMandant(Einstellungen.FkMandantLfdNr);
            foreach (var rolle in MySession.GetRollen(mandant.MandantLfdNr))
            {
                var comboBox = new DataCombobox<int>() { Wert = rolle.Key, BezeichnungDeutsch = rolle.Value };
                (Einstellungen.ZugriffRollen.Contains(rolle.Key) ? TableZugriffSelected : TableZugriffNotSelected).Add(comboBox);
            }

            // Each area of all business years of the client, once by its id.
            if (mandant.DatevReweStamm == null)
                return;
            foreach (var bereich in mandant.DatevReweStamm.Wirtschaftsjahre.SelectMany(w => w.WirtschaftsjahrBereiche).GroupBy(b => b.BereichsId).Select(g => g.First()))
            {
                var comboBox = new DataCombobox<int>() { Wert = bereich.BereichsId, BezeichnungDeutsch = bereich.Bereichsname };
                (Einstellungen.Bereiche.Contains(bereich.BereichsId) ? TableBereichSelected : TableBereichNotSelected).Add(comboBox);
            }
        }

        public void SelectZugriff(object item)
        {
            Move(item as DataCombobox<int>, TableZugriffNotSelected, TableZugriffSelected);
            if (item is DataCombobox<int> comboBox && !Einstellungen.ZugriffRollen.Contains(comboBox.Wert))
                Einstellungen.ZugriffRollen.Add(comboBox.Wert);
        }

        public void UnSelectZugriff(object item)
        {
            Move(item as DataCombobox<int>, TableZugriffSelected, TableZugriffNotSelected);
            if (item is DataCombobox<int> comboBox)
                Einstellungen.ZugriffRollen.Remove(comboBox.Wert);
        }

        public void SelectBereich(object item)
        {
            Move(item as DataCombobox<int>, TableBereichNotSelected, TableBereichSelected);
            if (item is DataCombobox<int> comboBox && !Einstellungen.Bereiche.Contains(comboBox.Wert))
                Einstellungen.Bereiche.Add(comboBox.Wert);
        }

        public void UnSelectBereich(object item)
        {
            Move(item as DataCombobox<int>, TableBereichSelected, TableBereichNotSelected);
            if (item is DataCombobox<int> comboBox)
                Einstellungen.Bereiche.Remove(comboBox.Wert);
        }

        private static void Move(DataCombobox<int> comboBox, RadObservableCollection<DataCombobox<int>> from, RadObservableCollection<DataCombobox<int>> to)
        {
            if (comboBox == null)
                return;
            from.Remove(comboBox);
            to.Add(comboBox);
        }

        /// <summary>
        /// Sends the settings only when they differ from the loaded state.
        /// </summary>
        public void Speichern()
        {
            _modelEinstellungen.Update(Einstellungen);
        }

        /// <summary>
        /// Loads the stored row again into the same settings object, so unsaved edits are undone.
        /// </summary>
        public void Reload()
        {
            _modelEinstellungen.RefreshRow(Einstellungen);
        }

        public DataFibuAuswertungEinstellungen Einstellungen
        {
            get { return _einstellungen; }
            set { SetProperty(ref _einstellungen, value); }
        }
    }
}
