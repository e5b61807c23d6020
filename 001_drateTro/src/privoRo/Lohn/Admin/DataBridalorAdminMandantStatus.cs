/*
 * Holds one status record for a client: numeric keys, which area it covers (checklists or special
 * items), that area's processing state, the kind of check-in, a remark and a flag for open
 * questions. All properties use the base setters, so bindings see each change. Clear sets the
 * defaults and CopyFrom copies from an instance or from a list head. The static tables give fresh
 * combobox sources that pair each enum value with a label key.
 */
using privoRo.Global;
using Newtonsoft.Json;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;

namespace privoRo.Lohn.Admin
{
    public class DataBridalorAdminMandantStatus : Global.BindableBase
    {
        public enum eArtCheckIn
        {
            /// <summary>
            /// KeineAenderung is the zero value and the default that Clear sets.
            /// </summary>
            KeineAenderung,
            Erstellt,
            DetailsAngepasst,
            Geprueft,
            Ueberarbeitet,
            Sonstiges
        }

        public enum eBereich
        {
            /// <summary>
            /// Checklisten is the zero value, but Clear does not use it as the default. See
            /// Bereich.
            /// </summary>
            Checklisten,
            Besonderheiten,
        }

        public enum eStatusBereich
        {
            /// <summary>
            /// Unbekannt is the zero value and the default status.
            /// </summary>
            Unbekannt,
            Fehlt,
            TeilweiseBearbeitet,
            Bearbeitet,
            KeinDokumentationErforderlich
        }

        private int _fkInternetMandantMitarbeiterLfdNr;
        private int _bridalorAdminMandantStatusLfdNr;
        private int _fkBridalorMandantGruppeLfdNr;
        private bool _isOffeneFragenVorhanden;
        private eBereich _bereich;
        private eStatusBereich _statusBereich;
        private eArtCheckIn _artCheckIn;
        private string _bemerkung = "";

        #region Initialisierung

        /// <summary>
        /// Clear matters here because it moves Bereich from its zero value, Checklisten, to
        /// Besonderheiten. A new instance therefore starts with Besonderheiten.
        /// </summary>
        public DataBridalorAdminMandantStatus()
        {
            Clear();
        }

        public virtual void Clear()
        {
            // The numeric keys reset to 0.
            BridalorAdminMandantStatusfdNr = 0;
            FkBridalorMandantGruppeLfdNr = 0;
            FkInternetMandantMitarbeiterLfdNr = 0;
            Bemerkung = "";
            IsOffeneFragenVorhanden = false;
            // This default matches the DefaultValue attribute declared on Bereich.
            Bereich = eBereich.Besonderheiten;
            StatusBereich = eStatusBereich.Unbekannt;
            ArtCheckIn = eArtCheckIn.KeineAenderung;
        }

        /// <summary>
        /// Copies all eight properties. Each setter raises an event only when its value differs, so
        /// listeners see just the fields that actually change.
        /// </summary>
        public void CopyFrom(DataBridalorAdminMandantStatus source)
        {
            if (source == null)
            {
                Clear();
                return;
            }

            BridalorAdminMandantStatusfdNr = source.BridalorAdminMandantStatusfdNr;
            FkBridalorMandantGruppeLfdNr = source.FkBridalorMandantGruppeLfdNr;
            Bemerkung = source.Bemerkung;
            IsOffeneFragenVorhanden = source.IsOffeneFragenVorhanden;
            ArtCheckIn = source.ArtCheckIn;
            Bereich = source.Bereich;
            StatusBereich = source.StatusBereich;
            FkInternetMandantMitarbeiterLfdNr = source.FkInternetMandantMitarbeiterLfdNr;
        }

        /// <summary>
        /// Only the first entry is used. A null or empty list resets the object to the defaults
        /// from Clear.
        /// </summary>
        public void CopyFrom(List<DataBridalorAdminMandantStatus> liste)
        {
            if (liste == null || liste.Count < 1)
            {
                Clear();
                return;
            }

            CopyFrom(liste[0]);
        }

        #endregion
        #region Properties

        public int BridalorAdminMandantStatusfdNr
        {
            get => _bridalorAdminMandantStatusLfdNr;
            set => SetProperty(ref _bridalorAdminMandantStatusLfdNr, value);
        }

        public int FkBridalorMandantGruppeLfdNr
        {
            get => _fkBridalorMandantGruppeLfdNr;
            set => SetProperty(ref _fkBridalorMandantGruppeLfdNr, value);
        }

        public int FkInternetMandantMitarbeiterLfdNr
        {
            get => _fkInternetMandantMitarbeiterLfdNr;
            set => SetProperty(ref _fkInternetMandantMitarbeiterLfdNr, value);
        }

        /// <summary>
        /// Include makes Json.NET write the remark even when it is the empty default.
        /// </summary>
        [JsonProperty(DefaultValueHandling = DefaultValueHandling.Include)]
        [DefaultValue("")]
        public string Bemerkung
        {
            get => _bemerkung;
            set => SetProperty(ref _bemerkung, value);
        }

        /// <summary>
        /// Because of Include, Bereich is serialized even when it equals the declared default
        /// Besonderheiten.
        /// </summary>
        [JsonProperty(DefaultValueHandling = DefaultValueHandling.Include)]
        [DefaultValue(eBereich.Besonderheiten)]
        public eBereich Bereich
        {
            get => _bereich;
            set => SetProperty(ref _bereich, value);
        }

        public eStatusBereich StatusBereich
        {
            get => _statusBereich;
            set => SetProperty(ref _statusBereich, value);
        }

        public eArtCheckIn ArtCheckIn
        {
            get => _artCheckIn;
            set => SetProperty(ref _artCheckIn, value);
        }

        /// <summary>
        /// Reset to false by Clear and copied by CopyFrom like the other fields.
        /// </summary>
        public bool IsOffeneFragenVorhanden
        {
            get => _isOffeneFragenVorhanden;
            set => SetProperty(ref _isOffeneFragenVorhanden, value);
        }

        #endregion
        #region Tabellen

        /// <summary>
        /// Each read builds a new collection, so every bound control gets its own instance. Wert
        /// holds the enum value and BezeichnungKey holds a key string, not the label text itself.
        /// </summary>
        public static ObservableCollection<DataCombobox<eBereich>> TableBereichdemo => new ObservableCollection<DataCombobox<eBereich>>()
        {
            new() { Wert = eBereich.Checklisten, BezeichnungKey = "Combobox-Checklisten" },
            new() { Wert = eBereich.Besonderheiten, BezeichnungKey = "Combobox-Besonderheiten" }
        };

        /// <summary>
        /// Lists all five status values in enum order, starting with the default Unbekannt.
        /// </summary>
        public static ObservableCollection<DataCombobox<eStatusBereich>> TableStatusBereich => new ObservableCollection<DataCombobox<eStatusBereich>>()
        {
            new() { Wert = eStatusBereich.Unbekannt, BezeichnungKey = "Combobox-Unbekannt" },
            new() { Wert = eStatusBereich.Fehlt, BezeichnungKey = "Combobox-Fehlt" },
            new() { Wert = eStatusBereich.TeilweiseBearbeitet, BezeichnungKey = "Combobox-TeilweiseBearbeitet" },
            new() { Wert = eStatusBereich.Bearbeitet, BezeichnungKey = "Combobox-Bearbeitet" },
            new() { Wert = eStatusBereich.KeinDokumentationErforderlich, BezeichnungKey = "Combobox-KeineDokumentationErforderlich" }
        };

        /// <summary>
        /// Lists all six check-in kinds in enum order, starting with the default KeineAenderung.
        /// </summary>
        public static ObservableCollection<DataCombobox<eArtCheckIn>> TableArtCheckin => new ObservableCollection<DataCombobox<eArtCheckIn>>()
        {
            new() { Wert = eArtCheckIn.KeineAenderung, BezeichnungKey = "Combobox-KeineAenderung" },
            new() { Wert = eArtCheckIn.Erstellt, BezeichnungKey = "Combobox-Erstellt" },
            new() { Wert = eArtCheckIn.DetailsAngepasst, BezeichnungKey = "Combobox-DetailsAngepasst" },
            new() { Wert = eArtCheckIn.Geprueft, BezeichnungKey = "Combobox-Geprueft" },
            new() { Wert = eArtCheckIn.Ueberarbeitet, BezeichnungKey = "Combobox-Ueberarbeitet" },
            new() { Wert = eArtCheckIn.Sonstiges, BezeichnungKey = "Combobox-Sonstiges" }
        };

        #endregion
    }
}
