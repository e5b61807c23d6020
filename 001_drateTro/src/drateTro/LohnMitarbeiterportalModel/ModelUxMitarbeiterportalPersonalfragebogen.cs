/*
 * View model for the employee portal questionnaire: it loads the employee's master data, the
 * option lists for its combo boxes and the inbox documents, and it saves the master data. A
 * background worker first calls BeginRefresh, which runs the web API command and stores the reply
 * in _result, then calls EndRefresh with the same action to apply that reply to the bound
 * properties. On load, the documents are grouped by Art into a dictionary and a category list.
 * Choosing a category through SelectedKategorie refills TableCurrentDocuments from that
 * dictionary. On save, the page index moves forward.
 */
#region Using ...

using drateTro.Global;
using drateTro.GlobalPages;
using drateTro.LohnMitarbeiterportalPages;
using drateTro.WebApi;
using privoRo.Global;
using privoRo.Lohn;
using privoRo.Lohn.Mitarbeiterportal;
using Telerik.Windows.Data;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;

#endregion

namespace drateTro.LohnMitarbeiterportalModel
{
    public class ModelUxMitarbeiterportalPersonalfragebogen : BindableBase, IMyModelBackgroundWorker
    {
        #region ... Variablen

        public UxMitarbeiterportalPersonalfragebogen ParentPage;
        /// <summary>
        /// Shared between BeginRefresh and EndRefresh: the first writes it and the second reads it,
        /// so the two must be called as a pair with the same action.
        /// </summary>
        LohnResult _result;
        DataMitarbeiterportalMitarbeiterstammdaten _mitarbeiterStammdaten;
        DataLohnMandantMitarbeiterStammClient _mandantMitarbeiterStammClient;
        /// <summary>
        /// The questionnaire page index. IsLastPage compares it against 3, and a Save in EndRefresh
        /// increments it.
        /// </summary>
        int _selectedIndex;
        BindableBase _currentView;
        RadObservableCollection<DataComboboxAuswahl<int>> _tableGeschlechter;
        RadObservableCollection<DataComboboxAuswahl<int>> _tableFamilienstand;
        RadObservableCollection<DataComboboxAuswahl<int>> _tableStaatsangehoerigkeit;
        RadObservableCollection<DataComboboxAuswahl<int>> _tableSchulabschluss;
        RadObservableCollection<DataComboboxAuswahl<int>> _tableAusbildungsabschluss;
        RadObservableCollection<DataComboboxAuswahl<int>> _tableKonfession;
        RadObservableCollection<DataComboboxAuswahl<int>> _tableKK;
        RadObservableCollection<DataComboboxAuswahl<int>> _tableStaaten;
        RadObservableCollection<DataCombobox<DataLohnMonatsdatenVorerfassungMitarbeiterStammdaten.eWeiteresArbeitsverhaeltnis>> _tableWeiteresArbeitsverhaeltnis;
        ObservableCollection<DokumentKategorie> _tableDocumentKategorien;
        /// <summary>
        /// Documents grouped by their Art. It is rebuilt in EndRefresh, and UpdateDocumentsList
        /// looks up the selected category's Art in it.
        /// </summary>
        Dictionary<DataMitarbeiterportalDokumentPosteingang.eArt, List<DataMitarbeiterportalDokumentPosteingang>> _dictionaryMitarbeiterportalDokumentPosteingang;
        DokumentKategorie _selectedKategorie;

        #endregion

        #region ... Properties ...

        public DataMitarbeiterportalMitarbeiterstammdaten MitarbeiterStammdaten
        {
            get { return _mitarbeiterStammdaten; }
            set { SetProperty(ref _mitarbeiterStammdaten, value); }
        }

        public DataLohnMandantMitarbeiterStammClient MandantMitarbeiterStammClient
        {
            get => _mandantMitarbeiterStammClient;
            set => SetProperty(ref _mandantMitarbeiterStammClient, value);
        }

        public RadObservableCollection<DataMitarbeiterportalDokumentPosteingang> TableMitarbeiterportalDokumentPosteingang { get; private set; }

        public RadObservableCollection<DataMitarbeiterportalDokumentPosteingang> TableCurrentDocuments { get; private set; }

        public BindableBase CurrentView
        {
            get { return _currentView; }
            set { SetProperty(ref _currentView, value); }
        }

        public int SelectedIndex
        {
            get { return _selectedIndex; }
            set { SetProperty(ref _selectedIndex, value); }
        }

        public RadObservableCollection<DataComboboxAuswahl<int>> TableGeschlechter
        {
            get { return _tableGeschlechter; }
            set { SetProperty(ref _tableGeschlechter, value); }
        }
        
        public RadObservableCollection<DataComboboxAuswahl<int>> TableFamilienstand
        {
            get => _tableFamilienstand;
            set => SetProperty(ref _tableFamilienstand, value);
        }

        public RadObservableCollection<DataComboboxAuswahl<int>> TableSchulabschluss
        {
            get => _tableSchulabschluss;
            set => SetProperty(ref _tableSchulabschluss, value);
        }

        public RadObservableCollection<DataComboboxAuswahl<int>> TableAusbildungsabschluss
        {
            get => _tableAusbildungsabschluss;
            set => SetProperty(ref _tableAusbildungsabschluss, value);
        }

        public RadObservableCollection<DataComboboxAuswahl<int>> TableKonfession
        {
            get => _tableKonfession;
            set => SetProperty(ref _tableKonfession, value);
        }

        public RadObservableCollection<DataComboboxAuswahl<int>> TableKK
        {
            get => _tableKK;
            set => SetProperty(ref _tableKK, value);
        }

        public RadObservableCollection<DataComboboxAuswahl<int>> TableStaaten
        {
            get => _tableStaaten;
            set => SetProperty(ref _tableStaaten, value);
        }

        public RadObservableCollection<DataComboboxAuswahl<int>> TableStaatsangehoerigkeit
        {
            get => _tableStaatsangehoerigkeit;
            set => SetProperty(ref _tableStaatsangehoerigkeit, value);
        }

        public RadObservableCollection<DataCombobox<DataLohnMonatsdatenVorerfassungMitarbeiterStammdaten.eWeiteresArbeitsverhaeltnis>> TableWeiteresArbeitsverhaeltnis
        {
            get => _tableWeiteresArbeitsverhaeltnis;
            set => SetProperty(ref _tableWeiteresArbeitsverhaeltnis, value);
        }

        /// <summary>
        /// The setter calls UpdateDocumentsList every time, even when the value is unchanged, so
        /// assigning null empties TableCurrentDocuments.
        /// </summary>
        public DokumentKategorie SelectedKategorie
        {
            get => _selectedKategorie;
            set
            {
                SetProperty(ref _selectedKategorie, value);
                UpdateDocumentsList();
            }
        }

        public Dictionary<DataMitarbeiterportalDokumentPosteingang.eArt, List<DataMitarbeiterportalDokumentPosteingang>> DictionaryMitarbeiterportalDokumentPosteingang
        {
            get => _dictionaryMitarbeiterportalDokumentPosteingang;
            set => SetProperty(ref _dictionaryMitarbeiterportalDokumentPosteingang, value);
        }

        public ObservableCollection<DokumentKategorie> TableDocumentKategorien
        {
            get => _tableDocumentKategorien;
            internal set => SetProperty(ref _tableDocumentKategorien, value);
        }

        public DataMitarbeiterportalDokumentPosteingang.eArt LastSelectedKategorie { get; private set; }

        public ModelBridalorFelder AktModelFelder { get; set; }

        #endregion

        #region ... Konstruktor ...

        /// <summary>
        /// Every collection and data object is created here, so bindings see non-null instances
        /// before the first load. Only TableWeiteresArbeitsverhaeltnis is filled now, from the
        /// static list of its data type; the rest stay empty until EndRefresh handles
        /// RefreshDetails.
        /// </summary>
        public ModelUxMitarbeiterportalPersonalfragebogen()
        {
            MitarbeiterStammdaten = new DataMitarbeiterportalMitarbeiterstammdaten();
            MandantMitarbeiterStammClient = new DataLohnMandantMitarbeiterStammClient();
            AktModelFelder = new ModelBridalorFelder();
            DictionaryMitarbeiterportalDokumentPosteingang = new Dictionary<DataMitarbeiterportalDokumentPosteingang.eArt, List<DataMitarbeiterportalDokumentPosteingang>>();
            
            TableMitarbeiterportalDokumentPosteingang = new RadObservableCollection<DataMitarbeiterportalDokumentPosteingang>();
            TableCurrentDocuments = new RadObservableCollection<DataMitarbeiterportalDokumentPosteingang>();

            TableGeschlechter = new RadObservableCollection<DataComboboxAuswahl<int>>();
            TableFamilienstand = new RadObservableCollection<DataComboboxAuswahl<int>>();
            TableStaatsangehoerigkeit = new RadObservableCollection<DataComboboxAuswahl<int>>();
            TableWeiteresArbeitsverhaeltnis = new RadObservableCollection<DataCombobox<DataLohnMonatsdatenVorerfassungMitarbeiterStammdaten.eWeiteresArbeitsverhaeltnis>>(DataLohnMonatsdatenVorerfassungMitarbeiterStammdaten.TableWeiteresArbeitsverhaeltnis);

            TableSchulabschluss = new RadObservableCollection<DataComboboxAuswahl<int>>();
            TableAusbildungsabschluss = new RadObservableCollection<DataComboboxAuswahl<int>>();
            TableKonfession = new RadObservableCollection<DataComboboxAuswahl<int>>();
            TableKK = new RadObservableCollection<DataComboboxAuswahl<int>>();
            TableDocumentKategorien = new ObservableCollection<DokumentKategorie>();
            TableStaaten = new RadObservableCollection<DataComboboxAuswahl<int>>();
        }

        #endregion

        #region ... Methoden ...

        internal bool IsLastPage()
        {
            // Index 3 counts as the last page. For example, after three Save round trips starting
            // from 0, this returns true.
            return SelectedIndex == 3;
        }

        /// <summary>
        /// Von IMyModel
        /// </summary>
        /// <param name="action"></param>
        public void BeginRefresh(drateTro.GlobalPages.MyPageBackgroundWorker.eAction action)
        {
            // Only RefreshDetails and Save send a request. Any other action leaves _result as it
            // was.
            switch (action)
            {
                case MyPageBackgroundWorker.eAction.RefreshDetails:
                    var request = new LohnRequest();
                    // The request carries no data; the command alone selects the first-entry
                    // master data.
                    _result = WebApiLohn.Execute(LohnRequestXamarin.eCommand.SelectMitarbeiterportalStammdatenErsterfassung, request);
                    break;
                case MyPageBackgroundWorker.eAction.Save:
                    var requestUpdate = new LohnRequest();
                    // The current MitarbeiterStammdaten instance, as edited through the bindings,
                    // is what gets sent.
                    requestUpdate.MitarbeiterportalMitarbeiterstammdaten = MitarbeiterStammdaten;
                    _result = WebApiLohn.Execute(LohnRequestXamarin.eCommand.UpdateMitarbeiterportalStammdatenErsterfassung, requestUpdate);
                    break;
            }
        }
        /// <summary>
        /// Von IMyModel
        /// </summary>
        /// <param name="action"></param>
        public void EndRefresh(drateTro.GlobalPages.MyPageBackgroundWorker.eAction action)
        {
            switch (action)
            {
                case MyPageBackgroundWorker.eAction.RefreshDetails:
 
                    // The reply is copied into the existing instances, so the
                    // MitarbeiterStammdaten and MandantMitarbeiterStammClient references stay the
                    // same and no setter runs for them.
                    MitarbeiterStammdaten.CopyFrom(_result.MitarbeiterportalMitarbeiterstammdaten);
                    MandantMitarbeiterStammClient.CopyFrom(_result.MandantMitarbeiterStammClient);

                    // These three lists are replaced with new collections through their setters.
                    // The lists further below are instead refilled in place with Replace.
                    TableGeschlechter = new RadObservableCollection<DataComboboxAuswahl<int>>(MandantMitarbeiterStammClient.ListeGeschlecht);
                    TableFamilienstand = new RadObservableCollection<DataComboboxAuswahl<int>>(MandantMitarbeiterStammClient.ListeFamilienstand);
                    TableStaatsangehoerigkeit = new RadObservableCollection<DataComboboxAuswahl<int>>(MandantMitarbeiterStammClient.ListeStaatsangehoerigkeit);

                    TableMitarbeiterportalDokumentPosteingang.Replace(_result.MitarbeiterportalDokumentPosteingang);

                    // Rebuild the grouping from scratch. For example, documents d1 (Art A), d2
                    // (Art B) and d3 (Art A) give A → [d1, d3] and B → [d2].
                    DictionaryMitarbeiterportalDokumentPosteingang.Clear();
                    foreach (var dokument in TableMitarbeiterportalDokumentPosteingang)
                    {
                        if (DictionaryMitarbeiterportalDokumentPosteingang.ContainsKey(dokument.Art))
                        {
                            DictionaryMitarbeiterportalDokumentPosteingang[dokument.Art].Add(dokument);
                        }
                        else
                        {
                            DictionaryMitarbeiterportalDokumentPosteingang.Add(dokument.Art, new List<DataMitarbeiterportalDokumentPosteingang>());
                            DictionaryMitarbeiterportalDokumentPosteingang[dokument.Art].Add(dokument);
                        }
                    }

                    // One category is added per dictionary key that has an entry in TableArten. A
                    // key with no entry there gets no category but stays in the dictionary.
                    // SingleOrDefault throws if TableArten holds two entries with the same Wert.
                    TableDocumentKategorien.Clear();
                    foreach (var item in DictionaryMitarbeiterportalDokumentPosteingang)
                    {
                        var foundKategorie = DataMitarbeiterportalDokumentPosteingang.TableArten.SingleOrDefault(a => a.Wert == item.Key);
                        if (foundKategorie != null)
                        {
                            // DocumentCount is the size of the group. In the example above, A gets
                            // 2 and B gets 1.
                            TableDocumentKategorien.Add(new DokumentKategorie
                            {
                                Art = foundKategorie.Wert,
                                DisplayName = foundKategorie.BezeichnungGlobal,
                                DocumentCount = item.Value.Count
                            });
                        }
                    }

                    // This restores the category whose Art equals LastSelectedKategorie. If none
                    // matches, SingleOrDefault gives null, and the setter then clears
                    // TableCurrentDocuments.
                    SelectedKategorie = TableDocumentKategorien.SingleOrDefault(a => a.Art == LastSelectedKategorie);

                    TableSchulabschluss.Replace(MandantMitarbeiterStammClient.ListeSchulabschluss);
                    TableAusbildungsabschluss.Replace(MandantMitarbeiterStammClient.ListeAusbildungsabschluss);
                    TableKonfession.Replace(MandantMitarbeiterStammClient.ListeReligion);
                    TableKK.Replace(MandantMitarbeiterStammClient.ListeKrankenkasse);
                    TableStaaten.Replace(MandantMitarbeiterStammClient.ListeStaatsname2);

                    break;
                case MyPageBackgroundWorker.eAction.Save:
                    
                    // After the save request, the questionnaire moves on by one page.
                    SelectedIndex++;
                    
                    break;
            }
        }

        /// <summary>
        /// Fills TableCurrentDocuments with the documents of the selected category, or leaves it
        /// empty when no category is selected.
        /// </summary>
        void UpdateDocumentsList()
        {
            TableCurrentDocuments.Clear();
            if (SelectedKategorie != null)
            {
                // The indexer requires SelectedKategorie.Art to be a key of the dictionary. That
                // holds for categories built in EndRefresh; any other Art throws
                // KeyNotFoundException.
                var foundDokument = DictionaryMitarbeiterportalDokumentPosteingang[SelectedKategorie.Art];
                TableCurrentDocuments.Replace(foundDokument);
            }
        }

        #endregion

        /// <summary>
        /// One entry in the category list: the document type, its display name from TableArten, and
        /// how many documents of that type were loaded.
        /// </summary>
        public class DokumentKategorie
        {
            public DataMitarbeiterportalDokumentPosteingang.eArt Art { get; set; }
            public string DisplayName { get; set; }
            public int DocumentCount { get; set; }
        }
    }
}
