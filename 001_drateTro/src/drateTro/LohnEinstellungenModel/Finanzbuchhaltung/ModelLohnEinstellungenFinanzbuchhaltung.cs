/*
 * Two view models load and save payroll accounting settings through WebApiLohn: one holds a single
 * settings record with its booking vouchers, the other a list of vouchers, a selected voucher and
 * that voucher's transformation rows. Both use a two-step refresh. BeginRefresh stores the server
 * response in _result and initialises the access rights, and EndRefresh for the same action copies
 * that response into the bound objects and recomputes the read/write flags. Transformation rows
 * are changed through reactive commands. Each completed command starts a detail reload that is
 * observed on the main-thread scheduler.
 */
using System;
using drateTro.Global;
using drateTro.LohnEinstellungenPages.Finanzbuchhaltung;
using drateTro.Session;
using drateTro.TelerikExtensions;
using drateTro.WebApi;
using privoRo.Global;
using privoRo.Lohn;
using Telerik.Windows.Data;
using privoRo.Lohn.Finanzbuchhaltung;
using drateTro.GlobalPages;
using ReactiveUI;
using ReactiveUI.Primitives;

namespace drateTro.LohnEinstellungenModel.Finanzbuchhaltung;


public class ModelLohnEinstellungenFinanzbuchhaltung : BindableBase
{
    private MyZugriffsrechte _zugriffsrechte;
    /// <summary>
    /// Holds the response between BeginRefresh and EndRefresh, and stays null when the action is
    /// not RefreshChildPage.
    /// </summary>
    private LohnResult? _result;

    private bool _isReadWrite = false;
    public ModelLohnEinstellungenFinanzbuchhaltung()
    {
        AktFinanzbuchhaltung = new DataBridalorFinanzbuchhaltung();
        TableBuchungsbeleg = new RadObservableCollection<DataBridalorFinanzbuchhaltungBuchungsbeleg>();
        _zugriffsrechte = new MyZugriffsrechte();
    }
    public void BeginRefresh(MyPageBackgroundWorker.eAction action)
    {
        // Resetting first means a different action leaves no earlier response behind for
        // EndRefresh.
        _result = null;

        if (action == MyPageBackgroundWorker.eAction.RefreshChildPage)
        {
            // The select takes an empty request, and its response also carries the access rights
            // passed to Init.
            LohnRequest request = new LohnRequest();

            // Sql bilden und ausführen
            _result = WebApiLohn.Execute(LohnRequestXamarin.eCommand.SelectBridalorFinanzbuchhaltung, request);

            // Zugriffsrechte initialisieren
            _zugriffsrechte.Init(_result);
        }
    }
    public void EndRefresh(MyPageBackgroundWorker.eAction action)
    {
        if (action == MyPageBackgroundWorker.eAction.RefreshChildPage)
        {
            // Daten verteilen
            AktFinanzbuchhaltung.CopyFrom(_result?.BridalorFinanzbuchhaltung);
            // Both copies use null-conditional access, so a missing response hands null to
            // CopyFrom and Replace instead of throwing here.
            TableBuchungsbeleg.Replace(_result?.BridalorFinanzbuchhaltungBuchungsbeleg);

            // Runs after Init from BeginRefresh, so the flags reflect the rights that were just
            // loaded.
            CheckButtons();
        }
    }
    public void CheckButtons()
    {
        // The null-conditional plus "?? false" turns a missing rights object into read-only rather
        // than an exception.
        IsReadWrite = _zugriffsrechte?.IsAccess("Lohn#Einstellungen#Finanzbuchhaltung#Schreiben") ?? false;
    }
    public void OnPageExit()
    {
        LohnRequest request = new LohnRequest();
        // Sends the current record as it stands, and the update response is not kept.
        request.BridalorFinanzbuchhaltung = AktFinanzbuchhaltung;

        WebApiLohn.Execute(LohnRequestXamarin.eCommand.UpdateBridalorFinanzbuchhaltung, request);
    }
    public bool IsReadWrite
    {
        get => _isReadWrite;
        // The extra name given to SetPropertyEx is IsReadOnly, which is derived from the same
        // field and has no setter of its own.
        set => SetPropertyEx(ref _isReadWrite, value, nameof(IsReadOnly));
    }
    public bool IsReadOnly => _isReadWrite == false;
    public RadObservableCollection<DataBridalorFinanzbuchhaltungBuchungsbeleg> TableBuchungsbeleg { get; set; }
    public DataBridalorFinanzbuchhaltung AktFinanzbuchhaltung { get; set; }

    public PageLohnEinstellungenFinanzbuchhaltung? Parent { get; set; }

}

public class ModelLohnEinstellungenFinanzbuchhaltungBuchungsbeleg : BindableBase
{
    private MyZugriffsrechte _zugriffsrechte = new MyZugriffsrechte();
    /// <summary>
    /// Besides the refresh steps, the three transformation commands assign this field too, and
    /// nothing else reads their responses.
    /// </summary>
    private LohnResult _result = null;
    private bool _isWriteAccess = false;

    public ModelLohnEinstellungenFinanzbuchhaltungBuchungsbeleg()
    {
        TableEinstellungen = new RadObservableCollection<DataBridalorFinanzbuchhaltungBuchungsbeleg>();
        TableTransformation = new RadObservableCollection<DataBridalorFinanzbuchhaltungBuchungsbelegTransformation>();
        
        AktEinstellung = new DataBridalorFinanzbuchhaltungBuchungsbeleg();

        // reaktive Befehlsobjekte
        CommandInsertTransformation = ReactiveCommand.Create<DataBridalorFinanzbuchhaltungBuchungsbelegTransformation, RxVoid>(dataInsert =>
        {
            // Execute command
            LohnRequest request = new LohnRequest();
            // Each transformation command receives the row as its parameter and yields RxVoid, and
            // the subscriptions below react by reloading the details.
            request.BridalorFinanzbuchhaltungBuchungsbelegTransformation = dataInsert;
            _result = WebApiLohn.Execute(LohnRequestXamarin.eCommand.InsertBridalorFinanzbuchhaltungBuchungsbelegTransformation, request);
            return RxVoid.Default;
        });
        CommandUpdateTransformation = ReactiveCommand.Create<DataBridalorFinanzbuchhaltungBuchungsbelegTransformation, RxVoid>(dataUpdate =>
        {
            // Execute command
            LohnRequest request = new LohnRequest();
            request.BridalorFinanzbuchhaltungBuchungsbelegTransformation = dataUpdate;
            _result = WebApiLohn.Execute(LohnRequestXamarin.eCommand.UpdateBridalorFinanzbuchhaltungBuchungsbelegTransformation, request);
            return RxVoid.Default;
        });
        CommandRemoveTransformation = ReactiveCommand.Create<DataBridalorFinanzbuchhaltungBuchungsbelegTransformation, RxVoid>(dataRemove =>
        {
            // Execute command
            LohnRequest request = new LohnRequest();
            request.BridalorFinanzbuchhaltungBuchungsbelegTransformation = dataRemove;
            _result = WebApiLohn.Execute(LohnRequestXamarin.eCommand.RemoveBridalorFinanzbuchhaltungBuchungsbelegTransformation, request);
            return RxVoid.Default;
        });
        // Takes no input and queries by the selected voucher AktEinstellung, and its LohnResult is
        // consumed by the subscription further down.
        CommandRefreshDetails = ReactiveCommand.Create<LohnResult>(() =>
        {
            // Execute query
            LohnRequest request = new LohnRequest();
            request.BridalorFinanzbuchhaltungBuchungsbeleg = AktEinstellung;

            return WebApiLohn.Execute(LohnRequestXamarin.eCommand.SelectBridalorFinanzbuchhaltungBuchungsbeleg, request);
        });

        // The subscribers are observed on the main-thread scheduler, so the collections are
        // changed there after an insert, update or remove has finished.
        CommandInsertTransformation .ObserveOn(RxSchedulers.MainThreadScheduler).Subscribe(_ => 
        { 
                RefreshDetails(); 
        });
        CommandUpdateTransformation.ObserveOn(RxSchedulers.MainThreadScheduler).Subscribe(_ => 
        {
                RefreshDetails();
        });
        CommandRemoveTransformation.ObserveOn(RxSchedulers.MainThreadScheduler).Subscribe(_ => 
        {
                RefreshDetails();
        });
        CommandRefreshDetails.ObserveOn(RxSchedulers.MainThreadScheduler).Subscribe(lohnResult =>
        { 
            // Example: after a row is inserted for voucher 5, this reload copies voucher 5 back
            // into AktEinstellung, replaces the transformation table and recomputes the flags that
            // depend on its number.
            AktEinstellung.CopyFrom(lohnResult?.BridalorFinanzbuchhaltungBuchungsbeleg);
            TableTransformation.Replace(lohnResult?.BridalorFinanzbuchhaltungBuchungsbelegTransformation);
            CheckButtons(); 
        });
    }

    public void BeginRefresh(MyPageBackgroundWorker.eAction action)
    {
        // Reset so that an action with no fetch leaves no stale response for EndRefresh.
        _result = null;

        if (action == MyPageBackgroundWorker.eAction.RefreshChildPage)
        {
            LohnRequest request = new LohnRequest();

            // Sql bilden und ausführen
            _result = WebApiLohn.Execute(LohnRequestXamarin.eCommand.SelectAllBridalorFinanzbuchhaltungBuchungsbeleg, request);

            // Zugriffsrechte initialisieren
            _zugriffsrechte.Init(_result);
        }
        // The detail path only starts the command, and its data arrives through the command
        // subscription, because EndRefresh does nothing for this action.
        if (action == MyPageBackgroundWorker.eAction.RefreshDetails)
        {
            RefreshDetails();
        }
    }
    public void EndRefresh(MyPageBackgroundWorker.eAction action)
    {
        if (action == MyPageBackgroundWorker.eAction.RefreshChildPage)
        {
            TableEinstellungen.Replace(_result?.BridalorFinanzbuchhaltungBuchungsbeleg);
            CheckButtons();
        }
    }
    /// <summary>
    /// A ReactiveUI command's Execute observable does nothing until subscribed, so Subscribe is
    /// what actually runs the query, and the returned subscription is discarded.
    /// </summary>
    public void RefreshDetails()
    {
        // Detaildaten aus Datenbank holen
        var result = CommandRefreshDetails.Execute().Subscribe();
    }

    public DataBridalorFinanzbuchhaltungBuchungsbeleg NewEinstellung()
    {
        // Daten versorgen
        LohnRequest request = new LohnRequest();
        // Inserts an empty voucher for the current mandant group, then copies the server's answer,
        // including its assigned number, into the same object before appending and returning it.
        request.BridalorFinanzbuchhaltungBuchungsbeleg = new DataBridalorFinanzbuchhaltungBuchungsbeleg();
        request.BridalorFinanzbuchhaltungBuchungsbeleg.FkBridalorMandantGruppeLfdNr = MySession.AktMandant.BridalorMandantGruppeLfdNr;

        // insert ausführen
        LohnResult result = WebApiLohn.Execute(LohnRequestXamarin.eCommand.InsertBridalorFinanzbuchhaltungBuchungsbeleg, request);
        request.BridalorFinanzbuchhaltungBuchungsbeleg.CopyFrom(result?.BridalorFinanzbuchhaltungBuchungsbeleg);

        // Append to list
        this.TableEinstellungen.Add(request.BridalorFinanzbuchhaltungBuchungsbeleg);

        // return
        return request.BridalorFinanzbuchhaltungBuchungsbeleg;
    }

    /// <summary>
    /// Copies values instead of swapping the reference, so the object read by CommandRefreshDetails
    /// and the Is* properties stays the same instance.
    /// </summary>
    public void SelectEinstellung(DataBridalorFinanzbuchhaltungBuchungsbeleg einstellung)
    {
        AktEinstellung.CopyFrom(einstellung);
    }

    public void SaveEinstellung(DataBridalorFinanzbuchhaltungBuchungsbeleg einstellung)
    {
        // Skips null and voucher numbers below 1, so OnPageExit sends no update unless a stored
        // voucher is selected.
        if (einstellung == null || einstellung.BridalorFinanzbuchhaltungBuchungsbelegLfdNr < 1)
        {
            return;
        }

        // Daten versorgen
        LohnRequest request = new LohnRequest();
        request.BridalorFinanzbuchhaltungBuchungsbeleg = einstellung;

        // update ausführen
        WebApiLohn.Execute(LohnRequestXamarin.eCommand.UpdateBridalorFinanzbuchhaltungBuchungsbeleg, request);
    }

    public void RemoveEinstellung(DataBridalorFinanzbuchhaltungBuchungsbeleg einstellung)
    {
        if (einstellung == null || einstellung.BridalorFinanzbuchhaltungBuchungsbelegLfdNr < 1)
        {
            return;
        }

        // A declined confirmation leaves the voucher untouched.
        if (MyRadWindow.Confirm("GlobalHeader-EinstellungLoeschen") == false)
        {
            return;
        }

        // Daten versorgen
        LohnRequest request = new LohnRequest();
        // The list is not edited locally here, because the parent page's RefreshData with
        // RefreshChildPage reloads it, which requires Parent and its ParentPage to be set.
        request.BridalorFinanzbuchhaltungBuchungsbeleg = einstellung;

        // remove ausführen
        WebApiLohn.Execute(LohnRequestXamarin.eCommand.RemoveBridalorFinanzbuchhaltungBuchungsbeleg, request);

        // refresh Child
        Parent.ParentPage.RefreshData(MyPageBackgroundWorker.eAction.RefreshChildPage);
    }
    public void CheckButtons()
    {
        // The four flags are computed without setters, so each change notification is raised by
        // hand after the right is re-read.
        _isWriteAccess = _zugriffsrechte?.IsAccess("Lohn#Einstellungen#Finanzbuchhaltung#Buchungsbeleg#Schreiben") ?? false;
        OnPropertyChanged(nameof(IsReadWrite));
        OnPropertyChanged(nameof(IsReadOnly));
        OnPropertyChanged(nameof(IsEnabled));
        OnPropertyChanged(nameof(IsWriteAccess));
    }
    public void OnPageExit()
    {
        // Goes through SaveEinstellung, so its guard on the voucher number applies.
        SaveEinstellung(AktEinstellung);
    }

    // Export Details
    internal void AddTransformation()
    {
        // Transformations need a stored voucher; the dialog is seeded with the mandant group and
        // this voucher's number so the new row belongs to it.
        if (AktEinstellung.BridalorFinanzbuchhaltungBuchungsbelegLfdNr < 1)
        {
            return;
        }

        DlgFinanzbuchhaltungBuchungsbelegTransformation dlg = new(new() { FkBridalorMandantGruppeLfdNr = MySession.AktMandant.BridalorMandantGruppeLfdNr, FkBridalorFinanzbuchhaltungBuchungsbelegLfdNr = AktEinstellung.BridalorFinanzbuchhaltungBuchungsbelegLfdNr });
        if (dlg.ShowDialog() == true)
        {
            // Only a confirmed dialog runs the insert, whose subscriber then reloads the details.
            var result = CommandInsertTransformation.Execute(dlg.AktTransformation).Subscribe();
        }
    }
    internal void EditTransformation(DataBridalorFinanzbuchhaltungBuchungsbelegTransformation dataUpdate)
    {
        // The guard checks the selected voucher, not the row being edited, and the dialog gets the
        // row object itself.
        if (AktEinstellung.BridalorFinanzbuchhaltungBuchungsbelegLfdNr < 1)
        {
            return;
        }

        DlgFinanzbuchhaltungBuchungsbelegTransformation dlg = new(dataUpdate);
        if (dlg.ShowDialog() == true)
        {
            var result = CommandUpdateTransformation.Execute(dlg.AktTransformation).Subscribe();
        }
    }
    internal void RemoveTransformation(DataBridalorFinanzbuchhaltungBuchungsbelegTransformation dataRemove)
    {
        // Asks for confirmation only; on yes the remove command runs and its subscriber reloads
        // the details.
        if (MyRadWindow.ConfirmFluent("GlobalHeader-DatensatzLoeschen") == false)
        {
            return;
        }
        var result = CommandRemoveTransformation.Execute(dataRemove).Subscribe();
    }

    public RadObservableCollection<DataBridalorFinanzbuchhaltungBuchungsbeleg> TableEinstellungen { get; set; }
    public RadObservableCollection<DataBridalorFinanzbuchhaltungBuchungsbelegTransformation> TableTransformation { get; set; }
    public DataBridalorFinanzbuchhaltungBuchungsbeleg AktEinstellung { get; set; }

    public PageLohnEinstellungenFinanzbuchhaltungBuchungsbeleg Parent { get; set; }

    /// <summary>
    /// Example: with write access and voucher number 0, IsReadOnly is true and IsReadWrite false;
    /// with number 3 both flip.
    /// </summary>
    public bool IsReadOnly => _isWriteAccess == false || AktEinstellung.BridalorFinanzbuchhaltungBuchungsbelegLfdNr == 0;
    public bool IsReadWrite => _isWriteAccess && AktEinstellung.BridalorFinanzbuchhaltungBuchungsbelegLfdNr > 0;
    public bool IsWriteAccess => _isWriteAccess;
    public bool IsEnabled => AktEinstellung.BridalorFinanzbuchhaltungBuchungsbelegLfdNr > 0;


    // Reactive Commands
    public ReactiveCommand<DataBridalorFinanzbuchhaltungBuchungsbelegTransformation, RxVoid> CommandInsertTransformation { get; set; }
    public ReactiveCommand<DataBridalorFinanzbuchhaltungBuchungsbelegTransformation, RxVoid> CommandUpdateTransformation { get; set; }
    public ReactiveCommand<DataBridalorFinanzbuchhaltungBuchungsbelegTransformation, RxVoid> CommandRemoveTransformation { get; set; }
    /// <summary>
    /// Built with Create&lt;LohnResult&gt;, so its input type is RxVoid and it is run without a
    /// parameter.
    /// </summary>
    public ReactiveCommand<RxVoid, LohnResult> CommandRefreshDetails { get; set; }
}
