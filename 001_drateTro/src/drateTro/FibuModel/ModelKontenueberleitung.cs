/*
 * Translates account numbers from a source chart of accounts to a target one for a single mapping.
 * Load reads the mapping header and its rows, and indexes the rows by account and text.
 * LookupKontonummer answers from those rows first. Otherwise it derives a target from the
 * account's number range and caches the derived row, so later lookups with the same key return
 * that row. The range bounds and the length factor are computed once in Init from the header's
 * source and target account lengths.
 */
using drateTro.Global;
using drateTro.Session;
using privoRo.Fibu;
using privoRo.Global;
using System;

using System.Collections.Generic;


namespace drateTro.FibuModel {
    public class ModelKontenueberleitung {

        #region "Private member"

        private DataFibuKontenueberleitung _fibuKontenueberleitung;

        private Dictionary<string, DataFibuKontenueberleitungZeile> _dictLookup;
        private Dictionary<int, DataFibuKontenueberleitungZeile> _dictReverseLookup;

        private int _sachkontenSourceBis;
        private int _debitorenSourceBis;
        private int _kreditorenSourceBis;
        private decimal _faktorSachkontenSource;

        private Dictionary<int, decimal> _faktoren;

        #endregion

        /// <summary>
        /// Private, so instances come only from Load. Builds powers of ten for exponents -9 to 9,
        /// for example key 3 gives 1000 and key -2 gives 0.01.
        /// </summary>
        private ModelKontenueberleitung() {
            _dictLookup = [];
            _dictReverseLookup = [];
            _faktoren = new Dictionary<int, decimal>();
            _faktoren.Add(0, 1M);
            decimal faktor = 1M;
            decimal faktorReverse = 1M;
            for (int i = 1; i < 10; i++) {
                faktor *= 10M;
                faktorReverse /= 10M;
                _faktoren.Add(i, faktor);
                _faktoren.Add(-i, faktorReverse);
            }
        }

        public static ModelKontenueberleitung Load(int datevFibuKontenueberleitungLfdNr) {
            var mm = new ModelKontenueberleitung();

            mm.Init(datevFibuKontenueberleitungLfdNr);

            return mm;
        }

        private void Init(int datevFibuKontenueberleitungLfdNr) {
            _fibuKontenueberleitung = new DataFibuKontenueberleitung() {
                PrimaryKey = datevFibuKontenueberleitungLfdNr,
                FkMandantLfdNr = MySession.AktMandant.MandantLfdNr
            };

            ModelStammdaten<DataFibuKontenueberleitung> mm = new();
            mm.RefreshRow(_fibuKontenueberleitung);

            ModelStammdaten<DataFibuKontenueberleitungZeile> mmZeilen = new();
            mmZeilen.SelectAll(datevFibuKontenueberleitungLfdNr);

            if (mmZeilen != null && mmZeilen.Table != null) {
                foreach (DataFibuKontenueberleitungZeile dz in mmZeilen.Table) {
                    // The key joins the account and the trimmed lower-case text, for example 1200
                    // with "Miete " gives "1200#miete". For duplicate keys, and for duplicate
                    // targets in the reverse map, the first row wins.
                    string key = dz.SourceKonto.ToString("0") + "#" + dz.Text01.Trim().ToLower();
                    if (!_dictLookup.ContainsKey(key)) {
                        _dictLookup.Add(key, dz);
                    }
                    if (!_dictReverseLookup.ContainsKey(dz.TargetKonto)) {
                        _dictReverseLookup.Add(dz.TargetKonto, dz);
                    }
                }
            }

            // _fibuKontenueberleitung muss gefüllt werden, bevor die folgenden Anweisungen gemacht werden können
            if (_fibuKontenueberleitung.SachkontenlaengeSource < 1 || _fibuKontenueberleitung.SachkontenlaengeSource > 8) {
                return;
            }
            if (_fibuKontenueberleitung.SachkontenlaengeTarget < 1 || _fibuKontenueberleitung.SachkontenlaengeTarget > 8) {
                return;
            }

            // Both lengths are 1 to 8 here, so the exponent lies between -7 and 7 and faktorSource
            // * 10 is at most 10^9, which fits in int. If a length is outside that range, Init
            // returns early and the bounds and factor stay 0.
            int faktorSource = (int)_faktoren[_fibuKontenueberleitung.SachkontenlaengeSource];
            int faktorTarget = (int)_faktoren[_fibuKontenueberleitung.SachkontenlaengeTarget];

            // With source length 4, faktorSource is 10000. General ledger accounts are then 0 to
            // 9999, debtors up to 69999, and creditors up to 99999.
            _sachkontenSourceBis = faktorSource - 1;
            _debitorenSourceBis = (faktorSource * 7) - 1;
            _kreditorenSourceBis = (faktorSource * 10) - 1;

            // Source length 4 and target length 6 give exponent 2 and factor 100. Source 5 and
            // target 4 give exponent -1 and factor 0.1.
            int exponent = _fibuKontenueberleitung.SachkontenlaengeTarget - _fibuKontenueberleitung.SachkontenlaengeSource;
            _faktorSachkontenSource = _faktoren[exponent];
        }

        /// <summary>
        /// Tries the exact account-and-text key first, then the account's row with empty text as
        /// its default. With isNurTabellenwerte, an empty row is returned and nothing is cached.
        /// Otherwise a target is derived from the ranges.
        /// </summary>
        public DataFibuKontenueberleitungZeile LookupKontonummer(int kontonummer, string text1 = "", bool isNurTabellenwerte = false) {
            string key = kontonummer.ToString("0") + "#" + text1.Trim().ToLower();
            string key2 = kontonummer.ToString("0") + "#";

            if (_dictLookup.ContainsKey(key)) {
                return _dictLookup[key];
            } else if (_dictLookup.ContainsKey(key2)) {
                return _dictLookup[key2];
            } else if (isNurTabellenwerte) {
                return new DataFibuKontenueberleitungZeile();
            }

            DataFibuKontenueberleitungZeile dz1 = new DataFibuKontenueberleitungZeile();
            dz1.SourceKonto = kontonummer;
            dz1.TargetKonto = 0;
            // The row is cached before TargetKonto is set. It is the same object, so the cached
            // entry holds the target assigned below.
            _dictLookup.Add(key, dz1);

            // With factor 100, account 1200 gives 120000. With factor 0.1, account 1234 gives
            // 123.4, and the cast to int truncates it to 123.
            decimal zielKonto = kontonummer * _faktorSachkontenSource;
            if (kontonummer <= _sachkontenSourceBis) {
                switch (_fibuKontenueberleitung.ArtUeberleitungFehlendeKonten) {
                    case DataFibuKontenueberleitung.eArtUeberleitungFehlendeKonten.Kontenlaenge:
                        dz1.TargetKonto = (int)zielKonto;
                        break;
                    case DataFibuKontenueberleitung.eArtUeberleitungFehlendeKonten.Sonderkonto:
                        dz1.TargetKonto = _fibuKontenueberleitung.SonderkontoFehlendeKonten;
                        break;
                    case DataFibuKontenueberleitung.eArtUeberleitungFehlendeKonten.Unveraendert:
                        dz1.TargetKonto = kontonummer;
                        break;
                }
            } else if (kontonummer <= _debitorenSourceBis) {
                switch (_fibuKontenueberleitung.ArtUeberleitungDebitoren) {
                    case DataFibuKontenueberleitung.eArtUeberleitungDebitoren.Keine:
                        dz1.TargetKonto = kontonummer;
                        break;
                    case DataFibuKontenueberleitung.eArtUeberleitungDebitoren.Kontenlaenge:
                        dz1.TargetKonto = (int)zielKonto;
                        break;
                }
            } else if (kontonummer <= _kreditorenSourceBis) {
                switch (_fibuKontenueberleitung.ArtUeberleitungKreditoren) {
                    case DataFibuKontenueberleitung.eArtUeberleitungKreditoren.Keine:
                        dz1.TargetKonto = kontonummer;
                        break;
                    case DataFibuKontenueberleitung.eArtUeberleitungKreditoren.Kontenlaenge:
                        dz1.TargetKonto = (int)zielKonto;
                        break;
                }
            }

            return dz1;
        }

    }
}
