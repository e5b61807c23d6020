/*
 * Base model for the LohnFibu pages. It holds the grid collections for batches and their postings,
 * the access rights and the last server result. It also offers empty virtual hooks that derived
 * models override: they fill _result in BeginRefresh and copy it into the collections in
 * EndRefresh.
 */
using drateTro.GlobalPages;
using drateTro.Global;
using Microsoft.Win32;
using System;
using privoRo.Fibu;
using privoRo.Lohn;
using Telerik.Windows.Data;

namespace drateTro.LohnFibu.LohnFibuBase
{
    public class ModelLohnFibuBase
    {
        #region Variablendefinitionen...
        /// <summary>
        /// Last response from WebApiLohn. It stays null until a derived BeginRefresh stores one,
        /// and EndRefresh reads it back.
        /// </summary>
        protected LohnResult _result;
        /// <summary>
        /// Filled through Init from the result of the batch list query in a derived BeginRefresh.
        /// </summary>
        protected MyZugriffsrechte _zugriffsrechte;
        #endregion
        #region Properties...
        public PageLohnFibuMain MainPage { get; set; }
        public ModelLohnFibuMain MainModel { get; set; }
        public RadObservableCollection<DataFibuVorlauf> TableVorlaeufe { get; set; }
        public RadObservableCollection<DataFibuVorlaufBuchung> TableBuchungen { get; set; }
        #endregion
        #region Konstruktoren...
        public ModelLohnFibuBase()
        {
            TableBuchungen = new RadObservableCollection<DataFibuVorlaufBuchung>();
            TableVorlaeufe = new RadObservableCollection<DataFibuVorlauf>();
            _zugriffsrechte = new MyZugriffsrechte();
            _result = null;
        }
        #endregion
        #region Hintergrundprozessmethoden...
        /// <summary>
        /// Paired hooks keyed by the same action value. Derived models make the server call in
        /// BeginRefresh and apply its result in EndRefresh; here both do nothing.
        /// </summary>
        public virtual void BeginRefresh(MyBackgroundWorkerPage.eAction action)
        {
        }
        public virtual void EndRefresh(MyBackgroundWorkerPage.eAction action)
        {
        }
        #endregion
        #region Pagebezogene Public-Methoden...
        public virtual void OnSave() {}
        public virtual void OnSavePdf() { }
        public void OnSaveBelegtransfer() {}
        public void OnCheckButtons() { }
        #endregion
        #region Standardfunktionalität ...
        /// <summary>
        /// Asks for a CSV target path, starting in the user's Personal folder. It returns the
        /// chosen full name, or null when the dialog is cancelled. Because OverwritePrompt is
        /// false, an existing file is not warned about.
        /// </summary>
        public string SelectDateinameCsv(string dateiname)
        {
            var dialog = new SaveFileDialog
                {
                Filter = "(*.csv)|*.csv",
                FileName = dateiname,
                FilterIndex = 0,
                CreatePrompt = false,
                OverwritePrompt = false,
                CheckPathExists = true,
                DefaultExt = "",
                InitialDirectory = Environment.GetFolderPath(Environment.SpecialFolder.Personal)
                };
            // ShowDialog returns a nullable bool; GetValueOrDefault turns null into false, so that
            // case counts as a cancel.
            if (!dialog.ShowDialog().GetValueOrDefault())
                return null;
            return dialog.FileName;
        }
        #endregion
    }
}
