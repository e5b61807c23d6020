/*
 * Holds the state for a payroll task screen that shows requested changes to employee master data
 * next to an inbox of dashboard documents. LoadDokumente reads Result, so Result must be set
 * before it is called. LoadDokumente fills the inbox, copies the first document into Document,
 * picks the matching document type and then sets IsReadOnly. Kategorie, SelectedKategorie and
 * IsReadOnly are linked: setting Kategorie re-filters FilteredDokumenttyp, and setting
 * SelectedKategorie writes its key into Document and re-checks CommandSave.
 * RemoveFelderOhneAenderung trims a changed-field list to the rows the user accepted in
 * AenderungsZeilen.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Security.Policy;
using System.Windows;
using drateTro.Global;
using drateTro.UserControls;
using privoRo.Lohn;
using privoRo.Lohn.Dashboard;
using privoRo.Lohn.Mitarbeiterportal;
using privoRo.Lohn.Personalstammdaten;
using privoRo.Lohn.Workflow;
using static norbeVo.Workflows.Templates.DataWorkflowStammdatenpflegeMitarbeiter;
using static privoRo.Global.MyGlobalEnums;

namespace drateTro.LohnAufgabenModel
{
    public class ModelLohnAufgabenAenderungenBase : ModelLohnAufgabenBase
    {
        /// <summary>
        /// Creates every collection and an empty Document up front, so that LoadDokumente,
        /// FeldHatAenderungen and RefreshDokumenttypen find non-null objects even before any data
        /// arrives.
        /// </summary>
        public ModelLohnAufgabenAenderungenBase(DataWorkflowAufgabeClient dataWorkflowAufgabeClient) : base(dataWorkflowAufgabeClient)
        {
            AenderungsZeilen = new Telerik.Windows.Data.RadObservableCollection<ModelAenderungsElement>();
            DokumentePosteingang = new Telerik.Windows.Data.RadObservableCollection<DataDashboardDokument>();
            Document = new DataDashboardDokument();
            AllDokumenttyp = new Telerik.Windows.Data.ObservableItemCollection<DataLohnBridalorDokumenttyp>();
            FilteredDokumenttyp = new Telerik.Windows.Data.ObservableItemCollection<DataLohnBridalorDokumenttyp>();
        }

        Telerik.Windows.Data.RadObservableCollection<DataLohnBridalorDokumenttyp> _allDokumenttyp;

        Telerik.Windows.Data.RadObservableCollection<ModelAenderungsElement> _aenderungsZeilen;
        public Telerik.Windows.Data.RadObservableCollection<ModelAenderungsElement> AenderungsZeilen
        {
            get => _aenderungsZeilen;
            set => SetProperty(ref _aenderungsZeilen, value);
        }

        bool _showUploadedDocuments;
        public bool ShowUploadedDocuments
        {
            get => _showUploadedDocuments;
            set => SetProperty(ref _showUploadedDocuments, value);
        }

        /// <summary>
        /// Looks up the change row for feldName and returns whether it is marked for taking over,
        /// plus its old, requested and new value. With no matching row it returns (false, "", "",
        /// ""). SingleOrDefault throws if two rows share the same FeldName.
        /// </summary>
        public (bool, string, string, object) FeldHatAenderungen(string feldName)
        {
            var aenderung = AenderungsZeilen.SingleOrDefault(a => a.FeldName == feldName);

            if (aenderung == null)
            {
                return (false, "", "", "");
            }

            return (aenderung.IsUebernehmen, aenderung.AlterWert, aenderung.AngefragterWert, aenderung.NeuerWert);
        }

        Telerik.Windows.Data.RadObservableCollection<DataDashboardDokument> _dokumentePosteingang;
        public Telerik.Windows.Data.RadObservableCollection<DataDashboardDokument> DokumentePosteingang
        {
            get => _dokumentePosteingang;
            set => SetProperty(ref _dokumentePosteingang, value);
        }

        /// <summary>
        /// With no documents, Document, the category and the type list keep their previous
        /// contents, and only the filter and the read-only state are recomputed.
        /// </summary>
        protected void LoadDokumente()
        {
            DokumentePosteingang.Replace(Result?.DashboardDokument);

            if (DokumentePosteingang.Count > 0)
            {
                // Fills the existing Document instance from the first inbox entry instead of
                // replacing the reference, then points the viewer at that document's Id.
                Document.CopyFrom(DokumentePosteingang.First());
                CurrentViewer.DmsDocumentBase = new DataDmsDocumentBase() { Id = Document.Id };

                // Only types with a key above zero are kept. When Result has no type list, the
                // previous AllDokumenttyp stays.
                if (Result?.BridalorDokumenttypen != null)
                {
                    AllDokumenttyp = new Telerik.Windows.Data.RadObservableCollection<DataLohnBridalorDokumenttyp>(
                        Result.BridalorDokumenttypen.Where(a => a.FkLohnPersonalakteStichwortPostartLfdNr > 0));
                }

                // Finds the type whose key equals the document's key. There is no break, so if
                // several types match, the last one wins. Setting Kategorie re-filters the list,
                // and setting SelectedKategorie writes the same key back to Document and re-checks
                // CommandSave.
                foreach (var item in AllDokumenttyp)
                {
                    if (item.FkLohnPersonalakteStichwortPostartLfdNr == Document.FkLohnPersonalakteStichwortPostartLfdNr)
                    {
                        Kategorie = item.BezeichnungGlobal;
                        SelectedKategorie = item;
                    }
                }
            }

            RefreshDokumenttypen();
            // The document is read-only unless it grants write access, already has a type key of
            // at least 1 and IsFestgeschrieben is false. For example, Zugriff Write, key 3 and
            // IsFestgeschrieben false give IsReadOnly false.
            IsReadOnly = Document.Zugriff != eZugriff.Write || Document.FkLohnPersonalakteStichwortPostartLfdNr < 1 || Document.IsFestgeschrieben;
        }

        MySingleFileViewerLohn _currentViewer;
        /// <summary>
        /// Created on first access with no margin or padding and with printing shown. LoadDokumente
        /// sets its document, so reading it there creates it.
        /// </summary>
        public MySingleFileViewerLohn CurrentViewer
        {
            get
            {
                if (_currentViewer == null)
                {
                    _currentViewer = new MySingleFileViewerLohn
                    {
                        Margin = new Thickness(0, 0, 0, 0),
                        Padding = new Thickness(0, 0, 0, 0),
                        IsPrintVisible = true
                    };
                }

                return _currentViewer;
            }
        }

        string _kategorie;
        public string Kategorie
        {
            get => _kategorie;
            // Re-filters the type list on every assignment, even when the value is unchanged.
            // KategorieVisibility is named with the change because it reads _kategorie.
            set
            {
                SetPropertyEx(ref _kategorie, value,
                    nameof(this.KategorieVisibility),
                    null, null,
                    nameof(Kategorie));
                RefreshDokumenttypen();
            }
        }

        /// <summary>
        /// A null upload also counts as not KeinUpload, so it yields true whenever the inbox has
        /// documents.
        /// </summary>
        internal bool IsUploadedDocumentsVisible(eUpload? upload)
        {
            return upload != eUpload.KeinUpload && DokumentePosteingang.Count > 0;
        }

        DataDashboardDokument _document;
        public DataDashboardDokument Document
        {
            get => _document;
            set => SetProperty(ref _document, value);
        }

        bool _isReadOnly;
        public bool IsReadOnly
        {
            get => _isReadOnly;
            // IsReadWrite and KategorieVisibility both read _isReadOnly, so they are named along
            // with the change.
            set => SetPropertyEx(ref _isReadOnly, value,
                nameof(this.IsReadWrite),
                nameof(this.KategorieVisibility), null,
                nameof(this.IsReadOnly));
        }

        public LohnResult Result { get; set; }

        DataLohnBridalorDokumenttyp _selectedKategorie;
        public DataLohnBridalorDokumenttyp SelectedKategorie
        {
            get => _selectedKategorie;
            // A null value stores key 0 in Document. IsReadOnly is not recomputed here; only the
            // save command's enabled state is refreshed.
            set
            {
                SetProperty(ref _selectedKategorie, value);
                this.Document.FkLohnPersonalakteStichwortPostartLfdNr = value?.FkLohnPersonalakteStichwortPostartLfdNr ?? 0;
                CommandSave.InvalidateCanExecute();
            }
        }

        /// <summary>
        /// Brings the changed-field list in line with the user's choices. Fields whose row is not
        /// checked are removed, and checked ones get the new value written into the slot that
        /// matches its runtime type. Fields without a row in AenderungsZeilen stay as they are.
        /// </summary>
        protected void RemoveFelderOhneAenderung(DataMitarbeiterportalMitarbeiterstammdaten mitarbeiterportalMitarbeiterstammdaten)
        {
            var removeFelds = new List<DataPersonalakteTrackChanges.DataPersonalakteFeld>();

            foreach (var zeile in AenderungsZeilen)
            {
                var (Checked, _, _, NewValue) = FeldHatAenderungen(zeile.FeldName);

                // Matching is by exact, case-sensitive Feldname. SingleOrDefault throws if the
                // list holds the same name twice.
                var data = mitarbeiterportalMitarbeiterstammdaten.ListFelderGeaendert.SingleOrDefault(a => a.Feldname.Equals(zeile.FeldName));

                if (data != null)
                {
                    if (Checked == false)
                    {
                        removeFelds.Add(data);
                    }
                    else
                    {
                        // Only string, int and DateTime values are written. A null value or any
                        // other type leaves the entry's stored values unchanged, and the entry is
                        // still kept.
                        switch (NewValue)
                        {
                            case string WertNeu:
                                data.WertNeu = WertNeu;
                                break;
                            case int WertInt:
                                data.WertInt = WertInt;
                                break;
                            case DateTime WertDatum:
                                data.WertDatum = WertDatum;
                                break;
                        }
                    }
                }
            }

            foreach (var item in removeFelds)
            {
                mitarbeiterportalMitarbeiterstammdaten.ListFelderGeaendert.Remove(item);
            }
        }

        Telerik.Windows.Controls.DelegateCommand _commandSave;
        public Telerik.Windows.Controls.DelegateCommand CommandSave
        {
            get
            {
                // Created on first access. CanExecuteCommandSave is re-evaluated when the
                // SelectedKategorie setter calls InvalidateCanExecute.
                return _commandSave ?? (_commandSave = new Telerik.Windows.Controls.DelegateCommand(ExecuteCommandSave, CanExecuteCommandSave));
            }
        }


        /// <summary>
        /// When uploaded documents are shown, saving needs a selected type with a key above zero.
        /// Otherwise saving is always allowed.
        /// </summary>
        public virtual bool CanExecuteCommandSave(object obj)
        {
            if (ShowUploadedDocuments)
            {
                return SelectedKategorie != null && SelectedKategorie.FkLohnPersonalakteStichwortPostartLfdNr > 0;
            }
            else
            {
                return true;
            }
        }

        /// <summary>
        /// Has no effect in this class; because it is virtual, a subclass can supply the save.
        /// </summary>
        public virtual void ExecuteCommandSave(object obj)
        {
        }

        /// <summary>
        /// Visible only for a non-blank category on a writable document, so a read-only view hides
        /// it.
        /// </summary>
        public Visibility KategorieVisibility
        {
            get
            {
                if (!String.IsNullOrWhiteSpace(this._kategorie) && !this._isReadOnly)
                {
                    return Visibility.Visible;
                }
                else
                {
                    return Visibility.Collapsed;
                }
            }
        }

        public Telerik.Windows.Data.RadObservableCollection<DataLohnBridalorDokumenttyp> FilteredDokumenttyp { get; set; }

        public Telerik.Windows.Data.RadObservableCollection<DataLohnBridalorDokumenttyp> AllDokumenttyp
        {
            // Recreated empty if read while null, for example after being set to null.
            get => _allDokumenttyp ?? (_allDokumenttyp = new Telerik.Windows.Data.RadObservableCollection<DataLohnBridalorDokumenttyp>());
            set => SetProperty(ref _allDokumenttyp, value);
        }

        /// <summary>
        /// With no category, all types are shown. Otherwise only types whose BezeichnungGlobal
        /// contains Kategorie are kept, ignoring case under current-culture rules, so "lohn"
        /// matches "Lohnabrechnung". Types with a null BezeichnungGlobal drop out, because a null
        /// IndexOf result never compares above -1.
        /// </summary>
        public void RefreshDokumenttypen()
        {
            if (string.IsNullOrEmpty(Kategorie))
            {
                FilteredDokumenttyp.Replace(AllDokumenttyp);
            }
            else
            {
                FilteredDokumenttyp.Replace(AllDokumenttyp.Where(a => Kategorie != null && a.BezeichnungGlobal?.IndexOf(Kategorie, StringComparison.CurrentCultureIgnoreCase) > -1));
            }
        }

        public bool IsReadWrite => !_isReadOnly;
    }
}
