/*
 * Holds a template for the StammdatenpflegeMitarbeiter workflow. It has a responsible group
 * number, two message flags, an eUpload choice for each of six data sections, a Hinweistext object
 * for each section, and a list of field entries. The constructor creates the six Hinweistext
 * objects and the list once. Clear and CopyFrom then only reset or overwrite their contents and
 * never replace them. CopyWorkflow reuses CopyFrom to copy the template to another Mandant and
 * remaps the group number. The nested DataFeldStammdaten class describes one field entry.
 * TableUpload supplies the three eUpload choices paired with text keys.
 */
using System;
using System.Collections.Generic;
using privoRo.Global;

namespace norbeVo.Workflows.Templates
{
    public class DataWorkflowStammdatenpflegeMitarbeiter : DataWorkflow, IWorkflowCopyable, IWorkflowTemplate, IBaseBezeichnung
    {
        #region Constructor

        /// <summary>
        /// The six Hinweistext objects and ListeFelder must exist before Clear runs, because Clear
        /// calls ClearBezeichnung and List.Clear on them. Calling Clear first would throw
        /// NullReferenceException.
        /// </summary>
        public DataWorkflowStammdatenpflegeMitarbeiter()
        {
            Category = eWorkflowCategory.StammdatenpflegeMitarbeiter;

            HinweistextAdresse = new BindableBaseBezeichnung();
            HinweistextBankverbindung = new BindableBaseBezeichnung();
            HinweistextElterneigenschaft = new BindableBaseBezeichnung();
            HinweistextKrankenversicherung = new BindableBaseBezeichnung();
            HinweistextKinder = new BindableBaseBezeichnung();
            HinweistextIndividuelleFelder = new BindableBaseBezeichnung();
            ListeFelder = new List<DataFeldStammdaten>();

            Clear();
        }

        #endregion


        #region Methoden

        /// <summary>
        /// Resets in place: the Hinweistext objects and the list keep their identity and are only
        /// emptied, so any holder of a reference sees the cleared state. Because these properties
        /// have public setters, a null assigned to any of them makes this method throw.
        /// </summary>
        public void Clear()
        {
            ClearWorkflow();       // Alle Basisfelder auf default

            FkZustaendigFunktionMatrixGruppeLfdNr = 0;
            IsPushNachrichtAnZustaendigkeit = false;
            IsRueckmeldungAnBeantragerBeiBearbeitung = false;
            // KeinUpload is the enum's first member (value 0), so it matches the value of a
            // backing field that was never set.
            UploadAdresse = eUpload.KeinUpload;
            UploadBankverbindung = eUpload.KeinUpload;
            UploadElterneigenschaft = eUpload.KeinUpload;
            UploadKrankenversicherung = eUpload.KeinUpload;
            UploadKinder = eUpload.KeinUpload;
            UploadIndividuelleFelder = eUpload.KeinUpload;

            HinweistextAdresse.ClearBezeichnung();
            HinweistextBankverbindung.ClearBezeichnung();
            HinweistextElterneigenschaft.ClearBezeichnung();
            HinweistextKrankenversicherung.ClearBezeichnung();
            HinweistextKinder.ClearBezeichnung();
            HinweistextIndividuelleFelder.ClearBezeichnung();
            ListeFelder.Clear();

        }


        /// <summary>
        /// A null source behaves like Clear.
        /// </summary>
        public void CopyFrom(DataWorkflowStammdatenpflegeMitarbeiter source)
        {
            if (source == null)
            {
                Clear();
                return;
            }

            base.CopyFrom(source);

            FkZustaendigFunktionMatrixGruppeLfdNr = source.FkZustaendigFunktionMatrixGruppeLfdNr;
            IsPushNachrichtAnZustaendigkeit = source.IsPushNachrichtAnZustaendigkeit;
            IsRueckmeldungAnBeantragerBeiBearbeitung = source.IsRueckmeldungAnBeantragerBeiBearbeitung;
            UploadAdresse = source.UploadAdresse;
            UploadBankverbindung = source.UploadBankverbindung;
            UploadElterneigenschaft = source.UploadElterneigenschaft;
            UploadKrankenversicherung = source.UploadKrankenversicherung;
            UploadKinder = source.UploadKinder;
            UploadIndividuelleFelder = source.UploadIndividuelleFelder;

            // Copies into this instance's existing objects rather than assigning the source's
            // references, so the two workflows do not share Hinweistext objects.
            HinweistextAdresse.CopyFrom(source.HinweistextAdresse);
            HinweistextBankverbindung.CopyFrom(source.HinweistextBankverbindung);
            HinweistextElterneigenschaft.CopyFrom(source.HinweistextElterneigenschaft);
            HinweistextKrankenversicherung.CopyFrom(source.HinweistextKrankenversicherung);
            HinweistextKinder.CopyFrom(source.HinweistextKinder);
            HinweistextIndividuelleFelder.CopyFrom(source.HinweistextIndividuelleFelder);
            // The target list is emptied first so entries are replaced, not appended.
            ListeFelder.Clear();
            // Each field is copied into a new DataFeldStammdaten object, so changing IsSelected or
            // Reihenfolge on the copy does not show in the source. A null source.ListeFelder makes
            // the loop throw NullReferenceException.
            foreach (DataFeldStammdaten feld in source.ListeFelder)
            {
                // All four properties of DataFeldStammdaten are carried over. A null entry stays
                // null at the same position, so indexes match the source list.
                ListeFelder.Add(feld == null ? null : new DataFeldStammdaten { Feld = feld.Feld, IsSelected = feld.IsSelected, Bezeichnung = feld.Bezeichnung, Reihenfolge = feld.Reihenfolge });
            }
        }

        /// <summary>
        /// Builds a copy for the Mandant targetMandantLfdNr. The first delegate copies every
        /// setting through CopyFrom. The second overwrites the copied group number with the value
        /// GetMappedGruppenLfdNr returns for this instance's number. If both run, they must run in
        /// this order, or CopyFrom would undo the mapping.
        /// </summary>
        public DataWorkflow CopyWorkflow(int targetMandantLfdNr, List<Tuple<int, int>> mappingTuples, bool skipMapping = false)
        {
            return CreateCopyForMandant(this, targetMandantLfdNr, w => w.CopyFrom(this), mappingTuples, skipMapping,

                nw =>
                {
                    // The group number is the only value remapped. It is read from this source
                    // instance, not from nw.
                    nw.FkZustaendigFunktionMatrixGruppeLfdNr = GetMappedGruppenLfdNr(mappingTuples, FkZustaendigFunktionMatrixGruppeLfdNr);
                });
        }
        #endregion


        #region Eigenschaften

        public int FkZustaendigFunktionMatrixGruppeLfdNr
        {
            get { return _fkZustaendigFunktionMatrixGruppeLfdNr; }
            set { SetProperty(ref _fkZustaendigFunktionMatrixGruppeLfdNr, value); }
        }


        public bool IsPushNachrichtAnZustaendigkeit
        {
            get { return _isPushNachrichtAnZustaendigkeit; }
            set { SetProperty(ref _isPushNachrichtAnZustaendigkeit, value); }
        }


        public bool IsRueckmeldungAnBeantragerBeiBearbeitung
        {
            get { return _isRueckmeldungAnBeantragerBeiBearbeitung; }
            set { SetProperty(ref _isRueckmeldungAnBeantragerBeiBearbeitung, value); }
        }


        public eUpload UploadAdresse
        {
            get { return _uploadAdresse; }
            set { SetProperty(ref _uploadAdresse, value); }
        }


        public eUpload UploadBankverbindung
        {
            get { return _uploadBankverbindung; }
            set { SetProperty(ref _uploadBankverbindung, value); }
        }


        public eUpload UploadElterneigenschaft
        {
            get { return _uploadElterneigenschaft; }
            set { SetProperty(ref _uploadElterneigenschaft, value); }
        }


        public eUpload UploadKrankenversicherung
        {
            get { return _uploadKrankenversicherung; }
            set { SetProperty(ref _uploadKrankenversicherung, value); }
        }


        public eUpload UploadKinder
        {
            get { return _uploadKinder; }
            set { SetProperty(ref _uploadKinder, value); }
        }


        public eUpload UploadIndividuelleFelder
        {
            get { return _uploadIndividuelleFelder; }
            set { SetProperty(ref _uploadIndividuelleFelder, value); }
        }


        /// <summary>
        /// Unlike the properties above, these auto-properties do not go through SetProperty. Clear
        /// and CopyFrom modify the objects they hold rather than replacing them.
        /// </summary>
        public BindableBaseBezeichnung HinweistextAdresse { get; set; }
        public BindableBaseBezeichnung HinweistextBankverbindung { get; set; }
        public BindableBaseBezeichnung HinweistextKrankenversicherung { get; set; }
        public BindableBaseBezeichnung HinweistextElterneigenschaft { get; set; }
        public BindableBaseBezeichnung HinweistextKinder { get; set; }
        public BindableBaseBezeichnung HinweistextIndividuelleFelder { get; set; }
        public List<DataFeldStammdaten> ListeFelder { get; set; }


        /// <summary>
        /// Each get builds a new list, so a caller may change it without affecting other callers.
        /// It has three entries, one per eUpload value in declaration order: KeinUpload, Kann,
        /// Muss.
        /// </summary>
        public static List<DataCombobox<eUpload>> TableUpload
        {
            get
            {
                return new List<DataCombobox<eUpload>>
                {
                    new DataCombobox<eUpload>() {Wert = eUpload.KeinUpload, BezeichnungKey = "Combobox-KeinUpload"},
                    new DataCombobox<eUpload>() {Wert = eUpload.Kann, BezeichnungKey = "Combobox-UploadKann"},
                    new DataCombobox<eUpload>() {Wert = eUpload.Muss, BezeichnungKey = "Combobox-UploadMuss"}
                };
            }
        }

        #endregion

        #region Datenklasse
        /// <summary>
        /// One selectable field of the master data form. CopyFrom of the enclosing class copies
        /// these entries one by one into new objects.
        /// </summary>
        public class DataFeldStammdaten : BindableBase
        {
            #region Constructor
            /// <summary>
            /// A new entry starts as Unbekannt, not selected, with an empty Bezeichnung and
            /// Reihenfolge 0.
            /// </summary>
            public DataFeldStammdaten()
            {
                Feld = MyGlobalEnums.eFeldStammdaten.Unbekannt;
                IsSelected = false;
                Bezeichnung = "";
                Reihenfolge = 0;
            }
            #endregion



            #region Eigenschaften
            public MyGlobalEnums.eFeldStammdaten Feld
            {
                get { return _feld; }
                set { SetProperty(ref _feld, value); }
            }

            public bool IsSelected
            {
                get { return _isSelected; }
                set { SetProperty(ref _isSelected, value); }
            }

            public string Bezeichnung
            {
                get { return _bezeichnung; }
                set { SetProperty(ref _bezeichnung, value); }
            }

            public int Reihenfolge
            {
                get { return _reihenfolge; }
                set { SetProperty(ref _reihenfolge, value); }
            }
            #endregion

            #region Member
            private MyGlobalEnums.eFeldStammdaten _feld;
            private bool _isSelected;
            private string _bezeichnung;
            private int _reihenfolge;

            #endregion


        }
        #endregion

        /// <summary>
        /// Declared order gives KeinUpload 0, Kann 1 and Muss 2. KeinUpload is the default both for
        /// unset fields and after Clear.
        /// </summary>
        public enum eUpload
        {
            KeinUpload,
            Kann,
            Muss
        }

        private int _fkZustaendigFunktionMatrixGruppeLfdNr;
        private bool _isPushNachrichtAnZustaendigkeit;
        private bool _isRueckmeldungAnBeantragerBeiBearbeitung;
        private eUpload _uploadAdresse;
        private eUpload _uploadBankverbindung;
        private eUpload _uploadElterneigenschaft;
        private eUpload _uploadKrankenversicherung;
        private eUpload _uploadKinder;
        private eUpload _uploadIndividuelleFelder;
    }
}
