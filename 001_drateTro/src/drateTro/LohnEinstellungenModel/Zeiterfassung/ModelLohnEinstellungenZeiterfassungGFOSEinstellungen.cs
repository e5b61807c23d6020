/*
 * Backs a settings page that edits GFOS absence-time settings through the payroll web API.
 * BeginRefresh fetches the setting records and access rights into _result, and EndRefresh loads
 * them into TableGFOSEinstellungen and sets write access. Select loads one record with its absence
 * entries, builds a square matrix with one row and one column per entry, and rebuilds the grid
 * columns. InitMatrixGrid must have supplied the grid before Select runs. Clicking a cell cycles
 * its action, and SaveAktEinstellungen writes every non-empty cell back into the record and sends
 * it, including on page exit.
 */
using drateTro.Global;
using drateTro.GlobalPages;
using drateTro.LohnEinstellungenPages;
using drateTro.Session;
using drateTro.TelerikExtensions;
using drateTro.WebApi;
using privoRo.Global;
using privoRo.Lohn;
using privoRo.Lohn.Integrationen.Gfos;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Controls;
using System.Windows.Data;
using System.Windows.Media;
using Telerik.Windows.Controls;
using Telerik.Windows.Controls.GridView;
using Telerik.Windows.Data;
using MyGlobal = drateTro.Global.MyGlobal;

namespace drateTro.LohnEinstellungenModel.Zeiterfassung
{
    public class ModelLohnEinstellungenZeiterfassungGFOSEinstellungen : BindableBase
    {
        /// <summary>
        /// Filled from the web API result in BeginRefresh and queried for the write right in
        /// EndRefresh.
        /// </summary>
        private MyZugriffsrechte _zugriffsrechte;
        /// <summary>
        /// Carries the fetched data from BeginRefresh to EndRefresh. It is reset to null first, so
        /// a refresh for another action leaves nothing stale behind.
        /// </summary>
        private LohnResult _result;

        #region [ -> MyGfosFehlzeitenMatrix]

        /// <summary>
        /// One matrix row. GfosStammFehlzeit is the current-status entry, and Spalten holds one
        /// cell for every absence entry, in the same order as
        /// TableBridalorIntegrationGfosStammFehlzeiten.
        /// </summary>
        public class MyGfosFehlzeitenMatrix
        {
            public DataBridalorIntegrationGfosStammFehlzeitClient GfosStammFehlzeit { get; set; }
            public List<MyGfosFehlzeitSpalte> Spalten { get; set; }
        }

        /// <summary>
        /// One matrix cell. It pairs the target (column) absence entry with the action assigned for
        /// moving from the row's entry to it.
        /// </summary>
        public class MyGfosFehlzeitSpalte : BindableBase
        {
            private SolidColorBrush _background;
            private MyGlobalEnums.eAktionZeiterfassung _aktion;

            public DataBridalorIntegrationGfosStammFehlzeitClient DataBridalorIntegrationGfosStammFehlzeit { get; set; }

            public MyGlobalEnums.eAktionZeiterfassung Aktion
            {
                get { return _aktion; }
                set
                {
                    // AktionAbk is computed from _aktion, so it needs its own change notification
                    // or the cell text would not update after a click.
                    this.SetProperty(ref _aktion, value); OnPropertyChanged("AktionAbk");
                }
            }
            /// <summary>
            /// Short cell text for the action: Keine gives "", Beginn "B", Ende "E", BeginnUndEnde
            /// "BE", and any other value "".
            /// </summary>
            public string AktionAbk
            {
                get
                {
                    switch (_aktion)
                    {
                        case MyGlobalEnums.eAktionZeiterfassung.Keine: return "";
                        case MyGlobalEnums.eAktionZeiterfassung.Beginn: return "B";
                        case MyGlobalEnums.eAktionZeiterfassung.Ende: return "E";
                        case MyGlobalEnums.eAktionZeiterfassung.BeginnUndEnde: return "BE";
                        default: return "";
                    }
                }
            }
            public SolidColorBrush Background { get { return _background; } set { this.SetProperty(ref _background, value); } }
        }

        #endregion

        /// <summary>
        /// The page starts disabled and read-only until EndRefresh loads data and grants write
        /// access from the rights.
        /// </summary>
        public ModelLohnEinstellungenZeiterfassungGFOSEinstellungen() : base()
        {
            _zugriffsrechte = new MyZugriffsrechte();
            _result = null;

            AktGFOSEinstellungen = new DataBridalorIntegrationGfosEinstellungen();
            TableGFOSEinstellungen = new RadObservableCollection<DataBridalorIntegrationGfosEinstellungen>();
            IsReadWrite = false;
            IsEnabled = false;
        }

        /// <summary>
        /// Only RefreshChildPage triggers the fetch. The request is sent with no parameters, and
        /// the access rights are initialised from the same result.
        /// </summary>
        public void BeginRefresh(MyPageBackgroundWorker.eAction action)
        {
            _result = null;
            if (action == MyPageBackgroundWorker.eAction.RefreshChildPage)
            {
                LohnRequest req = new LohnRequest();
                _result = WebApiLohn.Execute(LohnRequestXamarin.eCommand.SelectAllFehlzeitenStammGFOSEinstellungen, req);
                _zugriffsrechte.Init(_result);
            }
        }

        /// <summary>
        /// Clears and refills the same collection instance, so anything bound to it stays bound. A
        /// null result, or one without settings, leaves the table empty. IsEnabled is reset here,
        /// and CheckButtons then recomputes it from the current record.
        /// </summary>
        public void EndRefresh(MyPageBackgroundWorker.eAction action)
        {
            if (action == MyPageBackgroundWorker.eAction.RefreshChildPage)
            {
                TableGFOSEinstellungen.Clear();
                IsEnabled = false;
                if (_result?.BridalorIntegrationGfosEinstellungen != null)
                {
                    TableGFOSEinstellungen.AddRange(_result.BridalorIntegrationGfosEinstellungen);
                }
                IsReadWrite = _zugriffsrechte.IsAccess("Lohn#Einstellungen#Fehlzeiten#GfosEinstellungen#Schreiben");
                CheckButtons();
            }
        }

        /// <summary>
        /// Inserts a new record for the session's current client group. The first record in the
        /// result is treated as the created one and appended to the table. Null is returned when
        /// the call yields no record.
        /// </summary>
        public DataBridalorIntegrationGfosEinstellungen NewEinstellungen()
        {
            LohnRequest req = new LohnRequest();
            req.BridalorIntegrationGfosEinstellungen = new DataBridalorIntegrationGfosEinstellungen();
            req.BridalorIntegrationGfosEinstellungen.FkBridalorMandantGruppeLfdNr = MySession.AktMandant.BridalorMandantGruppeLfdNr;

            LohnResult result = WebApiLohn.Execute(LohnRequestXamarin.eCommand.InsertFehlzeitenStammGFOSEinstellung, req);
            if (result?.BridalorIntegrationGfosEinstellungen == null || result.BridalorIntegrationGfosEinstellungen.Count < 1)
            {
                return null;
            }

            DataBridalorIntegrationGfosEinstellungen data = result.BridalorIntegrationGfosEinstellungen[0];
            TableGFOSEinstellungen.Add(data);
            return data;
        }

        /// <summary>
        /// Loads the chosen record and its absence entries, then rebuilds the label list, the
        /// matrix and the grid columns in that order. Each later step reads what the earlier step
        /// produced.
        /// </summary>
        public void Select(DataBridalorIntegrationGfosEinstellungen einstellungen)
        {
            LohnRequest req = new LohnRequest();
            req.BridalorIntegrationGfosEinstellungen = einstellungen;

            LohnResult result = WebApiLohn.Execute(LohnRequestXamarin.eCommand.SelectFehlzeitenStammGFOSEinstellung, req);
            // This copies into the existing AktGFOSEinstellungen instance instead of replacing it,
            // so bindings held on that instance stay valid. A null result clears it.
            AktGFOSEinstellungen.CopyFrom(result?.BridalorIntegrationGfosEinstellungen);

            // Called after the copy, so a cleared or unsaved record (number 0) disables the
            // buttons.
            CheckButtons();

            TableBridalorIntegrationGfosStammFehlzeiten.Clear();

            // ------------------------------------------------------------------------
            // -> Header
            if (result?.BridalorIntegrationGfosStammFehlzeiten != null)
            {
                foreach (DataBridalorIntegrationGfosStammFehlzeit row in result.BridalorIntegrationGfosStammFehlzeiten)
                {
                    DataBridalorIntegrationGfosStammFehlzeitClient dataClient = new DataBridalorIntegrationGfosStammFehlzeitClient();
                    dataClient.CopyFrom(row);

                    // The row label is normally the GFOS key. An entry whose key is "0" is shown
                    // by its description instead, because that key carries no readable code.
                    dataClient.AbkuerzungSchluessel = row.GfosSchluessel;
                    if (row.GfosSchluessel == "0")
                    {
                        dataClient.AbkuerzungSchluessel = row.GfosBezeichnung;
                    }

                    TableBridalorIntegrationGfosStammFehlzeiten.Add(dataClient);
                }
            }

            // -------------------------------------------------------------------------------
            // -> MatrixGrid
            GfosFehlzeitenMatrix.Clear();
            // For N entries this builds N rows of N cells, for example 4 entries give 16 cells.
            // Cell (row, column) takes the action of the assignment whose Alt number is the row
            // entry and whose Neu number is the column entry. With no such assignment the cell
            // stays Keine, and with several the first one wins.
            foreach (DataBridalorIntegrationGfosStammFehlzeitClient row in TableBridalorIntegrationGfosStammFehlzeiten)
            {
                MyGfosFehlzeitenMatrix gfosZuweisung = new MyGfosFehlzeitenMatrix()
                {
                    GfosStammFehlzeit = row,
                    Spalten = new List<MyGfosFehlzeitSpalte>()
                };

                // -> Spalten
                foreach (DataBridalorIntegrationGfosStammFehlzeitClient spalte in TableBridalorIntegrationGfosStammFehlzeiten)
                {
                    MyGfosFehlzeitSpalte myGfosZuweisungSpalte = new MyGfosFehlzeitSpalte()
                    {
                        Aktion = MyGlobalEnums.eAktionZeiterfassung.Keine,
                        DataBridalorIntegrationGfosStammFehlzeit = spalte
                    };

                    if (AktGFOSEinstellungen.FehlzeitMatrixZuordnung.Any(x => x.FkBridalorIntegrationGfosStammFehlzeitAltLfdNr == row.BridalorIntegrationGfosStammFehlzeitLfdNr && x.FkBridalorIntegrationGfosStammFehlzeitNeuLfdNr == spalte.BridalorIntegrationGfosStammFehlzeitLfdNr))
                    {
                        var aktZuweisung = AktGFOSEinstellungen.FehlzeitMatrixZuordnung.First(x => x.FkBridalorIntegrationGfosStammFehlzeitAltLfdNr == row.BridalorIntegrationGfosStammFehlzeitLfdNr && x.FkBridalorIntegrationGfosStammFehlzeitNeuLfdNr == spalte.BridalorIntegrationGfosStammFehlzeitLfdNr);
                        myGfosZuweisungSpalte.Aktion = aktZuweisung.Aktion;
                    }

                    gfosZuweisung.Spalten.Add(myGfosZuweisungSpalte);
                }

                GfosFehlzeitenMatrix.Add(gfosZuweisung);
            }

            // Requires MatrixGrid to be set by InitMatrixGrid beforehand, since the column rebuild
            // reads it.
            LoadMatrixGrid();
            // The header shows only when at least one absence entry was loaded.
            IsGridHeaderVisible = GfosFehlzeitenMatrix.Count > 0;
        }

        public void Save(DataBridalorIntegrationGfosEinstellungen einstellungen)
        {
            SaveAktEinstellungen(einstellungen);
        }

        /// <summary>
        /// Does nothing without a record, for an unsaved record (number below 1), or without write
        /// access. This makes the call from OnPageExit harmless in those cases. The cells are taken
        /// from GfosFehlzeitenMatrix as built by the last Select, whatever record is passed here.
        /// </summary>
        public void SaveAktEinstellungen(DataBridalorIntegrationGfosEinstellungen einstellungen)
        {
            if (einstellungen == null || einstellungen.BridalorIntegrationGfosEinstellungenLfdNr < 1 || !IsReadWrite)
            {
                return;
            }

            LohnRequest req = new LohnRequest();
            // req holds a reference to the record, so the assignment list rebuilt below is what
            // gets sent.
            req.BridalorIntegrationGfosEinstellungen = einstellungen;

            // The list is rebuilt from scratch, so cells set back to Keine disappear from the
            // saved record. For example, a 3×3 matrix with one cell at "B" saves exactly one
            // assignment.
            einstellungen.FehlzeitMatrixZuordnung.Clear();

            foreach (MyGfosFehlzeitenMatrix GfosKombination in GfosFehlzeitenMatrix)
            {
                // -> In Einstellung speichern
                foreach (MyGfosFehlzeitSpalte SpaltenGfos in GfosKombination.Spalten)
                {
                    if (SpaltenGfos.Aktion != MyGlobalEnums.eAktionZeiterfassung.Keine)
                    {
                        einstellungen.FehlzeitMatrixZuordnung.Add(new DataBridalorIntegrationGfosEinstellungen.DataFehlzeitMatrixZuordnung()
                        {
                            FkBridalorIntegrationGfosStammFehlzeitAltLfdNr = GfosKombination.GfosStammFehlzeit.BridalorIntegrationGfosStammFehlzeitLfdNr,
                            FkBridalorIntegrationGfosStammFehlzeitNeuLfdNr = SpaltenGfos.DataBridalorIntegrationGfosStammFehlzeit.BridalorIntegrationGfosStammFehlzeitLfdNr,
                            Aktion = SpaltenGfos.Aktion
                        });
                    }
                }
            }

            WebApiLohn.Execute(LohnRequestXamarin.eCommand.UpdateFehlzeitenStammGFOSEinstellung, req);
        }

        /// <summary>
        /// Asks for confirmation first and does nothing if it is declined. After removal the parent
        /// page reloads with RefreshChildPage, the action BeginRefresh and EndRefresh act on.
        /// Parent must therefore be set.
        /// </summary>
        public void Remove(DataBridalorIntegrationGfosEinstellungen einstellungen)
        {
            if (einstellungen == null ||
                !MyRadWindow.Confirm("GlobalHeader-AllgemeineEinstellungenLoeschen"))
            {
                return;
            }

            LohnRequest req = new LohnRequest();
            req.BridalorIntegrationGfosEinstellungen = einstellungen;

            WebApiLohn.Execute(LohnRequestXamarin.eCommand.RemoveFehlzeitenStammGFOSEinstellung, req);
            Parent.ParentPage.RefreshData(MyPageBackgroundWorker.eAction.RefreshChildPage);
        }

        /// <summary>
        /// Editing is enabled only while the current record has a server number above 0.
        /// </summary>
        public void CheckButtons()
        {
            IsEnabled = AktGFOSEinstellungen.BridalorIntegrationGfosEinstellungenLfdNr > 0;
        }

        /// <summary>
        /// Persists pending matrix edits of the current record when the page is left.
        /// </summary>
        public void OnPageExit()
        {
            SaveAktEinstellungen(AktGFOSEinstellungen);
        }

        #region [ -> Matrix ]

        /// <summary>
        /// Binds the grid to the matrix collection itself. Select clears and refills that
        /// collection rather than replacing it, so the binding survives each selection. The frozen
        /// first column keeps the status labels visible during horizontal scrolling.
        /// </summary>
        internal void InitMatrixGrid(RadGridView grid)
        {
            MatrixGrid = grid;
            MatrixGrid.ItemsSource = GfosFehlzeitenMatrix;

            MatrixGrid.FrozenColumnCount = 1;
        }

        /// <summary>
        /// Rebuilds every column on each call: a fixed first column shows the row's label, followed
        /// by one column per absence entry bound to the matching cell in Spalten.
        /// </summary>
        internal void LoadMatrixGrid()
        {
            MatrixGrid.Columns.Clear();


            MatrixGrid.Columns.Add(new GridViewDataColumn()
            {
                Width = 120,
                Header = MyGlobal.GetTranslation("GlobalHeader-AktuellerStatus"),
                DataMemberBinding = new Binding("GfosStammFehlzeit.AbkuerzungSchluessel"),
                TextAlignment = System.Windows.TextAlignment.Center,
                HeaderTextAlignment = System.Windows.TextAlignment.Center,
                IsFilterable = false
            });

            // n counts every entry, including the hidden "0" entry, so each column's Spalten index
            // equals the entry's position in the table. For example, with keys "0", "12" and "15"
            // the visible columns bind Spalten[1] and Spalten[2].
            int n = 0;
            foreach (DataBridalorIntegrationGfosStammFehlzeitClient spalte in TableBridalorIntegrationGfosStammFehlzeiten)
            {
                Telerik.Windows.Controls.Label gfosLabel = new Telerik.Windows.Controls.Label
                {
                    Content = spalte.GfosSchluessel,
                    HorizontalContentAlignment = System.Windows.HorizontalAlignment.Center
                };

                // -> Dritte
                GridViewGfosMatrixColumn DritteCol = new GridViewGfosMatrixColumn();
                // n++ advances the counter here, so n - 1 on the next line refers to the same
                // cell.
                DritteCol.DataMemberBinding = new Binding() { Path = new System.Windows.PropertyPath("Spalten[" + n++ + "]") };
                DritteCol.ToolTip = new Binding() { Path = new System.Windows.PropertyPath("Spalten[" + (n - 1).ToString() + "].GfosBezeichnung") };
                DritteCol.Header = gfosLabel;
                DritteCol.HeaderTextAlignment = System.Windows.TextAlignment.Center;
                DritteCol.TextAlignment = System.Windows.TextAlignment.Center;
                DritteCol.SelectItem += Col_SelectItem;
                if (spalte.GfosSchluessel != "0") // -> Das ist der Header "Kommt/Geht"; wird nicht angezeigt
                {
                    MatrixGrid.Columns.Add(DritteCol);
                }
            }
        }

        /// <summary>
        /// A click on a cell cycles its action Keine → Beginn → Ende → BeginnUndEnde → Keine. The
        /// change happens only when the cell's entry is still present in the loaded entry list, and
        /// only the first selected item is used. The Aktion setter refreshes the displayed
        /// abbreviation.
        /// </summary>
        private void Col_SelectItem(object sender, SelectionChangedEventArgs e)
        {
            if (e.AddedItems.Count > 0)
            {
                object item = e.AddedItems[0] as object;
                MyGfosFehlzeitSpalte col = item as MyGfosFehlzeitSpalte;
                if (col != null)
                {
                    if (TableBridalorIntegrationGfosStammFehlzeiten.FirstOrDefault(x => x.BridalorIntegrationGfosStammFehlzeitLfdNr == col.DataBridalorIntegrationGfosStammFehlzeit.BridalorIntegrationGfosStammFehlzeitLfdNr) != null)
                    {
                        switch (col.Aktion)
                        {
                            case MyGlobalEnums.eAktionZeiterfassung.Keine:
                                col.Aktion = MyGlobalEnums.eAktionZeiterfassung.Beginn;
                                break;
                            case MyGlobalEnums.eAktionZeiterfassung.Beginn:
                                col.Aktion = MyGlobalEnums.eAktionZeiterfassung.Ende;
                                break;
                            case MyGlobalEnums.eAktionZeiterfassung.Ende:
                                col.Aktion = MyGlobalEnums.eAktionZeiterfassung.BeginnUndEnde;
                                break;
                            case MyGlobalEnums.eAktionZeiterfassung.BeginnUndEnde:
                                col.Aktion = MyGlobalEnums.eAktionZeiterfassung.Keine;
                                break;
                        }
                    }
                }
            }
        }

        #endregion

        /// <summary>
        /// IsReadOnly is derived as the negation of this flag, and its name is passed to
        /// SetPropertyEx along with IsReadWrite.
        /// </summary>
        public bool IsReadWrite
        {
            get
            {
                return this._isReadWrite;
            }
            set
            {
                this.SetPropertyEx(ref _isReadWrite, value, "IsReadOnly", null, null, "IsReadWrite");
            }
        }
        public bool IsReadOnly { get { return !this._isReadWrite; } }
        private bool _isReadWrite;

        public bool IsEnabled
        {
            get { return _isEnabled; }
            set { this.SetProperty(ref _isEnabled, value); }
        }
        private bool _isEnabled;

        /// <summary>
        /// Replaced only at construction. Select copies into this instance, so bindings to it stay
        /// valid.
        /// </summary>
        public DataBridalorIntegrationGfosEinstellungen AktGFOSEinstellungen { get; set; }

        public RadObservableCollection<DataBridalorIntegrationGfosEinstellungen> TableGFOSEinstellungen { get; set; }

        public RadObservableCollection<DataBridalorIntegrationGfosStammFehlzeitClient> TableBridalorIntegrationGfosStammFehlzeiten
        {
            // Created lazily on first read, so the getter never returns null, even after a null
            // was set.
            get { return _tableBridalorIntegrationGfosStammFehlzeiten ?? (_tableBridalorIntegrationGfosStammFehlzeiten = new RadObservableCollection<DataBridalorIntegrationGfosStammFehlzeitClient>()); }
            set { this.SetProperty(ref _tableBridalorIntegrationGfosStammFehlzeiten, value); }
        }
        private RadObservableCollection<DataBridalorIntegrationGfosStammFehlzeitClient> _tableBridalorIntegrationGfosStammFehlzeiten;

        public RadObservableCollection<MyGfosFehlzeitenMatrix> GfosFehlzeitenMatrix
        {
            // Created lazily like the entry table. The grid's ItemsSource points at this instance.
            get { return _gfosFehlzeitenMatrix ?? (_gfosFehlzeitenMatrix = new RadObservableCollection<MyGfosFehlzeitenMatrix>()); }
            set { this.SetProperty(ref _gfosFehlzeitenMatrix, value); }
        }
        private RadObservableCollection<MyGfosFehlzeitenMatrix> _gfosFehlzeitenMatrix;

        public bool IsGridHeaderVisible
        {
            get { return _isGridHeaderVisible; }
            set { this.SetProperty(ref _isGridHeaderVisible, value); }
        }
        private bool _isGridHeaderVisible;

        public PageLohnEinstellungenZeiterfassungGFOSEinstellungen Parent { get; set; }

        public RadGridView MatrixGrid { get; private set; }
    }

    /// <summary>
    /// An absence entry with an extra display label (AbkuerzungSchluessel) that Select fills after
    /// copying the base data. The label is used as the matrix row header.
    /// </summary>
    public class DataBridalorIntegrationGfosStammFehlzeitClient : DataBridalorIntegrationGfosStammFehlzeit
    {
        private string _abkuerzungSchluessel;

        public void CopyFrom(DataBridalorIntegrationGfosStammFehlzeitClient source)
        {
            base.CopyFrom(source);
        }

        public string AbkuerzungSchluessel
        {
            get { return _abkuerzungSchluessel; }
            set { this.SetProperty(ref _abkuerzungSchluessel, value); }
        }
    }
}
