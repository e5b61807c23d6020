/*
 * Loads the individual personnel-file fields and their values for all employees of the current
 * client at a given reference date. It then turns the values of one field, chosen by its code,
 * into lookups keyed by employee number. Init must run first: it fills both the field data and a
 * map from the client-employee running number to the session employee. Each Get method uses that
 * map to translate a value's InternetMandantMitarbeiterLfdNr into a Mitarbeiternummer. Until an
 * Init call has returned field data, every Get method returns an empty result.
 */
using drateTro.Session;
using drateTro.WebApi;
using privoRo.Lohn;
using privoRo.Session;
using System;
using System.Collections.Generic;

namespace drateTro.LohnModel
{
    /// <summary>
    ///     Model-Klasse über die Monatsdaten
    /// </summary>
    public class ModelLohnMonatsdatenIndividuelleFelder
    {
        /// <summary>
        /// Maps MandantMitarbeiterLfdNr to the session employee; only Init fills it, and every Get
        /// method uses it to resolve the employee behind a value.
        /// </summary>
        private Dictionary<Int32, SessionDataMandantMitarbeiter> _dictMitarbeiterLfdNr;

        /// <summary>
        /// Fields and values from the last Init call that returned them; it stays null until then,
        /// and each Get method returns an empty result in that case.
        /// </summary>
        private DataLohnPersonalakteIndividuelleFelder _individuelleFelder;
        /// <summary>
        /// The map is created empty here, so Get methods can be called before Init without failing.
        /// </summary>
        public ModelLohnMonatsdatenIndividuelleFelder() : base()
        {
            _dictMitarbeiterLfdNr = new Dictionary<int, SessionDataMandantMitarbeiter>();
        }

        public void Init(DateTime stichtag)
        {
            LohnRequest request = new LohnRequest();
            request.MandantLfdNr = MySession.AktMandant.MandantLfdNr;
            // The reference date goes out as DatumVon, together with the current client's running
            // number, to select the fields of all employees.
            request.DatumVon = stichtag;

            var result = WebApiLohn.Execute(LohnRequestXamarin.eCommand.SelectLohnPersonalakteIndividuelleFelderAlleMitarbeiter, request);

            // When the call returns no field data, the fields from an earlier Init are kept rather
            // than cleared.
            if (result?.LohnPersonalakteIndividuelleFelder != null)
                _individuelleFelder = result.LohnPersonalakteIndividuelleFelder;

            // The map is rebuilt from the current client on every call; an existing key keeps its
            // first employee.
            _dictMitarbeiterLfdNr.Clear();
            foreach (SessionDataMandantMitarbeiter mitarbeiter in MySession.AktMandant.Mitarbeiter)
            {
                if (_dictMitarbeiterLfdNr.ContainsKey(mitarbeiter.MandantMitarbeiterLfdNr) == false)
                {
                    _dictMitarbeiterLfdNr.Add(mitarbeiter.MandantMitarbeiterLfdNr, mitarbeiter);
                }
            }
        }

        /// <summary>
        /// Returns each employee's boolean value for the field whose code matches codeFeld, keyed
        /// by Mitarbeiternummer. Matching ignores case and surrounding spaces, so " ABC " finds a
        /// field coded "abc". Values whose employee is not in the map are skipped.
        /// </summary>
        public Dictionary<int, bool> GetFeldBool(string codeFeld)
        {
            DataLohnPersonalakteIndividuellesFeld feldBool = null;
            Dictionary<int, bool> dictByPersonalnummer = new Dictionary<int, bool>();

            if (this._individuelleFelder == null)
                return dictByPersonalnummer;

            // The loop does not stop at the first hit: if several fields share the code, the last
            // match in enumeration order is used.
            foreach (var felder in _individuelleFelder.Felder)
            {
                if (felder.Value.Code.Trim().ToLower() == codeFeld.Trim().ToLower().Trim())
                {
                    feldBool = felder.Value;
                }
            }

            if (feldBool == null)
                return dictByPersonalnummer;

            foreach (DataLohnMonatsdatenVorerfassungWert wert in this._individuelleFelder.Werte.Values)
            {
                if (wert.IdFeld == feldBool.Id)
                {
                    if (_dictMitarbeiterLfdNr.ContainsKey(wert.InternetMandantMitarbeiterLfdNr))
                    {
                        var mitarbeiter = _dictMitarbeiterLfdNr[wert.InternetMandantMitarbeiterLfdNr];
                        // When two values resolve to the same Mitarbeiternummer, the first one
                        // enumerated is kept and later ones are ignored.
                        if (dictByPersonalnummer.ContainsKey(mitarbeiter.Mitarbeiternummer) == false)
                        {
                            dictByPersonalnummer.Add(mitarbeiter.Mitarbeiternummer, wert.WertBool);
                        }
                    }
                }
            }

            return dictByPersonalnummer;
        }

        /// <summary>
        /// Uses the same field lookup as GetFeldBool, but returns only the Mitarbeiternummer of
        /// employees whose value is true, each at most once, in enumeration order. An employee
        /// whose value is false and one with no value at all are both absent from the list.
        /// </summary>
        public List<Int32> GetFeldBoolAsList(string codeFeld)
        {
            DataLohnPersonalakteIndividuellesFeld feldBool = null;
            List<Int32> retValue = new List<Int32>();

            if (this._individuelleFelder == null)
                return retValue;

            foreach (var felder in _individuelleFelder.Felder)
            {
                if (felder.Value.Code.Trim().ToLower() == codeFeld.Trim().ToLower().Trim())
                {
                    feldBool = felder.Value;
                }
            }

            if (feldBool == null)
                return retValue;

            foreach (DataLohnMonatsdatenVorerfassungWert wert in this._individuelleFelder.Werte.Values)
            {
                if (wert.IdFeld == feldBool.Id)
                {
                    if (wert.WertBool == true)
                    {
                        if (_dictMitarbeiterLfdNr.ContainsKey(wert.InternetMandantMitarbeiterLfdNr))
                        {
                            var mitarbeiter = _dictMitarbeiterLfdNr[wert.InternetMandantMitarbeiterLfdNr];
                            if (retValue.Contains(mitarbeiter.Mitarbeiternummer) == false)
                            {
                                retValue.Add(mitarbeiter.Mitarbeiternummer);
                            }
                        }
                    }
                }
            }

            return retValue;
        }

        /// <summary>
        /// Works like GetFeldBool but returns WertDecimal. An employee without a value is absent
        /// from the dictionary rather than mapped to 0.
        /// </summary>
        public Dictionary<int, decimal> GetFeldDecimal(string codeFeld)
        {
            DataLohnPersonalakteIndividuellesFeld feldDecimal = null;
            Dictionary<int, decimal> dictByPersonalnummer = new Dictionary<int, decimal>();

            if (this._individuelleFelder == null)
                return dictByPersonalnummer;

            foreach (var felder in _individuelleFelder.Felder)
            {
                if (felder.Value.Code.Trim().ToLower() == codeFeld.Trim().ToLower().Trim())
                {
                    feldDecimal = felder.Value;
                }
            }

            if (feldDecimal == null)
                return dictByPersonalnummer;

            foreach (DataLohnMonatsdatenVorerfassungWert wert in this._individuelleFelder.Werte.Values)
            {
                if (wert.IdFeld == feldDecimal.Id)
                {
                    if (_dictMitarbeiterLfdNr.ContainsKey(wert.InternetMandantMitarbeiterLfdNr))
                    {
                        var mitarbeiter = _dictMitarbeiterLfdNr[wert.InternetMandantMitarbeiterLfdNr];
                        if (dictByPersonalnummer.ContainsKey(mitarbeiter.Mitarbeiternummer) == false)
                        {
                            dictByPersonalnummer.Add(mitarbeiter.Mitarbeiternummer, wert.WertDecimal);
                        }
                    }
                }
            }

            return dictByPersonalnummer;
        }
    }
}
