using privoRo;
using privoRo.Global;
using privoRo.WorkflowsShared.Templates;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Xml.Serialization;

namespace norbeVo.Workflows.Templates
{
    public class DataWorkflowFehlzeiten : DataWorkflow, IWorkflowCopyable, IWorkflowTemplate, IBaseBezeichnung, IWorkflowDataExchange
    {
        /// <summary>
        /// Clear runs in the constructor, so a new template already starts with the defaults set
        /// there, such as 5 for StellvertreterNachTagen and NichtAuswaehlbar for the approver
        /// selection.
        /// </summary>
        public DataWorkflowFehlzeiten() { Category = eWorkflowCategory.Fehlzeiten; Clear(); }

        private bool _unlimitierterAnspruch;

        private bool _pushNachrichtAnBeantrager;

        private bool _genehmigungenParallelAnfragen;

        private bool _keineGenehmigungErforderlich;

        private bool _vertretungMussZustimmen;

        private bool _pushNachrichtAnVertretungZurGenehmigung;

        private bool _pushNachrichtAnVertretungZuBeginn;

        private bool _pushNachrichtAnGenehmigung1;

        private bool _genehmigung1Erforderlich;

        private int _stellvertreterNachTagen;

        private privoRo.Global.BindableBaseBezeichnung _bezeichnungStufe1;

        private int _fkZustaendigGenehmigung1FunktionMatrixGruppeLfdNr;

        private bool _isGenehmigungDarfWiderrufenWerden;

        private bool _pushNachrichtAnGenehmigung2;

        private bool _genehmigung2Erforderlich;

        private privoRo.Global.BindableBaseBezeichnung _bezeichnungStufe2;

        private int _fkZustaendigGenehmigung2FunktionMatrixGruppeLfdNr;

        private bool _eskalationWennKeineGenehmigungsreaktion;

        private decimal _eskalationInTagen;

        private int _fkZustaendigEskalationFunktionMatrixGruppeLfdNr;

        /// <summary>
        /// Fixed index of the approval level 1 responsibility group. It is a constant, so stored
        /// data that holds it depends on the value staying 1.
        /// </summary>
        public const int WorkflowFunktionsmatrixGruppeIndexGenehmigungStufe1 = 1;

        /// <summary>
        /// Fixed index of the approval level 2 responsibility group. Keep it distinct from the
        /// other two indexes.
        /// </summary>
        public const int WorkflowFunktionsmatrixGruppeIndexGenehmigungStufe2 = 2;

        /// <summary>
        /// Fixed index of the escalation responsibility group. Keep it distinct from the other two
        /// indexes.
        /// </summary>
        public const int WorkflowFunktionsmatrixGruppeIndexEskalation = 3;

        int _fkBenachrichtigenLeitung1FunktionMatrixGruppeLfdNr;

        bool _isPushNachrichtAnLeitung1;

        bool _isBenachrichtigungLeitung1OhneEmployeeSelfService;

        bool _isBemerkungAnLeitung1;

        bool _isNachrichtAnJedesMitgliedTeamleitung1;

        bool _isNachrichtAnLeitung1AutomatischNachAblaufLoeschen;

        bool _isKeineVertretungAuswaehlbar;

        bool _isAbwesenheitVertretungPruefen;

        private bool _noDataExchange;

        private eGenehmigerAuswaehlen _genehmiger1Auswaehlen;

        /// <summary>
        /// Resets the template to its defaults. The base workflow fields are cleared first, then
        /// the fields of this class are set.
        /// </summary>
        public void Clear()
        {
            ClearWorkflow();

            // Each reset gets fresh label objects, so no label is shared with another template.
            BezeichnungStufe1 = new BindableBaseBezeichnung();
            BezeichnungStufe2 = new BindableBaseBezeichnung();
            EskalationInTagen = 0;

            EskalationWennKeineGenehmigungsreaktion = false;

            FkZustaendigEskalationFunktionMatrixGruppeLfdNr = 0;
            FkZustaendigGenehmigung1FunktionMatrixGruppeLfdNr = 0;
            FkZustaendigGenehmigung2FunktionMatrixGruppeLfdNr = 0;
            Genehmigung1Erforderlich = false;
            Genehmigung2Erforderlich = false;
            GenehmigungenParallelAnfragen = false;
            IsGenehmigungDarfWiderrufenWerden = false;
            IsKeineVertretungAuswaehlbar = false;
            IsAbwesenheitVertretungPruefen = false;
            KeineGenehmigungErforderlich = false;
            PushNachrichtAnBeantrager = false;
            PushNachrichtAnGenehmigung1 = false;
            PushNachrichtAnGenehmigung2 = false;
            PushNachrichtAnVertretungZuBeginn = false;
            PushNachrichtAnVertretungZurGenehmigung = false;
            // The default is 5, not 0. A template that has been reset therefore still has a
            // substitute delay.
            StellvertreterNachTagen = 5;
            UnlimitierterAnspruch = false;
            VertretungMussZustimmen = false;
            NoDataExchange = false;
            // By default the approver is assigned automatically and cannot be chosen.
            Genehmiger1Auswaehlen = eGenehmigerAuswaehlen.NichtAuswaehlbar;

            FkBenachrichtigenLeitung1FunktionMatrixGruppeLfdNr = 0;
            IsPushNachrichtAnLeitung1 = false;
            IsBenachrichtigungLeitung1OhneEmployeeSelfService = false;
            IsBemerkungAnLeitung1 = false;
            // This is the only flag that Clear sets to true. Messages to management level 1 are
            // deleted automatically after expiry unless this is switched off.
            IsNachrichtAnLeitung1AutomatischNachAblaufLoeschen = true;
        }

        /// <summary>
        /// Copies every setting from source into this instance. A null source does not throw; it
        /// resets this instance to the defaults instead.
        /// </summary>
        public void CopyFrom(DataWorkflowFehlzeiten source)
        {
            if (source == null)
            {
                Clear();
                return;
            }

            // The base part is copied first, so the fields of this class are assigned last.
            base.CopyFrom(source);

            // The label objects are copied as new instances, so editing a label on the copy does
            // not change the source template.
            BezeichnungStufe1 = new BindableBaseBezeichnung();
            BezeichnungStufe1.CopyFrom(source.BezeichnungStufe1);
            BezeichnungStufe2 = new BindableBaseBezeichnung();
            BezeichnungStufe2.CopyFrom(source.BezeichnungStufe2);
            EskalationInTagen = source.EskalationInTagen;
            EskalationWennKeineGenehmigungsreaktion = source.EskalationWennKeineGenehmigungsreaktion;
            // These group numbers are copied unchanged. They are valid only for the client of the
            // source template; CopyWorkflow remaps them when copying to another client.
            FkZustaendigEskalationFunktionMatrixGruppeLfdNr = source.FkZustaendigEskalationFunktionMatrixGruppeLfdNr;
            FkZustaendigGenehmigung1FunktionMatrixGruppeLfdNr = source.FkZustaendigGenehmigung1FunktionMatrixGruppeLfdNr;
            FkZustaendigGenehmigung2FunktionMatrixGruppeLfdNr = source.FkZustaendigGenehmigung2FunktionMatrixGruppeLfdNr;
            Genehmigung1Erforderlich = source.Genehmigung1Erforderlich;
            Genehmigung2Erforderlich = source.Genehmigung2Erforderlich;
            GenehmigungenParallelAnfragen = source.GenehmigungenParallelAnfragen;
            IsGenehmigungDarfWiderrufenWerden = source.IsGenehmigungDarfWiderrufenWerden;
            KeineGenehmigungErforderlich = source.KeineGenehmigungErforderlich;
            PushNachrichtAnBeantrager = source.PushNachrichtAnBeantrager;
            PushNachrichtAnGenehmigung1 = source.PushNachrichtAnGenehmigung1;
            PushNachrichtAnGenehmigung2 = source.PushNachrichtAnGenehmigung2;
            PushNachrichtAnVertretungZuBeginn = source.PushNachrichtAnVertretungZuBeginn;
            PushNachrichtAnVertretungZurGenehmigung = source.PushNachrichtAnVertretungZurGenehmigung;
            StellvertreterNachTagen = source.StellvertreterNachTagen;
            UnlimitierterAnspruch = source.UnlimitierterAnspruch;
            VertretungMussZustimmen = source.VertretungMussZustimmen;

            FkBenachrichtigenLeitung1FunktionMatrixGruppeLfdNr = source.FkBenachrichtigenLeitung1FunktionMatrixGruppeLfdNr;
            IsPushNachrichtAnLeitung1 = source.IsPushNachrichtAnLeitung1;
            IsBenachrichtigungLeitung1OhneEmployeeSelfService = source.IsBenachrichtigungLeitung1OhneEmployeeSelfService;
            IsBemerkungAnLeitung1 = source.IsBemerkungAnLeitung1;
            IsNachrichtAnJedesMitgliedTeamleitung1 = source.IsNachrichtAnJedesMitgliedTeamleitung1;
            IsNachrichtAnLeitung1AutomatischNachAblaufLoeschen = source.IsNachrichtAnLeitung1AutomatischNachAblaufLoeschen;
            IsKeineVertretungAuswaehlbar = source.IsKeineVertretungAuswaehlbar;
            IsAbwesenheitVertretungPruefen = source.IsAbwesenheitVertretungPruefen;
            NoDataExchange = source.NoDataExchange;
            Genehmiger1Auswaehlen = source.Genehmiger1Auswaehlen;
        }

        /// <summary>
        /// Creates a copy of this template for the client targetMandantLfdNr. mappingTuples pairs
        /// old and new responsibility group numbers. The last delegate sets the four group numbers
        /// on the new workflow from that mapping, and every other setting is copied as is.
        /// </summary>
        public DataWorkflow CopyWorkflow(int targetMandantLfdNr, List<Tuple<int, int>> mappingTuples, bool skipMapping = false)
        {
            // Only these four fields refer to responsibility groups. A new field of that kind must
            // also be mapped here, or the copy keeps the group number of the source client.
            return CreateCopyForMandant<DataWorkflowFehlzeiten>(this, targetMandantLfdNr, w => w.CopyFrom(this), mappingTuples, skipMapping, nw =>
            {
                nw.FkBenachrichtigenLeitung1FunktionMatrixGruppeLfdNr = GetMappedGruppenLfdNr(mappingTuples, FkBenachrichtigenLeitung1FunktionMatrixGruppeLfdNr);
                nw.FkZustaendigEskalationFunktionMatrixGruppeLfdNr = GetMappedGruppenLfdNr(mappingTuples, FkZustaendigEskalationFunktionMatrixGruppeLfdNr);
                nw.FkZustaendigGenehmigung1FunktionMatrixGruppeLfdNr = GetMappedGruppenLfdNr(mappingTuples, FkZustaendigGenehmigung1FunktionMatrixGruppeLfdNr);
                nw.FkZustaendigGenehmigung2FunktionMatrixGruppeLfdNr = GetMappedGruppenLfdNr(mappingTuples, FkZustaendigGenehmigung2FunktionMatrixGruppeLfdNr);
            });
        }

        /// <summary>
        /// Pro Tag kann ein Anspruch auch mehrfach im Laufe des aktuellen Kalenderjahrs/Jahresinterwall-Zeitraums beantragt und genehmigt werden.
        /// </summary>
        public bool UnlimitierterAnspruch { get => _unlimitierterAnspruch; set => SetProperty(ref _unlimitierterAnspruch, value); }

        /// <summary>
        /// Push-Nachricht wird an den Mitarbeiter gesendet, für den der Fehlzeitenantrag gemacht wurde, wenn dieser Anspruch positiv genehmigt wird (anstelle von E-Mail).
        /// </summary>
        public bool PushNachrichtAnBeantrager { get => _pushNachrichtAnBeantrager; set => SetProperty(ref _pushNachrichtAnBeantrager, value); }

        /// <summary>
        /// Genehmigungen parallel anfragen sind nur möglich wenn es nur eine Genehmigungsstufe gibt. Dann kann die Klärung, welcher alternativ genehmigt, wenn einer das gemacht hat, beendet sein soll/bleiben soll, per ausgewähltem Workflow-Action-Prozess angehängt werden.
        /// </summary>
        public bool GenehmigungenParallelAnfragen { get => _genehmigungenParallelAnfragen; set => SetProperty(ref _genehmigungenParallelAnfragen, value); }

        /// <summary>
        /// Falls keine Genehmigung erforderlich ist (aber z. B. Info-Nachricht an Genehmiger anstelle einer Ablehnung), unabhängig, dass Genehmigungen=nicht leer.
        /// </summary>
        public bool KeineGenehmigungErforderlich { get => _keineGenehmigungErforderlich; set => SetProperty(ref _keineGenehmigungErforderlich, value); }

        /// <summary>
        /// Vertretung muss der Vertretungs-Anfrage zustimmen, bevor Genehmigung angefragt wird, andernfalls wird Eskalation nach Tagen gestartet.
        /// </summary>
        public bool VertretungMussZustimmen { get => _vertretungMussZustimmen; set => SetProperty(ref _vertretungMussZustimmen, value); }

        /// <summary>
        /// Push-Nachricht wird an die Vertretung gesendet, zusätzlich zur bestehenden E-Mail/(SMS) wenn der Workflow an die Vertretung zur Zustimmung weitergeleitet wird. E-Mail wird nur beim ersten Mal gesendet, nicht beim Erinnerungs-Workflow-Actions!
        /// </summary>
        public bool PushNachrichtAnVertretungZurGenehmigung { get => _pushNachrichtAnVertretungZurGenehmigung; set => SetProperty(ref _pushNachrichtAnVertretungZurGenehmigung, value); }

        /// <summary>
        /// Push-Nachricht wird zu Beginn an die Vertretung gesendet, zusätzlich zur bestehenden E-Mail/(SMS).
        /// </summary>
        public bool PushNachrichtAnVertretungZuBeginn { get => _pushNachrichtAnVertretungZuBeginn; set => SetProperty(ref _pushNachrichtAnVertretungZuBeginn, value); }

        /// <summary>
        /// Push-Nachricht wird an den Genehmiger gesendet, zusätzlich zur bestehenden E-Mail/(SMS).
        /// E-Mail wird nur beim ersten Mal gesendet, nicht beim Erinnerungs-Workflow-Actions!
        /// </summary>
        public bool PushNachrichtAnGenehmigung1 { get => _pushNachrichtAnGenehmigung1; set => SetProperty(ref _pushNachrichtAnGenehmigung1, value); }

        /// <summary>
        /// The settings for level 2 (FkZustaendigGenehmigung2FunktionMatrixGruppeLfdNr) only apply
        /// when Genehmigung2Erforderlich is true.
        /// </summary>
        public bool Genehmigung1Erforderlich { get => _genehmigung1Erforderlich; set => SetProperty(ref _genehmigung1Erforderlich, value); }

        /// <summary>
        /// A number of days; 5 after Clear.
        /// </summary>
        public int StellvertreterNachTagen { get => _stellvertreterNachTagen; set => SetProperty(ref _stellvertreterNachTagen, value); }

        /// <summary>
        /// Bezeichnung für die erste Stufe der Genehmigung im Workflow.
        /// </summary>
        public BindableBaseBezeichnung BezeichnungStufe1
        {
            // This is a reference type. CopyFrom gives each template its own instance.
            get => _bezeichnungStufe1;
            set => SetProperty(ref _bezeichnungStufe1, value);
        }

        /// <summary>
        /// Row-Lfd-Nr der Zuweisungs-Tabelle/Zuständigkeit. Die Tabelle beinhaltet Zuweisungen von Funktionsmatrix-Gruppen (diese wiederum beinhalten z. B.<br/>Rollen, Organisations-Gruppen, Personalnummern usw.) mit Organisations-Einheiten/Zuweisungen.
        /// </summary>
        public int FkZustaendigGenehmigung1FunktionMatrixGruppeLfdNr { get => _fkZustaendigGenehmigung1FunktionMatrixGruppeLfdNr; set => SetProperty(ref _fkZustaendigGenehmigung1FunktionMatrixGruppeLfdNr, value); }

        /// <summary>
        /// Allows an approval that has already been granted to be revoked. Off after Clear.
        /// </summary>
        public bool IsGenehmigungDarfWiderrufenWerden { get => _isGenehmigungDarfWiderrufenWerden; set => SetProperty(ref _isGenehmigungDarfWiderrufenWerden, value); }

        /// <summary>
        /// Push-Nachricht wird an den Genehmiger 2 gesendet, zusätzlich zur bestehenden E-Mail/(SMS).
        /// E-Mail wird nur beim ersten Mal gesendet, nicht beim Erinnerungs-Workflow-Actions!
        /// </summary>
        public bool PushNachrichtAnGenehmigung2 { get => _pushNachrichtAnGenehmigung2; set => SetProperty(ref _pushNachrichtAnGenehmigung2, value); }

        public bool Genehmigung2Erforderlich { get => _genehmigung2Erforderlich; set => SetProperty(ref _genehmigung2Erforderlich, value); }

        /// <summary>
        /// Bezeichnung für die zweite Stufe der Genehmigung im Workflow.
        /// </summary>
        public BindableBaseBezeichnung BezeichnungStufe2
        {
            // This is a reference type. CopyFrom gives each template its own instance.
            get => _bezeichnungStufe2;
            set => SetProperty(ref _bezeichnungStufe2, value);
        }

        /// <summary>
        /// Row-Lfd-Nr der Zuweisungs-Tabelle/Zuständigkeit. Die Tabelle beinhaltet Zuweisungen von Funktionsmatrix-Gruppen (diese wiederum beinhalten z. B.<br/>Rollen, Organisations-Gruppen, Personalnummern usw.) mit Organisations-Einheiten/Zuweisungen.
        /// Wird nur verwendet, wenn <see cref="Genehmigung2Erforderlich"/> = true ist.
        /// </summary>
        public int FkZustaendigGenehmigung2FunktionMatrixGruppeLfdNr { get => _fkZustaendigGenehmigung2FunktionMatrixGruppeLfdNr; set => SetProperty(ref _fkZustaendigGenehmigung2FunktionMatrixGruppeLfdNr, value); }

        /// <summary>
        /// Falls keine Reaktion bis <see cref="EskalationInTagen"/> eingegangen ist, wird bei aktivierter Option <see cref="EskalationWennKeineGenehmigungsreaktion"/> eine definierte Eskalationsstufe aufgerufen.
        /// </summary>
        public bool EskalationWennKeineGenehmigungsreaktion { get => _eskalationWennKeineGenehmigungsreaktion; set => SetProperty(ref _eskalationWennKeineGenehmigungsreaktion, value); }

        /// <summary>
        /// Eskalationsstufe wird nach x Tagen ohne Genehmigungsreaktion aufgrufen.
        /// </summary>
        public decimal EskalationInTagen { get => _eskalationInTagen; set => SetProperty(ref _eskalationInTagen, value); }

        /// <summary>
        /// Row-Lfd-Nr der Zuweisungs-Tabelle/Zuständigkeit. Die Tabelle beinhaltet Zuweisungen von Funktionsmatrix-Gruppen (diese wiederum beinhalten z. B.
        /// Rollen, Organisations-Gruppen, Personalnummern usw.) mit Organisations-Einheiten/Zuweisungen.
        /// </summary>
        public int FkZustaendigEskalationFunktionMatrixGruppeLfdNr { get => _fkZustaendigEskalationFunktionMatrixGruppeLfdNr; set => SetProperty(ref _fkZustaendigEskalationFunktionMatrixGruppeLfdNr, value); }

        /// <summary>
        /// Row-Lfd-Nr der Zuweisungs-Tabelle/Zuständigkeit. Die Tabelle beinhaltet Zuweisungen von Funktionsmatrix-Gruppen (diese wiederum beinhalten z. B.
        /// Rollen, Organisations-Gruppen, Personalnummern usw.) mit Organisations-Einheiten/Zuweisungen.
        /// </summary>
        public int FkBenachrichtigenLeitung1FunktionMatrixGruppeLfdNr { get => _fkBenachrichtigenLeitung1FunktionMatrixGruppeLfdNr; set => SetProperty(ref _fkBenachrichtigenLeitung1FunktionMatrixGruppeLfdNr, value); }

        /// <summary>
        /// E-Mail wird generell versendet, Push-Nachricht nur bei Aktivierung dieser Option.
        /// </summary>
        public bool IsPushNachrichtAnLeitung1 { get => _isPushNachrichtAnLeitung1; set => SetProperty(ref _isPushNachrichtAnLeitung1, value); }

        /// <summary>
        /// Together with FkBenachrichtigenLeitung1FunktionMatrixGruppeLfdNr, this flag controls the
        /// notification to management level 1. The group number is remapped by CopyWorkflow.
        /// </summary>
        public bool IsBenachrichtigungLeitung1OhneEmployeeSelfService { get => _isBenachrichtigungLeitung1OhneEmployeeSelfService; set => SetProperty(ref _isBenachrichtigungLeitung1OhneEmployeeSelfService, value); }

        public bool IsBemerkungAnLeitung1 { get => _isBemerkungAnLeitung1; set => SetProperty(ref _isBemerkungAnLeitung1, value); }

        public bool IsNachrichtAnJedesMitgliedTeamleitung1 { get => _isNachrichtAnJedesMitgliedTeamleitung1; set => SetProperty(ref _isNachrichtAnJedesMitgliedTeamleitung1, value); }

        public bool IsNachrichtAnLeitung1AutomatischNachAblaufLoeschen { get => _isNachrichtAnLeitung1AutomatischNachAblaufLoeschen; set => SetProperty(ref _isNachrichtAnLeitung1AutomatischNachAblaufLoeschen, value); }

        public bool IsKeineVertretungAuswaehlbar { get => _isKeineVertretungAuswaehlbar; set => SetProperty(ref _isKeineVertretungAuswaehlbar, value); }

        public bool IsAbwesenheitVertretungPruefen { get => _isAbwesenheitVertretungPruefen; set => SetProperty(ref _isAbwesenheitVertretungPruefen, value); }

        /// <summary>
        /// This flag belongs to the IWorkflowDataExchange interface. CopyFrom copies it and Clear
        /// sets it to false.
        /// </summary>
        public bool NoDataExchange { get => _noDataExchange; set => SetProperty(ref _noDataExchange, value); }

        /// <summary>
        /// Valid values are those of eGenehmigerAuswaehlen. NichtAuswaehlbar is the default after
        /// Clear.
        /// </summary>
        public eGenehmigerAuswaehlen Genehmiger1Auswaehlen { get => _genehmiger1Auswaehlen; set => SetProperty(ref _genehmiger1Auswaehlen, value); }

        public enum eGenehmigerAuswaehlen
        {
            /// <summary>
            /// Kein Genehmiger auswählbar - automatische Zuweisung
            /// </summary>
            NichtAuswaehlbar,
            /// <summary>
            /// Genehmiger kann optional ausgewählt werden
            /// </summary>
            OptionalAuswaehlbar,
            /// <summary>
            /// Genehmiger muss ausgewählt werden
            /// </summary>
            PflichtAuswaehlbar,
            /// <summary>
            /// Genehmiger muss ausgewählt werden, als Standard ist der Hauptverantwortliche vorgegeben
            /// </summary>
            PflichtAuswaehlbarDefaultHauptverantwortlicher
        }

        /// <summary>
        /// Builds a new list on every access, so callers may change the returned list without
        /// affecting others. JsonIgnore keeps it out of the JSON output.
        /// </summary>
        [Newtonsoft.Json.JsonIgnore]
        public static List<DataCombobox<eGenehmigerAuswaehlen>> TableGenehmigerAuswaehlen => new List<DataCombobox<eGenehmigerAuswaehlen>>()
        {
            new DataCombobox<eGenehmigerAuswaehlen>() { Wert = eGenehmigerAuswaehlen.NichtAuswaehlbar, BezeichnungKey = "Combobox-NichtAuswaehlbar" },
            new DataCombobox<eGenehmigerAuswaehlen>() { Wert = eGenehmigerAuswaehlen.OptionalAuswaehlbar, BezeichnungKey = "Combobox-OptionalAuswaehlbar" },
            new DataCombobox<eGenehmigerAuswaehlen>() { Wert = eGenehmigerAuswaehlen.PflichtAuswaehlbar, BezeichnungKey = "Combobox-PflichtAuswaehlbar" },
            new DataCombobox<eGenehmigerAuswaehlen>() { Wert = eGenehmigerAuswaehlen.PflichtAuswaehlbarDefaultHauptverantwortlicher, BezeichnungKey = "Combobox-PflichtAuswaehlbarDefaultHauptverantwortlicher" }
        };
    }
}
