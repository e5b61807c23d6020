/*
 * Drives the page for absence settings (Fehlzeiten): it loads the absence schemes for the current
 * client, the categories and absence rows of the current scheme, and the client's absence keys. It
 * then splits the keys into rows assigned to the chosen category and keys still free to assign.
 * EndRefresh does all loading and dispatches on the background worker action: RefreshChildPage
 * reloads everything, RefreshAuswertungen reloads only categories and rows, and RefreshDetails
 * rebuilds only the two split tables. SelectZeile, UnSelectZeile and UpdateLohnFehlzeitenZeile
 * send each change to the web API at once. They keep the full row table and the two split tables
 * in step by hand.
 */
namespace drateTro.LohnEinstellungenModel
{
    using System.Collections.Generic;
    using System.Linq;
    using drateTro.Global;
    using drateTro.GlobalPages;
    using drateTro.Session;
    using drateTro.WebApi;
    using privoRo.Global;
    using privoRo.Lohn;
    using Telerik.Windows.Data;
    /// <summary>
    /// View model bound to the page; the two flag properties raise change notifications through
    /// SetProperty, while the other properties are plain auto properties whose replacement is not
    /// announced.
    /// </summary>
    public class ModelLohnEinstellungenFehlzeiten : BindableBase
    {
        private bool isAccessKanzleiAdmin;
        
        private bool isFehlzeitenAusblenden;
        
        /// <summary>
        /// Absence keys of the client, keyed by their short name (Kurzname), which is the same text
        /// stored in a row's FehlzeitAbkuerzung and is used to join the two.
        /// </summary>
        private Dictionary<string, DataLohnLuGAusfallschluessel> _ausfallschluessel;
        
        public ModelLohnEinstellungenFehlzeiten()
        {
            LohnFehlzeiten = new ModelStammdaten<DataLohnFehlzeiten>(null);
            LohnFehlzeitenKategorie = new ModelStammdaten<DataLohnFehlzeitenKategorie>(null);
            TableLohnFehlzeitenZeilen = new RadObservableCollection<DataLohnFehlzeitenZeile>();
            TableZeilenAusgewaehlt = new RadObservableCollection<DataLohnFehlzeitenZeile>();
            TableZeilenNichtAusgewaehlt = new RadObservableCollection<DataLohnFehlzeitenZeile>();
            AktFehlzeiten = new DataLohnFehlzeiten();
            IsFehlzeitenAusblenden = true;
            // Client number 0 marks the firm-wide (Kanzlei) level, so only a session working on
            // client 0 sees the firm's standard absence schemes.
            IsAccessKanzleiAdmin = MySession.AktMandant.MandantLfdNr == 0;
            _ausfallschluessel = new Dictionary<string, DataLohnLuGAusfallschluessel>();
        }
        
        /// <summary>
        /// Does nothing; every load for this page runs in EndRefresh.
        /// </summary>
        public void BeginRefresh(MyPageBackgroundWorker.eAction action)
        {
        }
        
        public void EndRefresh(MyPageBackgroundWorker.eAction action)
        {
            if ((action == MyPageBackgroundWorker.eAction.RefreshChildPage))
            {
                // Everything derived from the previous client is emptied first, so an empty web
                // result leaves empty tables rather than stale ones.
                TableLohnFehlzeitenZeilen.Clear();
                TableZeilenAusgewaehlt.Clear();
                TableZeilenNichtAusgewaehlt.Clear();
                AktFehlzeiten.Clear();
                _ausfallschluessel.Clear();
                LohnFehlzeiten.SelectAll(MySession.AktMandant.MandantLfdNr);

                // Kanzleistandard-Fehlzeiten nur mit entsprechenden Zugriffsrechten anzeigen
                List<DataLohnFehlzeiten> items = new List<DataLohnFehlzeiten>();
                foreach (DataLohnFehlzeiten item in LohnFehlzeiten.Table)
                {
                    // Schemes with FkMandantLfdNr 0 are firm standards and are dropped unless the
                    // admin flag is set; client-specific schemes are always kept.
                    if (item.FkMandantLfdNr != 0 || IsAccessKanzleiAdmin ==true)
                    {
                        items.Add(item);
                    }
                }
                // Firm standards (client 0) sort ahead of client schemes, each group ordered by
                // name; the first entry becomes the current scheme.
                List<DataLohnFehlzeiten> newitems = items.OrderBy(m => m.FkMandantLfdNr).ThenBy(m => m.BezeichnungGlobal).ToList();
                LohnFehlzeiten.Table.Clear(); foreach (DataLohnFehlzeiten item in newitems) LohnFehlzeiten.Table.Add(item);
                if (LohnFehlzeiten.Table.Count > 0) AktFehlzeiten.CopyFrom(LohnFehlzeiten.Table.First());

                LohnRequest request = new LohnRequest();
                LohnResult result = WebApiLohn.Execute(LohnRequestXamarin.eCommand.SelectAllMitarbeiterStammdatenMitZusatzinfo, request);
                if (result.LohnMandant != null && result.LohnMandant.Ausfallschluessel != null)
                {
                    foreach (KeyValuePair<int, DataLohnLuGAusfallschluessel> item in result.LohnMandant.Ausfallschluessel)
                    {
                        // If two keys share a short name, the first one returned wins and later
                        // ones are skipped, because Dictionary.Add would throw on a duplicate key.
                        if (_ausfallschluessel.ContainsKey(item.Value.Kurzname) == false)
                        {
                            _ausfallschluessel.Add(item.Value.Kurzname, item.Value);
                        }
                    }

                }

                RefreshKategorien();
            }

            if ((action == MyPageBackgroundWorker.eAction.RefreshAuswertungen))
            {
                RefreshKategorien();
            }

            if ((action == MyPageBackgroundWorker.eAction.RefreshDetails))
            {
                RefreshFehlzeitenAusgewaehlt();
            }
        }
        
        public void OnPageExit(DataLohnFehlzeitenKategorie kategorie)
        {
            LohnFehlzeitenKategorie.Update(kategorie);
        }
        
        /// <summary>
        /// Loads the categories and absence rows of the current scheme and fills each row's number
        /// and description from the matching absence key.
        /// </summary>
        public void RefreshKategorien()
        {
            TableLohnFehlzeitenZeilen.Clear();
            if (AktFehlzeiten == null)
            {
                return;
            }
            LohnFehlzeitenKategorie.SelectAll(AktFehlzeiten.DatevLohnFehlzeitenLfdNr);

            LohnRequest request = new LohnRequest();
            // Rows are requested by the scheme number, not by a category, so the table holds the
            // rows of all categories of the scheme.
            request.FehlzeitenKategorieLfdNr = AktFehlzeiten.DatevLohnFehlzeitenLfdNr;
            LohnResult result = WebApiLohn.Execute(LohnRequestXamarin.eCommand.SelectAllLohnFehlzeitenZeile, request);
            if (result.LohnFehlzeitenZeilen != null)
            {
                TableLohnFehlzeitenZeilen.AddRange(result.LohnFehlzeitenZeilen);
            }

            foreach (DataLohnFehlzeitenZeile item in TableLohnFehlzeitenZeilen)
            {
                // Rows whose abbreviation has no loaded key keep the number and description sent
                // by the server.
                if (_ausfallschluessel.ContainsKey(item.FehlzeitAbkuerzung))
                {
                    item.NummerFehlzeit = _ausfallschluessel[item.FehlzeitAbkuerzung].Nummer;
                    item.FehlzeitAbkuerzung = item.FehlzeitAbkuerzung;
                    item.FehlzeitBezeichnung = _ausfallschluessel[item.FehlzeitAbkuerzung].BezeichnungDeutsch;
                }
            }

            // The category choice is dropped because the categories were just reloaded; until a
            // new one is set, RefreshFehlzeitenAusgewaehlt leaves both split tables empty.
            AktKategorie = null;
        }
        
        /// <summary>
        /// Splits the keys for the current category: rows of that category go to the selected
        /// table, and keys whose abbreviation is not excluded become new, unsaved rows in the other
        /// table.
        /// </summary>
        public void RefreshFehlzeitenAusgewaehlt()
        {
            TableZeilenAusgewaehlt.Clear();
            TableZeilenNichtAusgewaehlt.Clear();
            if (AktKategorie == null)
            {
                return;
            }

            List<string> fehlzeiten = new List<string>();
            foreach (DataLohnFehlzeitenZeile zeile in TableLohnFehlzeitenZeilen)
            {
                // With IsFehlzeitenAusblenden set, an abbreviation used in any category is
                // excluded, so a key can be assigned to one category only. Example: rows A in
                // category 1 and B in category 2, current category 1, keys A, B, C: when set, only
                // C is offered; when cleared, B and C are offered.
                if ((IsFehlzeitenAusblenden == true || zeile.DatevLohnFehlzeitenKategorieLfdNr == AktKategorie.DatevLohnFehlzeitenKategorieLfdNr) && fehlzeiten.Contains(zeile.FehlzeitAbkuerzung) == false)
                {
                    fehlzeiten.Add(zeile.FehlzeitAbkuerzung);
                }

                if (zeile.DatevLohnFehlzeitenKategorieLfdNr == AktKategorie.DatevLohnFehlzeitenKategorieLfdNr)
                {
                    TableZeilenAusgewaehlt.Add(zeile);
                }
            }

            foreach (KeyValuePair<string, DataLohnLuGAusfallschluessel> item in _ausfallschluessel)
            {
                if (fehlzeiten.Contains(item.Value.Kurzname) == false)
                {
                    DataLohnFehlzeitenZeile zeile = new DataLohnFehlzeitenZeile();
                    zeile.NummerFehlzeit = item.Value.Nummer;
                    zeile.FehlzeitAbkuerzung = item.Value.Kurzname;
                    zeile.FehlzeitBezeichnung = item.Value.BezeichnungDeutsch;
                    TableZeilenNichtAusgewaehlt.Add(zeile);
                }
            }
        }
        
        /// <summary>
        /// Assigns an offered key to a category by inserting a new row on the server; the local
        /// tables change only when the server returns the stored row.
        /// </summary>
        public void SelectZeile(object item, object kategorieItem)
        {
            DataLohnFehlzeitenZeile zeile = item as DataLohnFehlzeitenZeile;
            if (zeile == null)
            {
                return;
            }
            DataLohnFehlzeitenKategorie kategorie = kategorieItem as DataLohnFehlzeitenKategorie;
            if (kategorie == null)
            {
                return;
            }
            LohnRequest request = new LohnRequest();
            request.SessionId = MySession.SessionId;
            request.MandantLfdNr = MySession.AktMandant.MandantLfdNr;
            request.LohnFehlzeitenZeile = new DataLohnFehlzeitenZeile();
            request.LohnFehlzeitenZeile.DatevLohnFehlzeitenKategorieLfdNr = kategorie.DatevLohnFehlzeitenKategorieLfdNr;
            request.LohnFehlzeitenZeile.FehlzeitAbkuerzung = zeile.FehlzeitAbkuerzung;
            LohnResult result = WebApiLohn.Execute(LohnRequestXamarin.eCommand.InsertLohnFehlzeitenZeile, request);
            if (result.LohnFehlzeitenZeile != null)
            {
                // The server row is copied into the same instance shown in the offered table, so
                // that instance can be moved between the tables and removed by reference.
                zeile.CopyFrom(result.LohnFehlzeitenZeile);
                TableZeilenAusgewaehlt.Add(zeile);
                TableZeilenNichtAusgewaehlt.Remove(zeile);
                TableLohnFehlzeitenZeilen.Add(zeile);
            }
        }
        
        /// <summary>
        /// Deletes a row of the current category by abbreviation and category, then moves it back
        /// to the offered table.
        /// </summary>
        public void UnSelectZeile(object item)
        {
            DataLohnFehlzeitenZeile zeile = item as DataLohnFehlzeitenZeile;
            if (zeile == null)
            {
                return;
            }

            List<DataLohnFehlzeitenZeile> list = new List<DataLohnFehlzeitenZeile>();
            // Every stored row with the same abbreviation and category is removed on the server,
            // not only the instance passed in, so duplicate rows disappear together.
            foreach (DataLohnFehlzeitenZeile item2 in TableLohnFehlzeitenZeilen)
            {
                if (item2.FehlzeitAbkuerzung == zeile.FehlzeitAbkuerzung && item2.DatevLohnFehlzeitenKategorieLfdNr == zeile.DatevLohnFehlzeitenKategorieLfdNr)
                {
                    list.Add(item2);
                }
            }

            foreach (DataLohnFehlzeitenZeile item3 in list)
            {
                LohnRequest request = new LohnRequest();
                request.LohnFehlzeitenZeile = item3;
                WebApiLohn.Execute(LohnRequestXamarin.eCommand.RemoveLohnFehlzeitenZeile, request);
            }

            // The local tables are updated whatever the remove calls return; their results are not
            // read.
            TableZeilenNichtAusgewaehlt.Add(zeile);
            TableZeilenAusgewaehlt.Remove(zeile);
            TableLohnFehlzeitenZeilen.Remove(zeile);
        }

        /// <summary>
        /// Sends the edited row as it stands; the returned result is not read, so the local row is
        /// not refreshed from the server.
        /// </summary>
        public void UpdateLohnFehlzeitenZeile(object item)
        {
            DataLohnFehlzeitenZeile zeile = item as DataLohnFehlzeitenZeile;
            if (zeile == null)
            {
                return;
            }
            LohnRequest request = new LohnRequest();
            request.SessionId = MySession.SessionId;
            request.MandantLfdNr = MySession.AktMandant.MandantLfdNr;
            request.LohnFehlzeitenZeile = zeile;
            WebApiLohn.Execute(LohnRequestXamarin.eCommand.UpdateLohnFehlzeitenZeile, request);
        }

        public bool IsAccessKanzleiAdmin
        {
            get
            {
                return this.isAccessKanzleiAdmin;
            }
            set
            {
                this.SetProperty(ref this.isAccessKanzleiAdmin, value, "IsAccessKanzleiAdmin");
            }
        }

        public bool IsFehlzeitenAusblenden
        {
            get
            {
                return this.isFehlzeitenAusblenden;
            }
            set
            {
                this.SetProperty(ref this.isFehlzeitenAusblenden, value, "IsFehlzeitenAusblenden");
            }
        }
        
        public DataLohnFehlzeiten AktFehlzeiten { get; set; }

        public DataLohnFehlzeitenKategorie AktKategorie { get; set; }

        public RadObservableCollection<DataLohnFehlzeitenZeile> TableLohnFehlzeitenZeilen { get; set; }

        public RadObservableCollection<DataLohnFehlzeitenZeile> TableZeilenAusgewaehlt { get; set; }

        public RadObservableCollection<DataLohnFehlzeitenZeile> TableZeilenNichtAusgewaehlt { get; set; }

        public ModelStammdaten<DataLohnFehlzeiten> LohnFehlzeiten { get; set; }

        public ModelStammdaten<DataLohnFehlzeitenKategorie> LohnFehlzeitenKategorie { get; set; }
    }
}
