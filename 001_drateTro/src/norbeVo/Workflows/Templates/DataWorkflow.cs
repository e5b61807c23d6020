/*
 * Holds the fields shared by the workflow templates and the machinery for copying a template to
 * another mandant. The subclasses' Clear and CopyFrom call ClearWorkflow and CopyFrom here first,
 * then handle their own fields. CreateCopyForMandant builds the copy through callbacks the
 * subclass supplies, resets identity and mandant, and then hands over to MapActions. MapActions
 * gives each action a new GUID and remaps its groups through GetMappedGruppenLfdNr. The mapping
 * list pairs a source group number with a target group number, and a group with no pair ends up as
 * 0.
 */
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;
using Newtonsoft.Json.Linq;
using System;
using System.Collections.Generic;
using privoRo.Global;
using System.Linq;

namespace norbeVo.Workflows.Templates
{
    /// <summary>
    /// A subclass that should be copyable to another mandant also implements IWorkflowCopyable,
    /// because CreateCopyForMandant checks the runtime type of its source for it.
    /// </summary>
    public class DataWorkflow : BindableBaseBezeichnung, IWorkflowTemplate
    {
        #region Default Versions

        public static readonly decimal DefaultDataVersion = 1.0m;
        public static readonly decimal DefaultSchemaVersion = 1.0m;

        #endregion

        public DataWorkflow()
        {
        }

        /// <summary>
        /// Resets the shared fields to a new-record state: identity 0, mandant 0, versions back to
        /// 1.0m, CreateDate to the current local time and LastUpdate to DateTime.MinValue. Category
        /// and JsonExtensionData are not touched, so a subclass constructor can set Category before
        /// calling Clear and keep it.
        /// </summary>
        public void ClearWorkflow()
        {
            ClearBezeichnung();

            WorkflowLfdNr = 0;
            Version = DefaultDataVersion;
            SchemaVersion = DefaultSchemaVersion;
            FkMandantLfdNr = 0;
            FkBridalorMandantGruppeLfdNr = 0;
            Code = "";
            CreateDate = DateTime.Now;
            LastUpdate = DateTime.MinValue;
            LastUpdateTimestamp = 0;
            RunningInstancesCount = 0;
            Status = eWorkflowStatus.Aktiv;
        }

        /// <summary>
        /// A null source resets this instance instead of throwing. Subclasses reach this method
        /// through base.CopyFrom, so at this level only the fields declared here and in the base
        /// class are copied.
        /// </summary>
        public void CopyFrom(DataWorkflow source)
        {
            if (source == null)
            {
                ClearWorkflow();
                return;
            }

            base.CopyFrom(source);

            WorkflowLfdNr = source.WorkflowLfdNr;
            Version = source.Version;
            SchemaVersion = source.SchemaVersion;
            FkMandantLfdNr = source.FkMandantLfdNr;
            FkBridalorMandantGruppeLfdNr = source.FkBridalorMandantGruppeLfdNr;
            Code = source.Code;
            CreateDate = source.CreateDate;
            LastUpdate = source.LastUpdate;
            LastUpdateTimestamp = source.LastUpdateTimestamp;
            RunningInstancesCount = source.RunningInstancesCount;
            Status = source.Status;
            Category = source.Category;
            // Only the dictionary reference is assigned, so afterwards both objects hold the same
            // extension dictionary, and a change made through one shows in the other.
            JsonExtensionData = source.JsonExtensionData;
        }

        /// <summary>
        /// The copy goes through copyFromCallback because the CopyFrom overloads are not virtual.
        /// Inside this method a call on T would bind to DataWorkflow.CopyFrom and miss the subclass
        /// fields, while the lambda written in the subclass binds to that subclass's own overload.
        /// mapSchluesscallback remaps group numbers held outside the actions. It is not called when
        /// skipMapping is true, so those fields keep the source values.
        /// </summary>
        protected static T CreateCopyForMandant<T>(T workflowSource, int targetMandantLfdNr, Action<T> copyFromCallback,
            List<Tuple<int, int>> mappingTuples, bool skipMapping, Action<T> mapSchluesscallback)
            where T : DataWorkflow, new()
        {
            // The exception is of type System.Exception itself, so a caller has to catch that type
            // to handle a non-copyable template.
            if (workflowSource is not IWorkflowCopyable)
            {
                throw new Exception("Workflow is not implementing IWorkflowCopyable");
            }

            var copy = new T();
            copyFromCallback.Invoke(copy);

            if (!skipMapping)
            {
                mapSchluesscallback.Invoke(copy);
            }

            // These assignments run after both callbacks, so any mandant or identity a callback
            // set is overwritten here.
            copy.FkMandantLfdNr = targetMandantLfdNr;
            copy.WorkflowLfdNr = 0;
            copy.LastUpdate = DateTime.MinValue;
            // MapActions gives the copy its own action objects before it changes them, so the
            // source's actions keep their GUIDs and groups.
            copy.MapActions(mappingTuples, skipMapping);

            return copy;
        }

        /// <summary>
        /// Property die nicht benötigte features aus der Programversion 1.1 aufnimmt so dass diese in der 
        /// 1.0 nicht verloren gehen und auch in dem Datensatz vorhanden bleiben 
        /// </summary>
        [JsonExtensionData]
        [JsonProperty(Order = 0)]
        public IDictionary<string, JToken> JsonExtensionData { get; set; }

        #region Properties

        public int WorkflowLfdNr { get; set; }

        /// <summary>
        /// StringEnumConverter writes Category into JSON as its enum name. Status has no converter
        /// and is written as its numeric value.
        /// </summary>
        [JsonConverter(typeof(StringEnumConverter))]
        public eWorkflowCategory Category { get; set; }
        
        public eWorkflowStatus Status { get; set; }

        private int _fkMandantLfdNr;

        public int FkMandantLfdNr
        {
            get => _fkMandantLfdNr;
            set => SetProperty(ref _fkMandantLfdNr, value);
        }

        private int _fkBridalorMandantGruppeLfdNr;

        public int FkBridalorMandantGruppeLfdNr
        {
            get => _fkBridalorMandantGruppeLfdNr;
            set => SetProperty(ref _fkBridalorMandantGruppeLfdNr, value);
        }

        private string _code;

        public string Code
        {
            get => _code;
            set => SetProperty(ref _code, value);
        }

        public DateTime CreateDate { get; set; }

        public DateTime LastUpdate { get; set; }

        public ulong LastUpdateTimestamp { get; set; }

        private int _runningInstancesCount;

        public int RunningInstancesCount
        {
            get => _runningInstancesCount;
            set => SetProperty(ref _runningInstancesCount, value);
        }

        #endregion

        #region read-only properties

        /// <summary>
        /// The initializers give 1.0 before ClearWorkflow has run. A value present in the JSON
        /// replaces it.
        /// </summary>
        public decimal SchemaVersion { get; set; } = DefaultSchemaVersion;

        public decimal Version { get; set; } = DefaultDataVersion;

        /// <summary>
        /// A new list is built and sorted on every read, so a caller can change the result without
        /// affecting later reads. The entries are ordered by BezeichnungKey, not by enum value or
        /// displayed text. Combobox-Empty for None therefore sorts after the two Elternzeit keys
        /// rather than first, and FreieAufgabe, keyed Combobox-StammdatenFreieAufgabe, sorts among
        /// the Stammdaten keys.
        /// </summary>
        [JsonIgnore]
        public static List<DataCombobox<eWorkflowCategory>> TableWorkflowCategory =>
            new List<DataCombobox<eWorkflowCategory>>()
            {
                new DataCombobox<eWorkflowCategory>()
                    { Wert = eWorkflowCategory.None, BezeichnungKey = "Combobox-Empty" },
                new DataCombobox<eWorkflowCategory>()
                    { Wert = eWorkflowCategory.A1Bescheinigung, BezeichnungKey = "Combobox-A1Bescheinigung" },
                new DataCombobox<eWorkflowCategory>()
                    { Wert = eWorkflowCategory.Arbeitsunfaehigkeit, BezeichnungKey = "Combobox-Arbeitsunfaehigkeit" },
                new DataCombobox<eWorkflowCategory>()
                    { Wert = eWorkflowCategory.BefristungArbeitserlaubnis, BezeichnungKey = "Combobox-BefristungArbeitserlaubnis" },
                new DataCombobox<eWorkflowCategory>()
                    { Wert = eWorkflowCategory.BefristungArbeitsverhaeltnis, BezeichnungKey = "Combobox-BefristungArbeitsverhaeltnis" },
                new DataCombobox<eWorkflowCategory>()
                    { Wert = eWorkflowCategory.Compliance, BezeichnungKey = "Combobox-Compliance" },
                new DataCombobox<eWorkflowCategory>()
                    { Wert = eWorkflowCategory.Fehlzeiten, BezeichnungKey = "Combobox-Fehlzeiten" },
                new DataCombobox<eWorkflowCategory>()
                    { Wert = eWorkflowCategory.FehlzeitManuell, BezeichnungKey = "Combobox-FehlzeitManuell" },
                new DataCombobox<eWorkflowCategory>()
                    { Wert = eWorkflowCategory.Geburtstag, BezeichnungKey = "Combobox-Geburtstag" },
                new DataCombobox<eWorkflowCategory>()
                    { Wert = eWorkflowCategory.Jubilaeum, BezeichnungKey = "Combobox-Jubilaeum" },
                new DataCombobox<eWorkflowCategory>()
                    { Wert = eWorkflowCategory.Monatsfreigabe, BezeichnungKey = "Combobox-Monatsfreigabe" },
                new DataCombobox<eWorkflowCategory>()
                    { Wert = eWorkflowCategory.Offboarding, BezeichnungKey = "Combobox-Offboarding" },
                new DataCombobox<eWorkflowCategory>()
                    { Wert = eWorkflowCategory.Onboarding, BezeichnungKey = "Combobox-Onboarding" },
                new DataCombobox<eWorkflowCategory>()
                    { Wert = eWorkflowCategory.Posteingang, BezeichnungKey = "Combobox-Posteingang" },
                new DataCombobox<eWorkflowCategory>()
                    { Wert = eWorkflowCategory.Probezeit, BezeichnungKey = "Combobox-Probezeit" },
                new DataCombobox<eWorkflowCategory>()
                    { Wert = eWorkflowCategory.Reisekostenabrechnung, BezeichnungKey = "Combobox-Reisekostenabrechnung" },
                new DataCombobox<eWorkflowCategory>()
                    { Wert = eWorkflowCategory.StammdatenpflegeMitarbeiter, BezeichnungKey = "Combobox-StammdatenpflegeMitarbeiter" },
                new DataCombobox<eWorkflowCategory>()
                    { Wert = eWorkflowCategory.ElternzeitBeginn, BezeichnungKey = "Combobox-Elternzeitbeginn" },
                new DataCombobox<eWorkflowCategory>()
                    { Wert = eWorkflowCategory.ElternzeitEnde, BezeichnungKey = "Combobox-Elternzeitende" },
                new DataCombobox<eWorkflowCategory>()
                    { Wert = eWorkflowCategory.Sofortmeldung, BezeichnungKey = "Combobox-Sofortmeldung" },
                new DataCombobox<eWorkflowCategory>()
                    { Wert = eWorkflowCategory.AbfrageVersicherungsnummer, BezeichnungKey = "Combobox-AbfrageVersicherungsnummer" },
                new DataCombobox<eWorkflowCategory>()
                    { Wert = eWorkflowCategory.Office365, BezeichnungKey = "Combobox-Office365" },
                new DataCombobox<eWorkflowCategory>()
                    { Wert = eWorkflowCategory.ZeiterfassungSync, BezeichnungKey = "Combobox-ZeiterfassungSync" },
                new DataCombobox<eWorkflowCategory>()
                    { Wert = eWorkflowCategory.StammdatenSync, BezeichnungKey = "Combobox-StammdatenSync" },
                new DataCombobox<eWorkflowCategory>()
                    { Wert = eWorkflowCategory.FreieAufgabe, BezeichnungKey = "Combobox-StammdatenFreieAufgabe" },
                new DataCombobox<eWorkflowCategory>()
                    { Wert = eWorkflowCategory.DokumentUnterschrift, BezeichnungKey = "Combobox-StammdatenDokumentUnterschrift" },
                new DataCombobox<eWorkflowCategory>()
                    { Wert = eWorkflowCategory.Ticketsystem, BezeichnungKey = "Combobox-Ticketsystem" },
                new DataCombobox<eWorkflowCategory>()
                    { Wert = eWorkflowCategory.ZeiterfassungGFOS, BezeichnungKey = "Combobox-ZeiterfassungGFOS" },
                new DataCombobox<eWorkflowCategory>()
                    { Wert = eWorkflowCategory.Qualitaetssicherung, BezeichnungKey = "Combobox-Qualitaetssicherung" },
            }.OrderBy(a => a.BezeichnungKey).ToList();

        #endregion
        
        /// <summary>
        /// Replaces every action with its own copy, gives it a fresh GUID and rewrites the
        /// dependency lists to match, then, unless skipMapping is set, remaps the five responsible
        /// groups. Also clears the identity so the result is saved as a new record.
        /// </summary>
        protected void MapActions(List<Tuple<int, int>> mappingTuples, bool skipMapping = false)
        {
            WorkflowLfdNr = 0;
            LastUpdate = DateTime.MinValue;

            // A template without the actions interface leaves this method after the two resets
            // above.
            if (this is IWorkflowTemplateWithActions workflowWithActions)
            {
                // A null action list gives a null Count, and null > 0 is false, so a null list and
                // an empty list are both skipped.
                if (workflowWithActions.WorkflowActions?.Count > 0)
                {
                    // Each action is replaced by a copy first, so the changes below do not reach
                    // the actions of the source template.
                    for (int i = 0; i < workflowWithActions.WorkflowActions.Count; i++)
                    {
                        // Null slots stay null. The other actions are replaced in place, so their
                        // indexes and order are kept.
                        if (workflowWithActions.WorkflowActions[i] == null) continue;
                        var kopie = new DataWorkflowAction();
                        kopie.CopyFrom(workflowWithActions.WorkflowActions[i]);
                        workflowWithActions.WorkflowActions[i] = kopie;
                    }

                    // Pairs each old GUID with its new one, in action order. The dependency pass
                    // looks these pairs up by old GUID, and if an old GUID appears twice the first
                    // pair wins.
                    List<Tuple<Guid, Guid>> actionGuidReplacementTuples = new();
                    foreach (var action in workflowWithActions.WorkflowActions)
                    {
                        var actionGuidReplacementTuple = new Tuple<Guid, Guid>(action.WorkflowActionGuid, Guid.NewGuid());
                        actionGuidReplacementTuples.Add(actionGuidReplacementTuple);
                        action.WorkflowActionGuid = actionGuidReplacementTuple.Item2;
                    }

                    // This pass has to come after the GUID pass, because a dependency can point to
                    // an action further down the list whose new GUID must already be known.
                    foreach (var action in workflowWithActions.WorkflowActions)
                    {
                        if (action.WorkflowActionGuidAbhaengigkeiten?.Count > 0)
                        {
                            for (int i = 0; i < action.WorkflowActionGuidAbhaengigkeiten.Count; i++)
                            {
                                var dep = action.WorkflowActionGuidAbhaengigkeiten[i];
                                // A dependency on a GUID that belongs to no action of this
                                // workflow finds no pair and keeps its old value. Example: action
                                // A had g1 and now has n1, and action B lists g1, so B's entry
                                // becomes n1.
                                var depTuple = actionGuidReplacementTuples.FirstOrDefault(a => a.Item1 == dep);
                                if (depTuple != null)
                                {
                                    action.WorkflowActionGuidAbhaengigkeiten[i] = depTuple.Item2;
                                }
                            }
                        }

                        // Each of the five group numbers that has no pair in mappingTuples becomes
                        // 0.
                        if (!skipMapping)
                        {
                            action.FkZustaendig1FunktionMatrixGruppeLfdNr = GetMappedGruppenLfdNr(mappingTuples, action.FkZustaendig1FunktionMatrixGruppeLfdNr);
                            action.FkZustaendig2FunktionMatrixGruppeLfdNr = GetMappedGruppenLfdNr(mappingTuples, action.FkZustaendig2FunktionMatrixGruppeLfdNr);
                            action.FkZustaendig3FunktionMatrixGruppeLfdNr = GetMappedGruppenLfdNr(mappingTuples, action.FkZustaendig3FunktionMatrixGruppeLfdNr);
                            action.FkZustaendig4FunktionMatrixGruppeLfdNr = GetMappedGruppenLfdNr(mappingTuples, action.FkZustaendig4FunktionMatrixGruppeLfdNr);
                            action.FkZustaendig5FunktionMatrixGruppeLfdNr = GetMappedGruppenLfdNr(mappingTuples, action.FkZustaendig5FunktionMatrixGruppeLfdNr);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Searches the list in order for the first pair whose Item1 equals sourceGruppenNr.
        /// Example: with pairs (3, 17) and (5, 20), 5 gives 20 and 9 gives 0, so 0 stands for a
        /// group with no counterpart. The list must not be null, because FirstOrDefault throws
        /// ArgumentNullException on a null source.
        /// </summary>
        protected int GetMappedGruppenLfdNr(List<Tuple<int, int>> listMatrixGruppenMapping, int sourceGruppenNr)
        {
            var zustaendigTuple = listMatrixGruppenMapping
                .FirstOrDefault(a => a.Item1 == sourceGruppenNr);

            if (zustaendigTuple != null)
            {
                return zustaendigTuple.Item2;
            }

            return 0;
        }
    }
}
