/*
 * Groups eleven lists of selection entries in one bindable object: ten of
 * Global.DataComboboxAuswahl<string> and one of the nested DataGfosSchluessel. Each list is
 * created by its field initializer, so none starts as null. Clear and CopyFrom work on those list
 * instances in place instead of assigning new ones. CopyFrom refills each list from the matching
 * list of a source, or of the first element of a list of sources, and it falls back to Clear on
 * null or empty input. The nested DataGfosSchluessel follows the same Clear and CopyFrom pattern
 * for a single entry.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace privoRo.Lohn.Integrationen.Gfos
{
    public class DataGfosMitarbeiterStammdatenZusatzinfo : Global.BindableBase
    {
        #region constructor
        /// <summary>
        /// Field initializers run before this body, so the lists already exist when Clear empties
        /// them.
        /// </summary>
        public DataGfosMitarbeiterStammdatenZusatzinfo()
        {
            Clear();
        }

        /// <summary>
        /// Empties each list with List.Clear rather than replacing it. Code holding a reference to
        /// one of these lists sees that list become empty, and the property setters are not called.
        /// </summary>
        public void Clear()
        {
            ListeKalender.Clear();
            ListeZeitgruppen.Clear();
            ListeZeitmodelle.Clear();
            ListeKostenstellen.Clear();
            ListeAbteilungen.Clear();
            ListeFehlzeiten.Clear();
            ListeOrgeinheiten.Clear();
            ListeKopiermitarbeiter.Clear();
            ListeBuchungsschluessel.Clear();
            ListeKontenschluessel.Clear();
            ListeGfosSchluessel.Clear();
        }

        /// <summary>
        /// Each list is emptied and then refilled with AddRange, so it ends up holding the source's
        /// elements in the same order. The elements are not cloned. For ListeGfosSchluessel, both
        /// objects then share the same DataGfosSchluessel instances, and a change to one entry
        /// shows in both.
        /// </summary>
        public void CopyFrom(DataGfosMitarbeiterStammdatenZusatzinfo source)
        {
            if (source == null)
            {
                Clear();
                return;
            }

            // All lists are cleared before any of them is filled. Passing this instance as its own
            // source therefore leaves every list empty, because its source lists are the ones just
            // cleared.
            ListeKalender.Clear();
            ListeZeitgruppen.Clear();
            ListeZeitmodelle.Clear();
            ListeKostenstellen.Clear();
            ListeAbteilungen.Clear();
            ListeFehlzeiten.Clear();
            ListeOrgeinheiten.Clear();
            ListeKopiermitarbeiter.Clear();
            ListeBuchungsschluessel.Clear();
            ListeKontenschluessel.Clear();
            ListeGfosSchluessel.Clear();
            // AddRange appends, which is why the lists are cleared first; without that step, a
            // second CopyFrom would double every entry.
            ListeKalender.AddRange(source.ListeKalender); 
            ListeZeitgruppen.AddRange(source.ListeZeitgruppen);
            ListeZeitmodelle.AddRange(source.ListeZeitmodelle);
            ListeKostenstellen.AddRange(source.ListeKostenstellen); 
            ListeAbteilungen.AddRange(source.ListeAbteilungen);
            ListeFehlzeiten.AddRange(source.ListeFehlzeiten);
            ListeOrgeinheiten.AddRange(source.ListeOrgeinheiten); 
            ListeKopiermitarbeiter.AddRange(source.ListeKopiermitarbeiter);
            ListeBuchungsschluessel.AddRange(source.ListeBuchungsschluessel);
            ListeKontenschluessel.AddRange(source.ListeKontenschluessel);
            ListeGfosSchluessel.AddRange(source.ListeGfosSchluessel);
        }

        /// <summary>
        /// Only the first element is used, and a null or empty list clears all eleven lists.
        /// </summary>
        public void CopyFrom(List<DataGfosMitarbeiterStammdatenZusatzinfo> liste)
        {
            if (liste == null || liste.Count < 1)
            {
                Clear();
                return;
            }

            CopyFrom(liste[0]);
        }
        #endregion

        List<Global.DataComboboxAuswahl<string>> _listeKalender = new List<Global.DataComboboxAuswahl<string>>();
        public List<Global.DataComboboxAuswahl<string>> ListeKalender
        {
            get => _listeKalender;
            set => SetProperty(ref _listeKalender, value);
        }

        List<Global.DataComboboxAuswahl<string>> _listeZeitgruppen = new List<Global.DataComboboxAuswahl<string>>();
        public List<Global.DataComboboxAuswahl<string>> ListeZeitgruppen
        {
            get => _listeZeitgruppen;
            set => SetProperty(ref _listeZeitgruppen, value);
        }

        List<Global.DataComboboxAuswahl<string>> _listeZeitmodelle = new List<Global.DataComboboxAuswahl<string>>();
        public List<Global.DataComboboxAuswahl<string>> ListeZeitmodelle
        {
            get => _listeZeitmodelle;
            set => SetProperty(ref _listeZeitmodelle, value);
        }

        List<Global.DataComboboxAuswahl<string>> _listeKostenstellen = new List<Global.DataComboboxAuswahl<string>>();
        public List<Global.DataComboboxAuswahl<string>> ListeKostenstellen
        {
            get => _listeKostenstellen;
            set => SetProperty(ref _listeKostenstellen, value);
        }

        List<Global.DataComboboxAuswahl<string>> _listeAbteilungen = new List<Global.DataComboboxAuswahl<string>>();
        public List<Global.DataComboboxAuswahl<string>> ListeAbteilungen
        {
            get => _listeAbteilungen;
            set => SetProperty(ref _listeAbteilungen, value);
        }

        List<Global.DataComboboxAuswahl<string>> _listeFehlzeiten = new List<Global.DataComboboxAuswahl<string>>();
        public List<Global.DataComboboxAuswahl<string>> ListeFehlzeiten
        {
            get => _listeFehlzeiten;
            set => SetProperty(ref _listeFehlzeiten, value);
        }

        List<Global.DataComboboxAuswahl<string>> _listeOrgeinheiten = new List<Global.DataComboboxAuswahl<string>>();
        public List<Global.DataComboboxAuswahl<string>> ListeOrgeinheiten
        {
            get => _listeOrgeinheiten;
            set => SetProperty(ref _listeOrgeinheiten, value);
        }
        
        List<Global.DataComboboxAuswahl<string>> _listeKopiermitarbeiter = new List<Global.DataComboboxAuswahl<string>>();
        public List<Global.DataComboboxAuswahl<string>> ListeKopiermitarbeiter
        {
            get => _listeKopiermitarbeiter;
            set => SetProperty(ref _listeKopiermitarbeiter, value);
        }

        List<Global.DataComboboxAuswahl<string>> _listeBuchungsschluessel = new List<Global.DataComboboxAuswahl<string>>();
        public List<Global.DataComboboxAuswahl<string>> ListeBuchungsschluessel
        {
            get => _listeBuchungsschluessel;
            set => SetProperty(ref _listeBuchungsschluessel, value);
        }

        List<Global.DataComboboxAuswahl<string>> _listeKontenschluessel = new List<Global.DataComboboxAuswahl<string>>();
        public List<Global.DataComboboxAuswahl<string>> ListeKontenschluessel
        {
            get => _listeKontenschluessel;
            set => SetProperty(ref _listeKontenschluessel, value);
        }

        List<DataGfosSchluessel> _listeGfosSchluessel = new List<DataGfosSchluessel>();
        public List<DataGfosSchluessel> ListeGfosSchluessel
        {
            get => _listeGfosSchluessel;
            set => SetProperty(ref _listeGfosSchluessel, value);
        }

        /// <summary>
        /// One absence key with its special function, as taken from
        /// DataBridalorIntegrationGfosStammFehlzeit.
        /// </summary>
        public class DataGfosSchluessel : Global.BindableBase
        {
            #region constructor
            public DataGfosSchluessel()
            {
                Clear();
            }

            /// <summary>
            /// Strings are reset to empty, and Sonderfunktion is reset to Abwesenheitsschluessel,
            /// the same value as its field initializer and its JSON default.
            /// </summary>
            public void Clear()
            {
                Wert = "";
                Bezeichnung = "";
                Sonderfunktion = DataBridalorIntegrationGfosStammFehlzeit.eSonderfunktionFehlzeit.Abwesenheitsschluessel;
                BezeichnungSonderfunktion = "";
            }

            /// <summary>
            /// Copies all four properties; a null source clears the entry instead.
            /// </summary>
            public void CopyFrom(DataGfosSchluessel source)
            {
                if (source == null)
                {
                    Clear();
                    return;
                }

                Wert = source.Wert;
                Bezeichnung = source.Bezeichnung;
                Sonderfunktion = source.Sonderfunktion;
                BezeichnungSonderfunktion = source.BezeichnungSonderfunktion;
            }

            /// <summary>
            /// Only the first entry of the list is copied; a null or empty list clears this entry.
            /// </summary>
            public void CopyFrom(List<DataGfosSchluessel> liste)
            {
                if (liste == null || liste.Count < 1)
                {
                    Clear();
                    return;
                }

                CopyFrom(liste[0]);
            }
            #endregion

            string _wert = "";
            /// <summary>
            /// Include writes Wert even when it is empty. Bezeichnung and BezeichnungSonderfunktion
            /// carry the same attributes.
            /// </summary>
            [Newtonsoft.Json.JsonProperty(DefaultValueHandling = Newtonsoft.Json.DefaultValueHandling.Include)]
            [System.ComponentModel.DefaultValue("")]
            public string Wert
            {
                get => _wert;
                set => SetProperty(ref _wert, value);
            }

            string _bezeichnung = "";
            [Newtonsoft.Json.JsonProperty(DefaultValueHandling = Newtonsoft.Json.DefaultValueHandling.Include)]
            [System.ComponentModel.DefaultValue("")]
            public string Bezeichnung
            {
                get => _bezeichnung;
                set => SetProperty(ref _bezeichnung, value);
            }

            string _bezeichnungSonderfunktion = "";
            [Newtonsoft.Json.JsonProperty(DefaultValueHandling = Newtonsoft.Json.DefaultValueHandling.Include)]
            [System.ComponentModel.DefaultValue("")]
            public string BezeichnungSonderfunktion
            {
                get => _bezeichnungSonderfunktion;
                set => SetProperty(ref _bezeichnungSonderfunktion, value);
            }

            DataBridalorIntegrationGfosStammFehlzeit.eSonderfunktionFehlzeit _sonderfunktion = DataBridalorIntegrationGfosStammFehlzeit.eSonderfunktionFehlzeit.Abwesenheitsschluessel;
            /// <summary>
            /// Populate also writes the value when it is the default. When JSON being read lacks
            /// Sonderfunktion, the serializer sets the property to Abwesenheitsschluessel.
            /// </summary>
            [Newtonsoft.Json.JsonProperty(DefaultValueHandling = Newtonsoft.Json.DefaultValueHandling.Populate)]
            [System.ComponentModel.DefaultValue(DataBridalorIntegrationGfosStammFehlzeit.eSonderfunktionFehlzeit.Abwesenheitsschluessel)]
            public DataBridalorIntegrationGfosStammFehlzeit.eSonderfunktionFehlzeit Sonderfunktion
            {
                get => _sonderfunktion;
                set => SetProperty(ref _sonderfunktion, value);
            }
        }
    }
}
