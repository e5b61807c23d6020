/*
 * Edits the Recruitee integrations of the current client group: the list of integrations, the
 * integration held in AktIntegration, its field mappings between Recruitee fields and internal
 * fields, and two document types. Each refresh runs in two halves. BeginRefresh sends one web API
 * request chosen by the action and keeps the reply in _result. EndRefresh, called afterwards with
 * the same action, copies that reply into the bound collections. CheckButtons reapplies the write
 * rights loaded with the list and announces the computed flags. Updates are only sent for records
 * whose sequence number is at least 1.
 */
using drateTro.Global;
using drateTro.GlobalPages;
using drateTro.LohnEinstellungenPages;
using drateTro.LohnEinstellungenPages.Integrationen;
using drateTro.LohnLohnEinstellungenPages.Integrationen;
using drateTro.Session;
using drateTro.TelerikExtensions;
using drateTro.WebApi;
using privoRo.Global;
using privoRo.Lohn;
using privoRo.Lohn.Auswertungen.Einstellungen;
using privoRo.Lohn.Integrationen;
using privoRo.Lohn.Onboarding;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using Telerik.Windows.Controls;
using Telerik.Windows.Controls.GridView;
using Telerik.Windows.Data;

namespace drateTro.LohnEinstellungenModel.Integrationen;

public class ModelLohnEinstellungenIntegrationRecruitee : BindableBase
{
    private MyZugriffsrechte _zugriffsrechte;
    /// <summary>
    /// Holds the reply of the last BeginRefresh for EndRefresh to read. It is reset at the start of
    /// every BeginRefresh, so any other action leaves it null.
    /// </summary>
    private LohnResult? _result;
    private bool _isWriteAccess;
    /// <summary>
    /// Holds the display names behind StichwortBewerbung and StichwortLebenslauf. CheckButtons
    /// resolves them from TableDokumenttypen.
    /// </summary>
    private string? _stichwortBewerbung;
    private string? _stichwortLebenslauf;

    public ModelLohnEinstellungenIntegrationRecruitee()
    {
        _zugriffsrechte = new MyZugriffsrechte();
        _result = null;
        TableFelder = [];
        TableFelderBridalor = [];
        TableIntegrationen = [];
        TableFeldMappings = [];
        TableDokumenttypen = [];
        AktIntegration = new DataBridalorIntegrationRecruitee();
        // Builds a new collection from the static TableRecruiteeFeldArt of the field data class,
        // to serve as the page's list of field kinds.
        TableRecruiteeFeldArt = new RadObservableCollection<DataCombobox<DataBridalorIntegrationRecruiteeFeld.eRecruiteeFeldArt>>(DataBridalorIntegrationRecruiteeFeld.TableRecruiteeFeldArt);
    }

    #region portable

    /// <summary>
    /// Only RefreshChildPage, RefreshDetails and Berechnen send a request.
    /// </summary>
    public void BeginRefresh(MyPageBackgroundWorker.eAction action)
    {
        _result = null;

        if (action == MyPageBackgroundWorker.eAction.RefreshChildPage)
        {
            LohnRequest request = new();
            _result = WebApiLohn.Execute(LohnRequestXamarin.eCommand.SelectAllBridalorIntegrationenRecruitee, request);
            // Rights are initialised from the list reply only. Later detail refreshes keep using
            // them in CheckButtons.
            _zugriffsrechte.Init(_result);
        }

        if (action == MyPageBackgroundWorker.eAction.RefreshDetails)
        {
            LohnRequest request = new()
            {
                BridalorIntegrationRecruitee = AktIntegration,
            };
            // The request carries AktIntegration so the server knows which integration to load.
            _result = WebApiLohn.Execute(LohnRequestXamarin.eCommand.SelectBridalorIntegrationRecruitee, request);
        }

        if (action == MyPageBackgroundWorker.eAction.Berechnen)
        {
            LohnRequest request = new()
            {
                BridalorIntegrationRecruitee = AktIntegration,
            };
            // For Berechnen, fetches sample applicant records for the current integration.
            // EndRefresh then lets the user pick one of them.
            _result = WebApiLohn.Execute(LohnRequestXamarin.eCommand.SelectBridalorIntegrationRecruiteeBeispieldatensatz, request);
        }
    }

    public void EndRefresh(MyPageBackgroundWorker.eAction action)
    {
        if (action == MyPageBackgroundWorker.eAction.RefreshChildPage)
        {
            TableIntegrationen.Replace(_result?.BridalorIntegrationRecruitee);
            TableDokumenttypen.Replace(_result?.BridalorDokumenttypen);
            // After a list reload, AktIntegration is cleared, so the details of the previous
            // selection are not kept.
            AktIntegration.Clear();
            CheckButtons();
        }

        if (action == MyPageBackgroundWorker.eAction.RefreshDetails)
        {
            // CopyFrom is called on the existing AktIntegration instead of replacing the property,
            // so bindings keep the same object.
            AktIntegration.CopyFrom(_result?.BridalorIntegrationRecruitee);
            // These internal fields are the choices offered later by SelectFeldBridalor.
            TableFelderBridalor.Replace(_result?.LohnAuswertungEinstellungenMitarbeiterlisteMaui?.AuswertungFelder);
            TableFeldMappings.Replace(_result?.BridalorIntegrationRecruiteeFeld);
            CheckButtons();
        }

        if (action == MyPageBackgroundWorker.eAction.Berechnen)
        {

            // A null sample list skips the dialog entirely.
            List<DataBridalorOnboardingRecruiting>? l = _result!.BridalorOnboardingRecruiting;

            if (l != null)
            {
                DlgIntegrationRecruiteeMitarbeiterAuswaehlen dlg = new(l);
                bool? r = dlg.ShowDialog();

                // If the dialog returns false or null, or nothing was chosen, TableFelder stays as
                // it was.
                if ((r.GetValueOrDefault()) && (dlg.Auswahl != null))
                {
                    LohnRequest request = new()
                    {
                        BridalorIntegrationRecruitee = AktIntegration,
                        BridalorOnboardingRecruiting = dlg.Auswahl,
                    };
                    // This second request runs inside EndRefresh with the chosen sample record. It
                    // returns the Recruitee fields found in that record.
                    _result = WebApiLohn.Execute(LohnRequestXamarin.eCommand.SelectBridalorIntegrationRecruiteeBeispieldatensatzFelder, request);
                    // Replaces TableFelder with a new list, which SelectFeldRecruitee offers in
                    // its dialog.
                    TableFelder = _result.RecruiteeFeld!;
                }
            }
        }
    }

    /// <summary>
    /// Fills in the current client group and inserts the record on the server. The server reply is
    /// copied into the same object, which is added to TableIntegrationen and returned.
    /// MySession.AktMandant must be set.
    /// </summary>
    public DataBridalorIntegrationRecruitee NewIntegration()
    {
        LohnRequest request = new()
        {
            BridalorIntegrationRecruitee = new DataBridalorIntegrationRecruitee(),
        };
        request.BridalorIntegrationRecruitee.FkBridalorMandantGruppeLfdNr = MySession.AktMandant!.BridalorMandantGruppeLfdNr;
        LohnResult? r = WebApiLohn.Execute(LohnRequestXamarin.eCommand.InsertBridalorIntegrationRecruitee, request);
        request.BridalorIntegrationRecruitee.CopyFrom(r?.BridalorIntegrationRecruitee);
        TableIntegrationen.Add(request.BridalorIntegrationRecruitee);
        return request.BridalorIntegrationRecruitee;
    }

    public void SaveIntegration(DataBridalorIntegrationRecruitee? integration)
    {
        if (integration == null)
            return;
        // A sequence number below 1 marks a record the server has not stored, so there is nothing
        // to update.
        if (integration.BridalorIntegrationRecruiteeLfdNr < 1)
            return;

        LohnRequest request = new()
        {
            BridalorIntegrationRecruitee = integration,
        };
        _ = WebApiLohn.Execute(LohnRequestXamarin.eCommand.UpdateBridalorIntegrationRecruitee, request);
        // Also saves the field mapping currently selected in the page's grid. If Parent or the
        // grid is unset, the null item makes SaveFeldMapping return at once.
        SaveFeldMapping(Parent?.GridFelder?.SelectedItem as DataBridalorIntegrationRecruiteeFeld);
    }

    public void RemoveIntegration(DataBridalorIntegrationRecruitee? integration)
    {
        if (integration == null)
            return;
        if (integration.BridalorIntegrationRecruiteeLfdNr < 1)
            return;

        // Declining the confirmation leaves both the server and the list untouched.
        if (!MyRadWindow.Confirm("GlobalHeader-IntegrationLoeschen"))
            return;

        LohnRequest request = new()
        {
            BridalorIntegrationRecruitee = integration,
        };
        _ = WebApiLohn.Execute(LohnRequestXamarin.eCommand.RemoveBridalorIntegrationRecruitee, request);
        TableIntegrationen.Remove(integration);

        // AktIntegration is cleared whether or not it was the deleted record.
        AktIntegration.Clear();
    }

    public void CheckButtons()
    {
        // A missing right, or a null rights object, both count as no write access.
        _isWriteAccess = _zugriffsrechte?.IsAccess("Lohn#Einstellungen#Integrationen#Recruitee#Schreiben") ?? false;
        // The flags below are computed properties without setters. Their change must be announced
        // here whenever _isWriteAccess or AktIntegration changes.
        OnPropertyChanged("IsReadWrite");
        OnPropertyChanged("IsReadOnly");
        OnPropertyChanged("IsReadOnlySelect");
        OnPropertyChanged("IsEnabled");
        OnPropertyChanged("IsWriteAccess");

        // Matches the chosen foreign key against TableDokumenttypen. With no match, for example
        // before the list has loaded, the name becomes null.
        StichwortBewerbung = TableDokumenttypen.FirstOrDefault(x => x.FkLohnPersonalakteStichwortPostartLfdNr == AktIntegration.FkLohnPersonalakteStichwortPostartBewerbungLfdNr)?.BezeichnungGlobal;
        StichwortLebenslauf = TableDokumenttypen.FirstOrDefault(x => x.FkLohnPersonalakteStichwortPostartLfdNr == AktIntegration.FkLohnPersonalakteStichwortPostartLebenslaufLfdNr)?.BezeichnungGlobal;
    }

    public void OnPageExit()
    {
        // Writes pending edits of AktIntegration, and through SaveIntegration the selected field
        // mapping, when the page is left.
        SaveIntegration(AktIntegration);
    }

    internal DataBridalorIntegrationRecruiteeFeld? NewFeldMapping()
    {
        // A mapping needs a stored parent integration, so null is returned while AktIntegration
        // has no sequence number of at least 1.
        if (AktIntegration.BridalorIntegrationRecruiteeLfdNr < 1)
            return null;

        LohnRequest request = new()
        {
            BridalorIntegrationRecruiteeFeld = new DataBridalorIntegrationRecruiteeFeld(),
        };
        request.BridalorIntegrationRecruiteeFeld.FkBridalorMandantGruppeLfdNr = MySession.AktMandant!.BridalorMandantGruppeLfdNr;
        // Ties the new mapping to the integration in AktIntegration.
        request.BridalorIntegrationRecruiteeFeld.FkBridalorIntegrationRecruiteeLfdNr = AktIntegration.BridalorIntegrationRecruiteeLfdNr;
        LohnResult? r = WebApiLohn.Execute(LohnRequestXamarin.eCommand.InsertBridalorIntegrationRecruiteeFeld, request);
        request.BridalorIntegrationRecruiteeFeld.CopyFrom(r?.BridalorIntegrationRecruiteeFeld);
        TableFeldMappings.Add(request.BridalorIntegrationRecruiteeFeld);
        return request.BridalorIntegrationRecruiteeFeld;
    }

    internal void RemoveFeldMapping(DataBridalorIntegrationRecruiteeFeld? feldMapping)
    {
        if (feldMapping == null)
            return;
        if (feldMapping.BridalorIntegrationRecruiteeFeldLfdNr < 1)
            return;

        if (!MyRadWindow.Confirm("GlobalHeader-ZuordnungLoeschen"))
            return;

        // Saves the integration and the selected mapping first. The detail refresh below reloads
        // both from the server.
        SaveIntegration(AktIntegration);

        LohnRequest request = new()
        {
            BridalorIntegrationRecruiteeFeld = feldMapping,
        };
        _ = WebApiLohn.Execute(LohnRequestXamarin.eCommand.RemoveBridalorIntegrationRecruiteeFeld, request);

        // Reloads the mappings from the server instead of removing the row locally. Parent must be
        // set, as it is dereferenced without a check.
        Parent!.ParentPage.RefreshData(MyPageBackgroundWorker.eAction.RefreshDetails);
    }

    internal void SelectFeldRecruitee(DataBridalorIntegrationRecruiteeFeld? feldMapping)
    {
        if (feldMapping == null)
            return;

        // Offers the Recruitee fields read from the last chosen sample record. The list is empty
        // until Berechnen has completed with a selection.
        DlgFeldRecruiteeAuswaehlen dlg = new(new RadObservableCollection<DataRecruiteeFeld>(TableFelder));
        dlg.ShowDialog(); 
        if (dlg.Auswahl == null)
            return;

        // Name and kind come from the chosen field and are saved at once.
        feldMapping.RecruiteeFeldName = dlg.Auswahl.Name;
        feldMapping.RecruiteeFeldKind = dlg.Auswahl.Kind;
        SaveFeldMapping(feldMapping);
    }

    internal void SelectFeldBridalor(DataBridalorIntegrationRecruiteeFeld? feldMapping)
    {
        if (feldMapping == null)
            return;

        // Offers internal fields that no mapping uses yet, plus the field this mapping already
        // holds. Example: mappings use A and B, this one holds B, and fields A, B and C exist; the
        // dialog shows B and C.
        DlgFeldBridalorAuswaehlen dlg = new(new RadObservableCollection<DataLohnAuswertungEinstellungenFeld>(TableFelderBridalor.Where(p => !TableFeldMappings.Any(q => q.BridalorFeldName == p.FeldName) || (p.FeldName == feldMapping.BridalorFeldName))));
        dlg.ShowDialog();
        if (dlg.Auswahl == null)
            return;

        feldMapping.BridalorFeldName = dlg.Auswahl.FeldName;
        // Uses FeldBeschreibung, or BezeichnungGlobal when FeldBeschreibung is null, empty or
        // whitespace.
        feldMapping.BeschreibungFeldBridalor = (string.IsNullOrWhiteSpace(dlg.Auswahl.FeldBeschreibung) ? dlg.Auswahl.BezeichnungGlobal : dlg.Auswahl.FeldBeschreibung);
        SaveFeldMapping(feldMapping);
    }

    internal void SaveFeldMapping(DataBridalorIntegrationRecruiteeFeld? item)
    { 
        if (item == null)
            return;
        // Mappings without a stored sequence number are skipped, as in SaveIntegration.
        if (item.BridalorIntegrationRecruiteeFeldLfdNr < 1)
            return;

        LohnRequest request = new()
        {
            BridalorIntegrationRecruiteeFeld = item,
        };
        _ = WebApiLohn.Execute(LohnRequestXamarin.eCommand.UpdateBridalorIntegrationRecruiteeFeld, request);
    }

    /// <summary>
    /// Reloads one mapping from the server. The reply goes to CopyFrom on the same object rather
    /// than replacing it in TableFeldMappings.
    /// </summary>
    internal void SelectFeldMapping(DataBridalorIntegrationRecruiteeFeld item)
    {
        LohnRequest request = new()
        {
            BridalorIntegrationRecruiteeFeld = item,
        };
        LohnResult? r = WebApiLohn.Execute(LohnRequestXamarin.eCommand.SelectBridalorIntegrationRecruiteeFeld, request);
        item.CopyFrom(r?.BridalorIntegrationRecruiteeFeld);
    }

    internal void OnAuswahlBewerbungClick()
    {
        DlgDokumenttypAuswaehlen dlg = new(new RadObservableCollection<DataLohnBridalorDokumenttyp>(TableDokumenttypen));
        dlg.ShowDialog();
        if (dlg.Auswahl == null)
            return;

        // Only AktIntegration changes here. The choice reaches the server with the next
        // SaveIntegration, for example on page exit. CheckButtons refreshes StichwortBewerbung.
        AktIntegration.FkLohnPersonalakteStichwortPostartBewerbungLfdNr = dlg.Auswahl.FkLohnPersonalakteStichwortPostartLfdNr;
        CheckButtons();
    }

    internal void OnAuswahlLebenslaufClick()
    {
        DlgDokumenttypAuswaehlen dlg = new(new RadObservableCollection<DataLohnBridalorDokumenttyp>(TableDokumenttypen));
        dlg.ShowDialog();
        if (dlg.Auswahl == null)
            return;

        // Same flow as for the other document type, updating StichwortLebenslauf.
        AktIntegration.FkLohnPersonalakteStichwortPostartLebenslaufLfdNr = dlg.Auswahl.FkLohnPersonalakteStichwortPostartLfdNr;
        CheckButtons();
    }

    public string? StichwortBewerbung
    {
        get { return _stichwortBewerbung; }
        set { SetProperty(ref _stichwortBewerbung, value); }
    }

    public string? StichwortLebenslauf
    {
        get { return _stichwortLebenslauf; }
        set { SetProperty(ref _stichwortLebenslauf, value); }
    }

    /// <summary>
    /// True without write rights or while AktIntegration has number 0. Example: with rights and
    /// number 0, IsReadOnly is true and IsReadWrite is false.
    /// </summary>
    public bool IsReadOnly
    {
        get
        {
            return (!_isWriteAccess) || (AktIntegration.BridalorIntegrationRecruiteeLfdNr == 0);
        }
    }

    /// <summary>
    /// Depends on rights alone, so selection controls stay usable while no integration is stored.
    /// </summary>
    public bool IsReadOnlySelect
    {
        get
        {
            return (!_isWriteAccess);
        }
    }

    public bool IsReadWrite
    {
        get
        {
            return (_isWriteAccess && (AktIntegration.BridalorIntegrationRecruiteeLfdNr > 0));
        }
    }

    public bool IsWriteAccess
    {
        get
        {
            return _isWriteAccess;
        }
    }

    public bool IsEnabled
    {
        get
        {
            return (AktIntegration.BridalorIntegrationRecruiteeLfdNr > 0);
        }
    }

    /// <summary>
    /// Filled only on the Berechnen path of EndRefresh.
    /// </summary>
    public List<DataRecruiteeFeld> TableFelder { get; private set; }
    public RadObservableCollection<DataBridalorIntegrationRecruiteeFeld> TableFeldMappings { get; set; }
    public RadObservableCollection<DataBridalorIntegrationRecruitee> TableIntegrationen { get; set; }
    public RadObservableCollection<DataLohnAuswertungEinstellungenFeld> TableFelderBridalor { get; set; }
    public RadObservableCollection<DataLohnBridalorDokumenttyp> TableDokumenttypen { get; set; }
    public DataBridalorIntegrationRecruitee AktIntegration { get; set; }
    public RadObservableCollection<DataCombobox<DataBridalorIntegrationRecruiteeFeld.eRecruiteeFeldArt>> TableRecruiteeFeldArt { get; set; }

    /// <summary>
    /// Set by the page. SaveIntegration tolerates it being unset, but RemoveFeldMapping
    /// dereferences it.
    /// </summary>
    public PageLohnEinstellungenIntegrationenRecruitee Parent { get; set; } = null!;

    #endregion
}
