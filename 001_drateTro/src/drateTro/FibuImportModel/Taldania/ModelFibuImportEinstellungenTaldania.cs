/*
 * Keeps an editable copy of the account mapping rows held in the import settings. OnInit refills
 * the observable collection from AktEinstellungen.ImportTaldania.KontenlisteUeberleitung, a grid
 * edits that collection in place, and OnSave writes the rows back as a new list. AktEinstellungen
 * has to be set before OnInit, otherwise the collection stays empty.
 */
using System.Collections.Generic;
using System.Linq;
using privoRo.Fibu;
using privoRo.Global;
using Telerik.Windows.Data;

namespace drateTro.FibuImportModel.Taldania
{
    /// <summary>
    /// Datenkontext der Page PageFibuImportEinstellungenTaldania
    /// </summary>
    public class ModelFibuImportEinstellungenTaldania : BindableBase
    {
        #region Fields
        private RadObservableCollection<DataKeyValueZeile> _tableKontenlisteUeberleitung;
        private DataFibuImportEinstellungen _aktEinstellungen;
        #endregion

        #region Constructor
        public ModelFibuImportEinstellungenTaldania()
        {
            // Created once here. OnInit only clears and refills it, so a grid bound to this
            // instance keeps seeing the rows.
            TableKontenlisteUeberleitung = new RadObservableCollection<DataKeyValueZeile>();
        }
        public void OnInit()
        {
            TableKontenlisteUeberleitung.Clear();
            // With no settings or no mapping list, the grid simply starts empty.
            if (AktEinstellungen?.ImportTaldania?.KontenlisteUeberleitung != null)
            {
                TableKontenlisteUeberleitung.AddRange(AktEinstellungen.ImportTaldania.KontenlisteUeberleitung);
            }
        }
        /// <summary>
        /// Writes a new list sorted by Int01, the source account, so the grid's collection is never
        /// shared with the settings. Without ImportTaldania the edits are dropped.
        /// </summary>
        public void OnSave()
        {
            if (AktEinstellungen?.ImportTaldania != null)
            {
                AktEinstellungen.ImportTaldania.KontenlisteUeberleitung = new List<DataKeyValueZeile>(TableKontenlisteUeberleitung.OrderBy(k => k.Int01));
            }
        }
        #endregion

        #region Properties
        public RadObservableCollection<DataKeyValueZeile> TableKontenlisteUeberleitung
        {
            get { return _tableKontenlisteUeberleitung; }
            set { SetProperty(ref _tableKontenlisteUeberleitung, value); }
        }
        public DataFibuImportEinstellungen AktEinstellungen
        {
            get { return _aktEinstellungen; }
            set { SetProperty(ref _aktEinstellungen, value); }
        }
        #endregion
    }
}
