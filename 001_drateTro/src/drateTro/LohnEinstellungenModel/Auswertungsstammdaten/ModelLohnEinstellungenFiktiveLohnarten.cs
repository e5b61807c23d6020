/*
 * Backs a settings page with one bound list of DataBridalorLohnartFiktiv records and runs create,
 * read, update and delete on it through web API commands. Loading is split like the page's other
 * models: BeginRefresh stores the answer in _result and EndRefresh copies it into
 * TableLohnartenFiktiv, but only the RefreshChildPage action does anything. Inserted records are
 * appended to the table from the server answer and deleted ones are removed from it locally,
 * without a reload. OnPageExit saves the edited row through UpdateLohnartFiktiv.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using Telerik.Windows.Controls;
using Telerik.Windows.Data;
using privoRo.Global;
using privoRo.Lohn;
using privoRo.Lohn.Auswertungen.Einstellungen;
using drateTro.Session;
using drateTro.TelerikExtensions;
using drateTro.WebApi;
using drateTro.Global;
using drateTro.GlobalPages;
using drateTro.LohnEinstellungenPages;

namespace drateTro.LohnEinstellungenModel.Auswertungsstammdaten
{
    /// <summary>
    /// Holds the record list and a write flag for the page in Parent.
    /// </summary>
    public class ModelLohnEinstellungenFiktiveLohnarten : BindableBase
    {
        // ###################################
        // # Eigenschaften
        // ###################################
        #region Eigenschaften

        private bool _isNewLohnartEnabled;
        /// <summary>
        /// Set in EndRefresh from the write access right; starts as false, so creating is blocked
        /// until the first refresh.
        /// </summary>
        public bool IsNewLohnartEnabled
        {
            get { return _isNewLohnartEnabled; }
            set { SetProperty(ref _isNewLohnartEnabled, value); }
        }

        private bool _isKopierenEnabled;
        public bool IsKopierenEnabled
        {
            get { return _isKopierenEnabled; }
            set { SetProperty(ref _isKopierenEnabled, value); }
        }

        public PageLohnEinstellungenFiktiveLohnarten Parent { get; set; }

        /// <summary>
        /// Created once in the constructor and later filled with Replace, Add and Remove.
        /// </summary>
        public RadObservableCollection<DataBridalorLohnartFiktiv> TableLohnartenFiktiv { get; set; }

        #endregion

        // ###################################
        // # Felder
        // ###################################
        #region Felder

        private LohnResult _result = null;
        /// <summary>
        /// Reinitialised from each refresh result and read in EndRefresh.
        /// </summary>
        private MyZugriffsrechte _zugriffsrechte = new MyZugriffsrechte();

        #endregion

        // ###################################
        // # Konstruktoren
        // ###################################
        #region Konstruktoren

        /// <summary>
        /// Initialisiert eine neue Instanz der <see cref="ModelLohnEinstellungenFiktiveLohnarten" />-Klasse.
        /// </summary>
        public ModelLohnEinstellungenFiktiveLohnarten()
        {
            IsNewLohnartEnabled = false;
            TableLohnartenFiktiv = new RadObservableCollection<DataBridalorLohnartFiktiv>();
        }

        #endregion

        // ###################################
        // # public enum, class, methode
        // ###################################
        #region public enum, class, methode

        // ----------------------
        // --- Refresh-Methode --
        // ----------------------
        public void BeginRefresh(MyPageBackgroundWorker.eAction action)
        {
            // Reset first, so an action other than RefreshChildPage leaves null here and
            // EndRefresh never reuses an older answer.
            _result = null;

            // refreshChildPage
            if (action == MyPageBackgroundWorker.eAction.RefreshChildPage)
            {
                // request
                var request = new LohnRequest();

                // befehl ausfuehren
                _result = WebApiLohn.Execute(LohnRequestXamarin.eCommand.SelectAllLohnEinstellungenLohnartFiktiv, request);

                // zugriffsrechte
                _zugriffsrechte.Init(_result);
            }
        }

        /// <summary>
        /// Only RefreshChildPage is handled; the access right is checked even when the answer has
        /// no list.
        /// </summary>
        public void EndRefresh(MyPageBackgroundWorker.eAction action)
        {
            // RefreshChildPage
            if (action == MyPageBackgroundWorker.eAction.RefreshChildPage)
            {
                // zugriffsrechte pruefen
                IsNewLohnartEnabled = _zugriffsrechte.IsAccess("Lohn#Einstellungen#Auswertungsstammdaten#Effektivkostenkorrektur#Schreiben");

                // tabelle aktualisieren
                if (_result?.LohnartenFiktiv != null)
                {
                    // A null answer or list leaves the table as it was instead of emptying it.
                    TableLohnartenFiktiv.Replace(_result.LohnartenFiktiv);
                }
            }
        }

        /// <summary>
        /// Inserts a record for the current mandant group; returns null when the server sends no
        /// record, otherwise the first record, which is also appended to the table.
        /// </summary>
        public DataBridalorLohnartFiktiv NewLohnartFiktiv()
        {
            // request
            LohnRequest request = new LohnRequest();
            request.LohnartFiktiv = new DataBridalorLohnartFiktiv();
            request.LohnartFiktiv.FkBridalorMandantGruppeLfdNr = MySession.AktMandant.BridalorMandantGruppeLfdNr;

            // befehl ausfuehren
            LohnResult result = WebApiLohn.Execute(LohnRequestXamarin.eCommand.InsertLohnEinstellungenLohnartFiktiv, request);

            // ergebnis pruefen
            if (result?.LohnartenFiktiv == null || result.LohnartenFiktiv.Count < 1)
            {
                return null;
            }

            // neue lohnart in die liste einfuegen und zurueckgeben
            DataBridalorLohnartFiktiv lohnartFiktiv = result.LohnartenFiktiv.FirstOrDefault();
            TableLohnartenFiktiv.Add(lohnartFiktiv);
            return lohnartFiktiv;
        }

        /// <summary>
        /// Only null and a declined confirmation stop the delete; records of any number are sent.
        /// The row is taken out of the table after the call, whatever the server answered.
        /// </summary>
        public void RemoveLohnartFiktiv(DataBridalorLohnartFiktiv lohnartFiktiv)
        {
            // sind wir zulaessig
            if (lohnartFiktiv == null || MyRadWindow.Confirm("GlobalHeader-DatensatzLoeschen") == false)
            {   // nicht zulaessig
                return;
            }

            // request
            LohnRequest request = new LohnRequest();
            request.LohnartFiktiv = lohnartFiktiv;

            // befehl ausfuehren
            WebApiLohn.Execute(LohnRequestXamarin.eCommand.RemoveLohnEinstellungenLohnartFiktiv, request);

            // tabelle anpassen
            TableLohnartenFiktiv.Remove(lohnartFiktiv);
        }

        /// <summary>
        /// Overwrites the passed object in place with the first record from the server; with no
        /// record returned it stays unchanged.
        /// </summary>
        public void SelectLohnartFiktiv(DataBridalorLohnartFiktiv lohnartFiktiv)
        {
            // sind wir zulaessig
            if (lohnartFiktiv == null)
            {   // nicht zulaessig
                return;
            }

            // request
            LohnRequest request = new LohnRequest();
            request.LohnartFiktiv = lohnartFiktiv;

            // befehl ausfuehren
            LohnResult result = WebApiLohn.Execute(LohnRequestXamarin.eCommand.SelectLohnEinstellungenLohnartFiktiv, request);
            
            // aktuelle lohnart aktualisieren
            if (result?.LohnartenFiktiv != null && result.LohnartenFiktiv.Count > 0)
            {
                lohnartFiktiv.CopyFrom(result.LohnartenFiktiv.FirstOrDefault());
            }
                
        }

        /// <summary>
        /// Same guard and command as UpdateLohnartFiktiv: only records with a number of at least 1
        /// are saved.
        /// </summary>
        public void SaveLohnartFiktiv(DataBridalorLohnartFiktiv lohnartFiktiv)
        {
            // sind wir zulaessig
            if (lohnartFiktiv == null || lohnartFiktiv.BridalorLohnartFiktivLfdNr < 1)
            {   // nicht zulaessig
                return;
            }

            // request
            LohnRequest request = new LohnRequest();
            request.LohnartFiktiv = lohnartFiktiv;

            // befehl ausfuehren
            WebApiLohn.Execute(LohnRequestXamarin.eCommand.UpdateLohnEinstellungenLohnartFiktiv, request);
        }

        /// <summary>
        /// Records not yet numbered by the server are skipped.
        /// </summary>
        public void UpdateLohnartFiktiv(DataBridalorLohnartFiktiv item)
        {
            // sind wir zulaessig
            if (item == null || item.BridalorLohnartFiktivLfdNr < 1)
            {   // nicht zulaessig
                return;
            }

            // request
            LohnRequest request = new LohnRequest();
            request.LohnartFiktiv = item;

            // befehl ausfuehren
            WebApiLohn.Execute(LohnRequestXamarin.eCommand.UpdateLohnEinstellungenLohnartFiktiv, request);
        }

        // -------------------------
        // --- ZeilenbearbeitungEnde --
        // --------------------------
        public void OnPageExit(DataBridalorLohnartFiktiv zeile)
        {
            // Saves the row being left; a null row is ignored by the guard in UpdateLohnartFiktiv.
            UpdateLohnartFiktiv(zeile);
        }

        #endregion
    }
}
