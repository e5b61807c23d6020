/*
 * A bindable rule record extending BindableBaseBezeichnung. It holds scalar settings, a rule kind
 * from eArtRegel and several child lists. It also holds a DataQsStammRegelBesonderheiten object
 * and a Monate list of month numbers. The twelve IsMonat01 to IsMonat12 flags are computed from
 * Monate, and SetMonat writes them back into Monate. The constructor must create every list and
 * the child object before calling Clear, because Clear empties them in place. CopyFrom copies the
 * scalars, the child object and the lists, then raises change notifications for the twelve month
 * flags by hand.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using privoRo.Global;
using Newtonsoft.Json;

namespace privoRo.Lohn.Qualitaetssicherung
{
    public class DataQsStammRegel : BindableBaseBezeichnung
    {
        /// <summary>
        /// Explicit numbers 0 to 7. Unbekannt is 0, so it is also what a fresh eArtRegel field
        /// holds before Clear sets it.
        /// </summary>
        public enum eArtRegel
        {
            Unbekannt = 0,
            Abweichungen = 1,
            DatevMeldungen = 2,
            Fehlzeitenueberwachung = 3,
            Besonderheiten = 4,
            Sondersachverhalte = 5,
            DatevLohnarten = 6,
            Datenqualitaet = 7
        }

        #region Variablendeklaration

        private Int32 _qsStammRegelLfdNr;
        private Int32 _fkBridalorMandantGruppeLfdNr;
        private eArtRegel _artRegel;
        private bool _isFuerProbeabrechnungenMandant;
        private bool _isFuerProbeabrechnungenKanzlei;
        private bool _isFuerMonatserfassungMandant;
        private bool _isFuerMonatserfassungKanzlei;
        private bool _isFuerEndabrechnung;
        private bool _isFuerVorpruefungMandant;
        private bool _isFuerVorpruefungKanzlei;
        private bool _isFuerWorkflowGruppe1;
        private bool _isFuerWorkflowGruppe2;
        private bool _isDatevMeldungErledigteIgnorieren;
        private DataQsStammRegelBesonderheiten.eArtHinweis _hinweisFehlzeitenDefault;
        private Int32 _nummer;

        #endregion

        #region Konstruktoren/Destruktor

        /// <summary>
        /// The collections and RegelBesonderheiten are created first because Clear calls Clear() on
        /// each of them. Reversing the order would throw a NullReferenceException.
        /// </summary>
        public DataQsStammRegel()
        {
            TableAbweichungen = new List<DataQsStammRegelAbweichungen>();
            TableFehlzeiten = new List<DataQsStammRegelFehlzeiten>();
            TableFehlzeitenAlt = new List<DataQsStammRegelFehlzeitenAlt>();
            TableDatevMeldungsgruppen = new List<DataQsStammDatevMeldungsgruppe>();
            TableDatevLohnarten = new List<DataQsStammDatevLohnart>();
            TableDatenqualitaet = new List<DataQsStammRegelDatenqualität>();
            RegelBesonderheiten = new DataQsStammRegelBesonderheiten();
            Monate = new List<Int32>();
            Clear();
        }

        #endregion

        #region Methoden

        /// <summary>
        /// Empties the lists and the child object in place rather than replacing them. Any
        /// reference a caller holds to these lists stays valid and sees them emptied.
        /// </summary>
        public void Clear()
        {
            ClearBezeichnung();
            QsStammRegelLfdNr = 0;
            FkBridalorMandantGruppeLfdNr = 0;
            Nummer = 0;
            ArtRegel = eArtRegel.Unbekannt;
            IsFuerEndabrechnung = false;
            IsFuerMonatserfassungMandant = false;
            IsFuerMonatserfassungKanzlei = false;
            IsFuerProbeabrechnungenMandant = false;
            IsFuerProbeabrechnungenKanzlei = false;
            IsFuerVorpruefungMandant = false;
            IsFuerVorpruefungKanzlei = false;
            IsFuerWorkflowGruppe1 = false;
            IsFuerWorkflowGruppe2 = false;
            IsDatevMeldungenErledigteIgnorieren = false;
            HinweisFehlzeitenDefault = DataQsStammRegelBesonderheiten.eArtHinweis.Ignorieren;
            TableAbweichungen.Clear();
            TableFehlzeiten.Clear();
            TableFehlzeitenAlt.Clear();
            TableDatevMeldungsgruppen.Clear();
            TableDatevLohnarten.Clear();
            TableDatenqualitaet.Clear();
            RegelBesonderheiten.Clear();
            Monate.Clear();
        }

        /// <summary>
        /// A null source clears everything. Otherwise base.CopyFrom handles the inherited part and
        /// the scalars are set. RegelBesonderheiten is then filled through its own CopyFrom, so
        /// this instance keeps its own child object.
        /// </summary>
        public void CopyFrom(DataQsStammRegel source)
        {
            if (source == null)
            {
                Clear();
                return;
            }

            base.CopyFrom(source);
            QsStammRegelLfdNr = source.QsStammRegelLfdNr;
            FkBridalorMandantGruppeLfdNr = source.FkBridalorMandantGruppeLfdNr;
            Nummer = source.Nummer;
            ArtRegel = source.ArtRegel;
            IsFuerEndabrechnung = source.IsFuerEndabrechnung;
            IsFuerMonatserfassungMandant = source.IsFuerMonatserfassungMandant;
            IsFuerMonatserfassungKanzlei = source.IsFuerMonatserfassungKanzlei;
            IsFuerProbeabrechnungenMandant = source.IsFuerProbeabrechnungenMandant;
            IsFuerProbeabrechnungenKanzlei = source.IsFuerProbeabrechnungenKanzlei;
            IsFuerVorpruefungMandant = source.IsFuerVorpruefungMandant;
            IsFuerVorpruefungKanzlei = source.IsFuerVorpruefungKanzlei;
            IsFuerProbeabrechnungenKanzlei = source.IsFuerProbeabrechnungenKanzlei;
            IsFuerWorkflowGruppe1 = source.IsFuerWorkflowGruppe1;
            IsFuerWorkflowGruppe2 = source.IsFuerWorkflowGruppe2;
            IsDatevMeldungenErledigteIgnorieren = source.IsDatevMeldungenErledigteIgnorieren;
            HinweisFehlzeitenDefault = source.HinweisFehlzeitenDefault;
            RegelBesonderheiten.CopyFrom(source.RegelBesonderheiten);

            // Each list is emptied and refilled with the source's element references. The two
            // rules then share element objects: editing an element shows in both. Adding to or
            // removing from one list does not affect the other.
            TableAbweichungen.Clear();
            TableAbweichungen.AddRange(source.TableAbweichungen);
            TableFehlzeiten.Clear();
            TableFehlzeiten.AddRange(source.TableFehlzeiten);
            TableFehlzeitenAlt.Clear();
            TableFehlzeitenAlt.AddRange(source.TableFehlzeitenAlt);
            TableDatevMeldungsgruppen.Clear();
            TableDatevMeldungsgruppen.AddRange(source.TableDatevMeldungsgruppen);
            TableDatevLohnarten.Clear();
            TableDatevLohnarten.AddRange(source.TableDatevLohnarten);
            TableDatenqualitaet.Clear();
            TableDatenqualitaet.AddRange(source.TableDatenqualitaet);

            // Monate holds ints, so its values are truly copied. For example, source [1, 4] gives
            // this rule its own [1, 4].
            Monate.Clear();
            Monate.AddRange(source.Monate);

            // Monate was changed directly rather than through SetMonat, so no month notification
            // has fired yet. Each of the twelve computed flags is announced here.
            OnPropertyChanged(nameof(IsMonat01));
            OnPropertyChanged(nameof(IsMonat02));
            OnPropertyChanged(nameof(IsMonat03));
            OnPropertyChanged(nameof(IsMonat04));
            OnPropertyChanged(nameof(IsMonat05));
            OnPropertyChanged(nameof(IsMonat06));
            OnPropertyChanged(nameof(IsMonat07));
            OnPropertyChanged(nameof(IsMonat08));
            OnPropertyChanged(nameof(IsMonat09));
            OnPropertyChanged(nameof(IsMonat10));
            OnPropertyChanged(nameof(IsMonat11));
            OnPropertyChanged(nameof(IsMonat12));
        }

        public void CopyFrom(List<DataQsStammRegel> liste, bool isClearOnEmpty = true)
        {
            if ((liste == null) || (liste.Count < 1))
            {
                if (isClearOnEmpty == true)
                {
                    Clear();
                    return;
                }//if (isClearOnEmpty == true)
            }
            else
            {
                CopyFrom(liste[0]);
            }//if ((liste == null)||(liste.Count < 1))
        }

        #endregion

        #region Properties

        /// <summary>
        /// Each access builds a new list, so a caller may change the returned list without
        /// affecting other callers. There is one entry per eArtRegel value, in declaration order
        /// from Unbekannt to Datenqualitaet, each paired with a BezeichnungKey string.
        /// </summary>
        public static List<DataCombobox<eArtRegel>> TableArtRegel
        {
            get
            {
                List<DataCombobox<eArtRegel>> table = new List<DataCombobox<eArtRegel>>()
                {
                    new DataCombobox<eArtRegel>() { Wert=eArtRegel.Unbekannt , BezeichnungKey="Combobox-Unbekannt"},
                    new DataCombobox<eArtRegel>() { Wert=eArtRegel.Abweichungen , BezeichnungKey="Combobox-Abweichungen"},
                    new DataCombobox<eArtRegel>() { Wert=eArtRegel.DatevMeldungen , BezeichnungKey="Combobox-DatevMeldungen"},
                    new DataCombobox<eArtRegel>() { Wert=eArtRegel.Fehlzeitenueberwachung , BezeichnungKey="Combobox-Fehlzeitenueberwachung"},
                    new DataCombobox<eArtRegel>() { Wert=eArtRegel.Besonderheiten , BezeichnungKey="Combobox-Besonderheiten"},
                    new DataCombobox<eArtRegel>() { Wert=eArtRegel.Sondersachverhalte , BezeichnungKey="Combobox-Sondersachverhalte"},
                    new DataCombobox<eArtRegel>() { Wert=eArtRegel.DatevLohnarten , BezeichnungKey="Combobox-DatevLohnarten"},
                    new DataCombobox<eArtRegel>() { Wert=eArtRegel.Datenqualitaet , BezeichnungKey="Combobox-Datenqualität"}
                };
                return table;
            }//get
        }//public static List<DataCombobox<eArtRegel>> TableArtRegel

        public Int32 QsStammRegelLfdNr
        {
            get { return _qsStammRegelLfdNr; }
            set { SetProperty(ref _qsStammRegelLfdNr, value); }
        }

        public Int32 FkBridalorMandantGruppeLfdNr
        {
            get { return _fkBridalorMandantGruppeLfdNr; }
            set { SetProperty(ref _fkBridalorMandantGruppeLfdNr, value); }
        }

        public eArtRegel ArtRegel
        {
            get { return _artRegel; }
            set { SetProperty(ref _artRegel, value); }
        }

        public bool IsFuerProbeabrechnungenMandant
        {
            get { return _isFuerProbeabrechnungenMandant; }
            set { SetProperty(ref _isFuerProbeabrechnungenMandant, value); }
        }

        public bool IsFuerProbeabrechnungenKanzlei
        {
            get { return _isFuerProbeabrechnungenKanzlei; }
            set { SetProperty(ref _isFuerProbeabrechnungenKanzlei, value); }
        }

        public bool IsFuerMonatserfassungMandant
        {
            get { return _isFuerMonatserfassungMandant; }
            set { SetProperty(ref _isFuerMonatserfassungMandant, value); }
        }

        public bool IsFuerMonatserfassungKanzlei
        {
            get { return _isFuerMonatserfassungKanzlei; }
            set { SetProperty(ref _isFuerMonatserfassungKanzlei, value); }
        }

        public bool IsFuerEndabrechnung
        {
            get { return _isFuerEndabrechnung; }
            set { SetProperty(ref _isFuerEndabrechnung, value); }
        }

        public bool IsFuerVorpruefungMandant
        {
            get { return _isFuerVorpruefungMandant; }
            set { SetProperty(ref _isFuerVorpruefungMandant, value); }
        }

        public bool IsFuerVorpruefungKanzlei
        {
            get { return _isFuerVorpruefungKanzlei; }
            set { SetProperty(ref _isFuerVorpruefungKanzlei, value); }
        }

        public bool IsFuerWorkflowGruppe1
        {
            get { return _isFuerWorkflowGruppe1; }
            set { SetProperty(ref _isFuerWorkflowGruppe1, value); }
        }

        public bool IsFuerWorkflowGruppe2
        {
            get { return _isFuerWorkflowGruppe2; }
            set { SetProperty(ref _isFuerWorkflowGruppe2, value); }
        }

        public Int32 Nummer
        {
            get { return _nummer; }
            set { SetProperty(ref _nummer, value); }
        }

        /// <summary>
        /// Has no backing field: the getter tests membership in Monate and the setter goes through
        /// SetMonat. JsonIgnore leaves Monate as the only serialized form of the month selection.
        /// The same holds for IsMonat02 to IsMonat12.
        /// </summary>
        [JsonIgnore]
        public bool IsMonat01
        {
            get { return Monate.Contains(1); }
            set { SetMonat(1, value); }
        }

        [JsonIgnore]
        public bool IsMonat02
        {
            get { return Monate.Contains(2); }
            set { SetMonat(2, value); }
        }

        [JsonIgnore]
        public bool IsMonat03
        {
            get { return Monate.Contains(3); }
            set { SetMonat(3, value); }
        }

        [JsonIgnore]
        public bool IsMonat04
        {
            get { return Monate.Contains(4); }
            set { SetMonat(4, value); }
        }

        [JsonIgnore]
        public bool IsMonat05
        {
            get { return Monate.Contains(5); }
            set { SetMonat(5, value); }
        }

        [JsonIgnore]
        public bool IsMonat06
        {
            get { return Monate.Contains(6); }
            set { SetMonat(6, value); }
        }

        [JsonIgnore]
        public bool IsMonat07
        {
            get { return Monate.Contains(7); }
            set { SetMonat(7, value); }
        }

        [JsonIgnore]
        public bool IsMonat08
        {
            get { return Monate.Contains(8); }
            set { SetMonat(8, value); }
        }

        [JsonIgnore]
        public bool IsMonat09
        {
            get { return Monate.Contains(9); }
            set { SetMonat(9, value); }
        }

        [JsonIgnore]
        public bool IsMonat10
        {
            get { return Monate.Contains(10); }
            set { SetMonat(10, value); }
        }

        [JsonIgnore]
        public bool IsMonat11
        {
            get { return Monate.Contains(11); }
            set { SetMonat(11, value); }
        }

        [JsonIgnore]
        public bool IsMonat12
        {
            get { return Monate.Contains(12); }
            set { SetMonat(12, value); }
        }

        /// <summary>
        /// Removes the month only when it is present and wert is false. Adds it only when it is
        /// absent and wert is true, so this path never creates duplicates. The notification fires
        /// on every call, even when Monate did not change. The format "00" builds the matching
        /// property name: monat 3 gives "IsMonat03". Example: with Monate [1], SetMonat(3, true)
        /// yields [1, 3], and SetMonat(1, false) then yields [3].
        /// </summary>
        private void SetMonat(int monat, bool wert)
        {
            if ((Monate.Contains(monat) == true)&&(wert==false))
            {
                Monate.Remove(monat);
            }//if (Monate.Contains(monat) == true)

            if ((Monate.Contains(monat) == false) & (wert == true))
            {
                Monate.Add(monat);
            }//if (Monate.Contains(monat) == false)

            string property = $"IsMonat{monat:00}";
            OnPropertyChanged(property);
        }

        public bool IsDatevMeldungenErledigteIgnorieren
        {
            get { return _isDatevMeldungErledigteIgnorieren; }
            set { SetProperty(ref _isDatevMeldungErledigteIgnorieren, value); }
        }

        public DataQsStammRegelBesonderheiten.eArtHinweis HinweisFehlzeitenDefault
        {
            get { return _hinweisFehlzeitenDefault; }
            set { SetProperty(ref _hinweisFehlzeitenDefault, value); }
        }

        /// <summary>
        /// These list properties have public setters. Clear and CopyFrom assume each list and
        /// RegelBesonderheiten are non-null and call members on them directly.
        /// </summary>
        public List<DataQsStammRegelAbweichungen> TableAbweichungen { get; set; }

        public List<DataQsStammRegelFehlzeitenAlt> TableFehlzeitenAlt { get; set; }

        public List<DataQsStammRegelFehlzeiten> TableFehlzeiten { get; set; }

        public List<DataQsStammDatevMeldungsgruppe> TableDatevMeldungsgruppen { get; set; }

        public List<DataQsStammDatevLohnart> TableDatevLohnarten { get; set; }

        public DataQsStammRegelBesonderheiten RegelBesonderheiten { get; set; }

        public List<DataQsStammRegelDatenqualität> TableDatenqualitaet { get; set; }

        /// <summary>
        /// Months are kept in insertion order, not sorted. SetMonat appends, so setting months 5
        /// then 2 gives [5, 2].
        /// </summary>
        public List<Int32> Monate { get; set; }

        #endregion Properties
    }//public class DataQsStammRegel : BindableBaseBezeichnung
}//namespace privoRo.Lohn.Qualitaetssicherung
