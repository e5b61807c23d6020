/*
 * Holds a bindable record with two integer keys, two enum settings and a list of
 * DataQsMandantMitarbeiterHinweis objects. Clear resets the record and CopyFrom overwrites it. The
 * list is created once in the constructor and then reused: Clear and CopyFrom empty and refill it
 * in place instead of replacing it.
 */
using System.ComponentModel;

namespace privoRo.Lohn.Qualitaetssicherung
{
    public class DataQsMandantMitarbeiterProbeabrechnung : privoRo.Global.BindableBase
    {
        private int _fkMandantLfdNr;
        private int _fkInternetMandantLohnMitarbeiterLfdNr;

        private privoRo.Global.MyGlobalEnums.eAbrechnungsart _abrechnungsart;
        private DataQsStammRegelBesonderheiten.eArtHinweis _artHinweis;
                

        public DataQsMandantMitarbeiterProbeabrechnung()
        {
            // The list must exist before Clear runs, because Clear calls TableHinweise.Clear().
            // With the order swapped, the constructor would throw a NullReferenceException.
            TableHinweise = new System.Collections.Generic.List<DataQsMandantMitarbeiterHinweis>();

            Clear();             
        }

        public void Clear()
        {
            FkMandantLfdNr = 0;
            FkInternetMandantLohnMitarbeiterLfdNr = 0;

            Abrechnungsart = privoRo.Global.MyGlobalEnums.eAbrechnungsart.Alle;

            ArtHinweis = DataQsStammRegelBesonderheiten.eArtHinweis.Ignorieren;

            // Emptying the list only drops the references; the note objects themselves are not
            // reset.
            TableHinweise.Clear();
        }

        public void CopyFrom(DataQsMandantMitarbeiterProbeabrechnung source)
        {
            if (source == null)
            {
                this.Clear();
                return;
            }

            FkMandantLfdNr = source.FkMandantLfdNr;
            FkInternetMandantLohnMitarbeiterLfdNr = source.FkInternetMandantLohnMitarbeiterLfdNr;

            Abrechnungsart = source.Abrechnungsart;
            ArtHinweis = source.ArtHinweis;

            // The copy is shallow. Afterwards both lists hold the same note objects, so editing a
            // note through one record changes it in the other, while adding or removing entries
            // affects only one list.
            TableHinweise.Clear();
            TableHinweise.AddRange(source.TableHinweise);
        }

        public void CopyFrom(System.Collections.Generic.List<DataQsMandantMitarbeiterProbeabrechnung> liste, bool isClearOnEmpty = true)
        {
            if (liste == null || liste.Count < 1)
            {
                if (isClearOnEmpty)
                {
                    this.Clear();
                }
            }
            else
            {
                // Only liste[0] is copied. With isClearOnEmpty false, a null or empty list leaves
                // this record unchanged.
                CopyFrom(liste[0]);
            }
        }

        public int FkMandantLfdNr
        {
            get { return _fkMandantLfdNr; }
            set { SetProperty(ref _fkMandantLfdNr, value); }
        }

        public int FkInternetMandantLohnMitarbeiterLfdNr
        {
            get { return _fkInternetMandantLohnMitarbeiterLfdNr; }
            set { SetProperty(ref _fkInternetMandantLohnMitarbeiterLfdNr, value); }
        }

        /// <summary>
        /// There is no StringEnumConverter here, so Newtonsoft.Json writes ArtHinweis and
        /// Abrechnungsart as numbers, whereas the note class writes the same enum types by name.
        /// </summary>
        public DataQsStammRegelBesonderheiten.eArtHinweis ArtHinweis
        {
            get { return _artHinweis; }
            set { SetProperty(ref _artHinweis, value); }
        }

        [Newtonsoft.Json.JsonProperty(DefaultValueHandling = Newtonsoft.Json.DefaultValueHandling.Include)]
        [DefaultValue(privoRo.Global.MyGlobalEnums.eAbrechnungsart.Alle)]
        public privoRo.Global.MyGlobalEnums.eAbrechnungsart Abrechnungsart
        {
            get { return _abrechnungsart; }
            set { SetProperty(ref _abrechnungsart, value); }
        }

        /// <summary>
        /// This is a plain auto-property, so assigning a new list does not go through SetProperty.
        /// Clear and CopyFrom need it to be non-null.
        /// </summary>
        public System.Collections.Generic.List<DataQsMandantMitarbeiterHinweis> TableHinweise { get; set; }



    }
}
