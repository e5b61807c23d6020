/*
 * Carries a set of time-recording values as a bindable record: four Konto saldo values with four
 * label strings, shift begin, shift end and Sollzeit, a shift kind, six Ortstoken switches, a GPS
 * fencing switch, four request switches, and lists of NFC token and matrix entries. The
 * constructor creates both lists and then calls Clear, which resets the values but keeps the two
 * key numbers. CopyFrom takes over another instance's values and the elements of its lists, and
 * the list overload uses only the first element.
 */
using System;
using privoRo.Global;

namespace privoRo.Lohn.Zeiterfassung
{
    public class DataZeiterfassungTagZusatzinfo : BindableBase
    {
        #region Fields

        /// <summary>
        /// These two key fields are touched by neither Clear nor CopyFrom; they change only through
        /// their own setters.
        /// </summary>
        private int _fkMandantLfdNr;
        private int _fkInternetMandantLohnMitarbeiterLfdNr;
        /// <summary>
        /// Konto1Saldo to Konto4Saldo and the four BezeichnungSaldo labels are handled as numbered
        /// slots; nothing here relates a balance to a label beyond the shared number.
        /// </summary>
        private decimal _konto1Saldo;
        private decimal _konto2Saldo;
        private decimal _konto3Saldo;
        private decimal _konto4Saldo;
        /// <summary>
        /// Shift begin, end and Sollzeit are plain decimals; nothing here checks that SchichtBeginn
        /// lies before SchichtEnde or relates either to Sollzeit, and Clear sets all three to zero.
        /// </summary>
        private decimal _schichtBeginn;
        private decimal _schichtEnde;
        private decimal _sollzeit;
        /// <summary>
        /// The six Ortstoken switches cover Kommen, Gehen, start and end of Pause, and start and
        /// end of Dienstgang, one per event; all six start false and are copied one to one.
        /// </summary>
        private bool _isOrtstokenErforderlichKommen;
        private bool _isOrtstokenErforderlichGehen;
        private bool _isOrtstokenErforderlichBeginnPause;
        private bool _isOrtstokenErforderlichEndePause;
        private bool _isOrtstokenErforderlichBeginnDienstgang;
        private bool _isOrtstokenErforderlichEndeDienstgang;
        private bool _isGpsFencing;
        private bool _isAntragZeitkorrekturMoeglich;
        private bool _isAntragUeberstundenauszahlungMoeglich;
        private bool _isAntragPausenkorrekturMoeglich;
        private bool _isAntragGehenKorrektur;
        private MyGlobalEnums.eArtZeiterfassungSchicht _artSchicht;
        /// <summary>
        /// The label fields start as empty strings at declaration and Clear sets them to empty
        /// strings again, so a fresh or cleared record holds no null label.
        /// </summary>
        private string _bezeichnungSaldo1Bridalor = "";
        private string _bezeichnungSaldo2Bridalor = "";
        private string _bezeichnungSaldo3Bridalor = "";
        private string _bezeichnungSaldo4Bridalor = "";

        #endregion

        #region Properties

        public int FkMandantLfdNr
        {
            get { return _fkMandantLfdNr; }
            set
            {
                SetProperty(ref _fkMandantLfdNr, value, nameof(FkMandantLfdNr));
            }
        }

        public int FkInternetMandantLohnMitarbeiterLfdNr
        {
            get { return _fkInternetMandantLohnMitarbeiterLfdNr; }
            set
            {
                SetProperty(ref _fkInternetMandantLohnMitarbeiterLfdNr, value, nameof(FkInternetMandantLohnMitarbeiterLfdNr));
            }
        }

        public string BezeichnungSaldo1Bridalor
        {
            get { return _bezeichnungSaldo1Bridalor; }
            set
            {
                SetProperty(ref _bezeichnungSaldo1Bridalor, value, nameof(BezeichnungSaldo1Bridalor));
            }
        }

        public string BezeichnungSaldo2Bridalor
        {
            get { return _bezeichnungSaldo2Bridalor; }
            set
            {
                SetProperty(ref _bezeichnungSaldo2Bridalor, value, nameof(BezeichnungSaldo2Bridalor));
            }
        }

        public string BezeichnungSaldo3Bridalor
        {
            get { return _bezeichnungSaldo3Bridalor; }
            set
            {
                SetProperty(ref _bezeichnungSaldo3Bridalor, value, nameof(BezeichnungSaldo3Bridalor));
            }
        }

        public string BezeichnungSaldo4Bridalor
        {
            get { return _bezeichnungSaldo4Bridalor; }
            set
            {
                SetProperty(ref _bezeichnungSaldo4Bridalor, value, nameof(BezeichnungSaldo4Bridalor));
            }
        }

        public decimal Konto1Saldo
        {
            get { return _konto1Saldo; }
            set
            {
                SetProperty(ref _konto1Saldo, value, nameof(Konto1Saldo));
            }
        }

        public decimal Konto2Saldo
        {
            get { return _konto2Saldo; }
            set
            {
                SetProperty(ref _konto2Saldo, value, nameof(Konto2Saldo));
            }
        }

        public decimal Konto3Saldo
        {
            get { return _konto3Saldo; }
            set
            {
                SetProperty(ref _konto3Saldo, value, nameof(Konto3Saldo));
            }
        }

        public decimal Konto4Saldo
        {
            get { return _konto4Saldo; }
            set
            {
                SetProperty(ref _konto4Saldo, value, nameof(Konto4Saldo));
            }
        }

        public decimal SchichtBeginn
        {
            get { return _schichtBeginn; }
            set
            {
                SetProperty(ref _schichtBeginn, value, nameof(SchichtBeginn));
            }
        }

        public decimal SchichtEnde
        {
            get { return _schichtEnde; }
            set
            {
                SetProperty(ref _schichtEnde, value, nameof(SchichtEnde));
            }
        }

        public decimal Sollzeit
        {
            get { return _sollzeit; }
            set
            {
                SetProperty(ref _sollzeit, value, nameof(Sollzeit));
            }
        }

        /// <summary>
        /// ArtSchicht uses MyGlobalEnums.eArtZeiterfassungSchicht from privoRo.Global; Clear sets
        /// it to Unbekannt.
        /// </summary>
        public MyGlobalEnums.eArtZeiterfassungSchicht ArtSchicht
        {
            get { return _artSchicht; }
            set
            {
                SetProperty(ref _artSchicht, value, nameof(ArtSchicht));
            }
        }

        public bool IsOrtstokenErforderlichKommen
        {
            get { return _isOrtstokenErforderlichKommen; }
            set
            {
                SetProperty(ref _isOrtstokenErforderlichKommen, value, nameof(IsOrtstokenErforderlichKommen));
            }
        }

        public bool IsOrtstokenErforderlichGehen
        {
            get { return _isOrtstokenErforderlichGehen; }
            set
            {
                SetProperty(ref _isOrtstokenErforderlichGehen, value, nameof(IsOrtstokenErforderlichGehen));
            }
        }
        public bool IsOrtstokenErforderlichBeginnPause
        {
            get { return _isOrtstokenErforderlichBeginnPause; }
            set
            {
                SetProperty(ref _isOrtstokenErforderlichBeginnPause, value, nameof(IsOrtstokenErforderlichBeginnPause));
            }
        }
        public bool IsOrtstokenErforderlichEndePause
        {
            get { return _isOrtstokenErforderlichEndePause; }
            set
            {
                SetProperty(ref _isOrtstokenErforderlichEndePause, value, nameof(IsOrtstokenErforderlichEndePause));
            }
        }
        public bool IsOrtstokenErforderlichBeginnDienstgang
        {
            get { return _isOrtstokenErforderlichBeginnDienstgang; }
            set
            {
                SetProperty(ref _isOrtstokenErforderlichBeginnDienstgang, value, nameof(IsOrtstokenErforderlichBeginnDienstgang));
            }
        }
        public bool IsOrtstokenErforderlichEndeDienstgang
        {
            get { return _isOrtstokenErforderlichEndeDienstgang; }
            set
            {
                SetProperty(ref _isOrtstokenErforderlichEndeDienstgang, value, nameof(IsOrtstokenErforderlichEndeDienstgang));
            }
        }




        /// <summary>
        /// IsGpsFencing stands apart from the six Ortstoken switches; no code here sets one from
        /// another.
        /// </summary>
        public bool IsGpsFencing
        {
            get { return _isGpsFencing; }
            set
            {
                SetProperty(ref _isGpsFencing, value, nameof(IsGpsFencing));
            }
        }

        /// <summary>
        /// The four request switches are reset and copied as a group; IsAntragGehenKorrektur is
        /// handled the same way as the three Moeglich switches.
        /// </summary>
        public bool IsAntragZeitkorrekturMoeglich
        {
            get { return _isAntragZeitkorrekturMoeglich; }
            set
            {
                SetProperty(ref _isAntragZeitkorrekturMoeglich, value, nameof(IsAntragZeitkorrekturMoeglich));
            }
        }

        public bool IsAntragUeberstundenauszahlungMoeglich
        {
            get { return _isAntragUeberstundenauszahlungMoeglich; }
            set
            {
                SetProperty(ref _isAntragUeberstundenauszahlungMoeglich, value, nameof(IsAntragUeberstundenauszahlungMoeglich));
            }
        }

        public bool IsAntragPausenkorrekturMoeglich
        {
            get { return _isAntragPausenkorrekturMoeglich; }
            set
            {
                SetProperty(ref _isAntragPausenkorrekturMoeglich, value, nameof(IsAntragPausenkorrekturMoeglich));
            }
        }

        public bool IsAntragGehenKorrektur
        {
            get { return _isAntragGehenKorrektur; }
            set
            {
                SetProperty(ref _isAntragGehenKorrektur, value, nameof(IsAntragGehenKorrektur));
            }
        }

        /// <summary>
        /// Both lists are auto-properties with public setters, but Clear and CopyFrom call methods
        /// on them directly, so they must stay non-null or those calls throw
        /// NullReferenceException.
        /// </summary>
        public System.Collections.Generic.List<DataZeiterfassungStammNfcToken> ZeiterfassungStammNfcToken { get; set; }
        public System.Collections.Generic.List<DataZeiterfassungMatrixZuordnung> ZeiterfassungMatrix { get; set; }

        #endregion

        #region Procedures
        /// <summary>
        /// The lists have to exist before Clear runs, because Clear empties them through their
        /// Clear method; swapping these steps would throw NullReferenceException during
        /// construction.
        /// </summary>
        public DataZeiterfassungTagZusatzinfo()
        {
            ZeiterfassungStammNfcToken = new System.Collections.Generic.List<DataZeiterfassungStammNfcToken>();
            ZeiterfassungMatrix = new System.Collections.Generic.List<DataZeiterfassungMatrixZuordnung>();

            this.Clear();
        }

        /// <summary>
        /// Resets the labels to empty strings, the balances and shift values to zero, ArtSchicht to
        /// Unbekannt and every switch to false, then empties both lists in place, keeping the same
        /// list objects; FkMandantLfdNr and FkInternetMandantLohnMitarbeiterLfdNr keep their
        /// values.
        /// </summary>
        public void Clear()
        {
            this.BezeichnungSaldo1Bridalor = "";
            this.BezeichnungSaldo2Bridalor = "";
            this.BezeichnungSaldo3Bridalor = "";
            this.BezeichnungSaldo4Bridalor = "";
            this.Konto1Saldo = decimal.Zero;
            this.Konto2Saldo = decimal.Zero;
            this.Konto3Saldo = decimal.Zero;
            this.Konto4Saldo = decimal.Zero;
            this.SchichtBeginn = decimal.Zero;
            this.SchichtEnde = decimal.Zero;
            this.Sollzeit = decimal.Zero;
            this.ArtSchicht = MyGlobalEnums.eArtZeiterfassungSchicht.Unbekannt;
            this.IsOrtstokenErforderlichKommen = false;
            this.IsOrtstokenErforderlichGehen = false;
            this.IsOrtstokenErforderlichBeginnPause = false;
            this.IsOrtstokenErforderlichEndePause = false;
            this.IsOrtstokenErforderlichBeginnDienstgang = false;
            this.IsOrtstokenErforderlichEndeDienstgang = false;
            this.IsGpsFencing = false;
            this.IsAntragUeberstundenauszahlungMoeglich = false;
            this.IsAntragZeitkorrekturMoeglich = false;
            this.IsAntragPausenkorrekturMoeglich = false;
            this.IsAntragGehenKorrektur = false;
            // Emptying in place means any other holder of a reference to these lists sees them
            // empty too.
            this.ZeiterfassungStammNfcToken.Clear();
            this.ZeiterfassungMatrix.Clear();
        }

        /// <summary>
        /// Overwrites this record from source; a null source clears instead of throwing. The two
        /// key numbers are not copied, so afterwards this record keeps its own keys while the other
        /// values match source.
        /// </summary>
        public void CopyFrom(DataZeiterfassungTagZusatzinfo source)
        {
            if (source == null)
            {
                this.Clear();
                return;
            }


            // Strings are immutable, so sharing the reference with source is enough.
            this.BezeichnungSaldo1Bridalor = source.BezeichnungSaldo1Bridalor;
            this.BezeichnungSaldo2Bridalor = source.BezeichnungSaldo2Bridalor;
            this.BezeichnungSaldo3Bridalor = source.BezeichnungSaldo3Bridalor;
            this.BezeichnungSaldo4Bridalor = source.BezeichnungSaldo4Bridalor;
            this.Konto1Saldo = source.Konto1Saldo;
            this.Konto2Saldo = source.Konto2Saldo;
            this.Konto3Saldo = source.Konto3Saldo;
            this.Konto4Saldo = source.Konto4Saldo;
            this.SchichtBeginn = source.SchichtBeginn;
            this.SchichtEnde = source.SchichtEnde;
            this.Sollzeit = source.Sollzeit;
            this.ArtSchicht = source.ArtSchicht;
            this.IsOrtstokenErforderlichKommen = source.IsOrtstokenErforderlichKommen;
            this.IsOrtstokenErforderlichGehen = source.IsOrtstokenErforderlichGehen;
            this.IsOrtstokenErforderlichBeginnPause = source.IsOrtstokenErforderlichBeginnPause;
            this.IsOrtstokenErforderlichEndePause = source.IsOrtstokenErforderlichEndePause;
            this.IsOrtstokenErforderlichBeginnDienstgang = source.IsOrtstokenErforderlichBeginnDienstgang;
            this.IsOrtstokenErforderlichEndeDienstgang = source.IsOrtstokenErforderlichEndeDienstgang;
            this.IsGpsFencing = source.IsGpsFencing;
            this.IsAntragUeberstundenauszahlungMoeglich = source.IsAntragUeberstundenauszahlungMoeglich;
            this.IsAntragZeitkorrekturMoeglich = source.IsAntragZeitkorrekturMoeglich;
            this.IsAntragPausenkorrekturMoeglich = source.IsAntragPausenkorrekturMoeglich;
            this.IsAntragGehenKorrektur = source.IsAntragGehenKorrektur;


            // The list is filled rather than replaced, so this record keeps its own list object,
            // but the elements are the same objects as in source, and a token changed through one
            // record shows in the other. List.AddRange throws ArgumentNullException if the
            // source's list is null.
            this.ZeiterfassungStammNfcToken.Clear();
            this.ZeiterfassungStammNfcToken.AddRange(source.ZeiterfassungStammNfcToken);

            // The same clear-then-fill step for the matrix entries: if source holds two entries
            // and this record five, the result is exactly the source's two.
            this.ZeiterfassungMatrix.Clear();
            this.ZeiterfassungMatrix.AddRange(source.ZeiterfassungMatrix);
        }

        /// <summary>
        /// Uses the first element only; unlike the overload in DataZeiterfassungStammZeitkorrektur,
        /// there is no isClearOnEmpty switch, so a null or empty list always clears this record.
        /// </summary>
        public void CopyFrom(System.Collections.Generic.List<DataZeiterfassungTagZusatzinfo> liste)
        {
            if (liste == null || liste.Count < 1)
            {
                this.Clear();
                return;
            }

            // A null first element reaches the single-record overload and clears this record as
            // well.
            this.CopyFrom(liste[0]);
        }
        #endregion
    }
}
