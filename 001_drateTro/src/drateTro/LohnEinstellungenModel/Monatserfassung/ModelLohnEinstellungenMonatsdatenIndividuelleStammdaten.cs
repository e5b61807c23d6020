/*
 * Loads, adds, copies and deletes per-client monthly master data records through WebApiLohn, and
 * keeps two grid collections (templates and existing records) in step with the server. Insert,
 * delete and the edit dialog re-run the select-all command through their result subscribers, and
 * copy runs it directly. The select-all subscriber refreshes the access rights, refills both
 * tables in place and then recomputes HasWriteAccess. The enabled state of the commands is derived
 * from HasWriteAccess together with the template table or the current selection. BeginRefresh with
 * RefreshChildPage triggers a load from the page worker.
 */
using drateTro.Global;
using drateTro.GlobalPages;
using drateTro.LohnEinstellungenPages;
using drateTro.LohnEinstellungenPages.Monatserfassung;
using drateTro.Session;
using drateTro.TelerikExtensions;
using drateTro.UserControls;
using drateTro.WebApi;
using privoRo.Global;
using privoRo.Lohn;
using privoRo.Lohn.Monatserfassung;
using ReactiveUI;
using ReactiveUI.Primitives;
using ReactiveUI.Primitives.Signals;
using Telerik.Windows.Data;
using System.Net.Http;
using Telerik.Windows.Controls;
using Telerik.Windows.Controls.GridView;
using System.Linq;
using System.Windows.Data;
using System.Windows.Input;
using System.Windows;
using System;

namespace drateTro.LohnEinstellungenModel.Monatserfassung
{
    public class ModelLohnEinstellungenMonatsdatenIndividuelleStammdaten : BindableBase
    {
        MyZugriffsrechte _zugriffsrechte;
        public ModelLohnEinstellungenMonatsdatenIndividuelleStammdaten()
        {
            TableStammMandantTemplate = new RadObservableCollection<DataLohnMonatserfassungStammMandantTemplate>();
            TableStammMandant = new RadObservableCollection<DataLohnMonatserfassungStammMandant>();

            // Only wraps the server call; the tables are filled by the subscriber registered
            // further down, not here.
            CommandSelectAllLohnMonatserfassungIndividuelleStammdaten = ReactiveCommand.CreateFromObservable(() => SelectAllLohnMonatserfassungIndividuelleStammdaten());

            // True only with write access and at least one template. The delete command reuses
            // this same condition, so deleting is also disabled while the template table is empty.
            var canAddFromVorlage = this.WhenAnyValue(x => x.HasWriteAccess,
                x => x.TableStammMandantTemplate, (canWrite, table) =>
                    canWrite && table != null && table.Count > 0);
            CommandAusVorlageHinzufuegenClick = ReactiveCommand.Create(() =>
            {
                // The two columns shown in the template picker; the string array passed to the
                // dialog names the same two members.
                GridViewDataColumn[] columns =
                {
                    new GridViewDataColumn
                    {
                        DataMemberBinding = new Binding("BezeichnungGlobal"),
                        Header = "GlobalHeader-Bezeichnung".GetTranslation(),
                        Width = GridViewLength.Auto, MinWidth = 300
                    },
                    new GridViewDataColumn
                    {
                        DataMemberBinding = new Binding("Code"),
                        Header = "Code",
                        Width = GridViewLength.Auto, MinWidth = 150
                    }
                };
                // The dialog receives a ToList copy of the templates, so its item list does not
                // change if the table is refilled while it is open.
                DlgRealGenericAuswahl<DataLohnMonatserfassungStammMandantTemplate> dlgAuswahl = new DlgRealGenericAuswahl<DataLohnMonatserfassungStammMandantTemplate>(
                    "GlobalHeader-VorlageAuswaehlen".GetTranslation(), TableStammMandantTemplate.ToList(),
                    columns, new string[] { "BezeichnungGlobal", "Code" }, 900, 800);
                var ok = dlgAuswahl.ShowDialog();
                if (ok == true && dlgAuswahl.SelectedItem != null)
                {
                    // The chosen template is looked up again in the table by its LfdNr; if no
                    // entry matches, item is null and the request is sent with a null template.
                    var item = TableStammMandantTemplate.FirstOrDefault(x => x.LohnMonatserfassungStammMandantTemplateLfdNr == dlgAuswahl.SelectedItem.LohnMonatserfassungStammMandantTemplateLfdNr);
                    // Subscribing is what runs the insert; its result subscriber reloads the
                    // tables when the result is non-null.
                    CommandInsert.Execute(new LohnRequest()
                    {
                        LohnMonatserfassungStammMandantTemplate = item
                    }).Subscribe();
                }
            }, canAddFromVorlage);

            // Selects the grid row under the right-click position, so the selection follows the
            // right click.
            CommandPreviewMouseRightButtonDown = ReactiveCommand.Create<object>(o =>
            {
                if (o is MouseButtonEventArgs e)
                {
                    var sender = e?.Source as MyLBRadGridView;
                    var p = e.GetPosition(sender);
                    // Hit-tests at the click point and walks up to the enclosing GridViewRow;
                    // clicks outside any row select nothing.
                    if (sender.InputHitTest(p) is DependencyObject source)
                    {
                        if (source.ParentOfType<GridViewRow>() is GridViewRow row)
                        {
                            row.IsSelected = true;
                        }
                    }
                }
            });

            // Copy needs write access and a selected record with a positive LfdNr, meaning one
            // that already has a server-side number.
            var selectedSollMandatKopierer = this.WhenAnyValue(x => x.HasWriteAccess, x => x.SelectedStammMandant, (canWrite, SelectedStammMandant) =>
                canWrite && SelectedStammMandant != null && SelectedStammMandant.LohnMonatserfassungStammMandantLfdNr > 0);
            CommandCopyNeuerZeitraum = ReactiveCommand.Create(() =>
            {
                // Checked again inside the command, because the selection can change between
                // CanExecute and execution.
                if (SelectedStammMandant?.LohnMonatserfassungStammMandantLfdNr > 0)
                {
                    // The date dialog is preset with the record's GueltigAb, and the chosen date
                    // travels to the server as QueryParamDate1.
                    DlgLohnMonatsdatenDatumAuswaehlen dlg = new DlgLohnMonatsdatenDatumAuswaehlen(SelectedStammMandant.GueltigAb);
                    if (dlg.ShowDialog() == true)
                    {
                        LohnRequest request = new LohnRequest();
                        request.LohnMonatserfassungStammMandant = SelectedStammMandant;
                        request.QueryParamDate1 = dlg.Datum;
                        // Called synchronously and its result is not inspected; the reload that
                        // follows runs whatever the outcome.
                        WebApiLohn.Execute(LohnRequestXamarin.eCommand.CopyLohnMonatserfassungIndividuelleStammdaten,
                            request);
                        CommandSelectAllLohnMonatserfassungIndividuelleStammdaten.Execute().Subscribe();
                    }
                }
            }, selectedSollMandatKopierer);

            CommandInsert = ReactiveCommand.CreateFromObservable(
                (LohnRequest req) => InsertLohnMonatserfassungIndividuelleStammdaten(req));

            // The edit dialog is modal and always yields a null result, so its subscriber reloads
            // after every close, saved or not.
            CommandRowActivatedClick = ReactiveCommand.CreateFromObservable(
                (DataLohnMonatserfassungStammMandant item) =>
            {
                DlgEditLohnMonatserfassungStammMandant dlg = new DlgEditLohnMonatserfassungStammMandant(item);
                dlg.ShowDialog();
                return Signal.Return<LohnResult>(null);
            });

            // Declining the confirmation returns a null result, which the delete subscriber treats
            // as "nothing to reload".
            CommandDelete = ReactiveCommand.CreateFromObservable<DataLohnMonatserfassungStammMandant, LohnResult>(
                (item) =>   MyRadWindow.Confirm("GlobalHeader-DatensatzLoeschen") ? DeleteLohnMonatserfassungIndividuelleStammdaten(item) : Signal.Return<LohnResult>(null),
                canAddFromVorlage);


            // Results are moved to the main thread before the grid-bound collections and bindable
            // properties are touched.
            CommandSelectAllLohnMonatserfassungIndividuelleStammdaten.ObserveOn(RxSchedulers.MainThreadScheduler).Subscribe((result) =>
            {
                if (result != null)
                {
                    // Rights are re-initialised from the response before IsAccess is asked, so the
                    // write check uses the current rights.
                    Zugriffsrechte.Init(result);
                    // Replace refills the existing collection instances, so the bindings stay
                    // attached to the same objects.
                    TableStammMandantTemplate.Replace(result?.LohnMonatserfassungStammMandantTemplate);
                    TableStammMandant.Replace(result?.LohnMonatserfassungStammMandant);
                    // Assigned last; a change here re-evaluates the canExecute observables after
                    // both tables already hold the new data.
                    HasWriteAccess = Zugriffsrechte.IsAccess("Lohn#Einstellungen#Monatsdaten#IndividuelleStammdaten#Schreiben");
                }
            });
            CommandInsert.ObserveOn(RxSchedulers.MainThreadScheduler).Subscribe((result) =>
            {
                if (result != null)
                {
                    CommandSelectAllLohnMonatserfassungIndividuelleStammdaten.Execute().Subscribe();
                }
            });
            // No null check here, unlike the insert and delete handlers, because this command only
            // ever yields null.
            CommandRowActivatedClick.ObserveOn(RxSchedulers.MainThreadScheduler).Subscribe((result) =>
            {
                CommandSelectAllLohnMonatserfassungIndividuelleStammdaten.Execute().Subscribe();
            });
            CommandDelete.ObserveOn(RxSchedulers.MainThreadScheduler).Subscribe((result) =>
            {
                if (result != null)
                {
                    CommandSelectAllLohnMonatserfassungIndividuelleStammdaten.Execute().Subscribe();
                }
            });
        }
        /// <summary>
        /// Signal.Start turns the blocking Web API call into the observable that
        /// ReactiveCommand.CreateFromObservable expects.
        /// </summary>
        private IObservable<LohnResult> DeleteLohnMonatserfassungIndividuelleStammdaten(DataLohnMonatserfassungStammMandant item)
        {
            return Signal.Start(() =>
            {
                LohnRequest req = new LohnRequest();
                req.LohnMonatserfassungStammMandant = item;

                return WebApiLohn.Execute(LohnRequestXamarin.eCommand.RemoveLohnMonatserfassungIndividuelleStammdaten, req);
            });
        }
        private IObservable<LohnResult> InsertLohnMonatserfassungIndividuelleStammdaten(LohnRequest request)
        {
            return Signal.Start(() =>
            {
                return WebApiLohn.Execute(LohnRequestXamarin.eCommand.InsertLohnMonatserfassungIndividuelleStammdaten, request);
            });
        }
        /// <summary>
        /// Sends an empty request; the response carries the templates, the records and the access
        /// rights used by the subscriber.
        /// </summary>
        private IObservable<LohnResult> SelectAllLohnMonatserfassungIndividuelleStammdaten()
        {
            return Signal.Start(() =>
            {
                LohnRequest req = new LohnRequest();
                return WebApiLohn.Execute(LohnRequestXamarin.eCommand.SelectAllLohnMonatserfassungIndividuelleStammdaten, req);
            });
        }
        #region Implementierung als PageBackgroundworker

        /// <summary>
        /// Only RefreshChildPage triggers a reload; every other action is ignored.
        /// </summary>
        public void BeginRefresh(MyPageBackgroundWorker.eAction action)
        {
            if (action == MyPageBackgroundWorker.eAction.RefreshChildPage)
            {
                CommandSelectAllLohnMonatserfassungIndividuelleStammdaten.Execute().Subscribe();
            }
        }
        public void EndRefresh(MyPageBackgroundWorker.eAction action)
        {
        }

        public void CheckButtons()
        {
        }
        public void OnPageExit()
        {
        }

        #endregion
        DataLohnMonatserfassungStammMandant _selectedStammMandant;
        public DataLohnMonatserfassungStammMandant SelectedStammMandant { get => _selectedStammMandant; set => SetProperty(ref _selectedStammMandant, value); }

        public ReactiveCommand<LohnRequest, LohnResult> CommandInsert { get; }
        public ReactiveCommand<RxVoid, RxVoid> CommandCopyNeuerZeitraum { get; }

        public ReactiveCommand<object, RxVoid> CommandPreviewMouseRightButtonDown { get; }
        public ReactiveCommand<DataLohnMonatserfassungStammMandant, LohnResult> CommandRowActivatedClick { get; }
        public ReactiveCommand<DataLohnMonatserfassungStammMandant, LohnResult> CommandDelete { get; }

        public ReactiveCommand<RxVoid, RxVoid> CommandAusVorlageHinzufuegenClick { get; }
        public ReactiveCommand<RxVoid, LohnResult> CommandSelectAllLohnMonatserfassungIndividuelleStammdaten { get; }
        public ReactiveCommand<RxVoid, LohnResult> CommandRemoveLohnMonatserfassungIndividuelleStammdaten { get; }
        public PageLohnEinstellungenMonatsdatenIndividuelleStammdaten Parent { get; internal set; }
        /// <summary>
        /// Created lazily on first read, so Init can be called before anything has been assigned.
        /// </summary>
        public MyZugriffsrechte Zugriffsrechte { get => _zugriffsrechte ??= new MyZugriffsrechte(); set => SetProperty(ref _zugriffsrechte, value); }

        public RadObservableCollection<DataLohnMonatserfassungStammMandantTemplate> TableStammMandantTemplate { get; private set; }
        public RadObservableCollection<DataLohnMonatserfassungStammMandant> TableStammMandant { get; private set; }

        bool _hasWriteAccess;
        public bool HasWriteAccess { get => _hasWriteAccess; set => SetProperty(ref _hasWriteAccess, value); }
    }
}
