/*
 * Backs a settings page with three linked levels of data: a list of DataLohnFehlzeiten records,
 * the categories of the current record, and the rows of the current category, which are split into
 * a selected and an unselected list. Loading runs in two halves per action: BeginRefresh calls the
 * web API and keeps the answer in _result, then EndRefresh for the same action copies _result into
 * the bound collections. Each level's EndRefresh clears the levels below it, and several edits
 * start the next level's load through Parent.ParentPage.RefreshData. Every request carries
 * IsKanzleiaggregationen as IsKanzleidaten, so the flag decides which data set all commands work
 * on.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using Telerik.Windows.Controls;
using Telerik.Windows.Data;
using privoRo.Global;
using privoRo.Lohn;
using drateTro.Session;
using drateTro.TelerikExtensions;
using drateTro.Global;
using drateTro.GlobalPages;
using drateTro.LohnEinstellungenPages;

namespace drateTro.LohnEinstellungenModel.Auswertungsstammdaten
{
    /// <summary>
    /// Holds bound state for the page in Parent; AktFehlzeiten and AktKategorie are single
    /// instances updated in place with CopyFrom and Clear instead of being replaced.
    /// </summary>
    public class ModelLohnEinstellungenFehlzeitengruppen : BindableBase
    {
        // ###################################
        // # Eigenschaften
        // ###################################
        #region Eigenschaften

        private bool _isZugeordneteFehlzeitenAusblenden;
        /// <summary>
        /// Sent as QueryParamBool1 in the RefreshDetails request; starts as true.
        /// </summary>
        public bool IsZugeordneteFehlzeitenAusblenden
        {
            get { return _isZugeordneteFehlzeitenAusblenden; }
            set { SetProperty(ref _isZugeordneteFehlzeitenAusblenden, value); }
        }

        private bool _isKanzleiaggregationen;
        /// <summary>
        /// Copied into IsKanzleidaten of every request; in NewFehlzeit, true also makes the new
        /// record get group number 0 instead of the current mandant's group.
        /// </summary>
        public bool IsKanzleiaggregationen
        {
            get { return _isKanzleiaggregationen; }
            set { SetProperty(ref _isKanzleiaggregationen, value); }
        }

        private bool _isKanzleiaggregationenVisible;
        /// <summary>
        /// Set only by CheckButtons, from the access right loaded with the last refresh.
        /// </summary>
        public bool IsKanzleiaggregationenVisible
        {
            get { return _isKanzleiaggregationenVisible; }
            set { SetProperty(ref _isKanzleiaggregationenVisible, value); }
        }

        private bool _isNewKateogrieEnabled;
        /// <summary>
        /// Set by CheckButtons; true only while the current record has a non-blank
        /// BezeichnungGlobal.
        /// </summary>
        public bool IsNewKateogrieEnabled
        {
            get { return _isNewKateogrieEnabled; }
            set { SetProperty(ref _isNewKateogrieEnabled, value); }
        }

        /// <summary>
        /// The record whose categories are loaded by RefreshAuswertungen; NewKategorie does nothing
        /// while its number is below 1.
        /// </summary>
        public DataLohnFehlzeiten AktFehlzeiten { get; set; }
        /// <summary>
        /// The category whose rows are loaded by RefreshDetails; cleared whenever a higher level is
        /// reloaded.
        /// </summary>
        public DataLohnFehlzeitenKategorie AktKategorie { get; set; }

        /// <summary>
        /// Together these two lists split TableLohnFehlzeitenZeilen by IsSelected and hold the same
        /// row objects; SelectZeile and UnSelectZeile move rows between them.
        /// </summary>
        public RadObservableCollection<DataLohnFehlzeitenZeile> TableZeilenAusgewaehlt { get; set; }
        public RadObservableCollection<DataLohnFehlzeitenZeile> TableZeilenNichtAusgewaehlt { get; set; }
        public RadObservableCollection<DataLohnFehlzeiten> TableFehlzeiten { get; set; }
        public RadObservableCollection<DataLohnFehlzeitenKategorie> TableFehlzeitenKategorie { get; set; }
        /// <summary>
        /// All rows of the current category from the last RefreshDetails.
        /// </summary>
        public RadObservableCollection<DataLohnFehlzeitenZeile> TableLohnFehlzeitenZeilen { get; set; }

        /// <summary>
        /// Must be set before any method that reaches GridKategorien or ParentPage.RefreshData is
        /// called.
        /// </summary>
        public PageLohnEinstellungenFehlzeitengruppen Parent { get; set; }

        #endregion

        // ###################################
        // # Felder
        // ###################################
        #region Felder

        private LohnResult _result = null;
        /// <summary>
        /// Reinitialised from each refresh result, so CheckButtons reflects the rights of the last
        /// answer.
        /// </summary>
        private MyZugriffsrechte _zugriffsrechte = new MyZugriffsrechte();

        #endregion

        // ###################################
        // # Konstruktoren
        // ###################################
        #region Konstruktoren

        public ModelLohnEinstellungenFehlzeitengruppen()
        {
            // The collections are created once here and later filled with Replace, Add and Clear,
            // so their references never change.
            TableFehlzeiten = new RadObservableCollection<DataLohnFehlzeiten>();
            TableFehlzeitenKategorie = new RadObservableCollection<DataLohnFehlzeitenKategorie>();
            TableLohnFehlzeitenZeilen = new RadObservableCollection<DataLohnFehlzeitenZeile>();
            TableZeilenAusgewaehlt = new RadObservableCollection<DataLohnFehlzeitenZeile>();
            TableZeilenNichtAusgewaehlt = new RadObservableCollection<DataLohnFehlzeitenZeile>();
            AktFehlzeiten = new DataLohnFehlzeiten();
            AktKategorie = new DataLohnFehlzeitenKategorie();
            // Assigned rows are hidden by default in the details request.
            IsZugeordneteFehlzeitenAusblenden = true;
            IsKanzleiaggregationen = false;
            IsKanzleiaggregationenVisible = false;
            IsNewKateogrieEnabled = false;
        }

        #endregion

        // ###################################
        // # public enum, class, methode
        // ###################################
        #region public enum, class, methode

        // ----------------------
        // --- refresh-methode --
        // ----------------------
        public void BeginRefresh(MyPageBackgroundWorker.eAction action)
        {
            // RefreshChildPage
            if (action == MyPageBackgroundWorker.eAction.RefreshChildPage)
            {
                // request
                LohnRequest request = new LohnRequest();
                // Each branch fetches one level into _result and reinitialises the access rights
                // from it; no bound collection is touched here, that is left to EndRefresh. An
                // action matching none of the three branches leaves _result from the previous
                // call.
                request.IsKanzleidaten = IsKanzleiaggregationen;

                // befehl ausfuehren
                _result = WebApi.WebApiLohn.Execute(LohnRequestXamarin.eCommand.SelectAllLohnEinstellungenFehlzeiten, request);

                // zugriffsrechte
                _zugriffsrechte.Init(_result);
            }

            // RefreshAuswertungen
            if (action == MyPageBackgroundWorker.eAction.RefreshAuswertungen)
            {
                // request
                LohnRequest request = new LohnRequest();
                request.IsKanzleidaten = IsKanzleiaggregationen;
                // AktFehlzeiten decides which record's categories are returned.
                request.LohnFehlzeiten = AktFehlzeiten;

                // befehl ausfuehren
                _result = WebApi.WebApiLohn.Execute(LohnRequestXamarin.eCommand.SelectLohnEinstellungenFehlzeiten, request);

                // zugriffsrechte
                _zugriffsrechte.Init(_result);
            }

            // RefreshDetails
            if (action == MyPageBackgroundWorker.eAction.RefreshDetails)
            {
                // request
                LohnRequest request = new LohnRequest();
                request.IsKanzleidaten = IsKanzleiaggregationen;
                // The details request sends the hide flag together with the current category.
                request.QueryParamBool1 = IsZugeordneteFehlzeitenAusblenden;
                request.LohnFehlzeitenKategorie = AktKategorie;

                // befehl ausfuehren
                _result = WebApi.WebApiLohn.Execute(LohnRequestXamarin.eCommand.SelectLohnEinstellungenFehlzeitenKategorie, request);

                // zugriffsrechte
                _zugriffsrechte.Init(_result);
            }
        }

        /// <summary>
        /// Reads _result without a null check, so it expects BeginRefresh for the same action to
        /// have stored an answer.
        /// </summary>
        public void EndRefresh(MyPageBackgroundWorker.eAction action)
        {
            // RefreshChildPage
            if (action == MyPageBackgroundWorker.eAction.RefreshChildPage)
            {
                // tabelle fehlzeiten aktualisieren
                TableFehlzeiten.Replace(_result.LohnFehlzeiten);

                // aktuelle fehlzeit aktualisieren
                AktFehlzeiten.CopyFrom(_result.LohnFehlzeiten);

                // andere tabellen loeschen
                TableFehlzeitenKategorie.Clear();
                // Categories and rows belonged to the previously shown record, so they are emptied
                // together with AktKategorie.
                TableLohnFehlzeitenZeilen.Clear();
                TableZeilenAusgewaehlt.Clear();
                TableZeilenNichtAusgewaehlt.Clear();

                // aktuelle kategorie loeschen
                AktKategorie.Clear();

                // button status aktualisieren
                CheckButtons();

                // auto-refresh kategorien
                if (AktFehlzeiten.DatevLohnFehlzeitenLfdNr > 0)
                {
                    // A reload of the list cascades one level down: with a current record numbered
                    // 5, the category load for record 5 starts at once; with 0 nothing more is
                    // loaded.
                    Parent.ParentPage.RefreshData(MyPageBackgroundWorker.eAction.RefreshAuswertungen);
                }
            }

            // RefreshAuswertungen
            if (action == MyPageBackgroundWorker.eAction.RefreshAuswertungen)
            {
                // tabelle kategorien aktualisieren
                TableFehlzeitenKategorie.Replace(_result.LohnFehlzeitenKategorie);

                // andere tabellen loeschen
                TableLohnFehlzeitenZeilen.Clear();
                // A new category list invalidates any rows shown before.
                TableZeilenAusgewaehlt.Clear();
                TableZeilenNichtAusgewaehlt.Clear();

                // aktuelle kategorie loeschen
                AktKategorie.Clear();

                // button status aktualisieren
                CheckButtons();
            }

            // RefresDetails
            if (action == MyPageBackgroundWorker.eAction.RefreshDetails)
            {
                // tabelle zeilen aktualisieren
                TableLohnFehlzeitenZeilen.Replace(_result.LohnFehlzeitenZeile);

                // tabellen loeschen
                TableZeilenAusgewaehlt.Clear();
                // Both split lists are rebuilt from scratch, so rows moved earlier by SelectZeile
                // or UnSelectZeile are placed again by their IsSelected value.
                TableZeilenNichtAusgewaehlt.Clear();

                // tabelle zeilen durchschleifen
                foreach (DataLohnFehlzeitenZeile item in TableLohnFehlzeitenZeilen)
                {
                    // Rows with IsSelected true go to the selected list; every other row goes to
                    // the unselected list.
                    if (item.IsSelected == true)
                    {
                        TableZeilenAusgewaehlt.Add(item);
                    }
                    else
                    {
                        TableZeilenNichtAusgewaehlt.Add(item);
                    }
                }

                // button status aktualisieren
                CheckButtons();
            }
        }

        /// <summary>
        /// Inserts an empty record on the server and copies the answer into it; the record is
        /// returned even when the server gave no number, so callers must check
        /// DatevLohnFehlzeitenLfdNr themselves.
        /// </summary>
        public DataLohnFehlzeiten NewFehlzeit()
        {
            // request
            LohnRequest request = new LohnRequest();
            request.IsKanzleidaten = IsKanzleiaggregationen;
            request.LohnFehlzeiten = new DataLohnFehlzeiten();
            // Example: outside Kanzlei mode with mandant group 12 the new record gets 12; in
            // Kanzlei mode it gets 0.
            request.LohnFehlzeiten.FkBridalorMandantGruppeLfdNr = IsKanzleiaggregationen == false ? MySession.AktMandant.BridalorMandantGruppeLfdNr : 0;

            // befehl ausfuehren
            LohnResult result = WebApi.WebApiLohn.Execute(LohnRequestXamarin.eCommand.InsertLohnEinstellungenFehlzeiten, request);
            request.LohnFehlzeiten.CopyFrom(result?.LohnFehlzeiten);

            // item in liste packen
            if (request.LohnFehlzeiten.DatevLohnFehlzeitenLfdNr > 0)
            {
                // Only records that got a number above 0 are shown in the table.
                TableFehlzeiten.Add(request.LohnFehlzeiten);
            }

            // rueckgabewert
            return request.LohnFehlzeiten;
        }

        /// <summary>
        /// Rejects null, unsaved records with a number below 1, and a declined confirmation; after
        /// deleting, the whole list is reloaded instead of removed locally, which also clears
        /// categories and rows.
        /// </summary>
        public void RemoveFehlzeit(DataLohnFehlzeiten fehlzeit)
        {
            // sind wir zulaessig
            if (fehlzeit == null || fehlzeit.DatevLohnFehlzeitenLfdNr < 1 || MyRadWindow.Confirm("GlobalHeader-FehlzeitenLoeschen") == false)
            {   // nicht zulaessig
                return;
            }

            // request
            LohnRequest request = new LohnRequest();
            request.IsKanzleidaten = IsKanzleiaggregationen;
            request.LohnFehlzeiten = fehlzeit;

            // befehl ausfuehren
            WebApi.WebApiLohn.Execute(LohnRequestXamarin.eCommand.RemoveLohnEinstellungenFehlzeiten, request);

            // auto-refresh fehlzeiten
            Parent.ParentPage.RefreshData(MyPageBackgroundWorker.eAction.RefreshChildPage);
        }

        /// <summary>
        /// Re-reads the record from the server and overwrites the passed object in place;
        /// AktFehlzeiten and the other tables stay unchanged.
        /// </summary>
        public void SelectFehlzeit(DataLohnFehlzeiten fehlzeit)
        {
            // sind wir zulaessig
            if (fehlzeit == null || fehlzeit.DatevLohnFehlzeitenLfdNr < 1)
            {   // nicht zulaessig
                return;
            }

            // request
            LohnRequest request = new LohnRequest();
            request.IsKanzleidaten = IsKanzleiaggregationen;
            request.LohnFehlzeiten = fehlzeit;

            // db-abfrage
            LohnResult result = WebApi.WebApiLohn.Execute(LohnRequestXamarin.eCommand.SelectLohnEinstellungenFehlzeiten, request);
            fehlzeit.CopyFrom(result?.LohnFehlzeiten);
        }

        /// <summary>
        /// Sends the passed object as it is; no table is reloaded afterwards.
        /// </summary>
        public void UpdateFehlzeit(DataLohnFehlzeiten fehlzeit)
        {
            // sind wir zulaessig
            if (fehlzeit == null || fehlzeit.DatevLohnFehlzeitenLfdNr < 1)
            {   // nicht zulaessig
                return;
            }

            // request
            LohnRequest request = new LohnRequest();
            request.IsKanzleidaten = IsKanzleiaggregationen;
            request.LohnFehlzeiten = fehlzeit;

            // befehl ausfuehren 
            WebApi.WebApiLohn.Execute(LohnRequestXamarin.eCommand.UpdateLohnEinstellungenFehlzeiten, request);
        }

        /// <summary>
        /// Creates a category linked to the current record, selects it in the grid and then loads
        /// its rows.
        /// </summary>
        public void NewKategorie()
        {
            // ist eine fehlzeit ausgewaehlt
            if (AktFehlzeiten.DatevLohnFehlzeitenLfdNr < 1)
            {   // keine fehlzeit
                return;
            }

            // request
            LohnRequest request = new LohnRequest();
            request.IsKanzleidaten = IsKanzleiaggregationen;
            request.LohnFehlzeitenKategorie = new DataLohnFehlzeitenKategorie();
            // The link to the parent record is the only value set before insert.
            request.LohnFehlzeitenKategorie.FkDatevLohnFehlzeitenLfdNr = AktFehlzeiten.DatevLohnFehlzeitenLfdNr;

            // befehl ausfuehren
            LohnResult result = WebApi.WebApiLohn.Execute(LohnRequestXamarin.eCommand.InsertLohnEinstellungenFehlzeitenKategorie, request);
            request.LohnFehlzeitenKategorie.CopyFrom(result?.LohnFehlzeitenKategorie);

            // neuen eintrag in die tabelle einfuegen
            if (request.LohnFehlzeitenKategorie.DatevLohnFehlzeitenKategorieLfdNr < 1)
            {
                // Without a number from the server no new category exists, so the current one is
                // emptied.
                AktKategorie.Clear();
            }
            else
            {
                TableFehlzeitenKategorie.Add(request.LohnFehlzeitenKategorie);
                // Selecting in the grid and copying into AktKategorie makes the following
                // RefreshDetails load the rows of the new category.
                Parent.GridKategorien.SelectedItem = request.LohnFehlzeitenKategorie;
                AktKategorie.CopyFrom(request.LohnFehlzeitenKategorie);
            }

            // auto-refresh tabelle fehlzeitenkategorie
            Parent.ParentPage.RefreshData(MyPageBackgroundWorker.eAction.RefreshDetails);
        }

        /// <summary>
        /// Same guards as RemoveFehlzeit; after deleting, the category level is reloaded, which
        /// also clears the row tables.
        /// </summary>
        public void RemoveKategorie(DataLohnFehlzeitenKategorie kategorie)
        {
            // sind wir zulaessig
            if (kategorie == null || kategorie.DatevLohnFehlzeitenKategorieLfdNr < 1 || MyRadWindow.Confirm("GlobalHeader-KategorieLoeschen") == false)
            {   // nicht zulaessig
                return;
            }

            // request
            LohnRequest request = new LohnRequest();
            request.IsKanzleidaten = IsKanzleiaggregationen;
            request.LohnFehlzeitenKategorie = kategorie;

            // befehl ausfuehren
            WebApi.WebApiLohn.Execute(LohnRequestXamarin.eCommand.RemoveLohnEinstellungenFehlzeitenKategorie, request);

            // aktuelle kategorie loeschen
            AktKategorie.Clear();

            // auto-refresh tabelle kategorie
            Parent.ParentPage.RefreshData(MyPageBackgroundWorker.eAction.RefreshAuswertungen);
        }

        /// <summary>
        /// Only copies the category locally; the rows are fetched by the RefreshDetails it starts.
        /// </summary>
        public void SelectKategorie(DataLohnFehlzeitenKategorie kategorie)
        {
            // sind wir zulaessig
            if (kategorie == null || kategorie.DatevLohnFehlzeitenKategorieLfdNr < 1)
            {   // nicht zulaessig
                return;
            }

            // aktuelle zeile aktualisieren
            AktKategorie.CopyFrom(kategorie);

            // auto-refresh tabelle zeilen
            Parent.ParentPage.RefreshData(MyPageBackgroundWorker.eAction.RefreshDetails);
        }

        /// <summary>
        /// Saves the passed category unchanged; called from OnPageExit with the grid selection.
        /// </summary>
        public void UpdateKategorie(DataLohnFehlzeitenKategorie kategorie)
        {
            // sind wir zulaessig
            if (kategorie == null || kategorie.DatevLohnFehlzeitenKategorieLfdNr < 1)
            {   // nicht zulaessig
                return;
            }

            // request
            LohnRequest request = new LohnRequest();
            request.IsKanzleidaten = IsKanzleiaggregationen;
            request.LohnFehlzeitenKategorie = kategorie;

            // befehl ausfuehren
            WebApi.WebApiLohn.Execute(LohnRequestXamarin.eCommand.UpdateLohnEinstellungenFehlzeitenKategorie, request);
        }

        /// <summary>
        /// Moves the row to the selected list before the server insert, then copies the server
        /// answer back into the same row object.
        /// </summary>
        public void SelectZeile(DataLohnFehlzeitenZeile zeile)
        {
            // tabelle anpassen
            TableZeilenAusgewaehlt.Add(zeile);
            TableZeilenNichtAusgewaehlt.Remove(zeile);

            // request
            LohnRequest request = new LohnRequest();
            request.IsKanzleidaten = IsKanzleiaggregationen;
            request.LohnFehlzeitenZeile = zeile;

            // befehl ausfuehren
            LohnResult result = WebApi.WebApiLohn.Execute(LohnRequestXamarin.eCommand.InsertLohnEinstellungenFehlzeitZeile, request);
            zeile.CopyFrom(result?.LohnFehlzeitenZeile);
        }

        /// <summary>
        /// Mirror of SelectZeile: moves the row back, deletes its assignment on the server, then
        /// sets its row number to 0.
        /// </summary>
        public void UnSelectZeile(DataLohnFehlzeitenZeile zeile)
        {
            // tabelle anpassen
            TableZeilenNichtAusgewaehlt.Add(zeile);
            TableZeilenAusgewaehlt.Remove(zeile);

            // request
            LohnRequest request = new LohnRequest();
            request.IsKanzleidaten = IsKanzleiaggregationen;
            request.LohnFehlzeitenZeile = zeile;

            // befehl ausfuehren
            WebApi.WebApiLohn.Execute(LohnRequestXamarin.eCommand.RemoveLohnEinstellungenFehlzeitZeile, request);

            // lfdnr loeschen
            zeile.DatevLohnFehlzeitenZeileLfdNr = 0;
        }

        // -------------------
        // --- check-button --
        // -------------------
        public void CheckButtons()
        {
            // visisible/enable-attribute
            IsKanzleiaggregationenVisible = _zugriffsrechte.IsAccess("Lohn#Einstellungen#Fehlzeiten#Fehlzeitengruppen#Kanzleistandard");
            // Both flags are recomputed on every EndRefresh branch.
            IsNewKateogrieEnabled = string.IsNullOrWhiteSpace(AktFehlzeiten.BezeichnungGlobal) == false;
        }

        // -------------------------
        // --- ZeilenbearbeitungEnde --
        // --------------------------
        public void OnPageExit()
        {
            // Saves the category currently selected in the grid; with no selection the cast gives
            // null and UpdateKategorie returns at once.
            UpdateKategorie(Parent.GridKategorien.SelectedItem as DataLohnFehlzeitenKategorie);
        }

        #endregion
    }
}
