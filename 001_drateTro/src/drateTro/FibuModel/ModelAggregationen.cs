/*
 * View model for maintaining a client's account aggregations. It loads the fiscal years, the
 * aggregations, their categories and rows, and the booked accounts of one fiscal year through
 * WebApiFibu. For the chosen category it splits the rows into a selected list and an unselected
 * list. The expected order of calls is: InitMandant picks the first aggregation;
 * WirtschaftsjahrVon is set; InitKonten fills the account dictionary and runs RefreshKategorien;
 * RefreshKontenAusgewaehlt builds both lists. SelectZeile and UnSelectZeile then persist each
 * change and move rows between the lists. The label properties follow the text fields of
 * AktAggregation through a PropertyChanged subscription.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using drateTro.Global;
using drateTro.Session;
using drateTro.WebApi;
using privoRo.DatevReweData;
using privoRo.Fibu;
using privoRo.Global;
using Telerik.Windows.Data;

namespace drateTro.FibuModel
{
    public class ModelAggregationen : BindableBase
    {
        /// <summary>
        /// Maps account number to the account of the current fiscal year. InitKonten fills it, and
        /// the first entry wins for a repeated number. RefreshKategorien uses it to name rows, and
        /// the account-sum branch of RefreshKontenAusgewaehlt uses it to offer unassigned accounts.
        /// </summary>
        private readonly Dictionary<int, XmlDatevReweKonto> _kontenliste;

        public ModelAggregationen()
        {
            FibuAggregation = new ModelStammdaten<DataFibuAggregation>();
            FibuAggregationKategorie = new ModelStammdaten<DataFibuAggregationKategorie>();
            TableFibuAggregationZeilen = new RadObservableCollection<DataFibuAggregationZeile>();
            TableZeilenAusgewaehlt = new RadObservableCollection<DataFibuAggregationZeile>();
            TableZeilenNichtAusgewaehlt = new RadObservableCollection<DataFibuAggregationZeile>();
            TableWirtschaftsjahre = new RadObservableCollection<XmlDatevReweStamm.XmlDatevReweStammWirtschaftsjahr>();
            // Assigned through the property setter, so the change handler for the label properties
            // is attached to this instance. Later code refreshes it with Clear and CopyFrom, which
            // keeps the same object and its handler.
            AktAggregation = new DataFibuAggregation();
            // Defaults to true, so accounts already used in any category are not offered again
            // until the flag is cleared.
            IsKontenAusblenden = true;
            IsAccessKanzleiAdmin = false;

            _kontenliste = new Dictionary<int, XmlDatevReweKonto>();
        }

        public void InitMandant()
        {
            TableWirtschaftsjahre.Clear();
            AktAggregation.Clear();

            // Fiscal years are requested without a request object, unlike the other service calls
            // here.
            var result = WebApiFibu.Execute(FibuRequest.eCommand.SelectWirtschaftsjahre);
            TableWirtschaftsjahre.AddRange(result.Wirtschaftsjahre);

            FibuAggregation.SelectAll(MySession.AktMandant.MandantLfdNr);
            var aggregationenMandant = new List<DataFibuAggregation>();
            // Client number 0 counts as administrator access. For any other client, aggregations
            // with FkMandantLfdNr 0 are skipped. Example: client 5 whose select returns rows with
            // FK 0 and FK 5 keeps only the FK 5 rows, while client 0 keeps both.
            IsAccessKanzleiAdmin = MySession.AktMandant.MandantLfdNr == 0;

            foreach (var aggregation in FibuAggregation.Table)
            {
                if (aggregation.FkMandantLfdNr == 0 && IsAccessKanzleiAdmin == false) continue;
                aggregationenMandant.Add(aggregation);
            }

            // The filtered list is ordered by client number, so FK 0 rows come first for an
            // administrator, then by name. It is written back into the same Table instance rather
            // than replacing it.
            var orderedAggregationen = aggregationenMandant.OrderBy(m => m.FkMandantLfdNr)
                                                            .ThenBy(m => m.BezeichnungGlobal).ToList();

            FibuAggregation.Table.Clear();
            foreach (var aggregation in orderedAggregationen)
            {
                FibuAggregation.Table.Add(aggregation);
            }

            // Copies into the existing AktAggregation instead of assigning it. If nothing is left
            // after filtering, AktAggregation stays cleared.
            if (FibuAggregation.Table.Count > 0) AktAggregation.CopyFrom(FibuAggregation.Table.First());
        }

        /// <summary>
        /// Reloads the accounts for the fiscal year starting at WirtschaftsjahrVon, then reloads
        /// the rows. It empties all three row lists, so RefreshKontenAusgewaehlt must be run again
        /// afterwards.
        /// </summary>
        public void InitKonten()
        {
            TableFibuAggregationZeilen.Clear();
            TableZeilenAusgewaehlt.Clear();
            TableZeilenNichtAusgewaehlt.Clear();

            _kontenliste.Clear();

            var request = new FibuRequest();
            // WirtschaftsjahrVon must already hold the chosen fiscal year start; it is the only
            // period value sent.
            request.PeriodeVon = WirtschaftsjahrVon;

            var result = WebApiFibu.Execute(FibuRequest.eCommand.SelectSachkontenFromWirtschaftsjahr, request);

            if (result.FibuKontenliste != null)
            {
                foreach (var konto in result.FibuKontenliste)
                {
                    // Duplicate account numbers from the service are ignored instead of letting
                    // Dictionary.Add throw.
                    if (!_kontenliste.ContainsKey(konto.Kontonummer))
                        _kontenliste.Add(konto.Kontonummer, konto);
                }
            }

            // Rows are reloaded after the dictionary so their account names resolve against the
            // new account list.
            RefreshKategorien();
        }

        /// <summary>
        /// With a non-null argument, that aggregation is copied into AktAggregation. With null, the
        /// aggregations are reselected and the one with the previously current primary key is
        /// copied back. If that key is no longer present, the method returns with AktAggregation
        /// cleared and both selection lists empty.
        /// </summary>
        public void RefreshAggregation(DataFibuAggregation aggregation)
        {
            TableZeilenAusgewaehlt.Clear();
            TableZeilenNichtAusgewaehlt.Clear();

            // The key is read before Clear so it can still be used for the lookup below.
            var aktPrimaryKey = AktAggregation.PrimaryKey;
            AktAggregation.Clear();

            if (aggregation == null)
            {
                var found = false;
                FibuAggregation.SelectAll(MySession.AktMandant.MandantLfdNr);
                // This reload fills Table without the client filter and ordering that InitMandant
                // applies. There is no break, so if several entries share the key, the last one is
                // used.
                foreach (var aggr in FibuAggregation.Table)
                {
                    if (aggr.PrimaryKey == aktPrimaryKey)
                    {
                        aggregation = aggr;
                        found = true;
                    }
                }
                if (found == false) return;
            }

            AktAggregation.CopyFrom(aggregation);

            RefreshKategorien();
        }

        /// <summary>
        /// Loads the categories and all rows of the current aggregation. The row request carries
        /// the aggregation number in its AggregationKategorieLfdNr field.
        /// </summary>
        public void RefreshKategorien()
        {
            TableFibuAggregationZeilen.Clear();

            if (AktAggregation == null) return;

            FibuAggregationKategorie.SelectAll(AktAggregation.DatevFibuAggregationLfdNr);

            var request = new FibuRequest();
            request.AggregationKategorieLfdNr = AktAggregation.DatevFibuAggregationLfdNr;

            var result = WebApiFibu.Execute(FibuRequest.eCommand.SelectAllFibuAggregationZeile, request);

            // A null row list from the service leaves TableFibuAggregationZeilen empty rather than
            // failing.
            if (result.FibuAggregationZeilen != null)
                TableFibuAggregationZeilen.AddRange(result.FibuAggregationZeilen);

            foreach (var item in TableFibuAggregationZeilen)
            {
                // Rows whose account is not in the dictionary keep their previous name. Before
                // InitKonten has run, the dictionary is empty and no names are set.
                if (_kontenliste.ContainsKey(item.Konto))
                {
                    item.Kontenbezeichnung = _kontenliste[item.Konto].KontoBezeichnungKurz;
                }
            }
        }

        /// <summary>
        /// Rebuilds both selection lists for the given category. Anything that is not a category
        /// leaves them empty. Account-sum categories work on account numbers; line-sum categories
        /// work on the numbers of other categories.
        /// </summary>
        public void RefreshKontenAusgewaehlt(object kategorieItem)
        {
            TableZeilenAusgewaehlt.Clear();
            TableZeilenNichtAusgewaehlt.Clear();

            if (!(kategorieItem is DataFibuAggregationKategorie kategorie)) return;

            foreach (var zeile in TableFibuAggregationZeilen)
            {
                // Rows with a line number of 1 or more get the name of the category whose Nummer
                // matches. If several match, the last one wins.
                if (zeile.Zeile >= 1)
                {
                    foreach (var aKategorie in FibuAggregationKategorie.Table)
                    {
                        if (aKategorie.Nummer == zeile.Zeile)
                        {
                            zeile.Kategoriebezeichnung = aKategorie.BezeichnungGlobal;
                        }
                    }
                }
            }


            var zeilenZugeordnet = new List<int>();
            if (kategorie.Art == DataFibuAggregationKategorie.eArt.SummeKonten)
            {
                foreach (var zeile in TableFibuAggregationZeilen)
                {
                    // zeilenZugeordnet collects the account numbers to keep out of the unselected
                    // list. Example: account 1200 is assigned in category A and category B is
                    // shown. With IsKontenAusblenden true, 1200 is not offered for B; with false,
                    // it is offered because only B's own accounts are excluded.
                    if ((IsKontenAusblenden || zeile.DatevFibuAggregationKategorieLfdNr == kategorie.DatevFibuAggregationKategorieLfdNr) && zeilenZugeordnet.Contains(zeile.Konto) == false)
                        zeilenZugeordnet.Add(zeile.Konto);

                    if (zeile.DatevFibuAggregationKategorieLfdNr == kategorie.DatevFibuAggregationKategorieLfdNr)
                        TableZeilenAusgewaehlt.Add(zeile);
                }

                foreach (var item in _kontenliste)
                {
                    // Only booked accounts are offered. The new rows carry just the account number
                    // and name; category and key are filled in only once SelectZeile has inserted
                    // them.
                    if (item.Value.IsBebucht && !zeilenZugeordnet.Contains(item.Key))
                    {
                        var zeile = new DataFibuAggregationZeile();
                        zeile.Konto = item.Value.Kontonummer;
                        zeile.Kontenbezeichnung = item.Value.KontoBezeichnungKurz;
                        TableZeilenNichtAusgewaehlt.Add(zeile);
                    }
                }
            }

            // Selected rows are this category's rows. Candidates are every non-text category whose
            // number is not yet referenced, and a category is never offered as a line of itself.
            if (kategorie.Art == DataFibuAggregationKategorie.eArt.SummeZeilen)
            {
                var zeilen = new List<DataFibuAggregationZeile>();
                var zeilenNichtZugeordnet = new List<DataFibuAggregationZeile>();

                foreach (var item in TableFibuAggregationZeilen)
                {
                    if (item.DatevFibuAggregationKategorieLfdNr == kategorie.DatevFibuAggregationKategorieLfdNr)
                    {
                        if (!zeilenZugeordnet.Contains(item.Zeile)) zeilenZugeordnet.Add(item.Zeile);
                        zeilen.Add(item);
                    }
                }

                foreach (var item in FibuAggregationKategorie.Table)
                {
                    if (item.Art != DataFibuAggregationKategorie.eArt.Text
                        && !zeilenZugeordnet.Contains(item.Nummer)
                        && item.DatevFibuAggregationKategorieLfdNr != kategorie.DatevFibuAggregationKategorieLfdNr)
                    {
                        var zeile = new DataFibuAggregationZeile();
                        zeile.Zeile = item.Nummer;
                        zeile.Kategoriebezeichnung = item.BezeichnungGlobal;
                        zeilenNichtZugeordnet.Add(zeile);
                    }
                }

                // Both lists are shown in ascending line number order.
                var zeilenSorted = zeilen.OrderBy(k => k.Zeile);
                var zeilenNichtZugeordnetSorted = zeilenNichtZugeordnet.OrderBy(k => k.Zeile);
                TableZeilenAusgewaehlt.AddRange(zeilenSorted);
                TableZeilenNichtAusgewaehlt.AddRange(zeilenNichtZugeordnetSorted);
            }
        }

        /// <summary>
        /// Inserts a row for the given account or line into the category on the service. Account
        /// sums use KontoImmer; every other category kind uses ZeilePositiv. Only when the service
        /// returns a row is it copied into the same object, which then moves from unselected to
        /// selected and joins the full row list. Otherwise nothing changes locally.
        /// </summary>
        public void SelectZeile(object item, object kategorieItem)
        {
            if (!(item is DataFibuAggregationZeile zeile)) return;
            if (!(kategorieItem is DataFibuAggregationKategorie kategorie)) return;

            var art = kategorie.Art;

            var request = new FibuRequest();
            request.FibuAggregationZeile = new DataFibuAggregationZeile();
            request.FibuAggregationZeile.DatevFibuAggregationKategorieLfdNr = kategorie.DatevFibuAggregationKategorieLfdNr;
            request.FibuAggregationZeile.Kontenfunktion = (art == DataFibuAggregationKategorie.eArt.SummeKonten) ? DataFibuAggregationZeile.eKontenfunktion.KontoImmer : DataFibuAggregationZeile.eKontenfunktion.ZeilePositiv;
            request.FibuAggregationZeile.Konto = zeile.Konto;
            request.FibuAggregationZeile.Zeile = zeile.Zeile;
            var result = WebApiFibu.Execute(FibuRequest.eCommand.InsertFibuAggregationZeile, request);
            if (result.FibuAggregationZeile != null)
            {
                zeile.CopyFrom(result.FibuAggregationZeile);
                TableZeilenAusgewaehlt.Add(zeile);
                TableZeilenNichtAusgewaehlt.Remove(zeile);
                TableFibuAggregationZeilen.Add(zeile);
            }
        }

        /// <summary>
        /// Every matching row is removed on the service with one call each, and the results are not
        /// checked. Locally only the object that was passed in moves back to the unselected list.
        /// </summary>
        public void UnSelectZeile(object item)
        {
            if (!(item is DataFibuAggregationZeile aggregationZeile)) return;

            var zeilen = new List<DataFibuAggregationZeile>();
            foreach (var zeile in TableFibuAggregationZeilen)
            {
                // The match is on account and category, so every duplicate row for that pair is
                // removed on the service. Line-sum rows (Zeile >= 1) also match on the line number.
                if (zeile.Konto == aggregationZeile.Konto && zeile.DatevFibuAggregationKategorieLfdNr == aggregationZeile.DatevFibuAggregationKategorieLfdNr
                    && (aggregationZeile.Zeile < 1 || zeile.Zeile == aggregationZeile.Zeile))
                    zeilen.Add(zeile);
            }

            foreach (var zeile in zeilen)
            {
                var request = new FibuRequest();
                request.FibuAggregationZeile = zeile;
                WebApiFibu.Execute(FibuRequest.eCommand.RemoveFibuAggregationZeile, request);
            }

            TableZeilenNichtAusgewaehlt.Add(aggregationZeile);
            TableZeilenAusgewaehlt.Remove(aggregationZeile);
            TableFibuAggregationZeilen.Remove(aggregationZeile);
        }

        public void UpdateFibuAggregationZeile(object item)
        {
            // Sends the row as edited; the service result is not read, so local data is not
            // refreshed from it.
            if (!(item is DataFibuAggregationZeile zeile)) return;
            var request = new FibuRequest();
            request.FibuAggregationZeile = zeile;
            WebApiFibu.Execute(FibuRequest.eCommand.UpdateFibuAggregationZeile, request);
        }

        /// <summary>
        /// Each label is the trimmed caption followed by a colon, or empty when the caption is null
        /// or blank. Example: " Umsatz " becomes "Umsatz:".
        /// </summary>
        public string LblText01 => AktAggregation != null && string.IsNullOrWhiteSpace(AktAggregation.BezeichnungText01) == false ? AktAggregation.BezeichnungText01.Trim() + ":" : "";
        public string LblText02 => AktAggregation != null && string.IsNullOrWhiteSpace(AktAggregation.BezeichnungText02) == false ? AktAggregation.BezeichnungText02.Trim() + ":" : "";
        public string LblText03 => AktAggregation != null && string.IsNullOrWhiteSpace(AktAggregation.BezeichnungText03) == false ? AktAggregation.BezeichnungText03.Trim() + ":" : "";


        public string LblWert01 => AktAggregation != null && string.IsNullOrWhiteSpace(AktAggregation.BezeichnungWert01) == false ? AktAggregation.BezeichnungWert01.Trim() + ":" : "";
        public string LblWert02 => AktAggregation != null && string.IsNullOrWhiteSpace(AktAggregation.BezeichnungWert02) == false ? AktAggregation.BezeichnungWert02.Trim() + ":" : "";
        public string LblWert03 => AktAggregation != null && string.IsNullOrWhiteSpace(AktAggregation.BezeichnungWert03) == false ? AktAggregation.BezeichnungWert03.Trim() + ":" : "";

        #region Getter/Setter
        private bool _isKontenAusblenden;
        /// <summary>
        /// Read only when RefreshKontenAusgewaehlt runs, so changing it has no effect until the
        /// lists are rebuilt.
        /// </summary>
        public bool IsKontenAusblenden { get => _isKontenAusblenden; set => SetProperty(ref _isKontenAusblenden, value); }

        private bool _isAccessKanzleiAdmin;
        public bool IsAccessKanzleiAdmin { get => _isAccessKanzleiAdmin; set => SetProperty(ref _isAccessKanzleiAdmin, value); }

        private DateTime _wirtschaftsjahrVon;
        public DateTime WirtschaftsjahrVon { get => _wirtschaftsjahrVon; set => SetProperty(ref _wirtschaftsjahrVon, value); }

        private DataFibuAggregation _aktAggregation;
        public DataFibuAggregation AktAggregation
        {
            get => _aktAggregation;
            set
            {
                var prev = _aktAggregation;
                // SetProperty returns false when the value is unchanged, which skips rewiring.
                // Otherwise the handler moves from the old instance to the new one so label
                // updates follow only the current aggregation. All six labels are then
                // re-announced.
                if (!SetProperty(ref _aktAggregation, value)) return;

                if (prev != null) prev.PropertyChanged -= AktAggregationOnPropertyChanged;
                if (_aktAggregation != null) _aktAggregation.PropertyChanged += AktAggregationOnPropertyChanged;
                OnPropertyChanged("LblWert01");
                OnPropertyChanged("LblWert02");
                OnPropertyChanged("LblWert03");
                OnPropertyChanged("LblText01");
                OnPropertyChanged("LblText02");
                OnPropertyChanged("LblText03");
            }
        }

        /// <summary>
        /// Maps a changed caption field of AktAggregation to the notification of its matching label
        /// property. Other property names are ignored.
        /// </summary>
        private void AktAggregationOnPropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            switch (e.PropertyName)
            {
                case "BezeichnungWert01":
                    OnPropertyChanged("LblWert01");
                    break;
                case "BezeichnungWert02":
                    OnPropertyChanged("LblWert02");
                    break;
                case "BezeichnungWert03":
                    OnPropertyChanged("LblWert03");
                    break;
                case "BezeichnungText01":
                    OnPropertyChanged("LblText01");
                    break;
                case "BezeichnungText02":
                    OnPropertyChanged("LblText02");
                    break;
                case "BezeichnungText03":
                    OnPropertyChanged("LblText03");
                    break;
            }
        }

        private RadObservableCollection<DataFibuAggregationZeile> _tableFibuAggregationZeilen;
        public RadObservableCollection<DataFibuAggregationZeile> TableFibuAggregationZeilen { get => _tableFibuAggregationZeilen; set => SetProperty(ref _tableFibuAggregationZeilen, value); }

        private RadObservableCollection<DataFibuAggregationZeile> _tableZeilenAusgewaehlt;
        public RadObservableCollection<DataFibuAggregationZeile> TableZeilenAusgewaehlt { get => _tableZeilenAusgewaehlt; set => SetProperty(ref _tableZeilenAusgewaehlt, value); }

        private RadObservableCollection<DataFibuAggregationZeile> _tableZeilenNichtAusgewaehlt;
        public RadObservableCollection<DataFibuAggregationZeile> TableZeilenNichtAusgewaehlt { get => _tableZeilenNichtAusgewaehlt; set => SetProperty(ref _tableZeilenNichtAusgewaehlt, value); }


        /// <summary>
        /// Holds the aggregation list for the current client. InitMandant and RefreshAggregation
        /// both refill its Table.
        /// </summary>
        private ModelStammdaten<DataFibuAggregation> _fibuAggregation;
        public ModelStammdaten<DataFibuAggregation> FibuAggregation { get => _fibuAggregation; set => SetProperty(ref _fibuAggregation, value); }

        private ModelStammdaten<DataFibuAggregationKategorie> _fibuAggregationKategorie;
        public ModelStammdaten<DataFibuAggregationKategorie> FibuAggregationKategorie { get => _fibuAggregationKategorie; set => SetProperty(ref _fibuAggregationKategorie, value); }

        private RadObservableCollection<XmlDatevReweStamm.XmlDatevReweStammWirtschaftsjahr> _tableWirtschaftsjahre;
        public RadObservableCollection<XmlDatevReweStamm.XmlDatevReweStammWirtschaftsjahr> TableWirtschaftsjahre
        {
            get => _tableWirtschaftsjahre;
            set => SetProperty(ref _tableWirtschaftsjahre, value);
        }
        #endregion
    }
}
