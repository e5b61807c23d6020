/*
 * Edits one workflow action in a dialog that works on a copy and writes it back to the caller's
 * object only when the save button is clicked. The constructor copies the source into
 * AktWorkflowAction, fills the comboboxes, builds the checklist of other actions this one may
 * depend on, and flattens task settings with their topics into one indented list. Choosing a
 * master action copies it into AktStammAction and re-raises the visibility properties derived from
 * it, and CheckButtons then recomputes block 2 visibility, the save state and the restored task
 * selection. Saving gathers the checked dependencies and subtasks, copies them back, and warns
 * about actions that depend directly on this one in return.
 */
using Telerik.Windows.Data;
using drateTro.Global;
using drateTro.GlobalPages;
using privoRo.Lohn.Funktionsmatrix;
using privoRo.Lohn.Workflow;
using System;
using System.Net.Http;
using norbeVo.Workflows.Templates;
using privoRo.Global;
using System.Collections.Generic;
using System.Linq;
using drateTro.UserControls;
using privoRo.Lohn.Termine;
using privoRo.Lohn;
using System.Runtime.InteropServices.ComTypes;
using privoRo.Lohn.Compliance;
using Telerik.Windows.Controls;
using drateTro.BridalorControls;
using Telerik.Windows.Controls.TreeListView;
using Telerik.Windows.Controls.GridView;
using drateTro.TelerikExtensions;
using System.Diagnostics.Eventing.Reader;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using MyGlobal = drateTro.Global.MyGlobal;

namespace drateTro.LohnEinstellungenPages
{
    public partial class DlgEditWorkflowAction : MyRadWindowBase
	{
        /// <summary>
        /// Backing field for IsSpeichernEnabled; CheckButtons sets it to the opposite of
        /// IsReadOnly.
        /// </summary>
        private bool _isSpeichernEnabled = false;
        /// <summary>
        /// Backing field for IsGroup2Anzeigen; CheckButtons sets it from the block 2 and escalation
        /// flags of the selected master action.
        /// </summary>
        private bool _isGroup2Anzeigen = false;

        /// <summary>
        /// Set to true only in OnSpeichernClick, just before the edits are copied back; closing
        /// through cancel leaves it false.
        /// </summary>
        public bool IsOk = false;
        /// <summary>
        /// The caller's object; it is touched only once, when OnSpeichernClick copies the edited
        /// copy into it.
        /// </summary>
        DataWorkflowAction _workflowActionSource = null;
        /// <summary>
        /// Found in the Loaded handler by a search of the visual tree; a click on it runs
        /// OnSpeichernClick.
        /// </summary>
        Button _saveButton = null;
        Button _cancelButton = null;

        /// <summary>
        /// All lookup lists come from the caller. The Gruppen and StammAction lists are copied into
        /// new collections, while the document, Termintyp, compliance and role lists are handed to
        /// the comboboxes as they are.
        /// </summary>
        public DlgEditWorkflowAction(DataWorkflowAction workflowActionSource, RadObservableCollection<DataLohnBridalorFunktionsmatrixGruppe> tableGruppen, RadObservableCollection<DataCombobox<int>> tableGruppenkategorien, RadObservableCollection<DataBridalorWorkflowStammAction> tableWorkflowStammAction, string header = null, RadObservableCollection<DataWorkflowAction> tableAllActions = null, List<DataDmsDocumentLohnAblageFile> tableDocumentLohnAblageFile = null, List<DataBridalorTermintyp> tableTermintypen = null ,List<DataBridalorAufgabenEinstellungen> aufgabenEinstellungen = null, List <DataComplianceStammDokument> complianceDokumente = null, bool isReadOnly = false, List<DataLohnBridalorZugriffRolle> tableZugriffsrechteRollen = null)
        {
            // All edits go to this copy, so cancelling leaves the source unchanged.
            AktWorkflowAction = new DataWorkflowAction();
            AktWorkflowAction.CopyFrom(workflowActionSource);
            _workflowActionSource = workflowActionSource;
            // Subtasks are edited in their own observable collection, and OnSpeichernClick writes
            // them back to the copy as a list.
            WorkflowActionTasks = new RadObservableCollection<DataWorkflowAction.DataWorkflowActionTask>(AktWorkflowAction.WorkflowActionTasks);

            // An empty collection stands in when none is passed, so the dependency check in
            // OnSpeichernClick can loop over it without a null test.
            TableAllActions = tableAllActions?? new RadObservableCollection<DataWorkflowAction>();
            TableActionDependencies = new RadObservableCollection<MyCheckedListItem<DataWorkflowAction>>();
            if (tableAllActions != null)
            {
                // The action being edited is matched by its Guid and left out, so it is never
                // offered as a dependency of itself.
                foreach (var action in tableAllActions.Where(a => !a.WorkflowActionGuid.Equals(AktWorkflowAction.WorkflowActionGuid)))
                {
                    // Each entry starts checked when its Guid is already among the action's
                    // dependencies, e.g. stored dependencies {B} make B checked and every other
                    // action unchecked.
                    TableActionDependencies.Add(new MyCheckedListItem<DataWorkflowAction>() { IsChecked = AktWorkflowAction.WorkflowActionGuidAbhaengigkeiten.Contains(action.WorkflowActionGuid), Item = action });
                }
            }
            // Starts empty and is filled by CopyFrom when a master action is selected; the
            // visibility getters read it, so it must never be null.
            AktStammAction = new DataBridalorWorkflowStammAction();
            
            // Nur Sichtbar: Tabelle mit Gruppennamen, ohne das STAMM rausgefiltert wurde
            TableGruppen = new RadObservableCollection<DataLohnBridalorFunktionsmatrixGruppe>();
            TableGruppen.AddRange(tableGruppen);

            TableWorkflowStammAction = new RadObservableCollection<DataBridalorWorkflowStammAction>();
            TableWorkflowStammAction.AddRange(tableWorkflowStammAction);

            // Liste der möglichen Unterschriftsarten
            TableArtUnterschrift = new RadObservableCollection<DataCombobox<norbeVo.Workflows.Templates.DataWorkflowAction.eArtUnterschrift>>(DataWorkflowAction.TableArtUnterschrift);

            TableGruppenkategorien = new RadObservableCollection<DataCombobox<int>>();
            // A null list of categories gives an empty combobox instead of an exception.
            TableGruppenkategorien.AddRange(tableGruppenkategorien ?? Enumerable.Empty<DataCombobox<int>>());

            // The named comboboxes and labels exist only after InitializeComponent, so every
            // ItemsSource assignment below must come after it.
            InitializeComponent();
            // XAML bindings resolve against the dialog itself, so its public properties and change
            // notifications drive the view.
            DataContext = this;

            Header = header ?? string.Empty;

            // The same TableGruppen collection backs all five group comboboxes, and the same
            // category collection backs the four category comboboxes.
            CbAction.ItemsSource = TableWorkflowStammAction;
            CbGruppe1.ItemsSource = TableGruppen;
            CbGruppe2.ItemsSource = TableGruppen;
            CbGruppe3.ItemsSource = TableGruppen;
            CbGruppe4.ItemsSource = TableGruppen;
            CbGruppe5.ItemsSource = TableGruppen;
            CbGruppe1M.ItemsSource = TableGruppenkategorien;
            CbGruppe2M.ItemsSource = TableGruppenkategorien;
            CbGruppe3M.ItemsSource = TableGruppenkategorien;
            CbGruppe4M.ItemsSource = TableGruppenkategorien;

            TableAufgabenEinstellungen = aufgabenEinstellungen;

            CbAblageFilevorlageMaennlich.ItemsSource = tableDocumentLohnAblageFile;
            CbAblageFilevorlageWeiblich.ItemsSource = tableDocumentLohnAblageFile;
            CbAblageFilevorlageDivers.ItemsSource = tableDocumentLohnAblageFile;
            CbAblageFilevorlageUnbestimmt.ItemsSource = tableDocumentLohnAblageFile;

            CbArtUnterschrift.ItemsSource = TableArtUnterschrift;
            CbTermintyp.ItemsSource = tableTermintypen;
            CbComplianceDokument.ItemsSource = complianceDokumente;
            CbZugriffsrechte1.ItemsSource = tableZugriffsrechteRollen;
            CbZugriffsrechte2.ItemsSource = tableZugriffsrechteRollen;
            CbZugriffsrechte3.ItemsSource = tableZugriffsrechteRollen;

            // The translated word becomes the three labels with a number appended, e.g.
            // "<translation> 1", "<translation> 2" and "<translation> 3".
            var itemNameDe = drateTro.Global.MyGlobal.GetTranslation("GlobalHeader-Zugriffsrecht");
            LblZugriffsrecht1.Content = $"{itemNameDe} {1}";
            LblZugriffsrecht2.Content = $"{itemNameDe} {2}";
            LblZugriffsrecht3.Content = $"{itemNameDe} {3}";

            // The flat list is built once; CheckButtons later reads it back through ItemsSource to
            // restore the stored selection, so it must stay a RadObservableCollection of
            // HierarchicalAufgabenItem.
            var hierarchicalAufgabenItems = PrepareHierarchicalData(TableAufgabenEinstellungen);
            CbFreieAufgabeAuswaehlen.ItemsSource = hierarchicalAufgabenItems;

            IsOk = false;
            // Button wiring and the read-only handling wait for Loaded, when the window's visual
            // tree and template are present.
            this.Loaded += DlgEditWorkflowAction_Loaded;

            // Set last, yet still before Loaded runs, so CheckButtons and DisableAllControls see
            // the final value.
            IsReadOnly = isReadOnly;
        }

        private void DlgEditWorkflowAction_Loaded(object sender, System.Windows.RoutedEventArgs e)
        {
            // Runs before the read-only check, so the save state and the restored task selection
            // exist even when every control is then disabled.
            CheckButtons();
            if (IsReadOnly)
            {
                DisableAllControls();
            }
            // The save button is found by a depth-first search of the visual tree, the cancel
            // button as a named part of the window template; a button that is not found gets no
            // handler.
            _saveButton = FindVisualChildByName<Button>(this, "SaveButton");
            _cancelButton = this.GetTemplateChild("CancelButton") as Button;
            if (_saveButton != null)
            {
                _saveButton.Click += OnSpeichernClick;
            }
            if (_cancelButton != null)
            {
                _cancelButton.Click += OnAbbrechenClick;
            }
        }

        /// <summary>
        /// Searches depth-first, each child before its siblings, and returns the first element of
        /// type T with the given name, or null when the subtree holds none.
        /// </summary>
        private T FindVisualChildByName<T>(DependencyObject parent, string name)
        where T : FrameworkElement
        {
            int childCount = VisualTreeHelper.GetChildrenCount(parent);
            for (int i = 0; i < childCount; i++)
            {
                var child = VisualTreeHelper.GetChild(parent, i);
                if (child is T frameworkElement && frameworkElement.Name == name)
                {
                    return frameworkElement;
                }
                // Recursion into the child happens only when the child itself did not match, so a
                // deeper match wins only after its ancestors were tested.
                var result = FindVisualChildByName<T>(child, name);
                if (result != null)
                {
                    return result;
                }
            }
            return null;
        }

        /// <summary>
        /// Disables only text boxes, comboboxes, checkboxes and buttons; other control types in the
        /// dialog stay as they are.
        /// </summary>
        public void DisableAllControls()
        {
            foreach (var control in this.ChildrenOfType<Control>())
            {
                if (control is TextBox || control is RadComboBox || control is CheckBox || control is RadButton)
                {
                    // Deaktiviere das Control
                    control.IsEnabled = false;
                }
            }
            // Grids are not disabled as a whole, only their insert and delete columns of both
            // kinds, so rows can no longer be added or removed.
            foreach (var grid in this.ChildrenOfType<RadGridView>())
            {
                var colInserDelete = grid.Columns.OfType<GridViewInsertDeleteColumn>();
                if (colInserDelete != null)
                {
                    foreach (var col in colInserDelete)
                    {
                        col.IsEnabled = false;
                    }
                }

                var colInserDeleteV2 = grid.Columns.OfType<GridViewInsertDeleteColumnV2>();
                if (colInserDeleteV2 != null)
                {
                    foreach (var col in colInserDeleteV2)
                    {
                        col.IsEnabled = false;
                    }
                }
            }
        }

        /// <summary>
        /// A master action is chosen here; its values are copied into the one AktStammAction
        /// instance rather than replacing it, so the derived properties must be re-announced by
        /// name.
        /// </summary>
        private void CbAction_SelectionChanged(object sender, System.Windows.Controls.SelectionChangedEventArgs e)
        {
            foreach (DataBridalorWorkflowStammAction action in e.AddedItems)
            {
                // CopyFrom changes AktStammAction in place and raises no change for the dialog's
                // own properties, which is why each dependent property is named below.
                AktStammAction.CopyFrom(action);
                // Eigenschaften neu setzen
                OnPropertyChanged("IsBlock1Gruppe1Mitglieder");
                OnPropertyChanged("IsBlock1Gruppe2Mitglieder");

                OnPropertyChanged("IsBlock2Gruppe1Mitglieder");
                OnPropertyChanged("IsBlock2Gruppe2Mitglieder");

                OnPropertyChanged("IsBlock1Gruppe1Vorgesetzter");
                OnPropertyChanged("IsBlock1Gruppe2Vorgesetzter");

                OnPropertyChanged("IsBlock2Gruppe1Vorgesetzter");
                OnPropertyChanged("IsBlock2Gruppe2Vorgesetzter");

                OnPropertyChanged("IsZeitpunktFelderAnzeigen");
            }

            // Runs even when nothing was added, so block 2 visibility and the save state follow
            // the current master action.
            CheckButtons();
        }


        /// <summary>
        /// The button's Tag picks which message of the edited copy is opened; a Tag that matches no
        /// case, or a sender that is not a RadButton, does nothing.
        /// </summary>
        private void OnNachrichtClick(object sender, System.Windows.RoutedEventArgs e)
        {
            if ((sender as RadButton) is RadButton rb)
            {
                if (rb.Tag is string nachrichtArt)
                {
                    if (nachrichtArt == "TextBlock1Nachricht")
                    {
                        // The message object is taken from AktWorkflowAction, so any change the
                        // sub-dialog makes reaches the source only through OnSpeichernClick.
                        DlgEditWorkflowActionNachricht dlg =
                            new DlgEditWorkflowActionNachricht(AktWorkflowAction.TextBlock1Nachricht);
                        dlg.Header = MyGlobal.GetTranslation("GlobalHeader-TextAufgabeNachricht");
                        dlg.ShowDialog();
                    }
                    if (nachrichtArt == "TextBlock1PushNachricht")
                    {
                        DlgEditWorkflowActionNachricht dlg =
                            new DlgEditWorkflowActionNachricht(AktWorkflowAction.TextBlock1PushNachricht);
                        dlg.Header = MyGlobal.GetTranslation("GlobalHeader-TextAufgabePushNachricht");
                        dlg.ShowDialog();
                    }
                    if (nachrichtArt == "TextBlock2Nachricht")
                    {
                        DlgEditWorkflowActionNachricht dlg =
                            new DlgEditWorkflowActionNachricht(AktWorkflowAction.TextBlock2Nachricht);
                        dlg.Header = MyGlobal.GetTranslation("GlobalHeader-TextErledigtNachricht");
                        dlg.ShowDialog();
                    }
                    // Shares its header with TextBlock2Nachricht, so the two dialogs differ only
                    // in the message they edit.
                    if (nachrichtArt == "TextBlock2Nachricht2")
                    {
                        DlgEditWorkflowActionNachricht dlg =
                            new DlgEditWorkflowActionNachricht(AktWorkflowAction.TextBlock2Nachricht2);
                        dlg.Header = MyGlobal.GetTranslation("GlobalHeader-TextErledigtNachricht");
                        dlg.ShowDialog();
                    }
                    if (nachrichtArt == "TextBlock2PushNachricht")
                    {
                        DlgEditWorkflowActionNachricht dlg =
                            new DlgEditWorkflowActionNachricht(AktWorkflowAction.TextBlock2PushNachricht);
                        dlg.Header = MyGlobal.GetTranslation("GlobalHeader-TextErledigtPushNachricht");
                        dlg.ShowDialog();
                    }
                    // Shares its header with TextBlock2PushNachricht.
                    if (nachrichtArt == "TextBlock2PushNachricht2")
                    {
                        DlgEditWorkflowActionNachricht dlg =
                            new DlgEditWorkflowActionNachricht(AktWorkflowAction.TextBlock2PushNachricht2);
                        dlg.Header = MyGlobal.GetTranslation("GlobalHeader-TextErledigtPushNachricht");
                        dlg.ShowDialog();
                    }
                    if (nachrichtArt == "TextBlock1NachrichtMitarbeiter")
                    {
                        DlgEditWorkflowActionNachricht dlg =
                            new DlgEditWorkflowActionNachricht(AktWorkflowAction.TextBlock1NachrichtMitarbeiter);
                        dlg.Header = MyGlobal.GetTranslation("GlobalHeader-TextAufgabeNachrichtMitarbeiter");
                        dlg.ShowDialog();
                    }
                    if (nachrichtArt == "TextBlock1PushNachrichtMitarbeiter")
                    {
                        DlgEditWorkflowActionNachricht dlg =
                            new DlgEditWorkflowActionNachricht(AktWorkflowAction.TextBlock1PushNachrichtMitarbeiter);
                        dlg.Header = MyGlobal.GetTranslation("GlobalHeader-TextAufgabePushNachrichtMitarbeiter");
                        dlg.ShowDialog();
                    }
                    if (nachrichtArt == "TextBlock2NachrichtMitarbeiter")
                    {
                        DlgEditWorkflowActionNachricht dlg =
                            new DlgEditWorkflowActionNachricht(AktWorkflowAction.TextBlock2NachrichtMitarbeiter);
                        dlg.Header = MyGlobal.GetTranslation("GlobalHeader-TextErledigtNachrichtMitarbeiter");
                        dlg.ShowDialog();
                    }
                    if (nachrichtArt == "TextBlock2PushNachrichtMitarbeiter")
                    {
                        DlgEditWorkflowActionNachricht dlg =
                            new DlgEditWorkflowActionNachricht(AktWorkflowAction.TextBlock2PushNachrichtMitarbeiter);
                        dlg.Header = MyGlobal.GetTranslation("GlobalHeader-TextErledigtPushNachrichtMitarbeiter");
                        dlg.ShowDialog();
                    }
                    if (nachrichtArt == "TextEskalationNachricht")
                    {
                        DlgEditWorkflowActionNachricht dlg =
                            new DlgEditWorkflowActionNachricht(AktWorkflowAction.TextEskalationNachricht);
                        dlg.Header = MyGlobal.GetTranslation("GlobalHeader-TextEskalationNachricht");
                        dlg.ShowDialog();
                    }
                    if (nachrichtArt == "TextEskalationPushNachricht")
                    {
                        DlgEditWorkflowActionNachricht dlg =
                            new DlgEditWorkflowActionNachricht(AktWorkflowAction.TextEskalationPushNachricht);
                        dlg.Header = MyGlobal.GetTranslation("GlobalHeader-TextEskalationPushNachricht");
                        dlg.ShowDialog();
                    }
                }
            }
        }

        /// <summary>
        /// Called from the Loaded handler and after each master action selection; it recomputes the
        /// derived flags and selects the entry that matches the stored task.
        /// </summary>
        public override void CheckButtons()
        {
            // Block 2 is shown when the master action shows block 2 or the escalation part; with
            // the empty AktStammAction before any selection both values come from a fresh
            // instance.
            IsGroup2Anzeigen = AktStammAction.IsBlock2Anzeigen || AktStammAction.IsEskalationAnzeigen;
            // Saving is enabled exactly when the dialog is not read-only; nothing else in the
            // dialog affects it.
            IsSpeichernEnabled = !IsReadOnly;
            // The as-cast yields null when the combobox has no items source of this type, and then
            // the selection is not touched.
            var hierarchicalData = CbFreieAufgabeAuswaehlen.ItemsSource as RadObservableCollection<HierarchicalAufgabenItem>;

            if (hierarchicalData != null)
            {
                // A list entry matches only if both the LfdNr and the topic Guid agree with the
                // stored values; a main entry has no topic and matches Guid.Empty, as the selection
                // stores it. When nothing matches, the current combobox selection is left as it is.
                var selectedItem = hierarchicalData.FirstOrDefault(x=> x.BridalorAufgabenEinstellungenLfdNr == AktWorkflowAction.FkBridalorAufgabenEinstellungenLfdNr && (x.ThemaId ?? Guid.Empty) == AktWorkflowAction.BridalorFreieAufgabeGuid );

                if (selectedItem != null)
                {
                    CbFreieAufgabeAuswaehlen.SelectedItem = selectedItem; // Setzt das aktuell ausgewählte Element in der Combobox
                }
            }
        }

        /// <summary>
        /// Closes without copying anything; IsOk stays false and the source keeps its old values.
        /// </summary>
        private void OnAbbrechenClick(object sender, System.Windows.RoutedEventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// Writes the edits back first and only then checks for cycles, so a warning is shown for
        /// data that is already saved, and the dialog closes either way.
        /// </summary>
        private void OnSpeichernClick(object sender, System.Windows.RoutedEventArgs e)
        {
            IsOk = true;
            // The dependency list is rebuilt from the checkboxes, so unchecking an entry removes
            // it.
            AktWorkflowAction.WorkflowActionGuidAbhaengigkeiten.Clear();
            if (TableActionDependencies != null)
            {
                AktWorkflowAction.WorkflowActionGuidAbhaengigkeiten.AddRange(TableActionDependencies.Where(a => a.IsChecked).Select(a => a.Item.WorkflowActionGuid));
            }
            if (WorkflowActionTasks != null)
            {
                AktWorkflowAction.WorkflowActionTasks = WorkflowActionTasks.ToList();
            }
            // After this copy the caller's object holds the new dependencies, which the cycle
            // check below reads through TableAllActions.
            _workflowActionSource.CopyFrom(AktWorkflowAction);
            // Maps each action that has dependencies to its list without any self-reference; an
            // action with no dependencies gets no entry, and two actions with the same Guid and
            // dependencies would make Add throw.
            var dependencyMap = new Dictionary<Guid, List<Guid>>();
            foreach (var action in TableAllActions)
            {
                if (action.WorkflowActionGuidAbhaengigkeiten.Count > 0)
                {
                    dependencyMap.Add(action.WorkflowActionGuid, action.WorkflowActionGuidAbhaengigkeiten.Where(a => !a.Equals(action.WorkflowActionGuid)).ToList());
                }
            }
            bool isCyclical = false;
            string cyclicalText = drateTro.Global.MyGlobal.GetTranslation("GlobalHeader-ZirkelverweisWarnung");
            // Only direct mutual dependencies are found: if this action A depends on B and B's
            // list holds A, B's name is appended to the warning; a longer chain such as A to B to
            // C to A is not examined.
            foreach (var abhaengigeAufgabe in AktWorkflowAction.WorkflowActionGuidAbhaengigkeiten)
            {
                if (dependencyMap.ContainsKey(abhaengigeAufgabe) && dependencyMap[abhaengigeAufgabe].Contains(AktWorkflowAction.WorkflowActionGuid))
                {
                    // SingleOrDefault finds the name; when no action has that Guid the warning is
                    // still shown, only without the name.
                    var abhaengigeAufgabeModel = TableAllActions.SingleOrDefault(a => a.WorkflowActionGuid.Equals(abhaengigeAufgabe));
                    isCyclical = true;
                    if (abhaengigeAufgabeModel != null)
                    {
                        cyclicalText = cyclicalText + "\n\n" + abhaengigeAufgabeModel.BezeichnungGlobal;
                    }
                    
                }
            }
            if (isCyclical)
            {
                RadWindow.Alert(cyclicalText);
            }
            this.Close();
        }

        /// <summary>
        /// Handler for a selection change: the first newly selected subtask is removed at once from
        /// the collection that is written back on save.
        /// </summary>
        private void RemoveSubtask(object sender, System.Windows.Controls.SelectionChangedEventArgs e)
        {
            if (e.AddedItems.Count > 0)
            {
                DataWorkflowAction.DataWorkflowActionTask item = e.AddedItems[0] as DataWorkflowAction.DataWorkflowActionTask;
                WorkflowActionTasks.Remove(item);
            }
        }

        /// <summary>
        /// The new subtask is added after the translation dialog closes, whatever the dialog's
        /// result.
        /// </summary>
        private void NewSubtask(object sender, RoutedEventArgs e)
        {
            DataWorkflowAction.DataWorkflowActionTask action = new DataWorkflowAction.DataWorkflowActionTask();
            DlgEditTranslation dlgEdit = new DlgEditTranslation(action);
            dlgEdit.Header = Global.MyGlobal.GetTranslation("GlobalHeader-TeilaufgabeErstellen");
            dlgEdit.ShowDialog();
            WorkflowActionTasks.Add(action);
        }


        /// <summary>
        /// Flattens the task settings into one list where each main entry is followed by its
        /// topics, e.g. a setting "A" with topics "x" and "y" gives A, x, y, with x at indent 1 and
        /// full text "A -&gt; x".
        /// </summary>
        private RadObservableCollection<HierarchicalAufgabenItem> PrepareHierarchicalData(List<DataBridalorAufgabenEinstellungen> sourceList)
        {
            var hierarchicalItems = new RadObservableCollection<HierarchicalAufgabenItem>();

            // A null list gives an empty collection, so the combobox still gets an items source of
            // the type CheckButtons expects.
            if (sourceList == null) return hierarchicalItems;
            foreach (var item in sourceList)
            {
                // A main entry has no ThemaId and no FullDisplayText.
                hierarchicalItems.Add(new HierarchicalAufgabenItem
                {
                    BezeichnungGlobal = item.BezeichnungGlobal,
                    BridalorAufgabenEinstellungenLfdNr = item.BridalorAufgabenEinstellungenLfdNr,
                    IsThema = false,
                    IndentLevel = 0 // Hauptelement
                });

                // Füge die zugehörigen Themen hinzu
                if (item.TableThemenFreieAufgaben != null)
                {
                    // Each topic carries its parent's LfdNr, so a LfdNr alone does not tell a main
                    // entry from its topics; the ThemaId does.
                    foreach (var thema in item.TableThemenFreieAufgaben)
                    {
                        hierarchicalItems.Add(new HierarchicalAufgabenItem
                        {
                            BezeichnungGlobal = thema.BezeichnungGlobal,
                            BridalorAufgabenEinstellungenLfdNr = item.BridalorAufgabenEinstellungenLfdNr,
                            ThemaId = thema.Id,
                            IsThema = true,
                            IndentLevel = 1, // Child-Element
                            FullDisplayText = item.BezeichnungGlobal + " -> " + thema.BezeichnungGlobal
                        });
                    }
                }
            }
            return hierarchicalItems;
        }

        /// <summary>
        /// Stores the choice as a pair of LfdNr and topic Guid, the same pair CheckButtons compares
        /// to restore the selection.
        /// </summary>
        private void CbFreieAufgabe_SelectedChanged(object sender, System.Windows.Controls.SelectionChangedEventArgs e)
        {
            if (e.AddedItems.Count > 0)
            {
                var selectedItem = e.AddedItems[0] as HierarchicalAufgabenItem;
                if (selectedItem != null)
                {
                    AktWorkflowAction.FkBridalorAufgabenEinstellungenLfdNr = selectedItem.BridalorAufgabenEinstellungenLfdNr;
                    AktWorkflowAction.BridalorFreieAufgabeGuid = selectedItem.ThemaId ?? Guid.Empty; // Speichert die Themen-Guid; Guid.Empty, falls es ein Hauptelement ist
                }
            }
        }

        #region Properties
        /// <summary>
        /// Get-only and not assigned in the constructor.
        /// </summary>
        public RadObservableCollection<DataBridalorTermintyp> TableTermintypen { get; }
        /// <summary>
        /// Shared by all five group comboboxes, filled once in the constructor.
        /// </summary>
        public RadObservableCollection<DataLohnBridalorFunktionsmatrixGruppe> TableGruppen { get; set; }
        public RadObservableCollection<DataCombobox<int>> TableGruppenkategorien { get; set; }
        public RadObservableCollection<DataBridalorWorkflowStammAction> TableWorkflowStammAction { get; set; }
        /// <summary>
        /// One entry per other action with its check state; OnSpeichernClick turns the checked ones
        /// into the dependency Guids.
        /// </summary>
        public RadObservableCollection<MyCheckedListItem<DataWorkflowAction>> TableActionDependencies { get; set; }
        /// <summary>
        /// Working list of subtasks; NewSubtask adds to it and RemoveSubtask removes from it before
        /// OnSpeichernClick copies it back.
        /// </summary>
        public RadObservableCollection<DataWorkflowAction.DataWorkflowActionTask> WorkflowActionTasks { get; set; }
        public RadObservableCollection<DataWorkflowAction> TableAllActions { get; set; }
        /// <summary>
        /// The working copy that all bindings and sub-dialogs edit.
        /// </summary>
        public DataWorkflowAction AktWorkflowAction { get; set; }
        public RadObservableCollection<DataCombobox<norbeVo.Workflows.Templates.DataWorkflowAction.eArtUnterschrift>> TableArtUnterschrift { get; set; }
        /// <summary>
        /// Same instance for the dialog's whole life; CbAction_SelectionChanged overwrites its
        /// values rather than the reference.
        /// </summary>
        public DataBridalorWorkflowStammAction AktStammAction
        { get; set; }

        /// <summary>
        /// Raises its own change through SetProperty, unlike the getters below, which depend on
        /// explicit notifications.
        /// </summary>
        public bool IsGroup2Anzeigen
        {
            get { return _isGroup2Anzeigen; }
            set { SetProperty(ref _isGroup2Anzeigen, value); }
        }

        /// <summary>
        /// Follows the master action's relative-time flag; the view learns of a change only through
        /// the notification raised in CbAction_SelectionChanged.
        /// </summary>
        public bool IsZeitpunktFelderAnzeigen
        {
            get { return AktStammAction.IsZeitpunktRelativ; }
        }
        /// <summary>
        /// True when the first group of block 1 is shown and its type is group leader; for one
        /// group this and its Mitglieder counterpart are never both true, since the type holds one
        /// value.
        /// </summary>
        public bool IsBlock1Gruppe1Vorgesetzter
        {
            get
            {
                return AktStammAction.IsBlock1Gruppe1Anzeigen
                    && AktStammAction.Block1ArtGruppe1 == DataBridalorWorkflowStammAction.eGruppeArt.Gruppenleiter;
            }
        }

        public bool IsBlock1Gruppe2Vorgesetzter
        {
            get
            {
                return AktStammAction.IsBlock1Gruppe2Anzeigen
                    && AktStammAction.Block1ArtGruppe2 == DataBridalorWorkflowStammAction.eGruppeArt.Gruppenleiter;
            }
        }

        public bool IsBlock2Gruppe1Vorgesetzter
        {
            get
            {
                return AktStammAction.IsBlock2Gruppe1Anzeigen
                    && AktStammAction.Block2ArtGruppe1 == DataBridalorWorkflowStammAction.eGruppeArt.Gruppenleiter;
            }
        }

        public bool IsBlock2Gruppe2Vorgesetzter
        {
            get
            {
                return AktStammAction.IsBlock2Gruppe2Anzeigen
                    && AktStammAction.Block2ArtGruppe2 == DataBridalorWorkflowStammAction.eGruppeArt.Gruppenleiter;
            }
        }

        /// <summary>
        /// True when the first group of block 1 is shown and its type is group members; both false
        /// when the group is hidden or of another type.
        /// </summary>
        public bool IsBlock1Gruppe1Mitglieder
        {
            get
            {
                return AktStammAction.IsBlock1Gruppe1Anzeigen
                    && AktStammAction.Block1ArtGruppe1 == DataBridalorWorkflowStammAction.eGruppeArt.Gruppenmitglieder;
            }
        }

        public bool IsBlock1Gruppe2Mitglieder
        {
            get
            {
                return AktStammAction.IsBlock1Gruppe2Anzeigen
                    && AktStammAction.Block1ArtGruppe2 == DataBridalorWorkflowStammAction.eGruppeArt.Gruppenmitglieder;
            }
        }

        public bool IsBlock2Gruppe1Mitglieder
        {
            get
            {
                return AktStammAction.IsBlock2Gruppe1Anzeigen
                    && AktStammAction.Block2ArtGruppe1 == DataBridalorWorkflowStammAction.eGruppeArt.Gruppenmitglieder;
            }
        }

        public bool IsBlock2Gruppe2Mitglieder
        {
            get
            {
                return AktStammAction.IsBlock2Gruppe2Anzeigen
                    && AktStammAction.Block2ArtGruppe2 == DataBridalorWorkflowStammAction.eGruppeArt.Gruppenmitglieder;
            }
        }

        /// <summary>
        /// Reflects only the read-only state, as set by CheckButtons.
        /// </summary>
        public bool IsSpeichernEnabled
        {
            get { return _isSpeichernEnabled; }
            set { SetProperty(ref _isSpeichernEnabled, value); }
        }

        /// <summary>
        /// Get-only; it holds the list the constructor received, or null, and
        /// PrepareHierarchicalData accepts null.
        /// </summary>
        public List<DataBridalorAufgabenEinstellungen> TableAufgabenEinstellungen { get; }

        /// <summary>
        /// One row of the flattened task list: a main setting or one of its topics, told apart by
        /// ThemaId and IsThema.
        /// </summary>
        public class HierarchicalAufgabenItem
        {
           
            /// <summary>
            /// The entry's own name, shown with an arrow prefix when the entry is a topic.
            /// </summary>
            public string BezeichnungGlobal { get; set; }

            /// <summary>
            /// LfdNr of the owning setting; a topic repeats its parent's value.
            /// </summary>
            public int BridalorAufgabenEinstellungenLfdNr { get; set; }

            public Guid? ThemaId { get; set; } // null bedeutet Hauptelement, Guid für unter themen liegende elemente

            public bool IsThema { get; set; } // Gibt an, ob es sich um ein Thema handelt

            public int IndentLevel { get; set; } // Einrückungsebene für die Hierarchie

            // Anzeige-Text: Falls es ein Thema ist, fügen wir einen visuellen Indikator (z. B. "→") hinzu
            public string DisplayText => IsThema ? "    → " + BezeichnungGlobal : BezeichnungGlobal;

            // Zusätzlicher Text für die separate Textbox
            public string FullDisplayText { get; set; }

        }

        #endregion

    }
}
