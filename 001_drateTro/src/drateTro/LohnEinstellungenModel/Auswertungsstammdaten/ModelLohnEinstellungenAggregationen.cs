/*
 * Provides the state and server calls behind a page that edits aggregations, where an aggregation
 * holds categories and each category holds rows that assign one Lohnart with a factor.
 * BeginRefresh fetches the aggregation list, the Lohnart catalog and the access rights into
 * _result, and EndRefresh with the same action copies them into the bindable collections.
 * EndRefresh then reloads the categories of AktAggregation, or splits the rows into selected and
 * unselected lists for AktKategorie, depending on the action. Each edit method sends a single
 * WebApiLohn command that carries the Kanzlei flag and then mirrors the change in the local
 * collections. A RefreshChildPage pass has to run first, because the row names and the unselected
 * candidates come from the catalog it fills.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using drateTro.Global;
using drateTro.GlobalPages;
using drateTro.LohnEinstellungenPages;
using drateTro.Session;
using drateTro.TelerikExtensions;
using drateTro.WebApi;
using privoRo.Global;
using privoRo.Lohn;
using Telerik.Windows.Controls;
using Telerik.Windows.Data;

namespace drateTro.LohnEinstellungenModel.Auswertungsstammdaten
{
    /// <summary>
    /// Keeps one current aggregation (AktAggregation) and one current category (AktKategorie);
    /// every request built here, except the recalculation, copies IsKanzleiaggregationen, so the
    /// same code edits whichever data set that flag selects.
    /// </summary>
    public class ModelLohnEinstellungenAggregationen : BindableBase
    {
        /// <summary>
        /// Lohnart catalog from the last RefreshChildPage, keyed by Nummer; RefreshKategorien takes
        /// row names from it and RefreshDetails builds the unselected candidates from it.
        /// </summary>
        private Dictionary<int, DataLohnLuGLohnart> _lohnartenliste;
        /// <summary>
        /// Carries the server answer from BeginRefresh to EndRefresh; it is reset to null at the
        /// start of every BeginRefresh.
        /// </summary>
        private LohnResult                          _result;

        /// <summary>
        /// Initialized from the refresh result in BeginRefresh and queried for the permission flags
        /// in EndRefresh.
        /// </summary>
        private MyZugriffsrechte _zugriffsrechte;

        private bool _isLohnartenAusblenden;
        private bool _isNewKateogrieEnabled;
        private bool _isKanzleiaggregationenVisible;
        private bool _isKanzleiaggregationen;
        private bool _isGruppierungVisible;
        private bool _isNichtVerwendeteLohnartenAusblenden;

        private bool _isKopierenEnabled;
        private bool _isNeuBerechnenEnabled;


        

        /// <summary>
        /// Creates every collection once; the later code only clears and refills them and never
        /// replaces them. AktAggregation starts as an empty object rather than null, so EndRefresh
        /// can call Clear and CopyFrom on it.
        /// </summary>
        public ModelLohnEinstellungenAggregationen()
        {
            TableLohnAggregation = new RadObservableCollection<DataLohnAggregation>();
            TableLohnAggregationKategorie = new RadObservableCollection<DataLohnAggregationKategorie>();
            TableLohnAggregationZeilen = new RadObservableCollection<DataLohnAggregationZeile>();
            TableZeilenAusgewaehlt = new RadObservableCollection<DataLohnAggregationZeile>();
            TableZeilenNichtAusgewaehlt = new RadObservableCollection<DataLohnAggregationZeile>();
            TableGruppierung = new RadObservableCollection<DataCombobox<int>>();

            AktKategorie = null;
            AktAggregation = new DataLohnAggregation();

            // Both hide filters start switched on, and every permission-dependent flag stays false
            // until EndRefresh evaluates the access rights.
            IsLohnartenAusblenden = true;
            IsGruppierungVisible = false;
            IsNichtVerwendeteLohnartenAusblenden = true;
            IsKanzleiaggregationen = false;
            IsKanzleiaggregationenVisible = false;
            IsNewKateogrieEnabled = false;
            IsKopierenEnabled = false;
            IsNeuBerechnenEnabled = false;

            _lohnartenliste = new Dictionary<int, DataLohnLuGLohnart>();
            _zugriffsrechte = new MyZugriffsrechte();
            _result = null;
        }
        
        
        
        /// <summary>
        /// Fetch half of a refresh; only RefreshChildPage contacts the server, and for any other
        /// action _result is simply left null.
        /// </summary>
        public void BeginRefresh(MyPageBackgroundWorker.eAction action)
        {
            // Cleared first so that a stale answer from an earlier refresh can never reach
            // EndRefresh.
            _result=null;
            
            // REQUERY FÜR DIE PAGE AUSFÜRHEN
            if (action == MyPageBackgroundWorker.eAction.RefreshChildPage)
            {
                LohnRequest request = new LohnRequest();
                // The hide-unused setting goes to the server as QueryParamBool1, so the catalog
                // returned already depends on it.
                request.QueryParamBool1 = IsNichtVerwendeteLohnartenAusblenden;
                request.IsKanzleidaten = IsKanzleiaggregationen;

                _result = WebApiLohn.Execute(LohnRequestXamarin.eCommand.SelectAllLohnEinstellungenAggregationen,
                                           request);

                // The rights come from the same result, so they match the data loaded in this
                // pass.
                _zugriffsrechte.Init(_result);

            }           
        }

        /// <summary>
        /// Apply half of a refresh; the three actions are checked independently, and only one of
        /// them does anything for a given call.
        /// </summary>
        public void EndRefresh(MyPageBackgroundWorker.eAction action)
        {

            if (action == MyPageBackgroundWorker.eAction.RefreshChildPage)
            {
                // AktAggregation is emptied in place and refilled by CopyFrom below, so the object
                // referenced by AktAggregation stays the same instance.
                AktAggregation.Clear();
                TableLohnAggregationZeilen.Clear();
                TableZeilenAusgewaehlt.Clear();
                TableZeilenNichtAusgewaehlt.Clear();

                TableLohnAggregation.Clear();
                _lohnartenliste.Clear();

                if (_result?.LohnAggregation != null)
                {
                    TableLohnAggregation.AddRange(_result.LohnAggregation);
                }

                if (_result?.LohnLugLohnart != null)
                {
                    // Keeps the first entry for each Nummer; for example, two catalog items with
                    // Nummer 100 leave only the first one in the dictionary.
                    foreach (var item in _result.LohnLugLohnart)
                    {
                        if (!_lohnartenliste.ContainsKey(item.Nummer))
                        {
                            _lohnartenliste.Add(item.Nummer, item);
                        }
                    }
                }

                // With an empty aggregation list, AktAggregation stays in its cleared state.
                if (TableLohnAggregation.Count > 0)
                {
                    AktAggregation.CopyFrom(TableLohnAggregation.First());
                }

                // Must follow the catalog fill above, because RefreshKategorien looks up row names
                // in _lohnartenliste.
                InitGruppierung();
                RefreshKategorien();
                

                
                // AktAggregation is a plain auto-property without change notification, so the six
                // label properties derived from it are announced by hand here.
                MyPropertyChanged();

                // Each of these three flags is tied to its own access-rights key checked through
                // _zugriffsrechte.
                IsKanzleiaggregationenVisible =_zugriffsrechte.IsAccess("Lohn#Einstellungen#Auswertungsstammdaten#Lohnartengruppen#Kanzleistandard");
                // A new category is allowed only when the current aggregation has a non-blank
                // BezeichnungGlobal.
                IsNewKateogrieEnabled = !String.IsNullOrWhiteSpace(AktAggregation.BezeichnungGlobal);
                IsKopierenEnabled = _zugriffsrechte.IsAccess("Lohn#Einstellungen#Auswertungsstammdaten#Lohnartengruppen#Kopieren");
                IsNeuBerechnenEnabled = _zugriffsrechte.IsAccess("Lohn#Einstellungen#Auswertungsstammdaten#Lohnartengruppen#RecalcDatevCache");
            }

            // Reloads the categories and rows of the current AktAggregation without fetching the
            // aggregation list or the catalog again.
            if (action == MyPageBackgroundWorker.eAction.RefreshAuswertungen)
            {
                RefreshKategorien();
                IsNewKateogrieEnabled = !String.IsNullOrWhiteSpace(AktAggregation.BezeichnungGlobal);
            }

            // Rebuilds the two assignment lists for AktKategorie from TableLohnAggregationZeilen
            // and the catalog.
            if (action == MyPageBackgroundWorker.eAction.RefreshDetails)
            {

                TableZeilenAusgewaehlt.Clear();
                TableZeilenNichtAusgewaehlt.Clear();

                // Without a current category, both lists stay empty.
                if (AktKategorie == null)
                {
                    return;
                }

                // Collects the Lohnart numbers that must not be offered as unselected.
                List<int> zeilenList = new List<int>();

                // Example with rows (Lohnart 100, category 1) and (200, category 2), where
                // category 1 is current: with IsLohnartenAusblenden on, zeilenList becomes {100,
                // 200}; with it off, zeilenList is only {100}, so 200 can be offered again. In
                // both cases only the row for 100 goes into the selected list.
                foreach (var item in TableLohnAggregationZeilen)
                {
                    // ERMITTELN WELCHE DATEN IN WELCHER TABELLE AUSGEGEBEN WERDEN SOLLEN
                    if ((IsLohnartenAusblenden ||
                         item.DatevLohnAggregationKategorieLfdNr == AktKategorie.DatevLohnAggregationKategorieLfdNr) &&
                        !zeilenList.Contains(item.Lohnart))
                    {
                        zeilenList.Add(item.Lohnart);
                    }

                    if (item.DatevLohnAggregationKategorieLfdNr == AktKategorie.DatevLohnAggregationKategorieLfdNr)
                    {
                        // ZU DEN GEWÄHLTEN LOHNARTEN
                        TableZeilenAusgewaehlt.Add(item);
                    }
                }

                // Candidates are new row objects that carry only the number and the German name,
                // with no category key; SelectZeile later fills them from the server.
                foreach (var item in _lohnartenliste)
                {
                    if (!zeilenList.Contains(item.Key))
                    {
                        // With the hide-unused setting on, only catalog entries whose IsUsed is
                        // set are offered.
                        if (!IsNichtVerwendeteLohnartenAusblenden || item.Value.IsUsed)
                        {
                            // ZU DEN NICHT GEWÆHLTEN
                            DataLohnAggregationZeile zeile = new DataLohnAggregationZeile();
                            zeile.Lohnart = item.Value.Nummer;
                            zeile.LohnartBezeichnung = item.Value.BezeichnungDeutsch;

                            TableZeilenNichtAusgewaehlt.Add(zeile);
                        }
                    }
                }


            }
        }

        /// <summary>
        /// Creates an aggregation on the server, appends it to TableLohnAggregation and returns it,
        /// or returns null when the server sends nothing back.
        /// </summary>
        public DataLohnAggregation NewAggregation()
        {

            LohnRequest request = new LohnRequest();
            request.IsKanzleidaten = IsKanzleiaggregationen;
            request.LohnAggregation = new DataLohnAggregation();
            // Kanzlei aggregations are sent with mandant group 0; otherwise the group of the
            // session's current mandant is used.
            request.LohnAggregation.FkBridalorMandantGruppeLfdNr = IsKanzleiaggregationen ? 0 : MySession.AktMandant.BridalorMandantGruppeLfdNr;
            LohnResult result = WebApiLohn.Execute(LohnRequestXamarin.eCommand.InsertLohnEinstellungenAggregation,
                                                   request);

            if (result?.LohnAggregation == null || result.LohnAggregation.Count < 1)
            {
                return null;
            }

            var newAggregation = result.LohnAggregation.FirstOrDefault();

            TableLohnAggregation.Add(newAggregation);


            return newAggregation;
        }

        /// <summary>
        /// Needs a current aggregation that already has a server key (1 or higher), which becomes
        /// the parent of the new category; otherwise it returns null.
        /// </summary>
        public DataLohnAggregationKategorie NewAggregationKategorie()
        {

            if (AktAggregation == null || AktAggregation.DatevLohnAggregationLfdNr < 1)
            {
                return null;
            }

            LohnRequest request = new LohnRequest();
            request.IsKanzleidaten = IsKanzleiaggregationen;
            request.LohnAggregationKategorie = new DataLohnAggregationKategorie();
            request.LohnAggregationKategorie.FkDatevLohnAggregationLfdNr = AktAggregation.DatevLohnAggregationLfdNr;

            LohnResult result = WebApiLohn.Execute(LohnRequestXamarin.eCommand.InsertLohnEinstellungenAggregationKategorie,
                                                   request);

            if (result?.LohnAggregationKategorie == null || result.LohnAggregationKategorie.Count < 1)
            {
                return null;
            }

            var  newKategorie = result.LohnAggregationKategorie.FirstOrDefault();

            TableLohnAggregationKategorie.Add(newKategorie);


            return newKategorie;
        }
        
        /// <summary>
        /// Reloads the given aggregation from the server and copies the answer into the same
        /// object, so existing references see the new values; an empty answer leaves it unchanged.
        /// </summary>
        public void SelectAggregation(DataLohnAggregation aggregation)
        {

            if (aggregation != null)
            {
                LohnRequest request = new LohnRequest();
                request.IsKanzleidaten = IsKanzleiaggregationen;
                request.LohnAggregation = aggregation;

                LohnResult result = WebApiLohn.Execute(LohnRequestXamarin.eCommand.SelectLohnEinstellungenAggregation,
                                                       request);

                if (result?.LohnAggregation != null && result.LohnAggregation.Count > 0)
                {
                    aggregation.CopyFrom(result.LohnAggregation.FirstOrDefault());
                }
            }
        }
        
        
        /// <summary>
        /// Objects without a server key (below 1) are skipped, so an aggregation that was never
        /// inserted is not sent as an update.
        /// </summary>
        public void SaveAggregation(DataLohnAggregation aggregation)
        {
            if (aggregation == null
                || aggregation.DatevLohnAggregationLfdNr < 1)
            {
                return;
            }

            LohnRequest request = new LohnRequest();
            request.IsKanzleidaten = IsKanzleiaggregationen;
            request.LohnAggregation = aggregation;

            WebApiLohn.Execute(LohnRequestXamarin.eCommand.UpdateLohnEinstellungenAggregation, request);
        }
        
        /// <summary>
        /// Asks for confirmation and then deletes the aggregation; the local list entry is removed
        /// after the call regardless of what the server returns, and AktAggregation is not touched.
        /// </summary>
        public void LoescheAggregation(DataLohnAggregation aggregation)
        {
            if (aggregation == null 
                ||!TelerikExtensions.MyRadWindow.Confirm("Aggregation-AggregationLoeschen", false))
            {
                return;
            }
            
            LohnRequest request = new LohnRequest();
            request.IsKanzleidaten = IsKanzleiaggregationen;
            request.LohnAggregation = aggregation;

            WebApiLohn.Execute(LohnRequestXamarin.eCommand.RemoveLohnEinstellungenAggregation, request);

            TableLohnAggregation.Remove(aggregation);
        }
        
        /// <summary>
        /// Same confirm-then-delete pattern for a category; afterwards AktKategorie is reset, even
        /// if the deleted category was not the current one.
        /// </summary>
        public void LoescheAggregationKategorie(DataLohnAggregationKategorie kategorie)
        {
            if (kategorie == null
                || !TelerikExtensions.MyRadWindow.Confirm("GlobalHeader-KategorieLoeschen", false))
            {
                return;
            }

            LohnRequest request = new LohnRequest();
            request.IsKanzleidaten = IsKanzleiaggregationen;
            request.LohnAggregationKategorie = kategorie;

            WebApiLohn.Execute(LohnRequestXamarin.eCommand.RemoveLohnEinstellungenAggregationKategorie, request);

            TableLohnAggregationKategorie.Remove(kategorie);

            AktKategorie = null;
        }
        
        /// <summary>
        /// Reloads the given category from the server into the same object; a null argument or an
        /// empty answer changes nothing.
        /// </summary>
        public void SelectAggregationKategorie(DataLohnAggregationKategorie kategorie)
        {            
            if (kategorie != null)
            {
                LohnRequest request = new LohnRequest();
                request.IsKanzleidaten = IsKanzleiaggregationen;
                request.LohnAggregationKategorie = kategorie;

                LohnResult result = WebApiLohn.Execute(LohnRequestXamarin.eCommand.SelectLohnEinstellungenAggregationKategorie,
                                                       request);

                if (result?.LohnAggregationKategorie != null && result.LohnAggregationKategorie.Count > 0)
                {
                    kategorie.CopyFrom(result.LohnAggregationKategorie.FirstOrDefault());
                }
             }
        }

        /// <summary>
        /// Reloads categories and rows for AktAggregation with two separate requests, both keyed by
        /// the aggregation's number in QueryParamKey1.
        /// </summary>
        public void RefreshKategorien()
        {
            TableLohnAggregationZeilen.Clear();
            TableLohnAggregationKategorie.Clear();
            // Resets AktKategorie, so the detail lists stay empty until a category is chosen
            // again.
            AktKategorie = null;

            if (AktAggregation == null)
            {
                return;
            }

            LohnRequest request = new LohnRequest();
            request.QueryParamKey1 = AktAggregation.DatevLohnAggregationLfdNr;
            request.IsKanzleidaten = IsKanzleiaggregationen;

            LohnResult result = WebApiLohn.Execute(LohnRequestXamarin.eCommand.SelectAllLohnEinstellungenAggregationKategorien, request);
            if (result.LohnAggregationKategorie != null)
            {
                TableLohnAggregationKategorie.AddRange(result.LohnAggregationKategorie);
            }
 


            request = new LohnRequest();
            request.QueryParamKey1 = AktAggregation.DatevLohnAggregationLfdNr;
            request.IsKanzleidaten = IsKanzleiaggregationen;

            result = WebApiLohn.Execute(LohnRequestXamarin.eCommand.SelectAllLohnEinstellungenAggregationZeile, request);
            if (result.LohnAggregationZeile != null)
            {
                TableLohnAggregationZeilen.AddRange(result.LohnAggregationZeile);
            }

            // Row names are replaced only for Lohnarten found in the catalog; all other rows keep
            // the name the server sent.
            foreach (var item in TableLohnAggregationZeilen)
            {
                if (_lohnartenliste.ContainsKey(item.Lohnart))
                {
                    item.LohnartBezeichnung = _lohnartenliste[item.Lohnart].BezeichnungDeutsch;
                }
            }


        }
        


        /// <summary>
        /// Sends the category's current values to the server; null is ignored.
        /// </summary>
        public void UpdateLohnAggregationKategorie(DataLohnAggregationKategorie item)
        {
            if (item == null)
            {
                return;
            }

            LohnRequest request = new LohnRequest();
            request.IsKanzleidaten = IsKanzleiaggregationen;
            request.LohnAggregationKategorie = item;

            WebApiLohn.Execute(LohnRequestXamarin.eCommand.UpdateLohnEinstellungenAggregationKategorie,
                               request);
        }

        /// <summary>
        /// Assigns an unselected candidate to the given category with factor 1; the server answer
        /// is copied into the candidate object itself, so that same instance moves from the
        /// unselected list into the selected list and the full row list.
        /// </summary>
        public void SelectZeile(Object item, Object kategorieItem)
        {
            DataLohnAggregationZeile zeile = item as DataLohnAggregationZeile;
            if (zeile == null)
            {
                return;
            }

            DataLohnAggregationKategorie kat = kategorieItem as DataLohnAggregationKategorie;
            if (kat == null)
            {
                return;
            }

            LohnRequest request = new LohnRequest();
            request.IsKanzleidaten = IsKanzleiaggregationen;
            request.LohnAggregationZeile = new DataLohnAggregationZeile();
            request.LohnAggregationZeile.DatevLohnAggregationKategorieLfdNr = kat.DatevLohnAggregationKategorieLfdNr;
            request.LohnAggregationZeile.Faktor = 1;
            request.LohnAggregationZeile.Lohnart = zeile.Lohnart;
                   
            LohnResult result = WebApiLohn.Execute(LohnRequestXamarin.eCommand.InsertLohnEinstellungenAggregationZeile,
                                                   request);

                // The local lists change only when the server returns at least one row.
                if (result.LohnAggregationZeile != null && result.LohnAggregationZeile.Count > 0)
                {

                    zeile.CopyFrom(result.LohnAggregationZeile.FirstOrDefault());
                    TableZeilenAusgewaehlt.Add(zeile);
                    TableZeilenNichtAusgewaehlt.Remove(zeile);
                    TableLohnAggregationZeilen.Add(zeile);

                }

        }

        /// <summary>
        /// Removes the Lohnart from its category by sending one remove command for each row in
        /// TableLohnAggregationZeilen that matches both the Lohnart and the category key, then
        /// moves the item back to the unselected list.
        /// </summary>
        public void UnSelectZeile(Object item)
        {
            DataLohnAggregationZeile zeile = item as DataLohnAggregationZeile;
            if (zeile == null)
            {
                return;
            }

            List<DataLohnAggregationZeile> toRemoveList = new List<DataLohnAggregationZeile>();
            foreach (var row in TableLohnAggregationZeilen)
            {
                if (row.Lohnart == zeile.Lohnart
                    && row.DatevLohnAggregationKategorieLfdNr == zeile.DatevLohnAggregationKategorieLfdNr)
                {
                    toRemoveList.Add(row);
                }
            }

            foreach (var toRemove  in  toRemoveList)
            {
                LohnRequest request = new LohnRequest();
                request.IsKanzleidaten = IsKanzleiaggregationen;
                request.LohnAggregationZeile = toRemove;

                WebApiLohn.Execute(LohnRequestXamarin.eCommand.RemoveLohnEinstellungenAggregationZeile, request);                    
            }

            TableZeilenNichtAusgewaehlt.Add(zeile);
            TableZeilenAusgewaehlt.Remove(zeile);
            TableLohnAggregationZeilen.Remove(zeile);
        }

        /// <summary>
        /// Sends the row's current values, such as Faktor, to the server; non-row arguments are
        /// ignored.
        /// </summary>
        public void UpdateLohnAggregationZeile(Object item)
        {
            DataLohnAggregationZeile zeile = item as DataLohnAggregationZeile;
            if (zeile == null)
            {
                return;
            }

            LohnRequest request = new LohnRequest();
            request.IsKanzleidaten = IsKanzleiaggregationen;
            request.LohnAggregationZeile = zeile;

            WebApiLohn.Execute(LohnRequestXamarin.eCommand.UpdateLohnEinstellungenAggregationZeile,
                               request);

        }

        /// <summary>
        /// After confirmation, sends the recalculation command with an otherwise empty request;
        /// unlike every other call here, it does not carry the Kanzlei flag.
        /// </summary>
        public void NeuBerechnen()
        {
            if (!TelerikExtensions.MyRadWindow.Confirm("GlobalHeader-FrageWerteNeuBerechnen", false))
            {
                return;
            }
            LohnRequest request = new LohnRequest();
            WebApiLohn.Execute(LohnRequestXamarin.eCommand.RecalcDatevCache, request);


        }
        
        /// <summary>
        /// Saves the current category and row when the page is left; each of the two update methods
        /// ignores null on its own.
        /// </summary>
        public void OnPageExit(DataLohnAggregationKategorie kategorie, DataLohnAggregationZeile zeile)
        {
            UpdateLohnAggregationKategorie(kategorie);
            UpdateLohnAggregationZeile(zeile);
        }

        /// <summary>
        /// Builds the grouping choices from the ten selection slots of AktAggregation and shows the
        /// grouping only if at least one slot is filled.
        /// </summary>
        private void InitGruppierung()
        {
            TableGruppierung.Clear();
            IsGruppierungVisible = false;

            if (AktAggregation == null)
            {
                return;
            }

            // GENERISCH
            if (!String.IsNullOrWhiteSpace(AktAggregation.AuswahlWert01))
            {
                // Wert is the zero-based slot index, not the list position: with only
                // AuswahlWert01 "A" and AuswahlWert03 "C" set, the entries are (0, "A") and (2,
                // "C").
                TableGruppierung.Add(new DataCombobox<int>() { Wert = 0, BezeichnungDeutsch = AktAggregation.AuswahlWert01.Trim() });
            }
            if (!String.IsNullOrWhiteSpace(AktAggregation.AuswahlWert02))
            {
                TableGruppierung.Add(new DataCombobox<int>() { Wert = 1, BezeichnungDeutsch = AktAggregation.AuswahlWert02.Trim() });
            }
            if (!String.IsNullOrWhiteSpace(AktAggregation.AuswahlWert03))
            {
                TableGruppierung.Add(new DataCombobox<int>() { Wert = 2, BezeichnungDeutsch = AktAggregation.AuswahlWert03.Trim() });
            }
            if (!String.IsNullOrWhiteSpace(AktAggregation.AuswahlWert04))
            {
                TableGruppierung.Add(new DataCombobox<int>() { Wert = 3, BezeichnungDeutsch = AktAggregation.AuswahlWert04.Trim() });
            }
            if (!String.IsNullOrWhiteSpace(AktAggregation.AuswahlWert05))
            {
                TableGruppierung.Add(new DataCombobox<int>() { Wert = 4, BezeichnungDeutsch = AktAggregation.AuswahlWert05.Trim() });
            }
            if (!String.IsNullOrWhiteSpace(AktAggregation.AuswahlWert06))
            {
                TableGruppierung.Add(new DataCombobox<int>() { Wert = 5, BezeichnungDeutsch = AktAggregation.AuswahlWert06.Trim() });
            }
            if (!String.IsNullOrWhiteSpace(AktAggregation.AuswahlWert07))
            {
                TableGruppierung.Add(new DataCombobox<int>() { Wert = 6, BezeichnungDeutsch = AktAggregation.AuswahlWert07.Trim() });
            }
            if (!String.IsNullOrWhiteSpace(AktAggregation.AuswahlWert08))
            {
                TableGruppierung.Add(new DataCombobox<int>() { Wert = 7, BezeichnungDeutsch = AktAggregation.AuswahlWert08.Trim() });
            }
            if (!String.IsNullOrWhiteSpace(AktAggregation.AuswahlWert09))
            {
                TableGruppierung.Add(new DataCombobox<int>() { Wert = 8, BezeichnungDeutsch = AktAggregation.AuswahlWert09.Trim() });
            }
            if (!String.IsNullOrWhiteSpace(AktAggregation.AuswahlWert10))
            {
                TableGruppierung.Add(new DataCombobox<int>() { Wert = 9, BezeichnungDeutsch = AktAggregation.AuswahlWert10.Trim() });
            }


            IsGruppierungVisible = TableGruppierung.Count > 0;
        }


        /// <summary>
        /// Announces every label property that depends on AktAggregation, because that property
        /// raises no notification of its own.
        /// </summary>
        private void MyPropertyChanged()
        {
            OnPropertyChanged(nameof(LblText01));
            OnPropertyChanged(nameof(LblText02));
            OnPropertyChanged(nameof(LblText03));

            OnPropertyChanged(nameof(LblWert01));
            OnPropertyChanged(nameof(LblWert02));
            OnPropertyChanged(nameof(LblWert03));
        }




        /// <summary>
        /// Each label returns the trimmed caption followed by a colon, for example " Betrag "
        /// becomes "Betrag:", and returns an empty string when there is no aggregation or the
        /// caption is blank.
        /// </summary>
        public String LblText01
        {
            get
            {
                if (AktAggregation != null
                    && !String.IsNullOrWhiteSpace(AktAggregation.BezeichnungText01))
                {
                    return AktAggregation.BezeichnungText01.Trim() + ":";
                }
                return "";
            }
        }

        public String LblText02
        {
            get
            {
                if (AktAggregation != null
                    && !String.IsNullOrWhiteSpace(AktAggregation.BezeichnungText02))
                {
                    return AktAggregation.BezeichnungText02.Trim() + ":";
                }


                return "";
            }
        }

        public String LblText03
        {
            get
            {
                if (AktAggregation != null
                    && !String.IsNullOrWhiteSpace(AktAggregation.BezeichnungText03))
                {
                    return  AktAggregation.BezeichnungText03.Trim() + ":";
                }
                return "";
            }
        }

        public String LblWert01
        {
            get
            {
                if (AktAggregation != null
                    && !String.IsNullOrWhiteSpace(AktAggregation.BezeichnungWert01))
                {
                    return AktAggregation.BezeichnungWert01.Trim() + ":";
                }
                return "";
            }
        }

        public String LblWert02
        {
            get
            {
                if (AktAggregation != null
                    && !String.IsNullOrWhiteSpace(AktAggregation.BezeichnungWert02))
                {
                    return AktAggregation.BezeichnungWert02.Trim() + ":";
                }
                return "";
            }
        }

        public String LblWert03
        {
            get
            {
                if (AktAggregation != null
                    && !String.IsNullOrWhiteSpace(AktAggregation.BezeichnungWert03))
                {
                    return  AktAggregation.BezeichnungWert03.Trim() + ":";
                }
                return "";
            }
        }


        /// <summary>
        /// Has no change notification; code that changes it must call MyPropertyChanged or refresh
        /// in order to update the labels.
        /// </summary>
        public DataLohnAggregation AktAggregation { get; set; }

        /// <summary>
        /// Read by RefreshDetails: when on, any Lohnart already used in some category of the
        /// aggregation is kept out of the unselected list.
        /// </summary>
        public bool IsLohnartenAusblenden
        {
            get => _isLohnartenAusblenden;
            set => this.SetProperty(ref _isLohnartenAusblenden, value);
        }
        /// <summary>
        /// Sent to the server on RefreshChildPage and applied again through IsUsed in
        /// RefreshDetails.
        /// </summary>
        public bool IsNichtVerwendeteLohnartenAusblenden
        {
            get => _isNichtVerwendeteLohnartenAusblenden;
            set => this.SetProperty(ref _isNichtVerwendeteLohnartenAusblenden, value);
        }

        public bool IsGruppierungVisible
        {
            get => _isGruppierungVisible;
            set => this.SetProperty(ref _isGruppierungVisible, value);
        }
        
        
        

        /// <summary>
        /// Copied into every request except the recalculation; changing it alone does not reload
        /// any data.
        /// </summary>
        public bool IsKanzleiaggregationen
        {
            get => _isKanzleiaggregationen;
            set => this.SetProperty(ref _isKanzleiaggregationen, value);
        }
        public bool IsKanzleiaggregationenVisible
        {
            get => _isKanzleiaggregationenVisible;
            set => this.SetProperty(ref _isKanzleiaggregationenVisible, value);
        }

        public bool IsNewKateogrieEnabled
        {
            get => _isNewKateogrieEnabled;
            set => this.SetProperty(ref _isNewKateogrieEnabled, value);

        }
        public bool IsKopierenEnabled
        {
            get => _isKopierenEnabled;
            set => this.SetProperty(ref _isKopierenEnabled, value);

        }

        public bool IsNeuBerechnenEnabled
        {
            get => _isNeuBerechnenEnabled;
            set => this.SetProperty(ref _isNeuBerechnenEnabled, value);

        }

        /// <summary>
        /// The category whose rows RefreshDetails splits; it is set to null by RefreshKategorien
        /// and by LoescheAggregationKategorie.
        /// </summary>
        public DataLohnAggregationKategorie AktKategorie { get; set; }

        public PageLohnEinstellungenAggregationen Parent { get; set; }

        /// <summary>
        /// Aggregation list from the last RefreshChildPage, extended by NewAggregation and
        /// shortened by LoescheAggregation.
        /// </summary>
        public RadObservableCollection<DataLohnAggregation> TableLohnAggregation { get; set; }
        public RadObservableCollection<DataLohnAggregationKategorie> TableLohnAggregationKategorie { get; set; }
        /// <summary>
        /// All rows of the current aggregation across all of its categories; the source for
        /// RefreshDetails and UnSelectZeile.
        /// </summary>
        public RadObservableCollection<DataLohnAggregationZeile> TableLohnAggregationZeilen { get; set; }
        /// <summary>
        /// The two detail lists, holding the rows of AktKategorie and the catalog candidates not
        /// yet assigned.
        /// </summary>
        public RadObservableCollection<DataLohnAggregationZeile> TableZeilenAusgewaehlt { get; set; }
        public RadObservableCollection<DataLohnAggregationZeile> TableZeilenNichtAusgewaehlt { get; set; }
        public RadObservableCollection<DataCombobox<int>>  TableGruppierung { get; set; }
    }
    
    

}
